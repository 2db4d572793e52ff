using System;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace BraveNor.Utilities
{
    /// <summary>
    /// The services' logger, over log4net. Everything goes to standard error, so that a caller's
    /// standard output (the Host's JSON) stays clean.
    /// </summary>
    public static class BVLogger
    {
        private static readonly ILog log;

        static BVLogger()
        {
            var appender = new ConsoleAppender
            {
                Target = ConsoleAppender.ConsoleError,
                Layout = new PatternLayout("%date %-5level %message%newline%exception")
            };
            appender.ActivateOptions();
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(BVLogger).Assembly), appender);
            log = LogManager.GetLogger(typeof(BVLogger));
        }

        public static void LogException(string message, Exception ex)
        {
            log.Error(message, ex);
        }

        public static void LogInformation(string message)
        {
            log.Info(message);
        }

        /// <summary>An information message under a category (the work it tells of); the level is kept in the text.</summary>
        public static void LogInformation(string message, string category, int level = 0)
        {
            log.Info("[" + category + (level != 0 ? " " + level : "") + "] " + message);
        }
    }
}
