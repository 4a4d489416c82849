/*
 * Implements IProgressViewer with no visible UI. It keeps the latest percentage and messages, and
 * queues empty update and clear callbacks on the owning Dispatcher at Background priority. Finish
 * sets the flag that ends the wait loop in a blocking Show. Finish must therefore run on another
 * thread, or in work that dispatcher processes during that loop.
 */
using com.ibm.team.foundation.core.operationrunner;
using System;
using System.Threading;
using System.Windows.Threading;

namespace com.ibm.team.foundation.ui.explorer.operationrunner
{
    class WinExplorerStatusProgressViewer : IProgressViewer
    {
        private readonly string title;
        private readonly Dispatcher dispatcher;
        private string taskMessage;
        private string subtaskMessage;
        private uint progress;
        private uint userId;
        private bool finished;

        //
        // Publicly exposed methods
        //

        public WinExplorerStatusProgressViewer(DispatcherObject parent, string title) : this(parent.Dispatcher,title) { }


        //
        // Summary:
        //     use this function to start the progress viewer
        public WinExplorerStatusProgressViewer(Dispatcher dispatcher, string title)         
        {
            this.title = title;
            this.dispatcher = dispatcher;
            this.finished = false;

            this.taskMessage = string.Empty;
            this.subtaskMessage = string.Empty;
        }

        //
        // Summary:
        //     Shows an error dialog. Blocks until the parent dispatcher handles it.
        public void ShowUnhandledException(string exceptionMessage, Exception e)
        {
            // No owner is passed, so the handler gets only the viewer's title, the message and the
            // exception.
            ExceptionHandler.HandleException(null, title, exceptionMessage, e);
        }

        //
        // Summary:
        //     Displays the status viewer.
        //
        // Parameters:
        //   blocking:
        //     if TRUE the viewer should not return till the progress is finished
        //
        //   cancelHandler:
        //     Handler for cancellation requests.
        public void Show(bool blocking, EventHandler cancelHandler)
        {
            if (blocking)
            {
                while (!finished)
                {
                    // Each empty Background-priority Invoke returns once the dispatcher reaches
                    // that priority, so pending higher-priority work runs between checks of the
                    // flag. A non-blocking call returns at once.
                    dispatcher.Invoke(DispatcherPriority.Background, (ThreadStart)delegate { return; });
                }
            }
        }

        //
        // Summary:
        //     informs the client to initialize the underlying datamodel for the dialog if necessary..
        public void Start()
        {
        }

        //
        // Summary:
        //     Update the status message. Passing null for a parameter indicates no change
        //     to the corresponding message.
        public void ProgressChanged(double progressPercentage, string task, string subTask)
        {
            // The cast truncates, so 42.9 becomes 42.
            this.progress = (uint)progressPercentage;
            if (task != null)
                this.taskMessage = task;
            if (subTask != null)
                this.subtaskMessage = subTask;
            // BeginInvoke queues without waiting, so reporting progress never blocks the caller.
            dispatcher.BeginInvoke(DispatcherPriority.Background, (ThreadStart)UpdateStatusMessage);
        }

        private void UpdateStatusMessage()
        {
        }

        //
        // Summary:
        //     Tells whether to indicate that the operation has been cancelled.
        public void Finish(bool cancelled)
        {
            finished = true;
            // The flag is set before the clear callback is queued, so a blocking Show can exit on
            // its next check.
            dispatcher.BeginInvoke(DispatcherPriority.Background, (ThreadStart)ClearProgressMonitor);
        }

        private void ClearProgressMonitor()
        {
        }

    }
}
