using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ArbitrageMaximum.Tests.Support;

namespace ArbitrageMaximum.Tests
{
    public class FormTests
    {
        /// <summary>
        /// The inputs that Apply locks and Stop unlocks.
        /// </summary>
        private static readonly string[] Inputs =
        {
            "ModeGroup", "ProfitLabel", "PercentLabel", "EnableCheckBox", "intervalInput", "PercentInput",
            "AutoSaveCheckBox", "ResultLabel", "OutputTextBox", "StatusLabel", "ThresholdLabel", "CapacityLabel",
            "FeePercentInput", "ThresholdInput", "CapacityInput", "AlertCheckBox", "LogCheckBox",
        };

        public FormTests()
        {
            StandIn.Clear();
            PointClientsAt(StandIn.Url);
        }

        [Fact]
        public void FirstStartLoadsWithNoSettingsAndLaterStartsLoadTheChosenExchanges()
        {
            // No settings file stands for a first start. The interval is 1, no exchange is checked
            // and ItemSelector has no selection.
            File.Delete(ConfigFile);
            using (Main form = Open())
            {
                Assert.Equal(1m, form.Get<NumericUpDown>("intervalInput").Value);
                Assert.False(form.Get<CheckBox>("binanceCheck").Checked);
                Assert.Equal(-1, form.Get<ComboBox>("ItemSelector").SelectedIndex);
            }

            // The exchange list and the base exchange, under the keys onStarting writes them.
            Main.Win32.WritePrivateProfileString(Key(1240), Key(1254), Key(1270) + "," + Key(1306), ConfigFile);
            Main.Win32.WritePrivateProfileString(Key(1240), Key(1554), Key(1288), ConfigFile);
            using (Main form = Open())
            {
                Assert.True(form.Get<CheckBox>("binanceCheck").Checked);
                Assert.False(form.Get<CheckBox>("bittrexCheck").Checked);
                Assert.True(form.Get<CheckBox>("hitbtcCheck").Checked);
                Assert.Equal(Key(1288), form.Get<ComboBox>("ItemSelector").SelectedItem);
            }
            // Removed so that forms in other tests do not load these exchanges.
            File.Delete(ConfigFile);
        }

        [Fact]
        public void LicenceServerRefusesTheKey()
        {
            // The licence check is expected to refuse a key of this shape.
            Assert.False(Security.isAuthorized("ANY-KEY_01012026", "Arbtrutrage", out string message));
        }

        [Fact]
        public void ApplyWritesTheSettingsSetsTheScanAndLocksTheInputs()
        {
            using (Main form = Open())
            {
                form.Get<NumericUpDown>("intervalInput").Value = 2;
                form.Get<NumericUpDown>("PercentInput").Value = 1.5m;
                form.Get<NumericUpDown>("FeePercentInput").Value = 0.25m;
                form.Get<CheckBox>("LogCheckBox").Checked = true;
                form.Get<CheckBox>("AlertCheckBox").Checked = false;
                Apply(form);

                // PercentInput is stored under TXFEE and FeePercentInput under SNIPER_ROI. The
                // expected values come from the inputs' own ToString, so the decimal separator
                // follows the current culture.
                Assert.Equal("2", Ini("Settings", "PRICE_INTERVAL"));
                Assert.Equal(form.Get<NumericUpDown>("PercentInput").Value.ToString(), Ini("Settings", "TXFEE"));
                Assert.Equal(form.Get<NumericUpDown>("FeePercentInput").Value.ToString(), Ini("Settings", "SNIPER_ROI"));
                Assert.Equal("TRUE", Ini("Settings", "LOG"));
                Assert.Equal("FALSE", Ini("Settings", "SELL"));
                // Percent inputs become ratios. 1.5 gives 0.015 and 0.25 gives 0.0025, compared to
                // 12 digits to allow for double rounding.
                Assert.Equal(0.015, form.Get<double>("ThresholdRatio"), 12);
                Assert.Equal(0.0025, form.Get<double>("FeeRatio"), 12);
                Assert.True(form.Get<bool>("LogEnabled"));
                Assert.True(form.Get<Timer>("refreshTimer").Enabled);
                // The interval input is in minutes, so 2 becomes 120,000 ms.
                Assert.Equal(2 * 60 * 1000, form.Get<Timer>("refreshTimer").Interval);
                Assert.True(form.Get<Button>("stopButton").Enabled);
                Assert.False(form.Get<Button>("applyButton").Enabled);
                // The control's name is passed as the message so that a failure says which input
                // stayed enabled.
                Assert.All(Inputs, name => Assert.False(form.Get<Control>(name).Enabled, name));
            }
        }

        [Fact]
        public void StopStopsTheTimerAndUnlocksEveryInputThatApplyLocked()
        {
            using (Main form = Open())
            {
                Apply(form);
                form.Get<Button>("stopButton").PerformClick();

                Assert.False(form.Get<Timer>("refreshTimer").Enabled);
                Assert.True(form.Get<Button>("applyButton").Enabled);
                Assert.False(form.Get<Button>("stopButton").Enabled);
                Assert.All(Inputs, name => Assert.True(form.Get<Control>(name).Enabled, name));
            }
        }

        [Fact]
        public void BackStopsClearsTheGridAndReturnsToTheExchangePanel()
        {
            using (Main form = Open())
            {
                Apply(form);
                DataGridView grid = form.Get<DataGridView>("quoteGrid");
                // A row is added so that the clear done by Back can be seen. The grid's new-row
                // placeholder is not counted.
                grid.Rows.Add();
                form.Get<Button>("backButton").PerformClick();

                Assert.Empty(grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow));
                Assert.False(form.Get<Timer>("refreshTimer").Enabled);
                Assert.True(form.Get<GroupBox>("exchangeChoiceGroup").Enabled);
                Assert.False(form.Get<GroupBox>("scanSettingsGroup").Enabled);
            }
        }

        [Fact]
        public void LogLineGoesToTheBoxInItsColourAndToTheDaysFile()
        {
            using (Main form = Open())
            {
                // The path is read before writing, because rotation can change it.
                string file = form.Get<string>("logFilePath");
                form.Savelog("scan line\r\n", Color.Red);

                RichTextBox box = form.Get<RichTextBox>("logBox");
                // The first four characters are enough to read the colour of the line.
                box.Select(box.Text.IndexOf("scan line"), 4);
                Assert.Equal(Color.Red.ToArgb(), box.SelectionColor.ToArgb());
                Assert.EndsWith("scan line\r\n", File.ReadAllText(file));
            }
        }

        [Fact]
        public void LogMovesToANewFileOnceTheDaysFilePassesFiveMillionBytes()
        {
            using (Main form = Open())
            {
                string full = form.Get<string>("logFilePath");
                // One byte over five million. The full file must stay untouched, and the next line
                // starts a new file.
                File.WriteAllText(full, new string('x', 5000001));
                form.Savelog("next line\r\n", Color.Blue);

                string next = form.Get<string>("logFilePath");
                Assert.NotEqual(full, next);
                Assert.Equal(5000001, new FileInfo(full).Length);
                Assert.Equal("next line\r\n", File.ReadAllText(next));
                File.Delete(full);
                File.Delete(next);
            }
        }
    }
}
