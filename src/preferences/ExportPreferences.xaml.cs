/*
 * Dialog that exports user preferences to a file. A Windows Forms save-file dialog fills the
 * location box and enables the action button; the dialog's checkbox controls its overwrite prompt.
 * PerformAction then trims the path, asks the shared preferences manager to write the file, and
 * reports success or failure in a message dialog. The base action runs only after a successful
 * export.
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
    //
    // Represents a Export Preferences Dialog, the following methods are defined on this class
    //     ExportFile, Parent
    //     ExportPreferences, OnBrowseLocation, PerformAction,
    //
    /// <summary>
    /// Interaction logic for ExportPreferences.xaml
    /// </summary>
    public partial class ExportPreferences : RTCDialog
    {
        #region Private Variables

        /// <summary>
        /// The path to the file to export to.
        /// </summary>
        private string exportFile;

        #endregion

        #region Accessor Methods

        /// <summary>
        /// Returns the export file.
        /// </summary>
        public string ExportFile
        {
            get { return exportFile; }
            set { this.exportFile = value; }
        }

        /// <summary>
        /// Hides the inherited FrameworkElement.Parent. It holds the element given to the
        /// constructor and is the owner of the error message.
        /// </summary>
        public DependencyObject Parent { get; set; }

        #endregion

        #region Constructor

        //
        // initializes a new instance of the ExportPreferences class.
        // with the specified parent.
        //
        /// <summary>
        /// Constructor for the ExportPreferences class.
        /// </summary>
        public ExportPreferences(DependencyObject parent)
        {
            // Must run first, because ButtonPanel, _File_Location and _CheckBox_Overwrite exist
            // only after the XAML is loaded.
            this.InitializeComponent();
            this.Parent = parent;
            this.ButtonPanel.SetActionHandler(this);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Event handler for clicking the browse for export location button.
        /// </summary>
        //
        // Performs user selected action on clicking the browse for export location button.
        //
        /// <param name="sender">the event sender object</param>
        /// <param name="e">the event arguments containing event data</param>
        private void OnBrowseLocation(object sender, RoutedEventArgs e)
        {
            SaveFileDialog exportDialog = new SaveFileDialog();

            exportDialog.Title = UiUtils_WinExplorerResources.ExportDialog_Title;
            // Asks before creating a file that does not exist yet.
            exportDialog.CreatePrompt = true;
            // The checkbox is read each time Browse is clicked and affects only this save dialog.
            // PerformAction never reads it, so toggling it after choosing a file changes nothing.
            // The XAML checks it by default.
            exportDialog.OverwritePrompt = _CheckBox_Overwrite.IsChecked.Value;
            exportDialog.Filter = "Preferences files (*.prefs)|*.prefs|All files (*.*)|*.*";
            exportDialog.FileName = string.Empty;

            //Show the dialog and if the user pressed OK set the export location text box
            if (exportDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Reached only on OK; a cancelled browse leaves the box and the action button as
                // they were.
                this._File_Location.Text = exportDialog.FileName;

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
            //Get the file path to export from and trim off any white spaces
            //around
            ExportFile = this._File_Location.Text;
            // Example: "  C:\prefs\my.prefs " becomes "C:\prefs\my.prefs". A blank box yields an
            // empty path, which is still passed to the manager.
            ExportFile = ExportFile.Trim();
            
            //Perform the export
            try
            {
                RTCShellPreferencesManager manager = RTCShellPreferencesManager.DefaultInstance;
                manager.ExportPreferences(ExportFile);
                MessageDialog.Info(this, UiUtils_WinExplorerResources.Export_Successful_Title, string.Format(UiUtils_WinExplorerResources.Export_Successful_Message, this.ExportFile));
                // Skipped when the export or the info message throws, so the dialog stays open
                // after a failure.
                base.PerformAction();
            }
            catch (Exception ex)
            {
                // Error level, so RTCTrace writes it whatever the switch settings.
                RTC.NET.diagnostic.RTCTrace.Msg(System.Diagnostics.TraceLevel.Error, ("Error exporting preferences " + ex));
                MessageDetails details = new MessageDetails(string.Format(UiUtils_WinExplorerResources.Export_Failed_Message, ex.Message));
                // Owned by Parent rather than by this dialog.
                MessageDialog.Error(this.Parent, UiUtils_WinExplorerResources.Export_Failed_Title, details);
            }
        }
        #endregion
    }
}
