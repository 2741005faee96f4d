/*
 * Configures console logging, prints each LogCommit event, then logs one info and two errors.
 */
#:project ../src/MyLog4Net
using log4net.Config;
using MyLog4Net;
using System;

BasicConfigurator.Configure();
MyLogHelper.LogCommit += (sender, e) => Console.WriteLine("LogCommit: " + e.Module + ": " + e.Message);
// Needs two command-line arguments.
MyLogHelper.Info(args[0], args[1]);
MyLogHelper.Error(args[0], args[1], new InvalidOperationException("failed"));
MyLogHelper.Error(args[0], args[1]);
