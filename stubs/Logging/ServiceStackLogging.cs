// Stand-in for ServiceStack.Logging and ServiceStack.Logging.Serilog (not served): the log manager
// whose factory the client sets, and a factory whose loggers write to Serilog.
using System;

namespace ServiceStack.Logging
{
    public interface ILog
    {
        void Debug(object message);

        void Info(object message);

        void Warn(object message);

        void Error(object message, Exception exception);
    }

    public interface ILogFactory
    {
        ILog GetLogger(Type type);
    }

    public static class LogManager
    {
        public static ILogFactory LogFactory { get; set; }

        public static ILog GetLogger(Type type) => LogFactory?.GetLogger(type);
    }
}

namespace ServiceStack.Logging.Serilog
{
    public class SerilogFactory : ILogFactory
    {
        public ILog GetLogger(Type type) => new SerilogLogger(global::Serilog.Log.ForContext(type));
    }

    internal class SerilogLogger : ILog
    {
        private readonly global::Serilog.ILogger logger;

        public SerilogLogger(global::Serilog.ILogger logger)
        {
            this.logger = logger;
        }

        public void Debug(object message) => logger.Debug("{Message:l}", message);

        public void Info(object message) => logger.Information("{Message:l}", message);

        public void Warn(object message) => logger.Warning("{Message:l}", message);

        public void Error(object message, Exception exception) => logger.Error(exception, "{Message:l}", message);
    }
}
