/*
 * Scans exchange quotes for arbitrage and shows the results in a grid. A start click runs Scanning
 * on a separate thread, and isRunning allows only one scan at a time. Scanning puts each checked
 * exchange's quotes into the shared symbols list as upper-case BASE/QUOTE pairs and groups them by
 * pair. It keeps every buy-sell pairing of two different exchanges whose spread, less twice
 * FeeRatio, reaches ThresholdRatio, with FetchVolumes filling in missing sizes. The rows replace
 * quotes, and DataGrid redraws the grid on the UI thread; the stop handler disables refreshTimer
 * and re-enables the settings controls, and the clear handler clicks stopButton and empties the
 * grid.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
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
        /// <summary>
        /// Only the timer and the controls change here; a Scanning thread that has already started
        /// runs to its end and still redraws the grid.
        /// </summary>
        private void StopScan_Click(object sender, EventArgs e)
        {
            Savelog("3 |  StartScan_Click  | ☑️ Сканнирование запущено -- " + DateTime.Now + "\r\n", Color.Blue);
            // Stopping the refresh timer and swapping the Apply and Stop buttons leaves only Apply
            // available once the scans stop.
            refreshTimer.Enabled = false;
            applyButton.Enabled = true;
            stopButton.Enabled = false;
            ModeGroup.Enabled = true;
            ProfitLabel.Enabled = true;
            PercentLabel.Enabled = true;
            EnableCheckBox.Enabled = true;
            intervalInput.Enabled = true;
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
            LogCheckBox.Enabled = true;
        }

        /// <summary>
        /// isRunning is set here and cleared in Scanning's finally block, so a click while a scan
        /// is in progress is ignored, not queued.
        /// </summary>
        private void OnStartClick(object sender, EventArgs e)
        {
            if (isRunning)
            {
                return;
            }
            isRunning = true;
            // A new Thread is a foreground thread by default, so the process stays alive until the
            // scan ends; Scanning blocks on .Result for every request, which would freeze the form
            // if it ran on the UI thread.
            Thread thread = new Thread(Scanning);
            thread.Start();
        }

        /// <summary>
        /// One scan, on its own thread: the quotes of the checked exchanges, matched by pair, and
        /// every spread that clears twice the fee and the threshold, shown in the grid.
        /// </summary>
        private void Scanning()
        {
            try
            {
                // symbols is emptied and refilled on every scan, so entries from an earlier run
                // never mix with new ones; FetchVolumes later writes sizes into these same
                // objects.
                symbols.Clear();
                if (binanceCheck.Checked)
                {
                    // .Result blocks this thread until the request ends; a faulted task throws an
                    // AggregateException, which goes to the catch below and ends the whole scan,
                    // including the other exchanges.
                    List<Binance.Quotes> binanceQuotes = Binance.GetQoutes().Result;
                    if (binanceQuotes == null)
                    {
                        Savelog(binanceCheck.Text + ": no quotes -- " + DateTime.Now + "\r\n", Color.Red);
                    }
                    else
                    {
                        // Maps each of the exchange's own symbol codes to upper-case BASE/QUOTE
                        // using binanceSymbols; a quote whose code is not in that list is dropped,
                        // and if a code repeats, the last detail wins.
                        Dictionary<string, string> names = new Dictionary<string, string>();
                        foreach (Binance.SymbolDetails details in binanceSymbols)
                        {
                            names[details.Symbol] = (details.Base + "/" + details.Depo).ToUpper();
                        }
                        foreach (Binance.Quotes quote in binanceQuotes)
                        {
                            if (names.ContainsKey(quote.Symbol))
                            {
                                symbols.Add(new Symbols { Symbol = names[quote.Symbol], Exchange = binanceCheck.Text, Ask = quote.AskPrice, Bid = quote.BidPrice, AskVol = quote.AskVolume, BidVol = quote.BidVolume });
                            }
                        }
                    }
                }
                if (hitbtcCheck.Checked)
                {
                    List<HitBTC.Quotes> hitBtcQuotes = HitBTC.GetQoutes().Result;
                    if (hitBtcQuotes == null)
                    {
                        Savelog(hitbtcCheck.Text + ": no quotes -- " + DateTime.Now + "\r\n", Color.Red);
                    }
                    else
                    {
                        // Same mapping for HitBTC, built from hitBtcSymbols; unknown codes are
                        // dropped.
                        Dictionary<string, string> names = new Dictionary<string, string>();
                        foreach (HitBTC.SymbolDetails details in hitBtcSymbols)
                        {
                            names[details.Symbol] = (details.Base + "/" + details.Depo).ToUpper();
                        }
                        foreach (HitBTC.Quotes quote in hitBtcQuotes)
                        {
                            if (names.ContainsKey(quote.Symbol))
                            {
                                symbols.Add(new Symbols { Symbol = names[quote.Symbol], Exchange = hitbtcCheck.Text, Ask = quote.AskPrice, Bid = quote.BidPrice, AskVol = quote.AskVolume, BidVol = quote.BidVolume });
                            }
                        }
                    }
                }
                if (bittrexCheck.Checked)
                {
                    List<Bittrex.Quotes> bittrexQuotes = Bittrex.GetQoutes().Result;
                    if (bittrexQuotes == null)
                    {
                        Savelog(bittrexCheck.Text + ": no quotes -- " + DateTime.Now + "\r\n", Color.Red);
                    }
                    else
                    {
                        foreach (Bittrex.Quotes quote in bittrexQuotes)
                        {
                            // Market names are quote-base: "BTC-ETH" is ETH/BTC.
                            string[] assets = quote.Symbol.Split('-');
                            // Names with no dash, or with more than one dash, are skipped.
                            if (assets.Length == 2)
                            {
                                symbols.Add(new Symbols { Symbol = (assets[1] + "/" + assets[0]).ToUpper(), Exchange = bittrexCheck.Text, Ask = quote.AskPrice, Bid = quote.BidPrice, AskVol = quote.AskVolume, BidVol = quote.BidVolume });
                            }
                        }
                    }
                }

                // Entries by pair; a pair that one exchange alone quotes pairs with nothing.
                Dictionary<string, List<Symbols>> pairs = new Dictionary<string, List<Symbols>>();
                foreach (Symbols entry in symbols)
                {
                    if (!pairs.ContainsKey(entry.Symbol))
                    {
                        pairs[entry.Symbol] = new List<Symbols>();
                    }
                    pairs[entry.Symbol].Add(entry);
                }

                // Buy on one exchange at its ask, sell on another at its bid, both ways.
                List<Table> rows = new List<Table>();
                foreach (List<Symbols> entries in pairs.Values)
                {
                    foreach (Symbols buy in entries)
                    {
                        foreach (Symbols sell in entries)
                        {
                            // Pairings on the same exchange are skipped, as are null or
                            // non-positive prices: a lifted comparison with null is false, so !(x
                            // > 0) is true for null, and a zero ask is never used as a divisor.
                            if (buy.Exchange == sell.Exchange || !(buy.Ask > 0) || !(sell.Bid > 0))
                            {
                                continue;
                            }
                            // Two trades, so the fee counts twice. Example: ask 100, bid 101,
                            // FeeRatio 0.001 gives 1/100 - 0.002 = 0.008, which is kept when
                            // ThresholdRatio is at most 0.008 and shown as Profit 0.8.
                            double profit = (sell.Bid.Value - buy.Ask.Value) / buy.Ask.Value - 2 * FeeRatio;
                            if (profit < ThresholdRatio)
                            {
                                continue;
                            }
                            // Sizes are fetched only for pairings that pass the threshold, so
                            // order-book calls happen only for those; the fetch updates the shared
                            // entry, so a later pairing with the same entry skips the call once
                            // its size is positive.
                            if (!(buy.AskVol > 0))
                            {
                                FetchVolumes(buy);
                            }
                            if (!(sell.BidVol > 0))
                            {
                                FetchVolumes(sell);
                            }
                            // Prices and sizes are stored as text; Profit is the ratio as a
                            // percent, rounded to two places.
                            rows.Add(new Table { Symbol = buy.Symbol, Exchange1 = buy.Exchange, Exchange2 = sell.Exchange, FirstBidAsk = buy.Ask.ToString(), SecondBidAsk = sell.Bid.ToString(), AskSize1 = buy.AskVol.ToString(), BidSize2 = sell.BidVol.ToString(), Profit = Math.Round(profit * 100, 2) });
                        }
                    }
                }

                // quotes is replaced as a whole on this thread and then read by DataGrid on the UI
                // thread.
                quotes = rows;
                DataGrid();
                Savelog("Scan: " + rows.Count + " -- " + DateTime.Now + "\r\n", Color.Green);
            }
            catch (Exception ex)
            {
                // An exception thrown before the assignment to quotes leaves the previous rows in
                // place and skips the redraw.
                Savelog("Scan: " + ex.Message + " -- " + DateTime.Now + "\r\n", Color.Red);
            }
            finally
            {
                // Cleared in finally so that a failed scan still lets the next start click
                // through.
                isRunning = false;
            }
        }

        /// <summary>
        /// Sizes that the ticker did not give, from the top of the exchange's own order book.
        /// </summary>
        private void FetchVolumes(Symbols entry)
        {
            // Splits "ETH/BTC" into its two assets to rebuild each exchange's own market name:
            // "BTC-ETH" for Bittrex and "ETHBTC" for HitBTC. Entries are matched by checkbox Text;
            // Binance entries match neither branch and keep their sizes as they were.
            string[] assets = entry.Symbol.Split('/');
            if (entry.Exchange == bittrexCheck.Text)
            {
                Bittrex.Volumes volumes = Bittrex.GetVolumes(assets[1] + "-" + assets[0]).Result;
                // A null result leaves both sizes unchanged; otherwise both the ask and bid sizes
                // are overwritten, even one that was already positive.
                if (volumes != null)
                {
                    entry.AskVol = volumes.AskVolume;
                    entry.BidVol = volumes.BidVolume;
                }
            }
            else if (entry.Exchange == hitbtcCheck.Text)
            {
                HitBTC.Volumes volumes = HitBTC.GetVolumes(assets[0] + assets[1]).Result;
                if (volumes != null)
                {
                    entry.AskVol = volumes.AskVolume;
                    entry.BidVol = volumes.BidVolume;
                }
            }
        }

        /// <summary>
        /// Redraws the grid from quotes; a call from a worker thread re-enters through Invoke,
        /// which runs this method on the UI thread and blocks the caller until the redraw ends.
        /// </summary>
        public void DataGrid()
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new DataGridDelegate(this.DataGrid));
                return;
            }
            quoteGrid.SelectAll();
            quoteGrid.ClearSelection();
            quoteGrid.Rows.Clear();
            if (quotes != null && quotes.Count > 0)
            {
                for (int i = 0; i < quotes.Count; i++)
                {
                    bool show;
                    // With baseExchangeOnly off every quote is shown. With it on, a pair is kept
                    // when either of its exchanges equals baseExchange.
                    if (!baseExchangeOnly)
                    {
                        show = true;
                    }
                    else
                    {
                        show = quotes[i].Exchange1 == baseExchange || quotes[i].Exchange2 == baseExchange;
                    }
                    if (show)
                    {
                        int row = quoteGrid.Rows.Add();
                        // Cells are addressed by column names taken from AppResources; the Profit
                        // column's name is reused for the sort below.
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
            if (quotes != null && quotes.Count > 0 && LogEnabled)
            {
                quoteGrid.Sort(quoteGrid.Columns[AppResources.ResourceEntries.GetString(1866)], ListSortDirection.Descending);
            }
        }

        private void OnClearClick(object sender, EventArgs e)
        {
            // This raises stopButton's click handlers first, then wipes the grid.
            stopButton.PerformClick();
            quoteGrid.SelectAll();
            quoteGrid.ClearSelection();
            quoteGrid.Rows.Clear();
            // With the grid emptied, the exchange choice is unlocked and the scan settings group
            // is locked.
            exchangeChoiceGroup.Enabled = true;
            scanSettingsGroup.Enabled = false;
        }

        /// <summary>
        /// Releases the components container only when disposing is true; on the finalizer path
        /// only the base Form call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
