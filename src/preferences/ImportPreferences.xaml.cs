/*
 * Dialog that imports user preferences from a file. The user picks a file with a Windows Forms
 * open-file dialog, which fills the location box and enables the action button. The button panel
 * then calls PerformAction. PerformAction hands the trimmed path to the shared preferences manager
 * and reports the result in a message dialog. The base action runs only after a successful import.
 */
using System;
using System.Windows;
using com.ibm.team.foundation.core.explorer.preferences;
using com.ibm.team.foundation.ui.dialogs;
using System.Windows.Controls;
using com.ibm.team.foundation.ui.explorer.resources;
using System.Windows.Forms;

namespace com.ibm.team.foundation.ui.explorer.preferences
{
    /// <summary>
    /// Interaction logic for ImportPreferences.xaml
    /// </summary>
    public partial class ImportPreferences : RTCDialog
    {

        #region Private Variables

        /// <summary>
        /// The path to the file to import.
        /// </summary>
        private string importFile;

        #endregion

        #region Accessor Methods

        /// <summary>
        /// Returns the import file.
        /// </summary>
        public string ImportFile
        {
            get { return importFile; }
            set { this.importFile = value; }
        }

        /// <summary>
        /// Hides the inherited FrameworkElement.Parent. It holds the element given to the
        /// constructor and is the owner of the error message.
        /// </summary>
        public DependencyObject Parent { get; set; }

        #endregion

        #region Constructor

        //
        // initializes a new instance of the ImportPreferences class.
        // with the specified parent.
        /// <summary>
        /// Constructor for the ImportPreferences class.
        /// </summary>
        public ImportPreferences(DependencyObject parent)
        {
            // Must run first, because ButtonPanel and _File_Location exist only after the XAML is
            // loaded. The panel is then given this dialog as its action handler.
            this.InitializeComponent();
            this.Parent = parent;
            this.ButtonPanel.SetActionHandler(this);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Event handler for clicking the browse for import location button.
        /// </summary>
        /// <param name="sender">the event sender object</param>
        /// <param name="e">the event arguments containing event data</param>
        private void OnBrowseLocation(object sender, RoutedEventArgs e)
        {
            OpenFileDialog importDialog = new OpenFileDialog();

            importDialog.Title = UiUtils_WinExplorerResources.ImportDialog_Title;
            // Filter entries are display text, then pattern, so .prefs files are listed by default
            // and all files is the second choice.
            importDialog.Filter = "Preferences files (*.prefs)|*.prefs|All files (*.*)|*.*";
            importDialog.FileName = string.Empty;

            //Show the dialog and if the user pressed OK set the import location text box
            if (importDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Reached only on OK; a cancelled browse leaves the box and the action button as
                // they were.
                this._File_Location.Text = importDialog.FileName;

                //Check if the location was not empty and then enable the OK button
                if (!string.IsNullOrEmpty(this._File_Location.Text))
                {
                    this.ButtonPanel.EnableActionButton = true;
                }
                else
                {
                    this.ButtonPanel.EnableActionButton = false;
                }
            }
        }

        #endregion

        #region Overridden Methods

        public override void PerformAction()
        {
            //Get the file path to import from and trim off any white spaces
            //around
            ImportFile = this._File_Location.Text;
            // Example: "  C:\prefs\my.prefs " becomes "C:\prefs\my.prefs". A blank box yields an
            // empty path, which is still passed to the manager.
            ImportFile = ImportFile.Trim();

            //Perform the import
            try
            {
                RTCShellPreferencesManager manager = RTCShellPreferencesManager.DefaultInstance;
                manager.ImportPreferences(ImportFile);
                MessageDialog.Info(this, UiUtils_WinExplorerResources.Import_Successful_Title, string.Format(UiUtils_WinExplorerResources.Import_Successful_Message, this.ImportFile));
                // Skipped when the import or the info message throws, so the dialog stays open
                // after a failure.
                base.PerformAction();
            }
            catch (Exception ex)
            {
                // Error level, so RTCTrace writes it whatever the switch settings.
                RTC.NET.diagnostic.RTCTrace.Msg(System.Diagnostics.TraceLevel.Error, ("Error importing preferences " + ex));
                MessageDetails details = new MessageDetails(string.Format(UiUtils_WinExplorerResources.Import_Failed_Message, ex.Message));
                // Owned by Parent rather than by this dialog.
                MessageDialog.Error(this.Parent, UiUtils_WinExplorerResources.Import_Failed_Title, details);
            }
        }
        #endregion
    }
}
