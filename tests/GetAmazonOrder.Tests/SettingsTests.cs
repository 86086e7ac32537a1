/*
 * Checks what MainForm saves when it closes and loads when it next opens: text fields, which date
 * and time pickers are checked and their values, status checkboxes and radio choices, with the
 * secret key not stored as plain text. It also covers closing with Esc, which still writes the
 * file, and the folder button, whose dialog the FormRunner callback answers. The constructor
 * deletes the whole settings folder, so every test starts as a first run.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GetAmazonOrder.Tests
{
    /// <summary>
    /// Each test starts as a first run, without the settings folder, and leaves no settings file behind.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        public SettingsTests()
        {
            // The whole folder is removed, not only the file, so the program also has to create
            // the folder again.
            if (Directory.Exists(Path.GetDirectoryName(FormRunner.SettingsPath)))
            {
                Directory.Delete(Path.GetDirectoryName(FormRunner.SettingsPath), true);
            }
        }

        public void Dispose()
        {
            File.Delete(FormRunner.SettingsPath);
        }

        private static readonly DateTime CreatedAfter = new DateTime(2021, 5, 6);
        /// <summary>
        /// Today's date at 13:45; only its time of day is compared later.
        /// </summary>
        private static readonly DateTime CreatedAfterTime = DateTime.Today.AddHours(13).AddMinutes(45);
        private static readonly DateTime LastUpdatedBefore = new DateTime(2022, 7, 8);

        [Fact]
        public void ClosedValuesComeBackInTheNextWindowWithTheSecretKeyEncrypted()
        {
            // Closing through btnEnd is what writes the settings file read below.
            FormRunner.Run(new MainForm(), f =>
            {
                f.txtSellerId.Text = "A1ROUND";
                f.txtAccessKeyId.Text = "AKIAROUND";
                f.txtSecretKey.Text = "round/secret+key";
                f.cmbMarketplaceId.SelectedIndex = APP_CONST.MARKETPLACE_ID_USA;
                f.dtpCreatedAfter.Checked = true;
                f.dtpCreatedAfter.Value = CreatedAfter;
                f.dtpCreatedAfterTime.Checked = true;
                f.dtpCreatedAfterTime.Value = CreatedAfterTime;
                f.dtpLastUpdatedBefore.Checked = true;
                f.dtpLastUpdatedBefore.Value = LastUpdatedBefore;
                f.cbOrderStatusShipped.Checked = true;
                f.cbTFMShipmentStatusLost.Checked = true;
                f.rbFulfillmentChannelAFN.Checked = true;
                f.rbPaymentMethodCVS.Checked = true;
                f.txtSellerOrderId.Text = "S-9";
                f.txtSaveForlder.Text = "/tmp/round";
                FormRunner.Click(f, "btnEnd");
            });
            // Read before the next window opens, because that window saves again when it closes.
            string tFile = File.ReadAllText(FormRunner.SettingsPath);

            MainForm tNext = new MainForm();
            // Opening loads the saved settings; the form is closed right away and its controls are
            // inspected afterwards.
            FormRunner.Run(tNext, f => f.Close());

            Assert.DoesNotContain("round/secret+key", tFile);
            // An empty buyer email is saved as (null); removing \r lets the check match either
            // line ending.
            Assert.Contains("<Name>BuyerEmail</Name>\n    <Value>(null)</Value>", tFile.Replace("\r", ""));
            // 米国 is the text shown for the USA index, and the saved (null) comes back as an empty
            // buyer email.
            Assert.Equal(new[] { "A1ROUND", "AKIAROUND", "round/secret+key", "米国", "", "S-9", "/tmp/round" },
                new[] { tNext.txtSellerId.Text, tNext.txtAccessKeyId.Text, tNext.txtSecretKey.Text, tNext.cmbMarketplaceId.Text,
                    tNext.txtBuyerEmail.Text, tNext.txtSellerOrderId.Text, tNext.txtSaveForlder.Text });
            // Only the three pickers that were checked in the first window come back checked.
            Assert.Equal(new[] { true, true, false, false, false, false, true, false },
                new[] { tNext.dtpCreatedAfter, tNext.dtpCreatedAfterTime, tNext.dtpCreatedBefore, tNext.dtpCreatedBeforeTime,
                    tNext.dtpLastUpdatedAfter, tNext.dtpLastUpdatedAfterTime, tNext.dtpLastUpdatedBefore, tNext.dtpLastUpdatedBeforeTime }.Select(d => d.Checked));
            Assert.Equal(CreatedAfter, tNext.dtpCreatedAfter.Value.Date);
            Assert.Equal(CreatedAfterTime.TimeOfDay, tNext.dtpCreatedAfterTime.Value.TimeOfDay);
            Assert.Equal(LastUpdatedBefore, tNext.dtpLastUpdatedBefore.Value.Date);
            // Restoring AFN also leaves All unchecked.
            Assert.Equal(new[] { false, true, true, false, true }, new[] { tNext.cbOrderStatusPending.Checked, tNext.cbOrderStatusShipped.Checked,
                tNext.cbTFMShipmentStatusLost.Checked, tNext.rbFulfillmentChannelAll.Checked, tNext.rbFulfillmentChannelAFN.Checked });
            Assert.True(tNext.rbPaymentMethodCVS.Checked);
        }

        [Fact]
        public void EscapeClosesTheWindow()
        {
            // The WM_CHAR that an Esc key gives, posted to the seller ID box: Mono makes it
            // from an X key event only when its X input method opened, which under Xvfb it sometimes doesn't.
            FormRunner.Run(new MainForm(), f =>
            {
                // The internal XplatUI.PostMessage overload with four parameters, reached through
                // reflection.
                MethodInfo tPost = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethods(BindingFlags.NonPublic | BindingFlags.Static)
                    .Single(m => m.Name == "PostMessage" && m.GetParameters().Length == 4);
                // Its second parameter is an enum, so the number is converted with Enum.ToObject;
                // the form handles the posted Esc and closes, which ends Run.
                tPost.Invoke(null, new object[] { f.txtSellerId.Handle, Enum.ToObject(tPost.GetParameters()[1].ParameterType, 0x102), (IntPtr)Keys.Escape, IntPtr.Zero });
            });

            // The constructor deleted the folder, so the file's existence shows that closing with
            // Esc also saved the settings.
            Assert.True(File.Exists(FormRunner.SettingsPath));
        }

        [Fact]
        public void FolderButtonPutsTheChosenFolderIntoTheSaveFolder()
        {
            string tFolder = null;

            FormRunner.Run(new MainForm(), f =>
            {
                f.txtSaveForlder.Text = "/tmp";
                // Opens the folder dialog modally; it has no msgbox_text field, so the timer hands
                // it to the callback below.
                FormRunner.Click(f, "btnOutFolder");
                tFolder = f.txtSaveForlder.Text;
                f.Close();
            }, d =>
            {
                // Selects the first root node and confirms with OK.
                TreeView tTree = d.Controls.OfType<TreeView>().Single();
                tTree.SelectedNode = tTree.Nodes[0];
                d.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });

            // The first root node gives the Desktop path, which replaces /tmp.
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), tFolder);
        }
    }
}
