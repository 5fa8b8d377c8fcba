/*
 * Error-logging contract, with or without an attached exception.
 */
using System;

namespace PrileVex.RIA.Base.Log
{
    public interface ILog
    {
        void Error(object message);

        void Error(object message, Exception exception);
    }
}
