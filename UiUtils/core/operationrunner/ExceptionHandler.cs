/*
 * Reports an exception: traces it, then shows the message and the exception's details in an error
 * dialog owned by the given element.
 */
using com.ibm.team.foundation.ui.dialogs;
using System;
using System.Diagnostics;
using System.Windows;

namespace com.ibm.team.foundation.core.operationrunner
{
    public static class ExceptionHandler
    {
        public static void HandleException(DependencyObject owner, string title, string message, Exception e)
        {
            Trace.TraceError("{0}: {1} {2}", title, message, e);
            MessageDialog.Error(owner, title, new MessageDetails(message + Environment.NewLine + Environment.NewLine + e.Message));
        }
    }
}
