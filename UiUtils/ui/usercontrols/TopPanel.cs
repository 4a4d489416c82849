/*
 * The header of a dialog: shows the title of the window it stands in.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace com.ibm.team.foundation.ui.usercontrols
{
    public class TopPanel : UserControl
    {
        public TopPanel()
        {
            TextBlock header = new TextBlock { FontWeight = FontWeights.Bold, Margin = new Thickness(10) };
            header.SetBinding(TextBlock.TextProperty, new Binding("Title") { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(Window), 1) });
            Content = header;
        }
    }
}
