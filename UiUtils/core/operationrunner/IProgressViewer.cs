/*
 * Receives the progress of a running operation and shows it to the user, or keeps it without UI.
 */
using System;

namespace com.ibm.team.foundation.core.operationrunner
{
    public interface IProgressViewer
    {
        //
        // Summary:
        //     Shows an error dialog for an exception the operation did not handle.
        void ShowUnhandledException(string exceptionMessage, Exception e);

        //
        // Summary:
        //     Displays the viewer. If blocking, returns only when the progress is finished.
        //     cancelHandler is called on a cancellation request.
        void Show(bool blocking, EventHandler cancelHandler);

        //
        // Summary:
        //     informs the client to initialize the underlying datamodel for the dialog if necessary.
        void Start();

        //
        // Summary:
        //     Update the status message. Passing null for a parameter indicates no change
        //     to the corresponding message.
        void ProgressChanged(double progressPercentage, string task, string subTask);

        //
        // Summary:
        //     Ends the progress; cancelled tells whether the operation has been cancelled.
        void Finish(bool cancelled);
    }
}
