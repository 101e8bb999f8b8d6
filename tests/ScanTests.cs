using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Stubs;
using Xunit;
using static ArbitrageMaximum.Tests.Support;

namespace ArbitrageMaximum.Tests
{
    public class ScanTests
    {
        public ScanTests()
        {
            StandIn.Clear();
            PointClientsAt(StandIn.Url);
        }

        /// <summary>
        /// One level on each side of the book.
        /// </summary>
        private static void Quote(string exchange, string market, double bid, double bidSize, double ask, double askSize)
        {
            StandIn.SetBook(exchange, market, new[] { new[] { bid, bidSize } }, new[] { new[] { ask, askSize } });
        }

        /// <summary>
        /// The window after start-up with these exchanges checked and their symbol lists loaded,
        /// and the percent inputs that Apply reads.
        /// </summary>
        private static Main Scanner(decimal percent, decimal fee, bool binance, bool hitBtc, bool bittrex)
        {
            // The symbols are fetched on a pool thread and waited on with Result, so their
            // continuations do not need the blocked test thread. They are then placed in the form,
            // where start-up would have loaded them.
            List<Binance.SymbolDetails> binanceSymbols = Task.Run(() => Binance.GetSymbolDetails()).Result;
            List<HitBTC.SymbolDetails> hitBtcSymbols = Task.Run(() => HitBTC.GetSymbolDetails()).Result;
            Main form = Open();
            form.Get<CheckBox>("binanceCheck").Checked = binance;
            form.Get<CheckBox>("hitbtcCheck").Checked = hitBtc;
            form.Get<CheckBox>("bittrexCheck").Checked = bittrex;
            form.Set("binanceSymbols", binanceSymbols);
            form.Set("hitBtcSymbols", hitBtcSymbols);
            form.Get<NumericUpDown>("PercentInput").Value = percent;
            form.Get<NumericUpDown>("FeePercentInput").Value = fee;
            // With logging off, scans in these tests write no log file.
            form.Get<CheckBox>("LogCheckBox").Checked = false;
            return form;
        }

        private static string Name(Main form, string check) => form.Get<CheckBox>(check).Text;

        private static List<DataGridViewRow> Rows(Main form)
        {
            return form.Get<DataGridView>("quoteGrid").Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).ToList();
        }

        private static object Cell(DataGridViewRow row, int column) => row.Cells[Key(column)].Value;

        [Fact]
        public void APairCheaperOnOneExchangeComesOutAsOneRow()
        {
            Quote("Binance", "ETH/BTC", 0.0300, 1.2, 0.0301, 2.5);
            // HitBTC's top bid is 0.0320 with size 0.7, and the deeper 4.0 must not be used.
            StandIn.SetBook("HitBTC", "ETH/BTC", new[] { new[] { 0.0320, 0.7 }, new[] { 0.0310, 4.0 } }, new[] { new[] { 0.0322, 0.4 } });
            using (Main form = Scanner(1m, 0.1m, true, true, false))
            {
                Apply(form);

                DataGridViewRow row = Assert.Single(Rows(form));
                Assert.Equal("ETH/BTC", Cell(row, 1740));
                Assert.Equal(Name(form, "binanceCheck"), Cell(row, 1758));
                Assert.Equal(Name(form, "hitbtcCheck"), Cell(row, 1776));
                Assert.Equal(0.0301.ToString(), Cell(row, 1794));
                Assert.Equal(0.0320.ToString(), Cell(row, 1812));
                Assert.Equal(2.5.ToString(), Cell(row, 1830));
                Assert.Equal(0.7.ToString(), Cell(row, 1848));
                // The spread over the buy price, less the fee paid twice. (0.0320 − 0.0301) /
                // 0.0301 ≈ 0.06312, minus 0.002 gives 0.06112, shown as 6.11.
                Assert.Equal(Math.Round(((0.0320 - 0.0301) / 0.0301 - 0.002) * 100, 2), Cell(row, 1866));
                // The flag must be cleared once the scan finishes.
                Assert.False(form.Get<bool>("isRunning"));
            }
        }

        [Fact]
        public void SpreadsUnderTheThresholdOrEatenByTheFeeAndSingleExchangePairsGiveNoRow()
        {
            Quote("Binance", "ETH/BTC", 0.0299, 1, 0.0300, 1);
            Quote("HitBTC", "ETH/BTC", 0.0302, 1, 0.0303, 1);
            Quote("Binance", "XRP/BTC", 0.0000999, 1, 0.0001, 1);
            Quote("HitBTC", "XRP/BTC", 0.0001012, 1, 0.0001013, 1);
            Quote("Binance", "DOGE/BTC", 0.000001, 1, 0.000002, 1);
            Quote("HitBTC", "LTC/BTC", 0.0099, 3, 0.0100, 4);
            Quote("Binance", "LTC/BTC", 0.0102, 5, 0.0103, 6);
            using (Main form = Scanner(1m, 0.25m, true, true, false))
            {
                Apply(form);

                // ETH: 0.67% is under 1%; XRP: 1.2% less twice the fee is 0.7%; DOGE: Binance alone.
                Main.Table row = Assert.Single(form.Get<List<Main.Table>>("quotes"));
                // LTC: buy on HitBTC at 0.0100 and sell on Binance at 0.0102. That is a 2% spread,
                // less twice the 0.25% fee, which gives 1.5.
                Assert.Equal(("LTC/BTC", Name(form, "hitbtcCheck"), Name(form, "binanceCheck")), (row.Symbol, row.Exchange1, row.Exchange2));
                Assert.Equal((4.ToString(), 5.ToString(), 1.5), (row.AskSize1, row.BidSize2, row.Profit));
            }
        }

        [Fact]
        public void AnExchangeThatAnswersNothingLogsRedWhileTheOthersStillGiveRows()
        {
            Quote("Binance", "ETH/BTC", 0.0300, 1, 0.0301, 1);
            Quote("HitBTC", "ETH/BTC", 0.0320, 1, 0.0322, 1);
            using (Main form = Scanner(1m, 0m, true, true, true))
            {
                // Only Bittrex is pointed at a port with nothing listening, after the symbols were
                // loaded.
                SetStatic(typeof(Bittrex), "apiBase", "http://127.0.0.1:" + ExchangeStandIn.FreePort() + "/api/v1.1");
                Apply(form);

                Assert.Single(Rows(form));
                RichTextBox log = form.Get<RichTextBox>("logBox");
                string bittrex = Name(form, "bittrexCheck");
                // The first place Bittrex's name appears in the log must be red.
                log.Select(log.Text.IndexOf(bittrex), bittrex.Length);
                Assert.Equal(Color.Red.ToArgb(), log.SelectionColor.ToArgb());
            }
        }

        [Fact]
        public void TheExchangeFilterShowsOnlyThatExchangesRowsHighestProfitFirst()
        {
            Quote("Binance", "ETH/BTC", 0.0299, 1, 0.0300, 1);
            Quote("HitBTC", "ETH/BTC", 0.0310, 1, 0.0311, 1);
            Quote("Bittrex", "ETH/BTC", 0.0320, 2, 0.0321, 3);
            using (Main form = Scanner(1m, 0m, true, true, true))
            {
                // As onStarting sets the filter from the base exchange chosen in ItemSelector.
                ComboBox selector = form.Get<ComboBox>("ItemSelector");
                selector.SelectedIndex = 0;
                form.Set("baseExchange", selector.Items[selector.SelectedIndex].ToString());
                form.Set("baseExchangeOnly", true);
                form.Get<CheckBox>("LogCheckBox").Checked = true;
                Apply(form);

                // All three profitable pairs are kept, but the grid shows only those bought on the
                // base exchange.
                Assert.Equal(3, form.Get<List<Main.Table>>("quotes").Count);
                List<DataGridViewRow> rows = Rows(form);
                // Binance to Bittrex (6.67%) comes before Binance to HitBTC (3.33%). That is why
                // the first row's bid size is Bittrex's 2.
                Assert.Equal(new object[] { Name(form, "bittrexCheck"), Name(form, "hitbtcCheck") }, rows.Select(row => Cell(row, 1776)));
                Assert.All(rows, row => Assert.Equal(Name(form, "binanceCheck"), Cell(row, 1758)));
                Assert.Equal(2.ToString(), Cell(rows[0], 1848));
            }
        }
    }
}
