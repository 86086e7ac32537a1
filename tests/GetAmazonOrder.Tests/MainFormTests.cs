/*
 * Checks a first run of MainForm: with no settings file it shows no message box, the marketplace
 * box reads 日本, and closing through btnEnd writes that value into the settings file.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GetAmazonOrder.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartsPastTheTrialCheckShowsJapanAndClosesThroughEndSavingTheSettings()
        {
            File.Delete(FormRunner.SettingsPath);
            string tMarketplace = null;

            var tMessages = FormRunner.Run(new MainForm(), f =>
            {
                tMarketplace = FormRunner.Find<TextBox>(f, "txtMarketplaceId").Text;
                FormRunner.Click(f, "btnEnd");
            });

            Assert.Empty(tMessages);
            Assert.Equal("日本", tMarketplace);
            Assert.Contains("日本", File.ReadAllText(FormRunner.SettingsPath));
            File.Delete(FormRunner.SettingsPath);
        }
    }
}
