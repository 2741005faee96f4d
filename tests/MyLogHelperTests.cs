/*
 * Checks that MyLogHelper writes log4net events and raises LogCommit only for enabled messages.
 * The constructor resets log4net, sends every event to an in-memory appender and records each
 * commit; Logged joins both into one string that each test compares.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Repository.Hierarchy;
using System;
using System.Collections.Generic;
using Xunit;

namespace MyLog4Net.Tests
{
    public class MyLogHelperTests
    {
        private readonly MemoryAppender appender = new MemoryAppender();
        private readonly List<string> commits = new List<string>();

        public MyLogHelperTests()
        {
            // Clears appenders and logger levels, so the Off level one test sets on Db does not
            // carry into the next.
            LogManager.ResetConfiguration();
            BasicConfigurator.Configure(LogManager.GetRepository(), appender);
            MyLogHelper.LogCommit += (sender, e) => commits.Add(e.Module + ":" + e.Message);
        }

        private string Logged()
        {
            // Formats each event as level, logger, message and exception message, for example INFO
            // Db:saved/ with nothing after the slash when no exception was passed.
            string[] written = Array.ConvertAll(appender.GetEvents(), e => e.Level + " " + e.LoggerName + ":" + e.RenderedMessage + "/" + e.ExceptionObject?.Message);
            return string.Join(",", written) + " | " + string.Join(",", commits);
        }

        [Fact]
        public void InfoWritesAndCommits()
        {
            MyLogHelper.Info("Db", "saved");
            Assert.Equal("INFO Db:saved/ | Db:saved", Logged());
        }

        [Fact]
        public void ErrorWritesWithAndWithoutException()
        {
            MyLogHelper.Error("Db", "failed", new Exception("boom"));
            MyLogHelper.Error("Db", "failed");
            Assert.Equal("ERROR Db:failed/boom,ERROR Db:failed/ | Db:failed,Db:failed", Logged());
        }

        [Fact]
        public void LevelOffWritesAndCommitsNothing()
        {
            // The cast exposes a settable Level on the Db logger.
            Logger logger = (Logger)LogManager.GetLogger("Db").Logger;
            logger.Level = Level.Warn;
            MyLogHelper.Info("Db", "hidden");
            MyLogHelper.Error("Db", "shown");
            logger.Level = Level.Off;
            MyLogHelper.Error("Db", "hidden", new Exception());
            MyLogHelper.Error("Db", "hidden");
            Assert.Equal("ERROR Db:shown/ | Db:shown", Logged());
        }
    }
}
