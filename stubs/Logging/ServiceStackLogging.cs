// Stand-in for ServiceStack.Logging and ServiceStack.Logging.Serilog (not served): only the log
// manager's factory, which the client sets, and the Serilog factory it sets there. Nothing in the
// client logs through them.
namespace ServiceStack.Logging
{
    public interface ILogFactory
    {
    }

    public static class LogManager
    {
        public static ILogFactory LogFactory { get; set; }
    }
}

namespace ServiceStack.Logging.Serilog
{
    public class SerilogFactory : ILogFactory
    {
    }
}
