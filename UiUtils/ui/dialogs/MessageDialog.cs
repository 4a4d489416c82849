/*
 * A modal message window with one OK button, owned through the current client UI provider.
 */
using com.ibm.team.foundation.ui.client;
using System.Windows;
using System.Windows.Controls;

namespace com.ibm.team.foundation.ui.dialogs
{
    public class MessageDialog : RTCDialog
    {
        private MessageDialog(string title, string message)
        {
            Title = title;
            // IsDefault and IsCancel tie both Enter and Escape to this one button.
            Button ok = new Button { Content = "OK", IsDefault = true, IsCancel = true, MinWidth = 75, Margin = new Thickness(10), HorizontalAlignment = HorizontalAlignment.Right };
            ok.Click += (sender, e) => PerformAction();
            StackPanel panel = new StackPanel();
            // MaxWidth with wrapping lets a long message, such as the exception text that
            // ExceptionHandler appends, grow in height instead of widening the dialog past 500.
            panel.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, MaxWidth = 500, Margin = new Thickness(10) });
            panel.Children.Add(ok);
            Content = panel;
        }

        public static void Info(DependencyObject owner, string title, string message)
        {
            Show(owner, new MessageDialog(title, message));
        }

        public static void Error(DependencyObject owner, string title, MessageDetails details)
        {
            Show(owner, new MessageDialog(title, details.Message));
        }

        /// <summary>
        /// Info and Error both end here. The owner is attached through the provider held in
        /// ClientUIEnvironment and the dialog is then shown modally. A provider must be installed
        /// before this runs, and the modal result is not returned to the caller.
        /// </summary>
        private static void Show(DependencyObject owner, MessageDialog dialog)
        {
            IClientUIProvider provider = ClientUIEnvironment.CurrentClientUIProvider;
            provider.ParentToWin32Window(owner, dialog);
            provider.ShowModalDialog(dialog);
        }
    }
}
