/*
 * The host program's part: installs the client UI provider, then owns and shows the export or
 * import preferences dialog modally through it. Usage: Example export|import
 */
using com.ibm.team.foundation.ui.client;
using com.ibm.team.foundation.ui.dialogs;
using com.ibm.team.foundation.ui.explorer.client;
using com.ibm.team.foundation.ui.explorer.preferences;
using System;

class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        UIEnvironmentInitializer initializer = UIEnvironmentInitializer.Instance;
        IClientUIProvider provider = ClientUIEnvironment.CurrentClientUIProvider;

        string word = args.Length == 1 ? args[0] : string.Empty;
        RTCDialog dialog = word == "export" ? new ExportPreferences(null)
            : word == "import" ? (RTCDialog)new ImportPreferences(null)
            : null;
        if (dialog == null)
        {
            Console.Error.WriteLine("usage: Example export|import");
            return 2;
        }

        provider.ParentToWin32Window(null, dialog);
        return provider.ShowModalDialog(dialog) == true ? 0 : 1;
    }
}
