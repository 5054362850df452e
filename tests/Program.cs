using System.Threading.Tasks;
using Xunit.Runner.InProc.SystemConsole;

namespace GH360.Tests
{
    static class Program
    {
        static int Main(string[] args)
        {
            // The runner's last step starts Mono's timer thread from the thread pool as the
            // process exits, and Mono aborts when the shutdown cuts that start short; starting
            // the timer thread here keeps the exit clean.
            Task.Delay(1).Wait();
            return ConsoleRunner.Run(args).GetAwaiter().GetResult();
        }
    }
}
