/*
 * Code-behind for an empty XAML resource dictionary. The constructor loads the markup through
 * InitializeComponent so the dictionary can be created from code.
 */
using com.ibm.team.foundation.ui.dialogs;
using System.Windows;
using System.Windows.Controls;

namespace com.ibm.team.foundation.ui.explorer.admin
{
    /// <summary>
    /// Interaction logic for AdminConsoleUserResourceDictionary.xaml
    /// </summary>
    public partial class AdminConsoleUserResourceDictionary : ResourceDictionary
    {
        public AdminConsoleUserResourceDictionary()
            : base()
        {
            this.InitializeComponent();
        }
    }
}
