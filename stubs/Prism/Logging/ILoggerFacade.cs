// Stand-in for Prism 4's logging contract, which no package serves here.
using System.Diagnostics;

namespace Microsoft.Practices.Prism.Logging
{
    public interface ILoggerFacade
    {
        void Log(string message);
    }

    public class TraceLogger : ILoggerFacade
    {
        public void Log(string message)
        {
            Trace.WriteLine(message);
        }
    }
}
