/*
 * Carries a log entry's module and message to event subscribers.
 */
using System;

namespace MyLog4Net
{
    public class MyLogEventArgs : EventArgs
    {
        public string Message { get; set; }
        public string Module { get; set; }
    }
}
