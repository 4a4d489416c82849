/*
 * Supplies the dialog and progress behaviour used when the client runs inside the file browser.
 * Callers get a progress viewer from it: a non-visual one bound to a Dispatcher, or a
 * ProgressMonitorDialog bound to an element. Before ShowModalDialog or ShowWindow, callers use
 * ParentToWin32Window to give the WPF window an owner. With this class's own handle methods, a
 * window whose parent is not inside a WPF Window gets a zero native owner handle. It is then shown
 * without an owner, topmost and in the taskbar.
 */
namespace com.ibm.team.foundation.ui.explorer.client
{
    using com.ibm.team.foundation.core.operationrunner;
    using com.ibm.team.foundation.ui.client;
    using System;
    using System.Windows;
    using System.Windows.Interop;
    using System.Windows.Threading;
   
   public class WinExplorerClientUIProvider : IClientUIProvider
    {
        // Summary:
        //     returns a win explorer progress viewer which just sets progress but does not display any UI.
        public IProgressViewer GetStatusViewer(Dispatcher parent, string title)
        {
            return new ui.explorer.operationrunner.WinExplorerStatusProgressViewer(parent,title);
        }

        //
        // Summary:
        //     gets a normal progress viewer from ui
        public IProgressViewer GetStatusViewer(DependencyObject parent, string title)
        {
            return new ui.operationrunner.ProgressMonitorDialog(parent, title);
        }

        //
        // Summary:
        //     gets the owner handle of the dialog as IntPtr
        public nint GetDialogOwnerHwnd()
        {
            // A zero handle means no native owner. ParentToWin32Window starts from this value.
            return IntPtr.Zero;
        }
        //
        // Summary:
        // Get PArent handle as IntPtr
        //
        public void GetParentHandle(DependencyObject parent, ref nint parentHandle)
        {
        }

        //
        // Summary:
        //      When using a window with P/Invoke and handles you can
        //      use this function to imitiate the ShowDialog(win) call.
        public void ParentToWin32Window(DependencyObject parent, Window target)
        {
            // get handle of parent element or current dialog owner if there is no owner
            IntPtr parentHandle = GetDialogOwnerHwnd();

            // With a null parent, the window is attached to the default handle directly.
            if (null != parent)
            {
                // win explorer equivalent
                // if parent is inside a window, we can set the dialog's owner to the same window
                // the owner cannot be a parent control because wpf uses win32 and win32 has no such thing
                Window uiParent = Window.GetWindow(parent);
                if (null != uiParent)
                {
                    // A WPF owner is set directly and the method returns, skipping the native
                    // handle path.
                    target.Owner = uiParent;
                    return;
                }

                // determine the handle of the parent window
                ClientUIEnvironment.CurrentClientUIProvider.GetParentHandle(parent, ref parentHandle);
            }
            // attach to parent handle
            WindowInteropHelper helper = new WindowInteropHelper(target);
            // Reached when the parent is null or not inside a WPF Window. The handle is whatever
            // the installed provider's GetParentHandle left, which stays zero when that provider
            // is this class.
            helper.Owner = parentHandle;
        }

        /// <summary>
        /// Show the dialog window as modal. Dialog owner shall be set before.
        /// </summary>
        /// <param name="window"></param>
        /// <returns></returns>
        public bool? ShowModalDialog(Window window)
        {
            window.Topmost = true;
            // AUGH - sad stuff to get the taskbar to show up
            window.ShowInTaskbar = true;
            // Returns the window's DialogResult: true, false, or null when it closes without one.
            return window.ShowDialog();
        }

        public void ShowWindow(Window window)
        {
            window.Topmost = true;
            // AUGH - sad stuff to get the taskbar to show up
            window.ShowInTaskbar = true;
            window.Show();
        }

        /// <summary>
        /// This method is safe to call inside a dialog!  Show the dialog window as modal.
        /// </summary>
        /// <param name="window"></param>
        /// <returns></returns>
        public bool? ShowModalDialogOverridableByChildren(Window window)
        {
            // Topmost is left as it is, which is the difference from ShowModalDialog.
            window.ShowInTaskbar = true;
            return window.ShowDialog();
        }

        /// <summary>
        /// This api is used to figure out if we can perform user interactions on multiple threads.
        /// This api should be used sparingly - like in places where for ref counted deciders or reconcile
        /// dialog where we spin a UI loop while we pre-Merge the files...
        /// </summary>
        public bool SupportsMultiThreadedUI()
        {
            // Unconditionally true for this provider, so callers may run user interaction on more
            // than one thread.
            return true;
        }
    }
}
