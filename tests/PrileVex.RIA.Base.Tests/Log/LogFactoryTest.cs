/*
 * Checks that an error logged through LogFactory reaches trace listeners with its type name,
 * message and exception text.
 */
using System;
using System.Diagnostics;
using System.Text;
using PrileVex.RIA.Base.Log;
using Xunit;

namespace PrileVex.RIA.Base.Tests.Log
{
    public class LogFactoryTest
    {
        /// <summary>
        /// Collects every write into Text so the test can inspect the whole entry afterwards.
        /// </summary>
        private class RecordingListener : TraceListener
        {
            public readonly StringBuilder Text = new StringBuilder();

            public override void Write(string message)
            {
                this.Text.Append(message);
            }

            public override void WriteLine(string message)
            {
                this.Text.AppendLine(message);
            }
        }

        [Fact]
        public void ErrorWritesTypeMessageAndException()
        {
            RecordingListener listener = new RecordingListener();
            // Debug output goes to the shared Trace.Listeners collection, so this listener
            // receives the entry.
            Trace.Listeners.Add(listener);
            try
            {
                LogFactory.getLog(typeof(LogFactoryTest)).Error("保存失败", new InvalidOperationException("connection lost"));
            }
            finally
            {
                // Removing the listener in finally keeps it out of later tests even if logging
                // throws.
                Trace.Listeners.Remove(listener);
            }
            string entry = listener.Text.ToString();
            Assert.Contains(typeof(LogFactoryTest).FullName, entry);
            Assert.Contains("保存失败", entry);
            Assert.Contains("connection lost", entry);
        }
    }
}
