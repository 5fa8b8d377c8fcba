using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace PrileVex.Portal.Controls.ResourceDictionaryManager
{
    /// <summary>
    /// 资源文件集合
    /// </summary>
    public class ResourceDictionaryCollection : ObservableCollection<ResourceDictionary>
    {

    }
}
