/*
 * Checks that DaldaTor.CLogger output reaches NLog by catching it in an in-memory target. Each
 * test's constructor installs a fresh configuration that sends every level to that target, and
 * Dispose restores the shared static state so the next test starts clean. The tests cover argument
 * formatting, the calling-method prefix, unformatted text passed through ClTrace, the RightLog
 * switch and exception logging.
 */
using System;
using System.Linq;
using DaldaTor;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

// The logging tests read NLog's one configuration, which every test that logs writes to: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalroNia.Tests
{
    // DaldaTor.CLogger writes through NLog (ClTrace forwards to it).
    [Collection("Logging")]
    public class LoggingTests : IDisposable
    {
        /// <summary>
        /// Each captured entry is the level name, a bar, then the message; CLogger's own message
        /// adds the caller prefix and a second bar.
        /// </summary>
        private readonly MemoryTarget _memory = new MemoryTarget("memory") { Layout = "${level}|${message}" };

        public LoggingTests()
        {
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(_memory);
            LogManager.Configuration = config;
        }

        public void Dispose()
        {
            // RightLog is static, so turning it off in one test would silence every later test
            // unless it is set back here.
            CLogger.RightLog = true;
            LogManager.Configuration = null;
        }

        [Fact]
        public void Info_FormatsArgumentsAndPrefixesTheCallingMethod()
        {
            CLogger.Info("call {0} from {1}", 42, "desk");
            // "call {0} from {1}" with 42 and "desk" becomes "call 42 from desk", prefixed by the
            // calling method's class and name.
            Assert.Equal("Info|LoggingTests.Info_FormatsArgumentsAndPrefixesTheCallingMethod()|call 42 from desk", _memory.Logs.Single());
        }

        [Fact]
        public void Info_WithoutArgumentsKeepsBraces_AndClTraceForwards()
        {
            // Called without arguments, the text is written as it stands, so "{cFirstname}"
            // survives even though it is not a valid format item.
            ClTrace.WriteLine("template {cFirstname}");
            Assert.EndsWith("|template {cFirstname}", _memory.Logs.Single());
        }

        [Fact]
        public void Info_WritesNothingWhenRightLogIsOff()
        {
            CLogger.RightLog = false;
            CLogger.Info("hidden {0}", 1);
            Assert.Empty(_memory.Logs);
        }

        [Fact]
        public void Error_WritesTheExceptionText()
        {
            CLogger.Error(new InvalidOperationException("line down"));
            var line = _memory.Logs.Single();
            // Only the start is compared, so anything logged after the exception message does not
            // affect the result.
            Assert.StartsWith("Error|LoggingTests.Error_WritesTheExceptionText() : line down", line);
        }
    }
}
