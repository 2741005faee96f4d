/*
 * Writes messages through log4net loggers named by the module string, then raises the static
 * LogCommit event with that module and message. Each method checks whether its level is enabled
 * first, so a disabled level produces neither output nor an event. The sender is null because
 * every method is static.
 */
using log4net;
using log4net.Config;
using System;

namespace MyLog4Net
{
    public class MyLogHelper
    {
        public delegate void MyLogEventHandler(object sender, MyLogEventArgs e);

        public static event MyLogEventHandler LogCommit;

        public static void Info(string module, string message)
        {
            ILog log = LogManager.GetLogger(module);
            if (log.IsInfoEnabled)
            {
                log.Info(message);

                MyLogEventArgs logArgs = new MyLogEventArgs();
                logArgs.Module = module;
                logArgs.Message = message;

                // The delegate is read once, so with no subscribers nothing is called.
                LogCommit?.Invoke(null, logArgs);
            }
        }
        public static void Error(string module, string message, Exception ex)
        {
            ILog log = LogManager.GetLogger(module);
            if (log.IsErrorEnabled)
            {
                // Only log4net receives the exception; subscribers get only the module and
                // message.
                log.Error(message, ex);

                MyLogEventArgs logArgs = new MyLogEventArgs();
                logArgs.Module = module;
                logArgs.Message = message;

                LogCommit?.Invoke(null, logArgs);
            }
        }
        public static void Error(string module, string message)
        {
            ILog log = LogManager.GetLogger(module);
            if (log.IsErrorEnabled)
            {
                log.Error(message);

                MyLogEventArgs logArgs = new MyLogEventArgs();
                logArgs.Module = module;
                logArgs.Message = message;

                LogCommit?.Invoke(null, logArgs);
            }
        }
    }
}
