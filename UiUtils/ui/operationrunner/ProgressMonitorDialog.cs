/*
 * A progress window: the title, a progress bar, the task and subtask lines and a Cancel button
 * that calls the cancel handler given to Show. Calls from other threads go through its Dispatcher.
 */
using com.ibm.team.foundation.core.operationrunner;
using com.ibm.team.foundation.ui.client;
using System;
using System.Windows;
using System.Windows.Controls;

namespace com.ibm.team.foundation.ui.operationrunner
{
    /// <summary>
    /// Every IProgressViewer call that touches the window goes through OnDispatcher, so an
    /// operation running on a worker thread can report to it. The controls are all built in the
    /// constructor.
    /// </summary>
    public class ProgressMonitorDialog : Window, IProgressViewer
    {
        private readonly DependencyObject parent;
        /// <summary>
        /// The bar runs from 0 to 100, so ProgressChanged takes a percentage: 42.9 fills about 43
        /// percent. The ProgressBar coerces values outside that range to the nearer end.
        /// </summary>
        private readonly ProgressBar progressBar = new ProgressBar { Minimum = 0, Maximum = 100, Height = 18, Width = 400, Margin = new Thickness(10) };
        private readonly TextBlock taskLine = new TextBlock { Margin = new Thickness(10, 0, 10, 5) };
        private readonly TextBlock subtaskLine = new TextBlock { Margin = new Thickness(10, 0, 10, 5) };
        private EventHandler cancelHandler;

        public ProgressMonitorDialog(DependencyObject parent, string title)
        {
            this.parent = parent;
            Title = title;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Button cancel = new Button { Content = "Cancel", IsCancel = true, MinWidth = 75, Margin = new Thickness(10), HorizontalAlignment = HorizontalAlignment.Right };
            // The null-conditional call makes Cancel do nothing until Show has stored a handler,
            // and also when Show was given null.
            cancel.Click += (sender, e) => cancelHandler?.Invoke(this, EventArgs.Empty);
            StackPanel panel = new StackPanel();
            panel.Children.Add(taskLine);
            panel.Children.Add(progressBar);
            panel.Children.Add(subtaskLine);
            panel.Children.Add(cancel);
            Content = panel;
        }

        public void ShowUnhandledException(string exceptionMessage, Exception e)
        {
            // The error dialog is owned by this progress window and takes its title. It must be
            // created on the window's own thread.
            OnDispatcher(() => ExceptionHandler.HandleException(this, Title, exceptionMessage, e));
        }

        public void Show(bool blocking, EventHandler cancelHandler)
        {
            OnDispatcher(() =>
            {
                // The handler is stored before the window appears, so a Cancel click during a
                // blocking modal show already reaches it.
                this.cancelHandler = cancelHandler;
                IClientUIProvider provider = ClientUIEnvironment.CurrentClientUIProvider;
                provider.ParentToWin32Window(parent, this);
                // When blocking, ShowModalDialog holds this call until the window closes, for
                // example through Finish. A caller on another thread stays blocked in
                // Dispatcher.Invoke for that whole time.
                if (blocking)
                {
                    provider.ShowModalDialog(this);
                }
                else
                {
                    provider.ShowWindow(this);
                }
            });
        }

        public void Start()
        {
        }

        public void ProgressChanged(double progressPercentage, string task, string subTask)
        {
            OnDispatcher(() =>
            {
                // The bar always moves, while a null task or subtask keeps its previous text. For
                // example, ProgressChanged(50, null, "step 2") moves the bar and changes only the
                // subtask line.
                progressBar.Value = progressPercentage;
                if (task != null)
                {
                    taskLine.Text = task;
                }
                if (subTask != null)
                {
                    subtaskLine.Text = subTask;
                }
            });
        }

        public void Finish(bool cancelled)
        {
            // Closing the window also ends the modal loop of a blocking Show.
            OnDispatcher(Close);
        }

        /// <summary>
        /// On the window's own thread the action runs at once. From any other thread, Invoke waits
        /// until the action has finished, so the change is done by the time the call returns.
        /// </summary>
        private void OnDispatcher(Action action)
        {
            if (Dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                Dispatcher.Invoke(action);
            }
        }
    }
}
