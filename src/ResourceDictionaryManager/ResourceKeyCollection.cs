/*
 * An observable list of ResourceKey items that raises change notifications when keys are added,
 * removed or replaced.
 */
using System.Collections.ObjectModel;

namespace PrileVex.Portal.Controls.ResourceDictionaryManager
{
   public  class ResourceKeyCollection: ObservableCollection<ResourceKey>
    {
       public ResourceKeyCollection()
           : base()
       {

       }


    }
}
