// The test program's start. After the run, xunit's runner queues a watchdog on the thread pool that creates a
// timer; Mono aborts now and then when that happens while the runtime shuts down, so the start gives it a moment.
using System.Threading;
using Xunit.Runner.InProc.SystemConsole;

internal static class EntryPoint
{
	private static int Main(string[] args)
	{
		int result = ConsoleRunner.Run(args).GetAwaiter().GetResult();
		Thread.Sleep(200);
		return result;
	}
}
