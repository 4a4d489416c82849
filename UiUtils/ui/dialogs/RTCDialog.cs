/*
 * Base of the client's dialogs. The dialog's button panel calls PerformAction for its action
 * button; the base action closes the dialog with a true result.
 */
using System.Windows;

namespace com.ibm.team.foundation.ui.dialogs
{
    public class RTCDialog : Window
    {
        public RTCDialog()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }

        public virtual void PerformAction()
        {
            DialogResult = true;
        }
    }
}
