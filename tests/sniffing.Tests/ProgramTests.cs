using Xunit;

namespace sniffing.Tests
{
    /// <summary>
    /// The jobs, each through the program as Program starts it (Scenarios).
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public void Browsing() { AppHost.Run("Browsing"); }

        [Fact]
        public void Tabs() { AppHost.Run("Tabs"); }

        [Fact]
        public void OpenLinkInNewTab() { AppHost.Run("OpenLinkInNewTab"); }

        [Fact]
        public void Capture() { AppHost.Run("Capture"); }

        [Fact]
        public void DownloadRules() { AppHost.Run("DownloadRules"); }

        [Fact]
        public void DownloadAndConvert() { AppHost.Run("DownloadAndConvert"); }
    }
}
