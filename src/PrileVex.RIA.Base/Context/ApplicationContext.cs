using System.Threading;

namespace PrileVex.RIA.Base.Context
{
    /// <summary>
    /// Application-wide context. The application sets SynchronizationContext once at start, on its
    /// UI thread, and the controls post their UI work to it.
    /// </summary>
    public static class ApplicationContext
    {
        public static SynchronizationContext SynchronizationContext { get; set; }
    }
}
