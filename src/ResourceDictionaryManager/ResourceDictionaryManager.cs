/*
 * Holds a single ResourceDictionaryCollection reference behind a get/set property; the constructor
 * leaves it null until a caller assigns one.
 */
namespace PrileVex.Portal.Controls.ResourceDictionaryManager
{
    public class ResourceDictionaryManager
    {
        private ResourceDictionaryCollection resourceDictionaries;

        public ResourceDictionaryManager()
        {

        }

        public ResourceDictionaryCollection ResourceDictionaries
        {
            get
            {
                return resourceDictionaries;
            }
            set
            {
                resourceDictionaries = value;
            }
        }
    }
}
