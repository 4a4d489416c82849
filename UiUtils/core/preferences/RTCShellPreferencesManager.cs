/*
 * Keeps the user's preferences in a text file, one name=value a line, in the user's
 * application-data folder. Export copies them to a file; import checks a file and replaces the
 * stored preferences with it.
 */
using System;
using System.IO;

namespace com.ibm.team.foundation.core.explorer.preferences
{
    public class RTCShellPreferencesManager
    {
        private static readonly RTCShellPreferencesManager defaultInstance = new RTCShellPreferencesManager();

        public static RTCShellPreferencesManager DefaultInstance
        {
            get { return defaultInstance; }
        }

        private static string PreferencesFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RTCShell", "user.prefs"); }
        }

        /// <summary>
        /// Writes the stored preferences to path. An empty or unwritable path throws.
        /// </summary>
        public void ExportPreferences(string path)
        {
            string[] lines = File.Exists(PreferencesFile) ? File.ReadAllLines(PreferencesFile) : new string[0];
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// Replaces the stored preferences with those in path. A missing file or a line that is not
        /// name=value throws and leaves the stored preferences as they were.
        /// </summary>
        public void ImportPreferences(string path)
        {
            string[] lines = File.ReadAllLines(path);
            foreach (string line in lines)
            {
                if (line.IndexOf('=') <= 0)
                {
                    throw new FormatException(string.Format("\"{0}\" is not a name=value line", line));
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(PreferencesFile));
            File.WriteAllLines(PreferencesFile, lines);
        }
    }
}
