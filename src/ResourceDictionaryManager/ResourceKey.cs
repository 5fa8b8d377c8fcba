/*
 * Holds a resource name as the string dependency property ResourceName, so the name can be set
 * from XAML or bound like any DependencyObject property.
 */
using System.Windows;

namespace PrileVex.Portal.Controls.ResourceDictionaryManager
{
    /// <summary>
    /// 资源文件key
    /// </summary>
    public class ResourceKey : DependencyObject
    {
        public ResourceKey()
        {

        }
        /// <summary>
        /// 资源名称
        /// </summary>
        public static readonly DependencyProperty ResourceNameProperty = DependencyProperty.Register("ResourceName", typeof(string), typeof(ResourceKey), null);
        /// <summary>
        /// Wraps the registered property; since it is registered with no metadata, an unset name
        /// reads as null.
        /// </summary>
        public string ResourceName
        {
            get { return (string)GetValue(ResourceNameProperty); }
            set { SetValue(ResourceNameProperty, value); }
        }
    }
}
