/*
 * Exercises RTCShellPreferencesManager against a throwaway folder. Each test points the
 * application-data folder at a fresh temporary directory, imports files it writes there and reads
 * the store back through an export. Tests run one at a time because the environment variable and
 * the shared DefaultInstance are process-wide.
 */
using com.ibm.team.foundation.core.explorer.preferences;
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The store behind ExportPreferences and ImportPreferences.PerformAction, kept in a scratch
// application-data folder.
public class PreferencesTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    /// <summary>
    /// On Unix, .NET takes SpecialFolder.ApplicationData from XDG_CONFIG_HOME, and PreferencesFile
    /// is recomputed on every call. Setting the variable therefore moves the shared instance's
    /// store into the scratch folder.
    /// </summary>
    private readonly string previousConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    private readonly RTCShellPreferencesManager manager = RTCShellPreferencesManager.DefaultInstance;

    public PreferencesTests()
    {
        Directory.CreateDirectory(folder);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
    }

    public void Dispose()
    {
        // The variable is restored before the delete. The delete is recursive because
        // ImportPreferences created a subfolder.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previousConfigHome);
        Directory.Delete(folder, true);
    }

    private string WriteFile(string name, params string[] lines)
    {
        string path = Path.Combine(folder, name);
        File.WriteAllLines(path, lines);
        return path;
    }

    private string[] Exported()
    {
        string path = Path.Combine(folder, "exported.prefs");
        manager.ExportPreferences(path);
        return File.ReadAllLines(path);
    }

    [Fact]
    public void ImportReplacesThePreferencesThatExportGivesBack()
    {
        manager.ImportPreferences(WriteFile("first.prefs", "a=1", "b=two"));
        Assert.Equal(new[] { "a=1", "b=two" }, Exported());

        // No trace of a or b remains afterwards: an import overwrites the whole file and does not
        // merge.
        manager.ImportPreferences(WriteFile("second.prefs", "c=3"));
        Assert.Equal(new[] { "c=3" }, Exported());
    }

    [Fact]
    public void BadFilesAndPathsThrowAndKeepTheStoredPreferences()
    {
        manager.ImportPreferences(WriteFile("good.prefs", "a=1"));

        Assert.Throws<FileNotFoundException>(() => manager.ImportPreferences(Path.Combine(folder, "missing.prefs")));
        // "no value" has no '=' (index -1) and "=2" has it at index 0, so both fail the name
        // check. The valid line b=2 is not written either, because every line is checked before
        // any write.
        Assert.Throws<FormatException>(() => manager.ImportPreferences(WriteFile("bad.prefs", "b=2", "no value")));
        Assert.Throws<FormatException>(() => manager.ImportPreferences(WriteFile("noname.prefs", "=2")));
        Assert.Throws<ArgumentException>(() => manager.ExportPreferences(string.Empty));

        // Only the first, valid import survives all four failures.
        Assert.Equal(new[] { "a=1" }, Exported());
    }
}
