/*
 * The OK and Cancel buttons of a dialog. OK stays disabled until EnableActionButton is set, then
 * calls the action handler's PerformAction; Cancel closes the handler.
 */
using com.ibm.team.foundation.ui.dialogs;
using System.Windows;
using System.Windows.Controls;

namespace com.ibm.team.foundation.ui.usercontrols
{
    /// <summary>
    /// A dialog puts this panel in its content and passes itself to SetActionHandler. Both click
    /// handlers dereference actionHandler, so that call must come before the user can click.
    /// </summary>
    public class DialogButtonPanel : UserControl
    {
        /// <summary>
        /// The button starts disabled, so neither a click nor Enter reaches PerformAction until the
        /// dialog sets EnableActionButton to true.
        /// </summary>
        private readonly Button actionButton = new Button { Content = "OK", IsDefault = true, IsEnabled = false, MinWidth = 75, Margin = new Thickness(5, 10, 5, 10) };
        private readonly Button cancelButton = new Button { Content = "Cancel", IsCancel = true, MinWidth = 75, Margin = new Thickness(5, 10, 10, 10) };
        private RTCDialog actionHandler;

        public DialogButtonPanel()
        {
            actionButton.Click += (sender, e) => actionHandler.PerformAction();
            // Cancel only closes the window and leaves DialogResult unset, unlike the true that
            // the base PerformAction sets.
            cancelButton.Click += (sender, e) => actionHandler.Close();
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            panel.Children.Add(actionButton);
            panel.Children.Add(cancelButton);
            Content = panel;
        }

        public bool EnableActionButton
        {
            get { return actionButton.IsEnabled; }
            set { actionButton.IsEnabled = value; }
        }

        public void SetActionHandler(RTCDialog handler)
        {
            actionHandler = handler;
        }
    }
}
