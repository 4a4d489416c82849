/*
 * The client's dialog and progress behaviour, supplied by the program that hosts the client.
 */
using com.ibm.team.foundation.core.operationrunner;
using System;
using System.Windows;
using System.Windows.Threading;

namespace com.ibm.team.foundation.ui.client
{
    /// <summary>
    /// Callers such as MessageDialog and ProgressMonitorDialog call ParentToWin32Window first and
    /// only then ShowModalDialog or ShowWindow, so the window has its owner before it appears. The
    /// example program passes a null parent.
    /// </summary>
    public interface IClientUIProvider
    {
        IProgressViewer GetStatusViewer(Dispatcher parent, string title);

        IProgressViewer GetStatusViewer(DependencyObject parent, string title);

        nint GetDialogOwnerHwnd();

        void GetParentHandle(DependencyObject parent, ref nint parentHandle);

        void ParentToWin32Window(DependencyObject parent, Window target);

        /// <summary>
        /// The example program counts only a true result as success; null and false both count as
        /// failure.
        /// </summary>
        bool? ShowModalDialog(Window window);

        void ShowWindow(Window window);

        bool? ShowModalDialogOverridableByChildren(Window window);

        bool SupportsMultiThreadedUI();
    }
}
