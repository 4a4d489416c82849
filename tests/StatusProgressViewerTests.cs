using com.ibm.team.foundation.ui.explorer.operationrunner;
using System.Threading;
using System.Windows.Threading;
using Xunit;

public class StatusProgressViewerTests
{
    // Mono's Dispatcher.Invoke at Background priority never returns, so the wait loop of a blocking
    // Show cannot turn here; Finish before Show must end it at once.
    [Fact]
    public void BlockingShowReturnsOnceFinished()
    {
        WinExplorerStatusProgressViewer viewer = new WinExplorerStatusProgressViewer(Dispatcher.CurrentDispatcher, "Status");
        viewer.Start();
        viewer.ProgressChanged(42.9, "task", null);
        viewer.Finish(false);

        Thread show = new Thread(() => viewer.Show(true, null)) { IsBackground = true };
        show.Start();
        Assert.True(show.Join(10000), "Show did not return after Finish");
    }
}
