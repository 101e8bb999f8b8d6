using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ArbitrageMaximum
{
    public partial class Main : Form
    {
        private void StartScan_Click(object sender, EventArgs e)
        {
            Savelog("3 |  StartScan_Click  | ☑️ Сканнирование запущено -- " + DateTime.Now + "\r\n", Color.Blue);
            // Stopping the refresh timer and swapping the Start and Stop buttons leaves only Stop
            // available while a scan runs.
            refreshTimer.Enabled = false;
            StopButton.Enabled = true;
            StartButton.Enabled = false;
            ModeGroup.Enabled = true;
            ProfitLabel.Enabled = true;
            PercentLabel.Enabled = true;
            EnableCheckBox.Enabled = true;
            FirstAmountInput.Enabled = true;
            PercentInput.Enabled = true;
            AutoSaveCheckBox.Enabled = true;
            ResultLabel.Enabled = true;
            OutputTextBox.Enabled = true;
            StatusLabel.Enabled = true;
            ThresholdLabel.Enabled = true;
            CapacityLabel.Enabled = true;
            FeePercentInput.Enabled = true;
            ThresholdInput.Enabled = true;
            CapacityInput.Enabled = true;
            AlertCheckBox.Enabled = true;
            LogCheckBox.Enabled = false;
        }

        private void OnStartClick(object sender, EventArgs e)
        {
            // This guard means a second click while a scan is active starts no extra thread.
            // isRunning is set before the thread starts, so the check already sees it.
            bool enabled = !isRunning;
            if (!enabled)
            {
                return;
            }
            isRunning = true;
            Thread thread = new Thread(Scanning);
            thread.Start();
        }

        public void DataGrid()
        {
            // The scan runs on a background thread, so calls from it are re-sent to the UI thread.
            // The early return keeps the grid code below running only on that thread.
            bool flag = base.InvokeRequired;
            if (flag)
            {
                base.Invoke(new DataGridDelegate(this.DataGrid));
                return;
            }
            // The selection is dropped before the rows are removed.
            quoteGrid.SelectAll();
            quoteGrid.ClearSelection();
            quoteGrid.Rows.Clear();
            bool flag2 = quotes != null && quotes.Count > 0;
            if (flag2)
            {
                for (int i = 0; i < quotes.Count; i++)
                {
                    bool show;
                    // With autoSort off every quote is shown. With it on, a pair is kept when
                    // either of its exchanges equals baseCurrency.
                    if (!autoSort)
                    {
                        show = true;
                    }
                    else
                    {
                        show = quotes[i].Exchange1 == baseCurrency || quotes[i].Exchange2 == baseCurrency;
                    }
                    if (show)
                    {
                        // Cells are addressed by column name, so each name fetched from the
                        // resources must match a column in quoteGrid.
                        int row = quoteGrid.Rows.Add();
                        quoteGrid.Rows[row].Cells[AppResources.ResourceEntries.GetString(1740)].Value = quotes[i].Symbol;
                        quoteGrid.Rows[row].Cells[AppResources.ResourceEntries.GetString(1758)].Value = quotes[i].Exchange1;
                        quoteGrid.Rows[row].Cells[AppResources.ResourceEntries.GetString(1776)].Value = quotes[i].Exchange2;
                        quoteGrid.Rows[row].Cells[AppResources.ResourceEntries.GetString(1794)].Value = quotes[i].FirstBidAsk;
                        quoteGrid.Rows[row].Cells[AppResources.ResourceEntries.GetString(1812)].Value = quotes[i].SecondBidAsk;
                        quoteGrid.Rows[row].Cells[AppResources.ResourceEntries.GetString(1830)].Value = quotes[i].AskSize1;
                        quoteGrid.Rows[row].Cells[AppResources.ResourceEntries.GetString(1848)].Value = quotes[i].BidSize2;
                        quoteGrid.Rows[row].Cells[AppResources.ResourceEntries.GetString(1866)].Value = quotes[i].Profit;
                    }
                }
            }
            // The descending Profit sort runs only when there are quotes and LogEnabled is set.
            // Otherwise rows stay in list order.
            bool flag3 = quotes != null && quotes.Count > 0 && LogEnabled;
            if (flag3)
            {
                quoteGrid.Sort(quoteGrid.Columns[AppResources.ResourceEntries.GetString(1866)], ListSortDirection.Descending);
            }
        }

        private void OnClearClick(object sender, EventArgs e)
        {
            // This raises StartButton's click handlers first, then wipes the grid.
            StartButton.PerformClick();
            quoteGrid.SelectAll();
            quoteGrid.ClearSelection();
            quoteGrid.Rows.Clear();
            resultsGroupBox.Enabled = true;
            exchangeGroup.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && components != null;
            if (flag)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
