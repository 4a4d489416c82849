/*
 * Holds fixed addresses of the help, user guide, new work item and forum pages. Because they are
 * const fields, their values are compiled into every referencing assembly.
 */
namespace com.ibm.team.foundation.ui.explorer.utils
{
    public class WinExplorerWebLinks
    {
        public const string HELP_LINK = "http://help.example/topics/t_scm_shell_intro.html";
        public const string USERGUIDE_LINK = "https://wiki.example/Main/WindowsExplorerIntegrationUsageGuide";
        public const string NEWWORKITEM_LINK = "https://tracker.example/projects/newWorkItem";
        public const string FORUMS_LINK = "http://forums.example/forums";

        
    }
}
