namespace PrileVex.RIA.Base.Util.BaseType
{
    public static class StringUtil
    {
        /// <summary>
        /// The length the text takes on screen: a character beyond ASCII (a Chinese one, say)
        /// counts 2 and any other counts 1; a null or empty string counts 0.
        /// </summary>
        public static int GetStringLength(string str)
        {
            int length = 0;
            if (!string.IsNullOrEmpty(str))
            {
                foreach (char c in str)
                {
                    length += c > 127 ? 2 : 1;
                }
            }
            return length;
        }
    }
}
