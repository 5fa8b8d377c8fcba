using System;
using System.Diagnostics;

namespace PrileVex.RIA.Base.Log
{
    /// <summary>
    /// Gives the log of a type. Silverlight has no console or file to write to, so each entry goes
    /// to System.Diagnostics.Debug.
    /// </summary>
    public static class LogFactory
    {
        public static ILog getLog(Type type)
        {
            return new DebugLog(type);
        }

        private class DebugLog : ILog
        {
            private readonly Type type;

            public DebugLog(Type type)
            {
                this.type = type;
            }

            public void Error(object message)
            {
                this.Error(message, null);
            }

            /// <summary>
            /// One entry: the level, the type's full name, the message and, when given, the exception.
            /// </summary>
            public void Error(object message, Exception exception)
            {
                string entry = "ERROR " + this.type.FullName + " - " + message;
                if (exception != null)
                {
                    entry += Environment.NewLine + exception;
                }
                Debug.WriteLine(entry);
            }
        }
    }
}
