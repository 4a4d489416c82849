/*
 * Checks that the export-failure message loads from embedded resources and fills its placeholder
 * with the reason.
 */
using com.ibm.team.foundation.ui.explorer.resources;
using Xunit;

public class ResourcesTests
{
    [Fact]
    public void DialogMessagesLoadFromTheEmbeddedResources()
    {
        Assert.Equal("Failed to export you preferences because: disk full", string.Format(UiUtils_WinExplorerResources.Export_Failed_Message, "disk full"));
    }
}
