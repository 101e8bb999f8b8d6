/*
 * Builds the whole Main window in code: it creates every control, nests them, sets their
 * positions, sizes, ranges and resource-keyed texts, and connects the button, timer and Load
 * events to handlers in the same partial class. The nesting is three split containers deep:
 * mainSplitter holds the exchange check boxes on the left and logSplitter on the right;
 * logSplitter holds the scan settings on top and tableSplitter below; tableSplitter holds the
 * quote grid and the log box side by side. Every control field the handlers read is assigned here,
 * so this method has to run before any of them, including LoadSettings, which is only attached
 * near its end. Layout is suspended on every container first and resumed innermost-first at the
 * end, so the many property changes cost one layout pass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ArbitrageMaximum
{
    public partial class Main : Form
    {
        /// <summary>
        /// Each call creates a fresh components container and a fresh set of controls and adds them
        /// again. A second call would put a second mainSplitter into the form's Controls while the
        /// first stays there, so it belongs in the form's construction path and should run once per
        /// instance.
        /// </summary>
        private void BuildMainLayout()
        {
// Two separate style objects are used, one for the grid's column headers and one for its row
// headers. They share font and colors, but only the first sets centered alignment, so they can't
// be merged without changing header alignment.
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1;
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2;
System.ComponentModel.ComponentResourceManager resources;
// The container is created before the timer because the Timer(IContainer) constructor used for
// refreshTimer adds the timer to it, so disposing the container also disposes the timer.
this.components = new System.ComponentModel.Container();
dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
// The resource manager looks up resources compiled for the Main type. Here it is used only once,
// to load the form icon near the end of the method.
resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
// Every control is constructed before any property is set or any Controls.Add runs, so each parent
// and child field is already non-null when the wiring below refers to it, whatever order the
// sections come in.
this.mainSplitter = new System.Windows.Forms.SplitContainer();
this.exchangeChoiceGroup = new System.Windows.Forms.GroupBox();
this.btcMarketsCheck = new System.Windows.Forms.CheckBox();
this.additionalExchangeCheck = new System.Windows.Forms.CheckBox();
this.otherExchangeCheck = new System.Windows.Forms.CheckBox();
this.bitflyerCheck = new System.Windows.Forms.CheckBox();
this.zebpayCheck = new System.Windows.Forms.CheckBox();
this.coinmateCheck = new System.Windows.Forms.CheckBox();
this.braziliexCheck = new System.Windows.Forms.CheckBox();
this.bitgrailCheck = new System.Windows.Forms.CheckBox();
this.coinexCheck = new System.Windows.Forms.CheckBox();
this.lakeBtcCheck = new System.Windows.Forms.CheckBox();
this.gdaxCheck = new System.Windows.Forms.CheckBox();
this.quoineCheck = new System.Windows.Forms.CheckBox();
this.bitbayCheck = new System.Windows.Forms.CheckBox();
this.itbitCheck = new System.Windows.Forms.CheckBox();
this.bitzCheck = new System.Windows.Forms.CheckBox();
this.coinoneCheck = new System.Windows.Forms.CheckBox();
this.korbitCheck = new System.Windows.Forms.CheckBox();
this.livecoinCheck = new System.Windows.Forms.CheckBox();
this.yobitCheck = new System.Windows.Forms.CheckBox();
this.hitbtcCheck2 = new System.Windows.Forms.CheckBox();
this.geminiCheck = new System.Windows.Forms.CheckBox();
this.cobinhoodCheck = new System.Windows.Forms.CheckBox();
this.bitmexCheck = new System.Windows.Forms.CheckBox();
this.ethfinexCheck = new System.Windows.Forms.CheckBox();
this.bithumbCheck = new System.Windows.Forms.CheckBox();
this.coinbaseCheck = new System.Windows.Forms.CheckBox();
this.bittrexCheck2 = new System.Windows.Forms.CheckBox();
this.krakenCheck = new System.Windows.Forms.CheckBox();
this.bitstampCheck = new System.Windows.Forms.CheckBox();
this.okexCheck = new System.Windows.Forms.CheckBox();
this.huobiCheck = new System.Windows.Forms.CheckBox();
// A combo box, created among the exchange check boxes because it lives in the same group.
this.ItemSelector = new System.Windows.Forms.ComboBox();
this.baseExchangeOnlyCheck = new System.Windows.Forms.CheckBox();
this.notifyCheck = new System.Windows.Forms.CheckBox();
this.cryptopiaCheck = new System.Windows.Forms.CheckBox();
this.bitfinexCheck = new System.Windows.Forms.CheckBox();
this.exmoCheck = new System.Windows.Forms.CheckBox();
this.cexCheck = new System.Windows.Forms.CheckBox();
this.poloniexCheck = new System.Windows.Forms.CheckBox();
this.apiGroup = new System.Windows.Forms.GroupBox();
this.SourceNameBox = new System.Windows.Forms.TextBox();
this.startButton = new System.Windows.Forms.Button();
this.hitbtcCheck = new System.Windows.Forms.CheckBox();
this.bittrexCheck = new System.Windows.Forms.CheckBox();
this.binanceCheck = new System.Windows.Forms.CheckBox();
this.intervalLabel = new System.Windows.Forms.Label();
this.logSplitter = new System.Windows.Forms.SplitContainer();
this.scanSettingsGroup = new System.Windows.Forms.GroupBox();
this.LogCheckBox = new System.Windows.Forms.CheckBox();
this.CapacityInput = new System.Windows.Forms.NumericUpDown();
this.CapacityLabel = new System.Windows.Forms.Label();
this.ThresholdInput = new System.Windows.Forms.NumericUpDown();
this.ThresholdLabel = new System.Windows.Forms.Label();
this.AlertCheckBox = new System.Windows.Forms.CheckBox();
this.FeePercentInput = new System.Windows.Forms.NumericUpDown();
this.StatusLabel = new System.Windows.Forms.Label();
this.AutoSaveCheckBox = new System.Windows.Forms.CheckBox();
this.backButton = new System.Windows.Forms.Button();
this.ResultLabel = new System.Windows.Forms.Label();
this.OutputTextBox = new System.Windows.Forms.RichTextBox();
this.stopButton = new System.Windows.Forms.Button();
this.applyButton = new System.Windows.Forms.Button();
this.PercentInput = new System.Windows.Forms.NumericUpDown();
this.PercentLabel = new System.Windows.Forms.Label();
this.EnableCheckBox = new System.Windows.Forms.CheckBox();
this.ModeGroup = new System.Windows.Forms.GroupBox();
this.FirstModeRadio = new System.Windows.Forms.RadioButton();
this.OptionTwoRadio = new System.Windows.Forms.RadioButton();
this.InputTextBox = new System.Windows.Forms.RichTextBox();
this.OptionThreeRadio = new System.Windows.Forms.RadioButton();
this.FourthModeRadio = new System.Windows.Forms.RadioButton();
this.FifthModeRadio = new System.Windows.Forms.RadioButton();
this.OptionSixRadio = new System.Windows.Forms.RadioButton();
this.OptionSevenRadio = new System.Windows.Forms.RadioButton();
this.EighthModeRadio = new System.Windows.Forms.RadioButton();
this.NinthModeRadio = new System.Windows.Forms.RadioButton();
this.intervalInput = new System.Windows.Forms.NumericUpDown();
this.ProfitLabel = new System.Windows.Forms.Label();
this.tableSplitter = new System.Windows.Forms.SplitContainer();
this.quotesGroup = new System.Windows.Forms.GroupBox();
this.quoteGrid = new System.Windows.Forms.DataGridView();
this.symbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.exchange1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.exchange2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.firstBidAskColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.secondBidAskColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.askSize1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.bidSize2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.profitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.logGroup = new System.Windows.Forms.GroupBox();
this.logBox = new System.Windows.Forms.RichTextBox();
// The timer is neither enabled nor given an Interval here, so its Tick handler stays idle until
// Enabled is set or Start is called, and the interval stays at the WinForms default of 100 ms
// unless it is changed.
this.refreshTimer = new System.Windows.Forms.Timer(this.components);
// Constructed last, yet added first to exchangeChoiceGroup, which puts it at index 0 of that
// group's Controls, the front of its z-order.
this.foxbitCheck = new System.Windows.Forms.CheckBox();
((System.ComponentModel.ISupportInitialize)(this.mainSplitter)).BeginInit();
// Together with the BeginInit casts around it, this puts each split container, numeric input and
// the grid into initialization mode until the matching EndInit near the end. While initializing,
// NumericUpDown holds back range checks on Value, so Minimum, Maximum and Value can be assigned in
// any order without clamping or throwing partway through.
this.mainSplitter.Panel1.SuspendLayout();
this.mainSplitter.Panel2.SuspendLayout();
this.mainSplitter.SuspendLayout();
this.exchangeChoiceGroup.SuspendLayout();
this.apiGroup.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.logSplitter)).BeginInit();
this.logSplitter.Panel1.SuspendLayout();
this.logSplitter.Panel2.SuspendLayout();
this.logSplitter.SuspendLayout();
this.scanSettingsGroup.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.CapacityInput)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.ThresholdInput)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.FeePercentInput)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.PercentInput)).BeginInit();
this.ModeGroup.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.intervalInput)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.tableSplitter)).BeginInit();
this.tableSplitter.Panel1.SuspendLayout();
this.tableSplitter.Panel2.SuspendLayout();
this.tableSplitter.SuspendLayout();
this.quotesGroup.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.quoteGrid)).BeginInit();
this.logGroup.SuspendLayout();
// The form's own layout is suspended last and resumed last, so the whole tree is laid out together
// after all children are in place.
this.SuspendLayout();
// 
// mainSplitter
// 
this.mainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
// With Dock set to Fill, this location and the size below are recomputed from the form's client
// area. They are set to the same 1337 by 719 used for ClientSize, so the designer values and the
// docked result agree.
this.mainSplitter.Location = new System.Drawing.Point(0, 0);
// Name is the key used by Controls.Find and by the Columns or Controls indexers that take a
// string. It comes from a resource entry, so renaming the field does not change it.
this.mainSplitter.Name = AppResources.ResourceEntries.Decode(1884);
// 
// mainSplitter.Panel1
// 
this.mainSplitter.Panel1.Controls.Add(this.exchangeChoiceGroup);
// 
// mainSplitter.Panel2
// 
this.mainSplitter.Panel2.Controls.Add(this.logSplitter);
this.mainSplitter.Size = new System.Drawing.Size(1337, 719);
// Matches exchangeChoiceGroup width 189. With the default 4 px splitter, the right panel gets
// 1337 - 189 - 4 = 1144, which is the width given to logSplitter.
this.mainSplitter.SplitterDistance = 189;
this.mainSplitter.TabIndex = 0;
// 
// exchangeChoiceGroup
// 
this.exchangeChoiceGroup.Controls.Add(this.foxbitCheck);
// Controls.Add appends, so earlier entries sit in front of later ones in the z-order. Overlap only
// matters where two controls share space, and here apiGroup and startButton sit below the check
// box grid.
this.exchangeChoiceGroup.Controls.Add(this.btcMarketsCheck);
this.exchangeChoiceGroup.Controls.Add(this.additionalExchangeCheck);
this.exchangeChoiceGroup.Controls.Add(this.otherExchangeCheck);
this.exchangeChoiceGroup.Controls.Add(this.bitflyerCheck);
this.exchangeChoiceGroup.Controls.Add(this.zebpayCheck);
this.exchangeChoiceGroup.Controls.Add(this.coinmateCheck);
this.exchangeChoiceGroup.Controls.Add(this.braziliexCheck);
this.exchangeChoiceGroup.Controls.Add(this.bitgrailCheck);
this.exchangeChoiceGroup.Controls.Add(this.coinexCheck);
this.exchangeChoiceGroup.Controls.Add(this.lakeBtcCheck);
this.exchangeChoiceGroup.Controls.Add(this.gdaxCheck);
this.exchangeChoiceGroup.Controls.Add(this.quoineCheck);
this.exchangeChoiceGroup.Controls.Add(this.bitbayCheck);
this.exchangeChoiceGroup.Controls.Add(this.itbitCheck);
this.exchangeChoiceGroup.Controls.Add(this.bitzCheck);
this.exchangeChoiceGroup.Controls.Add(this.coinoneCheck);
this.exchangeChoiceGroup.Controls.Add(this.korbitCheck);
this.exchangeChoiceGroup.Controls.Add(this.livecoinCheck);
this.exchangeChoiceGroup.Controls.Add(this.yobitCheck);
this.exchangeChoiceGroup.Controls.Add(this.hitbtcCheck2);
this.exchangeChoiceGroup.Controls.Add(this.geminiCheck);
this.exchangeChoiceGroup.Controls.Add(this.cobinhoodCheck);
this.exchangeChoiceGroup.Controls.Add(this.bitmexCheck);
this.exchangeChoiceGroup.Controls.Add(this.ethfinexCheck);
this.exchangeChoiceGroup.Controls.Add(this.bithumbCheck);
this.exchangeChoiceGroup.Controls.Add(this.coinbaseCheck);
this.exchangeChoiceGroup.Controls.Add(this.bittrexCheck2);
this.exchangeChoiceGroup.Controls.Add(this.krakenCheck);
this.exchangeChoiceGroup.Controls.Add(this.bitstampCheck);
this.exchangeChoiceGroup.Controls.Add(this.okexCheck);
this.exchangeChoiceGroup.Controls.Add(this.huobiCheck);
this.exchangeChoiceGroup.Controls.Add(this.ItemSelector);
this.exchangeChoiceGroup.Controls.Add(this.baseExchangeOnlyCheck);
this.exchangeChoiceGroup.Controls.Add(this.notifyCheck);
this.exchangeChoiceGroup.Controls.Add(this.cryptopiaCheck);
this.exchangeChoiceGroup.Controls.Add(this.bitfinexCheck);
this.exchangeChoiceGroup.Controls.Add(this.exmoCheck);
this.exchangeChoiceGroup.Controls.Add(this.cexCheck);
this.exchangeChoiceGroup.Controls.Add(this.poloniexCheck);
this.exchangeChoiceGroup.Controls.Add(this.apiGroup);
this.exchangeChoiceGroup.Controls.Add(this.startButton);
this.exchangeChoiceGroup.Controls.Add(this.hitbtcCheck);
this.exchangeChoiceGroup.Controls.Add(this.bittrexCheck);
this.exchangeChoiceGroup.Controls.Add(this.binanceCheck);
this.exchangeChoiceGroup.Controls.Add(this.intervalLabel);
// Fill docking inside mainSplitter.Panel1 makes the group follow the splitter. Dragging the
// splitter resizes the group, but the check boxes keep their absolute positions and are not
// rearranged.
this.exchangeChoiceGroup.Dock = System.Windows.Forms.DockStyle.Fill;
this.exchangeChoiceGroup.Location = new System.Drawing.Point(0, 0);
this.exchangeChoiceGroup.Name = AppResources.ResourceEntries.Decode(1918);
this.exchangeChoiceGroup.Size = new System.Drawing.Size(189, 719);
this.exchangeChoiceGroup.TabIndex = 0;
// TabStop false means the group box never takes focus itself. Tab moves through its children by
// ascending TabIndex, and labels such as intervalLabel are skipped because they can't be focused.
this.exchangeChoiceGroup.TabStop = false;
// DecodeText's result goes through a cast, while ResourceEntries.Decode is assigned directly. If
// DecodeText returned a non-string object, this cast would throw InvalidCastException, so the two
// helpers are not interchangeable at cast sites.
this.exchangeChoiceGroup.Text = (string)DecodeText(1940);
// 
// btcMarketsCheck
// 
this.btcMarketsCheck.AutoSize = true;
// Every exchange check box starts disabled. Only binanceCheck, bittrexCheck and
// hitbtcCheck start enabled in this group, so code elsewhere must enable the rest before they
// can be ticked.
this.btcMarketsCheck.Enabled = false;
// The check boxes form two columns, the left at x 12 or 15 and the right at x 111 or 113. Rows are
// mostly 23 px apart: 43, 66, 89, 112 near the top and 339, 362, 385 down to 500 lower down. A new
// box fits by taking the next 23 px step in either column.
this.btcMarketsCheck.Location = new System.Drawing.Point(12, 250);
this.btcMarketsCheck.Name = AppResources.ResourceEntries.Decode(1964);
// With AutoSize true, this size is only a starting value. At layout the box is resized to fit its
// decoded Text in the current font, so a longer resource string widens it toward the right-hand
// column.
this.btcMarketsCheck.Size = new System.Drawing.Size(66, 17);
// Tab order inside the group follows TabIndex, not position. This box is 60, near the end, so Tab
// reaches it after the lower-numbered boxes even though it sits higher on screen than many of
// them.
this.btcMarketsCheck.TabIndex = 60;
this.btcMarketsCheck.Text = AppResources.ResourceEntries.Decode(1988);
this.btcMarketsCheck.UseVisualStyleBackColor = true;
// 
// additionalExchangeCheck
// 
this.additionalExchangeCheck.AutoSize = true;
this.additionalExchangeCheck.Enabled = false;
// Left column, row 362, level with the right-column box at 111, 362.
this.additionalExchangeCheck.Location = new System.Drawing.Point(12, 362);
this.additionalExchangeCheck.Name = (string)DecodeText(2006);
this.additionalExchangeCheck.Size = new System.Drawing.Size(54, 17);
this.additionalExchangeCheck.TabIndex = 59;
this.additionalExchangeCheck.Text = AppResources.ResourceEntries.Decode(2030);
this.additionalExchangeCheck.UseVisualStyleBackColor = true;
// 
// otherExchangeCheck
// 
this.otherExchangeCheck.AutoSize = true;
this.otherExchangeCheck.Enabled = false;
// This box sits in the right column at row 89, beside the enabled box at 15, 89 in the left
// column.
this.otherExchangeCheck.Location = new System.Drawing.Point(111, 89);
this.otherExchangeCheck.Name = AppResources.ResourceEntries.Decode(2046);
this.otherExchangeCheck.Size = new System.Drawing.Size(45, 17);
this.otherExchangeCheck.TabIndex = 58;
this.otherExchangeCheck.Text = (string)DecodeText(2070);
this.otherExchangeCheck.UseVisualStyleBackColor = true;
// 
// bitflyerCheck
// 
this.bitflyerCheck.AutoSize = true;
this.bitflyerCheck.Enabled = false;
this.bitflyerCheck.Location = new System.Drawing.Point(113, 477);
this.bitflyerCheck.Name = (string)DecodeText(2082);
this.bitflyerCheck.Size = new System.Drawing.Size(58, 17);
this.bitflyerCheck.TabIndex = 57;
this.bitflyerCheck.Text = (string)DecodeText(2106);
this.bitflyerCheck.UseVisualStyleBackColor = true;
// 
// zebpayCheck
// 
this.zebpayCheck.AutoSize = true;
this.zebpayCheck.Enabled = false;
// Row 477 holds a pair across the two columns: this one at x 12 and another at x 113.
this.zebpayCheck.Location = new System.Drawing.Point(12, 477);
this.zebpayCheck.Name = (string)DecodeText(2122);
this.zebpayCheck.Size = new System.Drawing.Size(65, 17);
this.zebpayCheck.TabIndex = 56;
this.zebpayCheck.Text = AppResources.ResourceEntries.Decode(2146);
this.zebpayCheck.UseVisualStyleBackColor = true;
// 
// coinmateCheck
// 
this.coinmateCheck.AutoSize = true;
this.coinmateCheck.Enabled = false;
this.coinmateCheck.Location = new System.Drawing.Point(113, 454);
this.coinmateCheck.Name = (string)DecodeText(2164);
this.coinmateCheck.Size = new System.Drawing.Size(73, 17);
this.coinmateCheck.TabIndex = 55;
this.coinmateCheck.Text = (string)DecodeText(2188);
this.coinmateCheck.UseVisualStyleBackColor = true;
// 
// braziliexCheck
// 
this.braziliexCheck.AutoSize = true;
this.braziliexCheck.Enabled = false;
this.braziliexCheck.Location = new System.Drawing.Point(12, 454);
this.braziliexCheck.Name = (string)DecodeText(2208);
this.braziliexCheck.Size = new System.Drawing.Size(71, 17);
this.braziliexCheck.TabIndex = 54;
this.braziliexCheck.Text = (string)DecodeText(2232);
this.braziliexCheck.UseVisualStyleBackColor = true;
// 
// bitgrailCheck
// 
this.bitgrailCheck.AutoSize = true;
this.bitgrailCheck.Enabled = false;
this.bitgrailCheck.Location = new System.Drawing.Point(111, 431);
this.bitgrailCheck.Name = (string)DecodeText(2254);
this.bitgrailCheck.Size = new System.Drawing.Size(74, 17);
this.bitgrailCheck.TabIndex = 53;
this.bitgrailCheck.Text = (string)DecodeText(2278);
this.bitgrailCheck.UseVisualStyleBackColor = true;
// 
// coinexCheck
// 
this.coinexCheck.AutoSize = true;
this.coinexCheck.Enabled = false;
this.coinexCheck.Location = new System.Drawing.Point(12, 431);
this.coinexCheck.Name = (string)DecodeText(2298);
this.coinexCheck.Size = new System.Drawing.Size(59, 17);
this.coinexCheck.TabIndex = 52;
this.coinexCheck.Text = (string)DecodeText(2322);
this.coinexCheck.UseVisualStyleBackColor = true;
// 
// lakeBtcCheck
// 
this.lakeBtcCheck.AutoSize = true;
this.lakeBtcCheck.Enabled = false;
this.lakeBtcCheck.Location = new System.Drawing.Point(111, 408);
this.lakeBtcCheck.Name = AppResources.ResourceEntries.Decode(2340);
this.lakeBtcCheck.Size = new System.Drawing.Size(57, 17);
this.lakeBtcCheck.TabIndex = 51;
this.lakeBtcCheck.Text = AppResources.ResourceEntries.Decode(2364);
this.lakeBtcCheck.UseVisualStyleBackColor = true;
// 
// gdaxCheck
// 
this.gdaxCheck.AutoSize = true;
this.gdaxCheck.Enabled = false;
this.gdaxCheck.Location = new System.Drawing.Point(12, 408);
this.gdaxCheck.Name = (string)DecodeText(2378);
this.gdaxCheck.Size = new System.Drawing.Size(71, 17);
this.gdaxCheck.TabIndex = 50;
this.gdaxCheck.Text = (string)DecodeText(2402);
this.gdaxCheck.UseVisualStyleBackColor = true;
// 
// quoineCheck
// 
this.quoineCheck.AutoSize = true;
this.quoineCheck.Enabled = false;
this.quoineCheck.Location = new System.Drawing.Point(111, 385);
this.quoineCheck.Name = (string)DecodeText(2422);
this.quoineCheck.Size = new System.Drawing.Size(61, 17);
this.quoineCheck.TabIndex = 49;
this.quoineCheck.Text = (string)DecodeText(2446);
this.quoineCheck.UseVisualStyleBackColor = true;
// 
// bitbayCheck
// 
this.bitbayCheck.AutoSize = true;
this.bitbayCheck.Enabled = false;
this.bitbayCheck.Location = new System.Drawing.Point(12, 385);
this.bitbayCheck.Name = (string)DecodeText(2464);
this.bitbayCheck.Size = new System.Drawing.Size(52, 17);
this.bitbayCheck.TabIndex = 48;
this.bitbayCheck.Text = (string)DecodeText(2488);
this.bitbayCheck.UseVisualStyleBackColor = true;
// 
// itbitCheck
// 
this.itbitCheck.AutoSize = true;
this.itbitCheck.Enabled = false;
this.itbitCheck.Location = new System.Drawing.Point(111, 362);
this.itbitCheck.Name = (string)DecodeText(2502);
this.itbitCheck.Size = new System.Drawing.Size(59, 17);
this.itbitCheck.TabIndex = 47;
this.itbitCheck.Text = AppResources.ResourceEntries.Decode(2526);
this.itbitCheck.UseVisualStyleBackColor = true;
// 
// bitzCheck
// 
this.bitzCheck.AutoSize = true;
this.bitzCheck.Enabled = false;
this.bitzCheck.Location = new System.Drawing.Point(111, 339);
this.bitzCheck.Name = (string)DecodeText(2542);
this.bitzCheck.Size = new System.Drawing.Size(69, 17);
this.bitzCheck.TabIndex = 46;
this.bitzCheck.Text = (string)DecodeText(2566);
this.bitzCheck.UseVisualStyleBackColor = true;
// 
// coinoneCheck
// 
this.coinoneCheck.AutoSize = true;
this.coinoneCheck.Enabled = false;
this.coinoneCheck.Location = new System.Drawing.Point(12, 339);
this.coinoneCheck.Name = (string)DecodeText(2588);
this.coinoneCheck.Size = new System.Drawing.Size(56, 17);
// TabIndex 44 here and 43 for the box at 111, 316 mean Tab visits the right-column box before this
// left-column one.
this.coinoneCheck.TabIndex = 44;
this.coinoneCheck.Text = (string)DecodeText(2612);
this.coinoneCheck.UseVisualStyleBackColor = true;
// 
// korbitCheck
// 
this.korbitCheck.AutoSize = true;
this.korbitCheck.Enabled = false;
this.korbitCheck.Location = new System.Drawing.Point(111, 316);
this.korbitCheck.Name = (string)DecodeText(2624);
this.korbitCheck.Size = new System.Drawing.Size(51, 17);
this.korbitCheck.TabIndex = 43;
this.korbitCheck.Text = (string)DecodeText(2648);
this.korbitCheck.UseVisualStyleBackColor = true;
// 
// livecoinCheck
// 
this.livecoinCheck.AutoSize = true;
this.livecoinCheck.Enabled = false;
this.livecoinCheck.Location = new System.Drawing.Point(111, 273);
this.livecoinCheck.Name = (string)DecodeText(2660);
this.livecoinCheck.Size = new System.Drawing.Size(51, 17);
// Tab indexes in this block jump between 30 and 35 rather than following the row order, so Tab
// order here moves in a different order from the screen layout.
this.livecoinCheck.TabIndex = 35;
this.livecoinCheck.Text = (string)DecodeText(2684);
this.livecoinCheck.UseVisualStyleBackColor = true;
// 
// yobitCheck
// 
this.yobitCheck.AutoSize = true;
this.yobitCheck.Enabled = false;
this.yobitCheck.Location = new System.Drawing.Point(12, 273);
this.yobitCheck.Name = (string)DecodeText(2696);
this.yobitCheck.Size = new System.Drawing.Size(51, 17);
this.yobitCheck.TabIndex = 31;
this.yobitCheck.Text = (string)DecodeText(2720);
this.yobitCheck.UseVisualStyleBackColor = true;
// 
// hitbtcCheck2
// 
this.hitbtcCheck2.AutoSize = true;
this.hitbtcCheck2.Enabled = false;
this.hitbtcCheck2.Location = new System.Drawing.Point(111, 296);
this.hitbtcCheck2.Name = AppResources.ResourceEntries.Decode(2732);
this.hitbtcCheck2.Size = new System.Drawing.Size(47, 17);
this.hitbtcCheck2.TabIndex = 34;
this.hitbtcCheck2.Text = (string)DecodeText(2756);
this.hitbtcCheck2.UseVisualStyleBackColor = true;
// 
// geminiCheck
// 
this.geminiCheck.AutoSize = true;
this.geminiCheck.Enabled = false;
this.geminiCheck.Location = new System.Drawing.Point(111, 250);
this.geminiCheck.Name = (string)DecodeText(2768);
this.geminiCheck.Size = new System.Drawing.Size(64, 17);
this.geminiCheck.TabIndex = 30;
this.geminiCheck.Text = (string)DecodeText(2792);
this.geminiCheck.UseVisualStyleBackColor = true;
// 
// cobinhoodCheck
// 
this.cobinhoodCheck.AutoSize = true;
this.cobinhoodCheck.Enabled = false;
this.cobinhoodCheck.Location = new System.Drawing.Point(12, 294);
this.cobinhoodCheck.Name = (string)DecodeText(2812);
this.cobinhoodCheck.Size = new System.Drawing.Size(89, 17);
this.cobinhoodCheck.TabIndex = 33;
this.cobinhoodCheck.Text = (string)DecodeText(2836);
this.cobinhoodCheck.UseVisualStyleBackColor = true;
// 
// bitmexCheck
// 
this.bitmexCheck.AutoSize = true;
this.bitmexCheck.Enabled = false;
this.bitmexCheck.Location = new System.Drawing.Point(111, 227);
this.bitmexCheck.Name = (string)DecodeText(2864);
this.bitmexCheck.Size = new System.Drawing.Size(60, 17);
this.bitmexCheck.TabIndex = 29;
this.bitmexCheck.Text = (string)DecodeText(2888);
this.bitmexCheck.UseVisualStyleBackColor = true;
// 
// ethfinexCheck
// 
this.ethfinexCheck.AutoSize = true;
this.ethfinexCheck.Enabled = false;
this.ethfinexCheck.Location = new System.Drawing.Point(12, 317);
this.ethfinexCheck.Name = (string)DecodeText(2904);
this.ethfinexCheck.Size = new System.Drawing.Size(77, 17);
this.ethfinexCheck.TabIndex = 32;
this.ethfinexCheck.Text = (string)DecodeText(2928);
this.ethfinexCheck.UseVisualStyleBackColor = true;
// 
// bithumbCheck
// 
this.bithumbCheck.AutoSize = true;
this.bithumbCheck.Enabled = false;
this.bithumbCheck.Location = new System.Drawing.Point(111, 204);
this.bithumbCheck.Name = (string)DecodeText(2950);
this.bithumbCheck.Size = new System.Drawing.Size(58, 17);
this.bithumbCheck.TabIndex = 28;
this.bithumbCheck.Text = (string)DecodeText(2974);
this.bithumbCheck.UseVisualStyleBackColor = true;
// 
// coinbaseCheck
// 
this.coinbaseCheck.AutoSize = true;
this.coinbaseCheck.Enabled = false;
this.coinbaseCheck.Location = new System.Drawing.Point(111, 181);
this.coinbaseCheck.Name = (string)DecodeText(2990);
this.coinbaseCheck.Size = new System.Drawing.Size(52, 17);
this.coinbaseCheck.TabIndex = 27;
this.coinbaseCheck.Text = (string)DecodeText(3014);
this.coinbaseCheck.UseVisualStyleBackColor = true;
// 
// bittrexCheck2
// 
this.bittrexCheck2.AutoSize = true;
this.bittrexCheck2.Enabled = false;
this.bittrexCheck2.Location = new System.Drawing.Point(111, 158);
this.bittrexCheck2.Name = AppResources.ResourceEntries.Decode(3028);
this.bittrexCheck2.Size = new System.Drawing.Size(70, 17);
this.bittrexCheck2.TabIndex = 25;
this.bittrexCheck2.Text = (string)DecodeText(3050);
this.bittrexCheck2.UseVisualStyleBackColor = true;
// 
// krakenCheck
// 
this.krakenCheck.AutoSize = true;
this.krakenCheck.Enabled = false;
this.krakenCheck.Location = new System.Drawing.Point(111, 135);
this.krakenCheck.Name = AppResources.ResourceEntries.Decode(3070);
this.krakenCheck.Size = new System.Drawing.Size(51, 17);
this.krakenCheck.TabIndex = 24;
this.krakenCheck.Text = (string)DecodeText(3094);
this.krakenCheck.UseVisualStyleBackColor = true;
// 
// bitstampCheck
// 
this.bitstampCheck.AutoSize = true;
this.bitstampCheck.Enabled = false;
this.bitstampCheck.Location = new System.Drawing.Point(111, 112);
this.bitstampCheck.Name = AppResources.ResourceEntries.Decode(3106);
this.bitstampCheck.Size = new System.Drawing.Size(60, 17);
this.bitstampCheck.TabIndex = 23;
this.bitstampCheck.Text = AppResources.ResourceEntries.Decode(3130);
this.bitstampCheck.UseVisualStyleBackColor = true;
// 
// okexCheck
// 
this.okexCheck.AutoSize = true;
this.okexCheck.Enabled = false;
this.okexCheck.Location = new System.Drawing.Point(111, 66);
this.okexCheck.Name = AppResources.ResourceEntries.Decode(3146);
this.okexCheck.Size = new System.Drawing.Size(59, 17);
this.okexCheck.TabIndex = 22;
this.okexCheck.Text = (string)DecodeText(3170);
this.okexCheck.UseVisualStyleBackColor = true;
// 
// huobiCheck
// 
this.huobiCheck.AutoSize = true;
this.huobiCheck.Enabled = false;
this.huobiCheck.Location = new System.Drawing.Point(111, 43);
this.huobiCheck.Name = (string)DecodeText(3186);
this.huobiCheck.Size = new System.Drawing.Size(54, 17);
this.huobiCheck.TabIndex = 21;
this.huobiCheck.Text = (string)DecodeText(3210);
this.huobiCheck.UseVisualStyleBackColor = true;
// 
// ItemSelector
// 
this.ItemSelector.Enabled = false;
// The thirteen entries below keep their insertion order, so SelectedIndex 0 is the first entry and
// 12 the last. Entries added through DecodeText are stored uncast as whatever object it returns,
// and the list shows each item's ToString.
this.ItemSelector.FormattingEnabled = true;
// Several list entries reuse the same resource keys as check box texts. 1270, 1288 and 1306 are
// the texts of binanceCheck, bittrexCheck and hitbtcCheck. 3224, 3244, 3284, 3304
// and 3328 are the texts of poloniexCheck, cexCheck, bitfinexCheck, cryptopiaCheck and
// notifyCheck. Changing one of those resources changes both the box and the list entry.
this.ItemSelector.Items.AddRange(new object[] {
AppResources.ResourceEntries.Decode(1270),
DecodeText(1288),
AppResources.ResourceEntries.Decode(1306),
DecodeText(3224),
DecodeText(3244),
AppResources.ResourceEntries.Decode(3256),
AppResources.ResourceEntries.Decode(3274),
DecodeText(3284),
DecodeText(3304),
DecodeText(3318),
DecodeText(3328),
AppResources.ResourceEntries.Decode(3348),
DecodeText(3376)});
// Placed at y 577, 23 px under the check box at 554, with width 162 reaching x 177, inside the
// group's 189 px width.
this.ItemSelector.Location = new System.Drawing.Point(15, 577);
this.ItemSelector.Name = AppResources.ResourceEntries.Decode(3398);
this.ItemSelector.Size = new System.Drawing.Size(162, 21);
this.ItemSelector.TabIndex = 15;
// 
// baseExchangeOnlyCheck
// 
this.baseExchangeOnlyCheck.AutoSize = true;
this.baseExchangeOnlyCheck.Enabled = false;
this.baseExchangeOnlyCheck.Location = new System.Drawing.Point(15, 554);
this.baseExchangeOnlyCheck.Name = (string)DecodeText(3420);
// At 163 px wide this is the widest check box in the group, so it spans both columns and has a row
// to itself.
this.baseExchangeOnlyCheck.Size = new System.Drawing.Size(163, 17);
this.baseExchangeOnlyCheck.TabIndex = 14;
this.baseExchangeOnlyCheck.Text = (string)DecodeText(3444);
this.baseExchangeOnlyCheck.UseVisualStyleBackColor = true;
// 
// notifyCheck
// 
this.notifyCheck.AutoSize = true;
this.notifyCheck.Enabled = false;
this.notifyCheck.Location = new System.Drawing.Point(12, 227);
this.notifyCheck.Name = AppResources.ResourceEntries.Decode(3494);
this.notifyCheck.Size = new System.Drawing.Size(66, 17);
this.notifyCheck.TabIndex = 13;
this.notifyCheck.Text = AppResources.ResourceEntries.Decode(3328);
this.notifyCheck.UseVisualStyleBackColor = true;
// 
// cryptopiaCheck
// 
this.cryptopiaCheck.AutoSize = true;
this.cryptopiaCheck.Enabled = false;
this.cryptopiaCheck.Location = new System.Drawing.Point(15, 204);
this.cryptopiaCheck.Name = (string)DecodeText(3518);
this.cryptopiaCheck.Size = new System.Drawing.Size(51, 17);
this.cryptopiaCheck.TabIndex = 11;
this.cryptopiaCheck.Text = (string)DecodeText(3304);
this.cryptopiaCheck.UseVisualStyleBackColor = true;
// 
// bitfinexCheck
// 
this.bitfinexCheck.AutoSize = true;
this.bitfinexCheck.Enabled = false;
this.bitfinexCheck.Location = new System.Drawing.Point(15, 181);
this.bitfinexCheck.Name = AppResources.ResourceEntries.Decode(3542);
this.bitfinexCheck.Size = new System.Drawing.Size(67, 17);
this.bitfinexCheck.TabIndex = 10;
this.bitfinexCheck.Text = (string)DecodeText(3284);
this.bitfinexCheck.UseVisualStyleBackColor = true;
// 
// exmoCheck
// 
this.exmoCheck.AutoSize = true;
this.exmoCheck.Enabled = false;
this.exmoCheck.Location = new System.Drawing.Point(15, 158);
this.exmoCheck.Name = (string)DecodeText(3564);
this.exmoCheck.Size = new System.Drawing.Size(55, 17);
this.exmoCheck.TabIndex = 9;
this.exmoCheck.Text = (string)DecodeText(3586);
this.exmoCheck.UseVisualStyleBackColor = true;
// 
// cexCheck
// 
this.cexCheck.AutoSize = true;
this.cexCheck.Enabled = false;
this.cexCheck.Location = new System.Drawing.Point(15, 135);
this.cexCheck.Name = (string)DecodeText(3602);
this.cexCheck.Size = new System.Drawing.Size(57, 17);
this.cexCheck.TabIndex = 7;
this.cexCheck.Text = (string)DecodeText(3244);
this.cexCheck.UseVisualStyleBackColor = true;
// 
// poloniexCheck
// 
this.poloniexCheck.AutoSize = true;
this.poloniexCheck.Enabled = false;
this.poloniexCheck.Location = new System.Drawing.Point(15, 112);
this.poloniexCheck.Name = (string)DecodeText(3624);
this.poloniexCheck.Size = new System.Drawing.Size(63, 17);
this.poloniexCheck.TabIndex = 6;
this.poloniexCheck.Text = (string)DecodeText(3224);
this.poloniexCheck.UseVisualStyleBackColor = true;
// 
// apiGroup
// 
this.apiGroup.Controls.Add(this.SourceNameBox);
// Location and size are relative to exchangeChoiceGroup. The box spans y 604 to 649, and
// startButton follows at 655 with height 41 and ends at 696, leaving 23 px above the group's
// bottom edge at 719.
this.apiGroup.Location = new System.Drawing.Point(6, 604);
this.apiGroup.Name = AppResources.ResourceEntries.Decode(3646);
this.apiGroup.Size = new System.Drawing.Size(174, 45);
this.apiGroup.TabIndex = 5;
this.apiGroup.TabStop = false;
this.apiGroup.Text = (string)DecodeText(3668);
// 
// SourceNameBox
// 
this.SourceNameBox.Location = new System.Drawing.Point(9, 19);
// Its location is relative to apiGroup. A width of 159 from x 9 ends at 168, inside apiGroup's
// 174. Nothing here disables it, so it can be typed in from the start.
this.SourceNameBox.Name = (string)DecodeText(3702);
this.SourceNameBox.Size = new System.Drawing.Size(159, 20);
this.SourceNameBox.TabIndex = 0;
// 
// startButton
// 
this.startButton.Location = new System.Drawing.Point(6, 655);
// startButton keeps the default Enabled true and sits outside the disabled scanSettingsGroup, so
// it is among the few controls that can be used as soon as the window appears.
this.startButton.Name = (string)DecodeText(3722);
this.startButton.Size = new System.Drawing.Size(174, 41);
this.startButton.TabIndex = 4;
this.startButton.Text = (string)DecodeText(3740);
this.startButton.UseVisualStyleBackColor = true;
// Click wiring by handler name: startButton runs onStarting, stopButton runs
// StopScan_Click, applyButton runs SaveSettings, backButton runs OnClearClick, and the timer
// Tick runs OnStartClick. Renaming a handler means updating its line here.
this.startButton.Click += new System.EventHandler(this.onStarting);
// 
// hitbtcCheck
// 
this.hitbtcCheck.AutoSize = true;
// The three boxes left enabled sit at x 15 on rows 89, 66 and 43, the top of the left column, with
// TabIndex 3, 2 and 1. That makes them the first stops in the group's tab order.
this.hitbtcCheck.Location = new System.Drawing.Point(15, 89);
this.hitbtcCheck.Name = (string)DecodeText(3762);
this.hitbtcCheck.Size = new System.Drawing.Size(60, 17);
this.hitbtcCheck.TabIndex = 3;
this.hitbtcCheck.Text = (string)DecodeText(1306);
this.hitbtcCheck.UseVisualStyleBackColor = true;
// 
// bittrexCheck
// 
this.bittrexCheck.AutoSize = true;
this.bittrexCheck.Location = new System.Drawing.Point(15, 66);
this.bittrexCheck.Name = (string)DecodeText(3784);
this.bittrexCheck.Size = new System.Drawing.Size(55, 17);
this.bittrexCheck.TabIndex = 2;
this.bittrexCheck.Text = (string)DecodeText(1288);
this.bittrexCheck.UseVisualStyleBackColor = true;
// 
// binanceCheck
// 
this.binanceCheck.AutoSize = true;
this.binanceCheck.Location = new System.Drawing.Point(15, 43);
this.binanceCheck.Name = AppResources.ResourceEntries.Decode(3806);
this.binanceCheck.Size = new System.Drawing.Size(65, 17);
this.binanceCheck.TabIndex = 1;
this.binanceCheck.Text = (string)DecodeText(1270);
this.binanceCheck.UseVisualStyleBackColor = true;
// 
// intervalLabel
// 
this.intervalLabel.AutoSize = true;
// The label sits at the top of the group at y 22, above the first check box row at 43.
this.intervalLabel.Location = new System.Drawing.Point(12, 22);
this.intervalLabel.Name = AppResources.ResourceEntries.Decode(3828);
this.intervalLabel.Size = new System.Drawing.Size(118, 13);
this.intervalLabel.TabIndex = 0;
this.intervalLabel.Text = (string)DecodeText(3844);
// 
// logSplitter
// 
this.logSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
this.logSplitter.Location = new System.Drawing.Point(0, 0);
this.logSplitter.Name = AppResources.ResourceEntries.Decode(3886);
// Horizontal orientation stacks the two panels top and bottom, so SplitterDistance is measured in
// pixels from the top edge rather than from the left.
this.logSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
// 
// logSplitter.Panel1
// 
this.logSplitter.Panel1.Controls.Add(this.scanSettingsGroup);
// 
// logSplitter.Panel2
// 
this.logSplitter.Panel2.Controls.Add(this.tableSplitter);
// The size is the right-hand panel of mainSplitter: 1144 wide from the 189 px split, and the full
// 719 high.
this.logSplitter.Size = new System.Drawing.Size(1144, 719);
// Matches scanSettingsGroup height 132. The lower panel gets 719 - 132 - 4 = 583, which is the
// height given to tableSplitter.
this.logSplitter.SplitterDistance = 132;
this.logSplitter.TabIndex = 0;
// 
// scanSettingsGroup
// 
this.scanSettingsGroup.Controls.Add(this.LogCheckBox);
// The settings group is arranged in columns from left to right: ModeGroup from x 6 to 389,
// ResultLabel and OutputTextBox from 391 to 495, labels at 505, numeric inputs at 687, a block of
// check boxes and inputs from 785 to 968, and the buttons from 974 to 1135, inside the group's
// 1144 width.
this.scanSettingsGroup.Controls.Add(this.CapacityInput);
this.scanSettingsGroup.Controls.Add(this.CapacityLabel);
this.scanSettingsGroup.Controls.Add(this.ThresholdInput);
this.scanSettingsGroup.Controls.Add(this.ThresholdLabel);
this.scanSettingsGroup.Controls.Add(this.AlertCheckBox);
this.scanSettingsGroup.Controls.Add(this.FeePercentInput);
this.scanSettingsGroup.Controls.Add(this.StatusLabel);
this.scanSettingsGroup.Controls.Add(this.AutoSaveCheckBox);
this.scanSettingsGroup.Controls.Add(this.backButton);
this.scanSettingsGroup.Controls.Add(this.ResultLabel);
this.scanSettingsGroup.Controls.Add(this.OutputTextBox);
this.scanSettingsGroup.Controls.Add(this.stopButton);
this.scanSettingsGroup.Controls.Add(this.applyButton);
this.scanSettingsGroup.Controls.Add(this.PercentInput);
this.scanSettingsGroup.Controls.Add(this.PercentLabel);
this.scanSettingsGroup.Controls.Add(this.EnableCheckBox);
this.scanSettingsGroup.Controls.Add(this.ModeGroup);
this.scanSettingsGroup.Controls.Add(this.intervalInput);
this.scanSettingsGroup.Controls.Add(this.ProfitLabel);
this.scanSettingsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
// The whole settings group starts disabled. A disabled container disables all its children, so
// stopButton, applyButton, backButton and every input here stay unusable until
// scanSettingsGroup.Enabled is set true, whatever their own Enabled value is.
this.scanSettingsGroup.Enabled = false;
this.scanSettingsGroup.Location = new System.Drawing.Point(0, 0);
this.scanSettingsGroup.Name = (string)DecodeText(3920);
// This size matches logSplitter's top panel: 1144 wide and 132 high, the SplitterDistance.
this.scanSettingsGroup.Size = new System.Drawing.Size(1144, 132);
this.scanSettingsGroup.TabIndex = 0;
this.scanSettingsGroup.TabStop = false;
this.scanSettingsGroup.Text = (string)DecodeText(3942);
// 
// LogCheckBox
// 
this.LogCheckBox.AutoSize = true;
// Placed at 645, 97 on the same baseline as EnableCheckBox at 508, 97 and ThresholdLabel at 785,
// 97.
this.LogCheckBox.Location = new System.Drawing.Point(645, 97);
this.LogCheckBox.Name = (string)DecodeText(3990);
this.LogCheckBox.Size = new System.Drawing.Size(121, 17);
this.LogCheckBox.TabIndex = 21;
this.LogCheckBox.Text = (string)DecodeText(4014);
this.LogCheckBox.UseVisualStyleBackColor = true;
// 
// CapacityInput
// 
this.CapacityInput.DecimalPlaces = 8;
// Eight decimal places means the box shows and accepts values such as 0.00000001. Minimum is not
// set, so it stays at the default 0 and negative amounts can't be entered. Increment stays at 1.
this.CapacityInput.Location = new System.Drawing.Point(876, 45);
// A decimal built from four ints reads them as the low, middle and high 32 bits plus a flags word.
// Flags 0 means scale 0 and positive, so this value is exactly 10,000,000.
this.CapacityInput.Maximum = new decimal(new int[] {
10000000,
0,
0,
0});
this.CapacityInput.Name = (string)DecodeText(4050);
this.CapacityInput.Size = new System.Drawing.Size(92, 20);
this.CapacityInput.TabIndex = 20;
// 
// CapacityLabel
// 
this.CapacityLabel.AutoSize = true;
this.CapacityLabel.Location = new System.Drawing.Point(785, 47);
this.CapacityLabel.Name = AppResources.ResourceEntries.Decode(4082);
this.CapacityLabel.Size = new System.Drawing.Size(70, 13);
this.CapacityLabel.TabIndex = 19;
this.CapacityLabel.Text = (string)DecodeText(4098);
// 
// ThresholdInput
// 
this.ThresholdInput.Location = new System.Drawing.Point(872, 93);
// DecimalPlaces is left at 0 here, so the box shows whole numbers. Its range runs from the default
// minimum 0 to 1,000,000.
this.ThresholdInput.Maximum = new decimal(new int[] {
1000000,
0,
0,
0});
this.ThresholdInput.Name = (string)DecodeText(4124);
this.ThresholdInput.Size = new System.Drawing.Size(92, 20);
this.ThresholdInput.TabIndex = 18;
// 
// ThresholdLabel
// 
this.ThresholdLabel.AutoSize = true;
this.ThresholdLabel.Location = new System.Drawing.Point(785, 97);
this.ThresholdLabel.Name = (string)DecodeText(4156);
this.ThresholdLabel.Size = new System.Drawing.Size(81, 13);
this.ThresholdLabel.TabIndex = 17;
this.ThresholdLabel.Text = (string)DecodeText(4172);
// 
// AlertCheckBox
// 
this.AlertCheckBox.AutoSize = true;
this.AlertCheckBox.Location = new System.Drawing.Point(788, 72);
this.AlertCheckBox.Name = (string)DecodeText(4202);
this.AlertCheckBox.Size = new System.Drawing.Size(180, 17);
this.AlertCheckBox.TabIndex = 16;
this.AlertCheckBox.Text = (string)DecodeText(4226);
this.AlertCheckBox.UseVisualStyleBackColor = true;
// 
// FeePercentInput
// 
this.FeePercentInput.DecimalPlaces = 2;
this.FeePercentInput.Location = new System.Drawing.Point(687, 72);
// With flags 0 this is 100,000, and two decimal places allow steps such as 0.01. The lower bound
// is the default 0.
this.FeePercentInput.Maximum = new decimal(new int[] {
100000,
0,
0,
0});
this.FeePercentInput.Name = AppResources.ResourceEntries.Decode(4282);
this.FeePercentInput.Size = new System.Drawing.Size(79, 20);
this.FeePercentInput.TabIndex = 15;
// 
// StatusLabel
// 
this.StatusLabel.AutoSize = true;
// Labels at x 505 pair with inputs at x 687 in three rows: ProfitLabel at y 22 with intervalInput
// at 20, PercentLabel at 48 with PercentInput at 46, and this label at 74 with FeePercentInput at
// 72. Each label sits 2 px lower to line up its text with the input box.
this.StatusLabel.Location = new System.Drawing.Point(505, 74);
this.StatusLabel.Name = (string)DecodeText(4314);
this.StatusLabel.Size = new System.Drawing.Size(179, 13);
this.StatusLabel.TabIndex = 14;
this.StatusLabel.Text = (string)DecodeText(4330);
// 
// AutoSaveCheckBox
// 
this.AutoSaveCheckBox.AutoSize = true;
this.AutoSaveCheckBox.Location = new System.Drawing.Point(788, 20);
this.AutoSaveCheckBox.Name = (string)DecodeText(4392);
this.AutoSaveCheckBox.Size = new System.Drawing.Size(132, 17);
this.AutoSaveCheckBox.TabIndex = 13;
this.AutoSaveCheckBox.Text = (string)DecodeText(4416);
this.AutoSaveCheckBox.UseVisualStyleBackColor = true;
// 
// backButton
// 
this.backButton.Location = new System.Drawing.Point(974, 85);
// The three buttons stack in one column at x 974, each 161 wide. applyButton covers y 14 to 45,
// stopButton 51 to 81, and this one 85 to 117, all inside the 132 px group.
this.backButton.Name = (string)DecodeText(4454);
this.backButton.Size = new System.Drawing.Size(161, 32);
this.backButton.TabIndex = 12;
this.backButton.Text = (string)DecodeText(4472);
this.backButton.UseVisualStyleBackColor = true;
this.backButton.Click += new System.EventHandler(this.OnClearClick);
// 
// ResultLabel
// 
this.ResultLabel.AutoSize = true;
this.ResultLabel.Location = new System.Drawing.Point(391, 15);
this.ResultLabel.Name = (string)DecodeText(4522);
this.ResultLabel.Size = new System.Drawing.Size(108, 13);
this.ResultLabel.TabIndex = 11;
this.ResultLabel.Text = (string)DecodeText(4538);
// 
// OutputTextBox
// 
this.OutputTextBox.Location = new System.Drawing.Point(395, 29);
this.OutputTextBox.Name = (string)DecodeText(4576);
this.OutputTextBox.Size = new System.Drawing.Size(100, 89);
this.OutputTextBox.TabIndex = 9;
this.OutputTextBox.Text = "";
// 
// stopButton
// 
this.stopButton.Enabled = false;
// stopButton is disabled twice: by its own flag and by the disabled scanSettingsGroup. Enabling
// the group alone still leaves this button off until its own Enabled is set true.
this.stopButton.Location = new System.Drawing.Point(974, 51);
this.stopButton.Name = (string)DecodeText(4604);
this.stopButton.Size = new System.Drawing.Size(161, 30);
this.stopButton.TabIndex = 7;
this.stopButton.Text = (string)DecodeText(4622);
this.stopButton.UseVisualStyleBackColor = true;
this.stopButton.Click += new System.EventHandler(this.StopScan_Click);
// 
// applyButton
// 
this.applyButton.Location = new System.Drawing.Point(974, 14);
this.applyButton.Name = (string)DecodeText(4646);
this.applyButton.Size = new System.Drawing.Size(161, 31);
this.applyButton.TabIndex = 6;
this.applyButton.Text = (string)DecodeText(4664);
this.applyButton.UseVisualStyleBackColor = true;
this.applyButton.Click += new System.EventHandler(this.SaveSettings);
// 
// PercentInput
// 
this.PercentInput.DecimalPlaces = 2;
this.PercentInput.Location = new System.Drawing.Point(687, 46);
// This is 10,000 with flags 0. Combined with two decimals, the box accepts 0.00 up to 10000.00.
this.PercentInput.Maximum = new decimal(new int[] {
10000,
0,
0,
0});
this.PercentInput.Name = (string)DecodeText(4686);
this.PercentInput.Size = new System.Drawing.Size(79, 20);
this.PercentInput.TabIndex = 5;
// 
// PercentLabel
// 
this.PercentLabel.AutoSize = true;
this.PercentLabel.Location = new System.Drawing.Point(505, 48);
this.PercentLabel.Name = (string)DecodeText(4718);
this.PercentLabel.Size = new System.Drawing.Size(173, 13);
this.PercentLabel.TabIndex = 4;
this.PercentLabel.Text = AppResources.ResourceEntries.Decode(4734);
// 
// EnableCheckBox
// 
this.EnableCheckBox.AutoSize = true;
this.EnableCheckBox.Location = new System.Drawing.Point(508, 97);
this.EnableCheckBox.Name = (string)DecodeText(4794);
this.EnableCheckBox.Size = new System.Drawing.Size(125, 17);
this.EnableCheckBox.TabIndex = 3;
this.EnableCheckBox.Text = (string)DecodeText(4816);
this.EnableCheckBox.UseVisualStyleBackColor = true;
// 
// ModeGroup
// 
this.ModeGroup.Controls.Add(this.FirstModeRadio);
// Radio buttons that share a parent are mutually exclusive when AutoCheck is left at its default,
// so checking any of the nine here clears the others in ModeGroup only. They form three columns at
// x 6 or 7, 97 and 196 and rows at 19, 42 and 65. InputTextBox sits to their right at x 295, and
// its 79 px width ends at 374, inside the group's 383.
this.ModeGroup.Controls.Add(this.OptionTwoRadio);
this.ModeGroup.Controls.Add(this.InputTextBox);
this.ModeGroup.Controls.Add(this.OptionThreeRadio);
this.ModeGroup.Controls.Add(this.FourthModeRadio);
this.ModeGroup.Controls.Add(this.FifthModeRadio);
this.ModeGroup.Controls.Add(this.OptionSixRadio);
this.ModeGroup.Controls.Add(this.OptionSevenRadio);
this.ModeGroup.Controls.Add(this.EighthModeRadio);
this.ModeGroup.Controls.Add(this.NinthModeRadio);
this.ModeGroup.Location = new System.Drawing.Point(6, 20);
this.ModeGroup.Name = (string)DecodeText(4854);
this.ModeGroup.Size = new System.Drawing.Size(383, 100);
this.ModeGroup.TabIndex = 2;
this.ModeGroup.TabStop = false;
this.ModeGroup.Text = AppResources.ResourceEntries.Decode(4876);
// 
// FirstModeRadio
// 
this.FirstModeRadio.AutoSize = true;
this.FirstModeRadio.Location = new System.Drawing.Point(196, 42);
this.FirstModeRadio.Name = (string)DecodeText(4898);
this.FirstModeRadio.Size = new System.Drawing.Size(88, 17);
this.FirstModeRadio.TabIndex = 9;
this.FirstModeRadio.TabStop = true;
this.FirstModeRadio.Text = (string)DecodeText(4926);
this.FirstModeRadio.UseVisualStyleBackColor = true;
// 
// OptionTwoRadio
// 
this.OptionTwoRadio.AutoSize = true;
this.OptionTwoRadio.Location = new System.Drawing.Point(196, 19);
this.OptionTwoRadio.Name = (string)DecodeText(4950);
this.OptionTwoRadio.Size = new System.Drawing.Size(95, 17);
this.OptionTwoRadio.TabIndex = 8;
this.OptionTwoRadio.TabStop = true;
this.OptionTwoRadio.Text = (string)DecodeText(4978);
this.OptionTwoRadio.UseVisualStyleBackColor = true;
// 
// InputTextBox
// 
this.InputTextBox.Location = new System.Drawing.Point(295, 9);
this.InputTextBox.Name = (string)DecodeText(5004);
this.InputTextBox.Size = new System.Drawing.Size(79, 88);
this.InputTextBox.TabIndex = 7;
this.InputTextBox.Text = "";
// 
// OptionThreeRadio
// 
this.OptionThreeRadio.AutoSize = true;
this.OptionThreeRadio.Location = new System.Drawing.Point(196, 65);
this.OptionThreeRadio.Name = (string)DecodeText(5032);
this.OptionThreeRadio.Size = new System.Drawing.Size(65, 17);
this.OptionThreeRadio.TabIndex = 6;
this.OptionThreeRadio.TabStop = true;
this.OptionThreeRadio.Text = (string)DecodeText(5060);
this.OptionThreeRadio.UseVisualStyleBackColor = true;
// 
// FourthModeRadio
// 
this.FourthModeRadio.AutoSize = true;
this.FourthModeRadio.Location = new System.Drawing.Point(97, 65);
this.FourthModeRadio.Name = (string)DecodeText(5078);
this.FourthModeRadio.Size = new System.Drawing.Size(88, 17);
this.FourthModeRadio.TabIndex = 5;
this.FourthModeRadio.TabStop = true;
this.FourthModeRadio.Text = AppResources.ResourceEntries.Decode(5106);
this.FourthModeRadio.UseVisualStyleBackColor = true;
// 
// FifthModeRadio
// 
this.FifthModeRadio.AutoSize = true;
this.FifthModeRadio.Location = new System.Drawing.Point(97, 42);
this.FifthModeRadio.Name = (string)DecodeText(5130);
this.FifthModeRadio.Size = new System.Drawing.Size(88, 17);
this.FifthModeRadio.TabIndex = 4;
this.FifthModeRadio.TabStop = true;
this.FifthModeRadio.Text = (string)DecodeText(5158);
this.FifthModeRadio.UseVisualStyleBackColor = true;
// 
// OptionSixRadio
// 
this.OptionSixRadio.AutoSize = true;
this.OptionSixRadio.Location = new System.Drawing.Point(97, 19);
this.OptionSixRadio.Name = (string)DecodeText(5182);
this.OptionSixRadio.Size = new System.Drawing.Size(88, 17);
this.OptionSixRadio.TabIndex = 3;
this.OptionSixRadio.TabStop = true;
this.OptionSixRadio.Text = AppResources.ResourceEntries.Decode(5210);
this.OptionSixRadio.UseVisualStyleBackColor = true;
// 
// OptionSevenRadio
// 
this.OptionSevenRadio.AutoSize = true;
this.OptionSevenRadio.Location = new System.Drawing.Point(7, 65);
this.OptionSevenRadio.Name = (string)DecodeText(5234);
this.OptionSevenRadio.Size = new System.Drawing.Size(87, 17);
this.OptionSevenRadio.TabIndex = 2;
this.OptionSevenRadio.TabStop = true;
this.OptionSevenRadio.Text = (string)DecodeText(5262);
this.OptionSevenRadio.UseVisualStyleBackColor = true;
// 
// EighthModeRadio
// 
this.EighthModeRadio.AutoSize = true;
this.EighthModeRadio.Location = new System.Drawing.Point(6, 42);
this.EighthModeRadio.Name = (string)DecodeText(5286);
this.EighthModeRadio.Size = new System.Drawing.Size(86, 17);
this.EighthModeRadio.TabIndex = 1;
this.EighthModeRadio.TabStop = true;
this.EighthModeRadio.Text = AppResources.ResourceEntries.Decode(5314);
this.EighthModeRadio.UseVisualStyleBackColor = true;
// 
// NinthModeRadio
// 
this.NinthModeRadio.AutoSize = true;
// This is the only radio button given Checked true, so ModeGroup starts with exactly this choice
// selected. Setting Checked on another one here would clear this one through mutual exclusion.
this.NinthModeRadio.Checked = true;
this.NinthModeRadio.Location = new System.Drawing.Point(6, 19);
this.NinthModeRadio.Name = (string)DecodeText(5338);
this.NinthModeRadio.Size = new System.Drawing.Size(44, 17);
this.NinthModeRadio.TabIndex = 0;
this.NinthModeRadio.TabStop = true;
this.NinthModeRadio.Text = (string)DecodeText(5366);
this.NinthModeRadio.UseVisualStyleBackColor = true;
// 
// intervalInput
// 
this.intervalInput.Location = new System.Drawing.Point(687, 20);
// This is 10,000 with flags 0. DecimalPlaces is not set, so the value is shown as a whole number.
this.intervalInput.Maximum = new decimal(new int[] {
10000,
0,
0,
0});
// A minimum of 1 means the value can't be brought down to 0 through the box, and the down arrow
// stops at 1.
this.intervalInput.Minimum = new decimal(new int[] {
1,
0,
0,
0});
this.intervalInput.Name = (string)DecodeText(5376);
this.intervalInput.Size = new System.Drawing.Size(79, 20);
this.intervalInput.TabIndex = 1;
// NumericUpDown's default Value is 0, which is below the minimum of 1. The explicit 1 here,
// applied while the control is still initializing, makes the starting value the minimum instead of
// an out-of-range one.
this.intervalInput.Value = new decimal(new int[] {
1,
0,
0,
0});
// 
// ProfitLabel
// 
this.ProfitLabel.AutoSize = true;
this.ProfitLabel.Location = new System.Drawing.Point(505, 22);
this.ProfitLabel.Name = AppResources.ResourceEntries.Decode(5408);
this.ProfitLabel.Size = new System.Drawing.Size(141, 13);
this.ProfitLabel.TabIndex = 0;
this.ProfitLabel.Text = (string)DecodeText(5424);
// 
// tableSplitter
// 
this.tableSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
// tableSplitter keeps the default vertical orientation, so its panels sit left and right, and
// SplitterDistance is measured from the left edge.
this.tableSplitter.Location = new System.Drawing.Point(0, 0);
this.tableSplitter.Name = AppResources.ResourceEntries.Decode(5476);
// 
// tableSplitter.Panel1
// 
this.tableSplitter.Panel1.Controls.Add(this.quotesGroup);
// 
// tableSplitter.Panel2
// 
this.tableSplitter.Panel2.Controls.Add(this.logGroup);
this.tableSplitter.Size = new System.Drawing.Size(1144, 583);
// With the default 4 px splitter, the right panel gets 1144 - 863 - 4 = 277, the width given to
// logGroup.
this.tableSplitter.SplitterDistance = 863;
this.tableSplitter.TabIndex = 0;
// 
// quotesGroup
// 
this.quotesGroup.Controls.Add(this.quoteGrid);
this.quotesGroup.Dock = System.Windows.Forms.DockStyle.Fill;
this.quotesGroup.Location = new System.Drawing.Point(0, 0);
this.quotesGroup.Name = (string)DecodeText(5510);
// The size is tableSplitter's left panel: 863 wide, and the 583 px height of logSplitter's lower
// panel.
this.quotesGroup.Size = new System.Drawing.Size(863, 583);
this.quotesGroup.TabIndex = 0;
this.quotesGroup.TabStop = false;
this.quotesGroup.Text = (string)DecodeText(5532);
// 
// quoteGrid
// 
this.quoteGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
// MiddleCenter centers the header text both ways. It applies only to the column headers, because
// this style object is assigned to ColumnHeadersDefaultCellStyle and not to the cells.
dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
// The font family name comes from a resource key and the size is 8.25 in points, because
// GraphicsUnit.Point is given explicitly. The same key is read again for the row header style,
// through the other helper.
dataGridViewCellStyle1.Font = new System.Drawing.Font(AppResources.ResourceEntries.Decode(5556), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
// Wrapping lets a long header break onto several lines. Because the header height mode below is
// AutoSize, the header row grows to fit instead of clipping the text.
dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.quoteGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
this.quoteGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
// The columns keep this order as their display order, index 0 to 7. With AutoSizeColumnsMode Fill
// and the default FillWeight of 100 on each, the grid's width is shared equally, about 857 / 8, or
// roughly 107 px each, before borders.
this.quoteGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
this.symbolColumn,
this.exchange1Column,
this.exchange2Column,
this.firstBidAskColumn,
this.secondBidAskColumn,
this.askSize1Column,
this.bidSize2Column,
this.profitColumn});
this.quoteGrid.Dock = System.Windows.Forms.DockStyle.Fill;
// Docked to Fill, the grid's location and size are derived from the group's display area. An inset
// of 3 on each side and 16 at the top gives 863 - 6 = 857 wide and 583 - 16 - 3 = 564 high, which
// matches the values set here.
this.quoteGrid.Location = new System.Drawing.Point(3, 16);
// With MultiSelect false, only one cell or row can be selected at a time.
this.quoteGrid.MultiSelect = false;
this.quoteGrid.Name = (string)DecodeText(5600);
// Grid-level ReadOnly stops in-place editing of every cell, so rows can be filled only from code.
this.quoteGrid.ReadOnly = true;
dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
dataGridViewCellStyle2.Font = new System.Drawing.Font((string)DecodeText(5556), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.quoteGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
// Hiding the row header column leaves the full width to the eight filled columns, so the row
// header style above never shows.
this.quoteGrid.RowHeadersVisible = false;
this.quoteGrid.Size = new System.Drawing.Size(857, 564);
this.quoteGrid.TabIndex = 0;
// 
// symbolColumn
// 
this.symbolColumn.HeaderText = (string)DecodeText(5630);
// Column Names use the keys 1740 to 1866 in steps of 18 and are kept apart from HeaderText. Name
// is what Columns[name] lookups match, while HeaderText is only what the user sees.
this.symbolColumn.Name = (string)DecodeText(1740);
this.symbolColumn.ReadOnly = true;
// 
// exchange1Column
// 
this.exchange1Column.HeaderText = (string)DecodeText(5642);
this.exchange1Column.Name = (string)DecodeText(1758);
this.exchange1Column.ReadOnly = true;
// 
// exchange2Column
// 
this.exchange2Column.HeaderText = (string)DecodeText(5684);
this.exchange2Column.Name = (string)DecodeText(1776);
this.exchange2Column.ReadOnly = true;
// 
// firstBidAskColumn
// 
this.firstBidAskColumn.HeaderText = (string)DecodeText(5728);
this.firstBidAskColumn.Name = (string)DecodeText(1794);
this.firstBidAskColumn.ReadOnly = true;
// 
// secondBidAskColumn
// 
this.secondBidAskColumn.HeaderText = AppResources.ResourceEntries.Decode(5758);
this.secondBidAskColumn.Name = AppResources.ResourceEntries.Decode(1812);
this.secondBidAskColumn.ReadOnly = true;
// 
// askSize1Column
// 
this.askSize1Column.HeaderText = (string)DecodeText(5788);
this.askSize1Column.Name = (string)DecodeText(1830);
this.askSize1Column.ReadOnly = true;
// 
// bidSize2Column
// 
this.bidSize2Column.HeaderText = (string)DecodeText(5818);
this.bidSize2Column.Name = (string)DecodeText(1848);
this.bidSize2Column.ReadOnly = true;
// 
// profitColumn
// 
this.profitColumn.HeaderText = AppResources.ResourceEntries.Decode(5848);
this.profitColumn.Name = AppResources.ResourceEntries.Decode(1866);
this.profitColumn.ReadOnly = true;
// 
// logGroup
// 
this.logGroup.Controls.Add(this.logBox);
// logGroup fills the right panel of tableSplitter, which is 277 by 583 from the split at 863.
this.logGroup.Dock = System.Windows.Forms.DockStyle.Fill;
this.logGroup.Location = new System.Drawing.Point(0, 0);
this.logGroup.Name = (string)DecodeText(5872);
this.logGroup.Size = new System.Drawing.Size(277, 583);
this.logGroup.TabIndex = 0;
this.logGroup.TabStop = false;
this.logGroup.Text = (string)DecodeText(5894);
// 
// logBox
// 
this.logBox.Dock = System.Windows.Forms.DockStyle.Fill;
this.logBox.Location = new System.Drawing.Point(3, 16);
this.logBox.Name = (string)DecodeText(5922);
// These are the same insets as the grid: 277 - 6 = 271 wide and 583 - 19 = 564 high.
this.logBox.Size = new System.Drawing.Size(271, 564);
this.logBox.TabIndex = 0;
this.logBox.Text = "";
// 
// refreshTimer
// 
this.refreshTimer.Tick += new System.EventHandler(this.OnStartClick);
// 
// foxbitCheck
// 
this.foxbitCheck.AutoSize = true;
// Placed at 12, 500, one 23 px step below the left-column box at 477. TabIndex 61 is the highest
// in the group, so Tab reaches it last among the exchange boxes.
this.foxbitCheck.Enabled = false;
this.foxbitCheck.Location = new System.Drawing.Point(12, 500);
this.foxbitCheck.Name = AppResources.ResourceEntries.Decode(5950);
this.foxbitCheck.Size = new System.Drawing.Size(48, 17);
this.foxbitCheck.TabIndex = 61;
this.foxbitCheck.Text = (string)DecodeText(5974);
this.foxbitCheck.UseVisualStyleBackColor = true;
// 
// Main
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
// The client size equals mainSplitter's size, so the docked splitter starts at exactly its design
// size.
this.ClientSize = new System.Drawing.Size(1337, 719);
this.Controls.Add(this.mainSplitter);
// GetObject returns the entry stored under the decoded key, and the cast to Icon throws
// InvalidCastException if that entry is some other type.
this.Icon = ((System.Drawing.Icon)(resources.GetObject((string)DecodeText(5984))));
this.Name = (string)DecodeText(6008);
// CenterScreen positions the window on the screen when it is first shown, so the Location property
// is not set here.
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
this.Text = (string)DecodeText(6020);
// LoadSettings runs when the form is loading, before it is first shown. Attaching it here, after
// all controls exist, means it can read and set any control built above.
this.Load += new System.EventHandler(this.LoadSettings);
// ResumeLayout(false) lifts the suspension without laying out right away. Inner panels are resumed
// before their parents, and the pending work is done by the PerformLayout calls below or when the
// form is shown.
this.mainSplitter.Panel1.ResumeLayout(false);
this.mainSplitter.Panel2.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.mainSplitter)).EndInit();
this.mainSplitter.ResumeLayout(false);
this.exchangeChoiceGroup.ResumeLayout(false);
// PerformLayout is called on the groups whose children are AutoSize, so the label and check box
// sizes based on their decoded texts are computed now, not left to a later pass.
this.exchangeChoiceGroup.PerformLayout();
this.apiGroup.ResumeLayout(false);
this.apiGroup.PerformLayout();
this.logSplitter.Panel1.ResumeLayout(false);
this.logSplitter.Panel2.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.logSplitter)).EndInit();
this.logSplitter.ResumeLayout(false);
this.scanSettingsGroup.ResumeLayout(false);
// The settings group is laid out now although it is still disabled, so its AutoSize labels and
// check boxes already have their final sizes when it is enabled later.
this.scanSettingsGroup.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.CapacityInput)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.ThresholdInput)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.FeePercentInput)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.PercentInput)).EndInit();
this.ModeGroup.ResumeLayout(false);
// ModeGroup is resumed after its parent scanSettingsGroup, so its radio buttons are sized in a
// second pass of their own.
this.ModeGroup.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.intervalInput)).EndInit();
this.tableSplitter.Panel1.ResumeLayout(false);
this.tableSplitter.Panel2.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.tableSplitter)).EndInit();
this.tableSplitter.ResumeLayout(false);
this.quotesGroup.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.quoteGrid)).EndInit();
this.logGroup.ResumeLayout(false);
// The final ResumeLayout(false) lifts the form's suspension without an immediate pass, so the
// first full layout happens when the form is shown.
this.ResumeLayout(false);
        }
    }
}
