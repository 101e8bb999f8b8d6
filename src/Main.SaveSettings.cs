/*
 * Handles the apply action. It reads the form's mode radios, two line lists, four check boxes and
 * five numeric inputs, and writes each one as a key under the Settings section of the INI file at
 * ConfigFilePath through WritePrivateProfileString. It then copies the same values into the form's
 * working fields. Only after every key is written and every field is set does it configure and
 * start refreshTimer and call OnStartClick, so the start path runs with the new values. It ends by
 * swapping the buttons and disabling most inputs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ArbitrageMaximum
{
    public partial class Main : Form
    {
        /// <summary>
        /// The signature matches a click handler so the method can be wired to a button, but
        /// neither parameter is read.
        /// </summary>
        private void SaveSettings(object e, EventArgs o)
        {
            // Each later radio check overwrites str, so if several were checked FirstModeRadio
            // would win, though a radio group normally allows only one.
            string str = "";
            if (NinthModeRadio.Checked == true)
            {
                str = "TRUE";
            }
            if (EighthModeRadio.Checked == true)
            {
                str = "SOLANA";
            }
            if (OptionSevenRadio.Checked == true)
            {
                str = "RAYDIUM";
            }
            if (OptionSixRadio.Checked == true)
            {
                str = "PANCAKE";
            }
            if (FifthModeRadio.Checked == true)
            {
                str = "QUICKSWAP";
            }
            if (FourthModeRadio.Checked == true)
            {
                str = "UNISWAP";
            }
            if (OptionThreeRadio.Checked == true)
            {
                str = "SAKURA";
            }
            if (OptionTwoRadio.Checked == true)
            {
                str = "BINANCE";
            }
            if (FirstModeRadio.Checked == true)
            {
                str = "ETH";
            }
            // With no radio checked, str stays empty and the CEX key is left untouched, so the
            // file keeps whatever value it already holds.
            if (str != "")
            {
                Win32.WritePrivateProfileString("Settings", "CEX", str, ConfigFilePath);
            }

            // The list is cleared first so it is rebuilt from the text box on each apply rather
            // than growing across applies.
            string tokenContracts = "";
            if (FirstItemList != null)
            {
                FirstItemList.Clear();
            }
            if (InputTextBox.Lines.Length != 0)
            {
                for (int i = 0; i < InputTextBox.Lines.Length; i++)
                {
                    // Empty lines are skipped, and every other line gets a trailing comma and is
                    // added upper-cased to the list. For example, lines "abc", "", "def" give
                    // "abc,def," in the file and ABC, DEF in the list, so the file keeps the
                    // original case.
                    if (InputTextBox.Lines[i] != "")
                    {
                        tokenContracts = tokenContracts + InputTextBox.Lines[i] + ",";
                        FirstItemList.Add(InputTextBox.Lines[i].ToUpper());
                    }
                }
            }
            // The key is written even when the box is empty, so clearing the box also clears the
            // stored value.
            Win32.WritePrivateProfileString("Settings", "TOKENCONTRACT", tokenContracts, ConfigFilePath);

            // The second box goes through the same rebuild as the first, and its text is stored
            // under NEWTOKEN.
            string str2 = "";
            if (SecondItemList != null)
            {
                SecondItemList.Clear();
            }
            if (OutputTextBox.Lines.Length != 0)
            {
                for (int i = 0; i < OutputTextBox.Lines.Length; i++)
                {
                    if (OutputTextBox.Lines[i] != "")
                    {
                        str2 = str2 + OutputTextBox.Lines[i] + ",";
                        SecondItemList.Add(OutputTextBox.Lines[i].ToUpper());
                    }
                }
            }
            Win32.WritePrivateProfileString("Settings", "NEWTOKEN", str2, ConfigFilePath);

            // Each check box is stored as the literal text TRUE or FALSE.
            if (EnableCheckBox.Checked == true)
            {
                Win32.WritePrivateProfileString("Settings", "REVERSE", "TRUE", ConfigFilePath);
            }
            else
            {
                Win32.WritePrivateProfileString("Settings", "REVERSE", "FALSE", ConfigFilePath);
            }
            if (AutoSaveCheckBox.Checked == true)
            {
                Win32.WritePrivateProfileString("Settings", "SNIPER", "TRUE", ConfigFilePath);
            }
            else
            {
                Win32.WritePrivateProfileString("Settings", "SNIPER", "FALSE", ConfigFilePath);
            }
            if (AlertCheckBox.Checked == true)
            {
                Win32.WritePrivateProfileString("Settings", "SELL", "TRUE", ConfigFilePath);
            }
            else
            {
                Win32.WritePrivateProfileString("Settings", "SELL", "FALSE", ConfigFilePath);
            }
            if (LogCheckBox.Checked == true)
            {
                Win32.WritePrivateProfileString("Settings", "LOG", "TRUE", ConfigFilePath);
            }
            else
            {
                Win32.WritePrivateProfileString("Settings", "LOG", "FALSE", ConfigFilePath);
            }

            // Decimal values are written with ToString(), so the stored text uses the current
            // culture's decimal separator.
            Win32.WritePrivateProfileString("Settings", "PRICE_INTERVAL", this.intervalInput.Value.ToString(), ConfigFilePath);
            Win32.WritePrivateProfileString("Settings", "TXFEE", PercentInput.Value.ToString(), ConfigFilePath);
            Win32.WritePrivateProfileString("Settings", "SNIPER_ROI", FeePercentInput.Value.ToString(), ConfigFilePath);
            Win32.WritePrivateProfileString("Settings", "MAXSLIPPAGE", CapacityInput.Value.ToString(), ConfigFilePath);
            Win32.WritePrivateProfileString("Settings", "THRESHOLD", ThresholdInput.Value.ToString(), ConfigFilePath);
            Savelog("Settings saved -- " + DateTime.Now + "\r\n", Color.DarkBlue);

            // Percent inputs become ratios by dividing by 100, so an input of 2.5 gives 0.025.
            ThresholdRatio = (double)PercentInput.Value / 100d;
            OptionAEnabled = EnableCheckBox.Checked;
            AutoSaveEnabled = AutoSaveCheckBox.Checked;
            AlertEnabled = AlertCheckBox.Checked;
            IntervalMinutes = Convert.ToInt32(CapacityInput.Value);
            FeeRatio = (double)FeePercentInput.Value / 100d;
            CapacityValue = (double)CapacityInput.Value;
            LogEnabled = LogCheckBox.Checked;

            // The input is in minutes and the timer takes milliseconds, so 5 gives 5 * 1000 * 60 =
            // 300000. Convert.ToInt32 rounds a fractional decimal to the nearest integer.
            refreshTimer.Interval = Convert.ToInt32(this.intervalInput.Value) * 1000 * 60;
            refreshTimer.Start();
            // The run starts directly here, with a null sender and empty args, after the timer has
            // already been started.
            OnStartClick(null, EventArgs.Empty);

            // The buttons are swapped and the settings controls are disabled, so the applied
            // values cannot be edited while the timer runs.
            stopButton.Enabled = true;
            applyButton.Enabled = false;
            ModeGroup.Enabled = false;
            ProfitLabel.Enabled = false;
            PercentLabel.Enabled = false;
            EnableCheckBox.Enabled = false;
            intervalInput.Enabled = false;
            PercentInput.Enabled = false;
            AutoSaveCheckBox.Enabled = false;
            ResultLabel.Enabled = false;
            OutputTextBox.Enabled = false;
            StatusLabel.Enabled = false;
            ThresholdLabel.Enabled = false;
            CapacityLabel.Enabled = false;
            FeePercentInput.Enabled = false;
            ThresholdInput.Enabled = false;
            CapacityInput.Enabled = false;
            AlertCheckBox.Enabled = false;
            LogCheckBox.Enabled = false;
        }
    }
}
