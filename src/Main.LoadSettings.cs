/*
 * Restores the form's saved state from a settings file under the application's startup folder into
 * its controls. LoadSettings first builds the config, log and startup paths and makes sure their
 * folders exist. It then reads one key at a time with Win32.GetPrivateProfileString and maps each
 * value onto a checkbox, radio button, numeric input, selector or text box. A missing key reads as
 * the empty default, and each control's branch decides what that means. ConfigFilePath,
 * logFilePath and StartupConfigPath are fields that other parts of the partial class share.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ArbitrageMaximum
{
    public partial class Main : Form
    {
        /// <summary>
        /// Has the (object, EventArgs) shape of an event handler. It only writes to controls and
        /// the three path fields, so running it again appends to the text boxes a second time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSettings(object sender, EventArgs e)
        {
            // ConfigFilePath must be assigned before the GetPrivateProfileString calls below,
            // because every one of them reads from it.
            ConfigFilePath = Application.StartupPath + AppResources.ResourceEntries.vDOPDxjwiX(1156);
            logFilePath = Application.StartupPath + AppResources.ResourceEntries.vDOPDxjwiX(1020) + DateTime.Today.ToString(AppResources.ResourceEntries.vDOPDxjwiX(1036)) + AppResources.ResourceEntries.vDOPDxjwiX(1056);
            StartupConfigPath = Application.StartupPath + AppResources.ResourceEntries.vDOPDxjwiX(1186);

            // The folders are created before any file in them is used, and CreateDirectory is only
            // called when the folder is missing. logFilePath names a file in the first folder,
            // using today's date in the format string read just above.
            if (!Directory.Exists(Application.StartupPath + AppResources.ResourceEntries.vDOPDxjwiX(1020)))
            {
                Directory.CreateDirectory(Application.StartupPath + AppResources.ResourceEntries.vDOPDxjwiX(1020));
            }
            if (!Directory.Exists(Application.StartupPath + AppResources.ResourceEntries.vDOPDxjwiX(1186)))
            {
                Directory.CreateDirectory(Application.StartupPath + AppResources.ResourceEntries.vDOPDxjwiX(1186));
            }

            // One buffer holding up to 255 characters is reused by most single-value reads. Each
            // call overwrites its contents, and a value longer than the buffer comes back cut
            // short.
            StringBuilder value = new StringBuilder(255);
            // This key comes from a different section than every later read. A missing key gives
            // the empty default, so the text box is cleared.
            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1202), AppResources.ResourceEntries.vDOPDxjwiX(1222), "", value, 255, ConfigFilePath);
            SourceNameBox.Text = value.ToString();

            StringBuilder options = new StringBuilder(2550);
            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1254), "", options, 2550, ConfigFilePath);
            // Entries are compared whole and case-sensitively. Unmatched entries are ignored,
            // including the single empty entry that a missing key produces. Checkboxes are only
            // ever set here, never cleared.
            string[] optionList = options.ToString().Split(',');
            for (int i = 0; i < optionList.Length; i++)
            {
                string option = optionList[i];
                if (option == AppResources.ResourceEntries.vDOPDxjwiX(1270))
                {
                    binanceCheck.Checked = true;
                }
                else if (option == AppResources.ResourceEntries.vDOPDxjwiX(1288))
                {
                    bittrexCheck.Checked = true;
                }
                else if (option == AppResources.ResourceEntries.vDOPDxjwiX(1306))
                {
                    hitbtcCheck.Checked = true;
                }
            }

            // Reads into the same 255-character buffer. At most one radio button is checked, and
            // an unmatched or empty value leaves the designer's selection as it was.
            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1322), "", value, 255, ConfigFilePath);
            string mode = value.ToString();
            if (mode == AppResources.ResourceEntries.vDOPDxjwiX(1334))
            {
                NinthModeRadio.Checked = true;
            }
            else if (mode == AppResources.ResourceEntries.vDOPDxjwiX(1340))
            {
                EighthModeRadio.Checked = true;
            }
            else if (mode == AppResources.ResourceEntries.vDOPDxjwiX(1346))
            {
                OptionSevenRadio.Checked = true;
            }
            else if (mode == AppResources.ResourceEntries.vDOPDxjwiX(1352))
            {
                OptionSixRadio.Checked = true;
            }
            else if (mode == AppResources.ResourceEntries.vDOPDxjwiX(1358))
            {
                FifthModeRadio.Checked = true;
            }
            else if (mode == AppResources.ResourceEntries.vDOPDxjwiX(1364))
            {
                FourthModeRadio.Checked = true;
            }
            else if (mode == AppResources.ResourceEntries.vDOPDxjwiX(1370))
            {
                OptionThreeRadio.Checked = true;
            }
            else if (mode == AppResources.ResourceEntries.vDOPDxjwiX(1376))
            {
                OptionTwoRadio.Checked = true;
            }
            else if (mode == AppResources.ResourceEntries.vDOPDxjwiX(1382))
            {
                FirstModeRadio.Checked = true;
            }

            decimal number;
            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1388), "", value, 255, ConfigFilePath);
            // Dots are swapped for commas before parsing with the current culture, so the saved
            // value only parses as intended when the comma is that culture's decimal separator. A
            // failed parse, as on a first start, leaves the control's value as it is; a value
            // outside the control's Minimum..Maximum still makes NumericUpDown throw.
            if (decimal.TryParse(value.ToString().Replace('.', ','), out number))
                intervalInput.Value = number;

            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1400), "", value, 255, ConfigFilePath);
            // Unlike the interval read, the TryParse result is ignored here. A failed parse sets
            // number to 0, so the control is set to 0 rather than left alone. The same holds for
            // the next three inputs, and a value outside a control's Minimum..Maximum throws.
            decimal.TryParse(value.ToString().Replace('.', ','), out number);
            PercentInput.Value = number;

            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1416), "", value, 255, ConfigFilePath);
            decimal.TryParse(value.ToString().Replace('.', ','), out number);
            FeePercentInput.Value = number;

            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1426), "", value, 255, ConfigFilePath);
            decimal.TryParse(value.ToString().Replace('.', ','), out number);
            ThresholdInput.Value = number;

            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1440), "", value, 255, ConfigFilePath);
            decimal.TryParse(value.ToString().Replace('.', ','), out number);
            CapacityInput.Value = number;

            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1456), "", value, 255, ConfigFilePath);
            // The box is checked only when the saved text equals the same string that selects the
            // first mode branch above. Anything else, including a missing key, unchecks it. The
            // four flags below follow the same rule.
            EnableCheckBox.Checked = value.ToString() == AppResources.ResourceEntries.vDOPDxjwiX(1334);

            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1476), "", value, 255, ConfigFilePath);
            AutoSaveCheckBox.Checked = value.ToString() == AppResources.ResourceEntries.vDOPDxjwiX(1334);

            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1494), "", value, 255, ConfigFilePath);
            AlertCheckBox.Checked = value.ToString() == AppResources.ResourceEntries.vDOPDxjwiX(1334);

            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1512), "", value, 255, ConfigFilePath);
            baseExchangeOnlyCheck.Checked = value.ToString() == AppResources.ResourceEntries.vDOPDxjwiX(1334);

            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1534), "", value, 255, ConfigFilePath);
            LogCheckBox.Checked = value.ToString() == AppResources.ResourceEntries.vDOPDxjwiX(1334);

            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1554), "", value, 255, ConfigFilePath);
            string selectedItem = value.ToString();
            // An empty value skips the search and keeps the current selection. The loop does not
            // stop at a match, so if two items share the same text the last one is selected. If
            // nothing matches, the selection is unchanged.
            if (selectedItem != "")
            {
                for (int i = 0; i < ItemSelector.Items.Count; i++)
                {
                    if (ItemSelector.Items[i].ToString() == selectedItem)
                    {
                        ItemSelector.SelectedIndex = i;
                    }
                }
            }

            // A larger buffer of 25500 characters holds the comma-joined line lists. It is reused
            // for the output list below.
            StringBuilder lines = new StringBuilder(25500);
            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1570), "", lines, 25500, ConfigFilePath);
            // Splitting an empty string still yields one empty entry, so a missing key appends one
            // separator string to the box. AppendText adds to whatever the box already holds
            // rather than replacing it.
            string[] inputLines = lines.ToString().Split(',');
            for (int i = 0; i < inputLines.Length; i++)
            {
                InputTextBox.AppendText(inputLines[i] + AppResources.ResourceEntries.vDOPDxjwiX(1590));
            }

            Win32.GetPrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1596), "", lines, 25500, ConfigFilePath);
            // Follows the same pattern for the output box, reading into the same buffer, which the
            // call overwrites.
            string[] outputLines = lines.ToString().Split(',');
            for (int i = 0; i < outputLines.Length; i++)
            {
                OutputTextBox.AppendText(outputLines[i] + AppResources.ResourceEntries.vDOPDxjwiX(1590));
            }
        }
    }
}
