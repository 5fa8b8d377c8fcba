/*
 * Holds application-wide base paths for image, swf, avi, style and other resource files as static
 * properties. Each one starts at a relative folder under ./resource/ and can be reassigned at any
 * time.
 */
namespace PrileVex.Portal.Controls.ResourceDictionaryManager
{
    //! 加载资源文件配置类
    public class ResourceLocation
    {
        /// <summary>
        /// A setter replaces the value for every later reader; nothing is checked, so a null or a
        /// path without the trailing slash is stored as given.
        /// </summary>
        private static string mImageUrl = "./resource/images/";
        private static string mSwfUrl = "./resource/swf/";
        private static string mAviUrl = "./resource/avi/";
        private static string mStyleUrl = "./resource/style/";
        private static string mOtherUrl = "./resource/other/";

        public static string ImageUrl
        {
            set { mImageUrl = value; }
            get { return mImageUrl; }
        }

        public static string SwfUrl
        {
            set { mSwfUrl = value; }
            get { return mSwfUrl; }
        }

        public static string AviUrl
        {
            set { mAviUrl = value; }
            get { return mAviUrl; }
        }

        public static string StyleUrl
        {
            set { mStyleUrl = value; }
            get { return mStyleUrl; }
        }

        /// <summary>
        /// 其他资源文件路径
        /// </summary>
        public static string OtherUrl
        {
            set { mOtherUrl = value; }
            get { return mOtherUrl; }
        }
    }
}
