/*
 * Defines the main window of a quote-scanning desktop app. It holds the scan settings, one quote
 * or symbol list per data source, and the window's controls as fields. The constructor sets every
 * setting to zero, false or empty and creates each list empty before building the layout. Savelog
 * can be called from any thread: it moves itself onto the UI thread, writes the message to a log
 * file that rotates by size, and echoes it in colour to the on-screen log box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace ArbitrageMaximum
{
    public partial class Main : Form
    {
        /// <summary>
        /// Matches Savelog's parameters so that a call arriving on a worker thread can be wrapped
        /// and re-run on the UI thread through Invoke.
        /// </summary>
        private delegate void SavelogDelegate(string Message, Color color = default(Color));

        /// <summary>
        /// Full path of the current log file. It is empty until assigned, and rotation replaces it.
        /// </summary>
        private string logFilePath;

        private string StartupConfigPath;

        private string ConfigFilePath;

        private bool isRunning;

        /// <summary>
        /// Grows by one each time a log file exceeds the size limit.
        /// </summary>
        private int rotatedLogCount;

        /// <summary>
        /// This and the following settings (threshold, fee, capacity, interval, flags) start at
        /// zero or false in the constructor, so they stay at those values until something assigns
        /// them.
        /// </summary>
        private double ThresholdRatio;

        private bool OptionAEnabled;

        private bool AutoSaveEnabled;

        private bool AlertEnabled;

        private int IntervalMinutes;

        private double FeeRatio;

        private double CapacityValue;

        private string baseExchange;

        private bool baseExchangeOnly;

        private bool LogEnabled;

        private List<string> symbolList;

        private List<string> FirstItemList;

        private List<string> SecondItemList;

        /// <summary>
        /// Each source gets its own typed list because each source's symbol or quote type is a
        /// different class; the constructor creates all of them empty rather than leaving them
        /// null.
        /// </summary>
        private List<Binance.SymbolDetails> binanceSymbols;

        private List<HitBTC.SymbolDetails> hitBtcSymbols;

        private List<Bittrex.Quotes> bittrexQuotes;

        private List<BitFinex.Quotes> bitfinexQuotes;

        private List<EXMO.Quotes> exmoQuotes;

        private List<BitFlip.Quotes> bitFlipQuotes;

        private List<CryptoExchangeClient.Quotes> cexQuotes;

        private List<LiveCoin.Quotes> liveCoinQuotes;

        private List<Poloniex.Quotes> poloniexQuotes;

        private List<Cryptopia.Quotes> cryptopiaQuotes;

        private List<Symbols> symbols;

        private List<Table> quotes;

        private bool isFirstRun;

        private DateTime startDate;

        private IContainer components;

        private SplitContainer mainSplitter;

        private GroupBox exchangeChoiceGroup;

        private Label intervalLabel;

        private SplitContainer logSplitter;

        private GroupBox scanSettingsGroup;

        private SplitContainer tableSplitter;

        private GroupBox quotesGroup;

        private DataGridView quoteGrid;

        private GroupBox settingsGroup;

        private GroupBox logGroup;

        private Button startButton;

        private CheckBox hitbtcCheck;

        private CheckBox bittrexCheck;

        private CheckBox binanceCheck;

        private NumericUpDown intervalInput;

        private Label ProfitLabel;

        private Button stopButton;

        private Button applyButton;

        private NumericUpDown PercentInput;

        private Label PercentLabel;

        private CheckBox EnableCheckBox;

        private GroupBox ModeGroup;

        private RadioButton FirstModeRadio;

        private RadioButton OptionTwoRadio;

        private RichTextBox InputTextBox;

        private RadioButton OptionThreeRadio;

        private RadioButton FourthModeRadio;

        private RadioButton FifthModeRadio;

        private RadioButton OptionSixRadio;

        private RadioButton OptionSevenRadio;

        private RadioButton EighthModeRadio;

        private RadioButton NinthModeRadio;

        private RichTextBox logBox;

        private GroupBox apiGroup;

        private TextBox SourceNameBox;

        private Timer refreshTimer;

        private Label ResultLabel;

        private RichTextBox OutputTextBox;

        private CheckBox poloniexCheck;

        private CheckBox cryptopiaCheck;

        private CheckBox bitfinexCheck;

        private CheckBox exmoCheck;

        private CheckBox cexCheck;

        private Button backButton;

        private DataGridViewTextBoxColumn symbolColumn;

        private DataGridViewTextBoxColumn exchange1Column;

        private DataGridViewTextBoxColumn exchange2Column;

        private DataGridViewTextBoxColumn firstBidAskColumn;

        private DataGridViewTextBoxColumn secondBidAskColumn;

        private DataGridViewTextBoxColumn askSize1Column;

        private DataGridViewTextBoxColumn bidSize2Column;

        private DataGridViewTextBoxColumn profitColumn;

        private CheckBox AutoSaveCheckBox;

        private NumericUpDown FeePercentInput;

        private Label StatusLabel;

        private NumericUpDown CapacityInput;

        private Label CapacityLabel;

        private NumericUpDown ThresholdInput;

        private Label ThresholdLabel;

        private CheckBox AlertCheckBox;

        private CheckBox notifyCheck;

        private ComboBox ItemSelector;

        private CheckBox baseExchangeOnlyCheck;

        private CheckBox LogCheckBox;

        private CheckBox okexCheck;

        private CheckBox huobiCheck;

        private CheckBox krakenCheck;

        private CheckBox bitstampCheck;

        private CheckBox geminiCheck;

        private CheckBox bitmexCheck;

        private CheckBox bithumbCheck;

        private CheckBox coinbaseCheck;

        private CheckBox bittrexCheck2;

        private CheckBox yobitCheck;

        private CheckBox livecoinCheck;

        private CheckBox hitbtcCheck2;

        private CheckBox cobinhoodCheck;

        private CheckBox ethfinexCheck;

        private CheckBox bitgrailCheck;

        private CheckBox coinexCheck;

        private CheckBox lakeBtcCheck;

        private CheckBox gdaxCheck;

        private CheckBox quoineCheck;

        private CheckBox bitbayCheck;

        private CheckBox itbitCheck;

        private CheckBox bitzCheck;

        private CheckBox coinoneCheck;

        private CheckBox korbitCheck;

        private CheckBox btcMarketsCheck;

        private CheckBox additionalExchangeCheck;

        private CheckBox otherExchangeCheck;

        private CheckBox bitflyerCheck;

        private CheckBox zebpayCheck;

        private CheckBox coinmateCheck;

        private CheckBox braziliexCheck;

        private CheckBox foxbitCheck;

        private static Main instance;

        /// <summary>
        /// Sets every field to a known default before the layout is built, so any handler wired up
        /// during layout reads empty lists and zeroed settings instead of nulls.
        /// </summary>
        public Main()
        {
            logFilePath = "";
            StartupConfigPath = "";
            ConfigFilePath = "";
            isRunning = false;
            rotatedLogCount = 0;
            ThresholdRatio = 0;
            AutoSaveEnabled = false;
            AlertEnabled = false;
            IntervalMinutes = 0;
            FeeRatio = 0;
            CapacityValue = 0;
            baseExchange = "";
            baseExchangeOnly = false;
            LogEnabled = false;
            symbolList = new List<string>();
            FirstItemList = new List<string>();
            SecondItemList = new List<string>();
            binanceSymbols = new List<Binance.SymbolDetails>();
            hitBtcSymbols = new List<HitBTC.SymbolDetails>();
            bittrexQuotes = new List<Bittrex.Quotes>();
            bitfinexQuotes = new List<BitFinex.Quotes>();
            exmoQuotes = new List<EXMO.Quotes>();
            bitFlipQuotes = new List<BitFlip.Quotes>();
            cexQuotes = new List<CryptoExchangeClient.Quotes>();
            liveCoinQuotes = new List<LiveCoin.Quotes>();
            poloniexQuotes = new List<Poloniex.Quotes>();
            cryptopiaQuotes = new List<Cryptopia.Quotes>();
            symbols = new List<Symbols>();
            quotes = new List<Table>();
            isFirstRun = true;
            startDate = new DateTime(2018, 3, 26);
            components = null;
            // Runs last, after all state fields are initialised.
            BuildMainLayout();
        }

        public void Savelog(string tolog, Color color)
        {
            // True when the caller is not on the thread that created the form's controls; touching
            // logBox from such a thread is not allowed in Windows Forms.
            if (InvokeRequired)
            {
                // Invoke blocks until the re-entered Savelog finishes on the UI thread. The Color
                // is boxed to object because Invoke takes its arguments as an object array. The
                // return stops the worker thread from running the file and control code a second
                // time.
                this.Invoke(new SavelogDelegate(Savelog), tolog, (object)color);
                return;
            }

            // logFilePath starts as an empty string, and the checks below use whatever path it
            // holds at call time. Rotation only happens when a write finds the current file over
            // the size limit, never ahead of time.
            FileInfo file = new FileInfo(logFilePath);
            // The limit is strictly more than 5,000,000 bytes. A file of exactly 5,000,000 bytes
            // is still appended to, and the write that lands at 5,000,001 bytes or more triggers
            // rotation only on the next call.
            if (file.Exists && file.Length > 5000000)
            {
                rotatedLogCount++;
                // The new name is the startup folder, then "log_", then today's date as
                // yyyy-MM-dd, then the counter with no separator. For example, on the first
                // rotation the counter becomes 1 and the name ends in the date followed by
                // "1.txt". The counter is never reset when the date changes.
                logFilePath = Application.StartupPath + "\\log_" + DateTime.Now.ToString("yyyy-MM-dd") + rotatedLogCount.ToString() + ".txt";
            }

            // The first write to a path creates the file. Later writes append to it. Both use
            // UTF-8. No newline is added, so callers must include their own line breaks.
            if (!File.Exists(logFilePath))
            {
                File.WriteAllText(logFilePath, tolog, Encoding.UTF8);
            }
            else
            {
                File.AppendAllText(logFilePath, tolog, Encoding.UTF8);
            }

            // The colour is set before appending so that the new text is drawn in it. Earlier text
            // keeps its own colour.
            logBox.SelectionColor = color;
            logBox.AppendText(tolog);
            logBox.ScrollToCaret();

            // to clear RichTextBox, if too much lines
            if (logBox.Lines.Length > 1000)
            {
                // The check runs after the append, so the message just written also disappears
                // from the box. It is still kept in full in the log file. The single line break
                // leaves the box non-empty for the next coloured append.
                logBox.Clear();
                logBox.AppendText("\r\n");
            }
        }
    }
}
