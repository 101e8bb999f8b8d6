using System;
using System.Collections.Generic;
using System.ComponentModel;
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
        /// The layout's names and texts, read from the string store.
        /// </summary>
        internal static object DecodeText(int key) => AppResources.ResourceEntries.Decode(key);

        /// <summary>
        /// Every helper here takes object and casts it to the real type. A wrong type throws
        /// InvalidCastException, and null passes a reference cast and then fails on member access.
        /// </summary>
        internal static bool IsInstanceNull() => instance == null;

        internal static Main GetInstance() => instance;

        internal static bool IsControlInvokeRequired(object control) => ((Control)control).InvokeRequired;

        /// <summary>
        /// Exists is cached on the FileSystemInfo instance, so a file created after that instance
        /// was read can still report false until Refresh is called.
        /// </summary>
        internal static bool FileSystemInfoExists(object info) => ((FileSystemInfo)info).Exists;

        /// <summary>
        /// Length throws FileNotFoundException when the file does not exist.
        /// </summary>
        internal static long GetFileLength(object file) => ((FileInfo)file).Length;

        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// DateTime.Today is the local date at midnight. Its Kind is Local.
        /// </summary>
        internal static DateTime GetToday()
        {
            return DateTime.Today;
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        /// <summary>
        /// WriteAllText replaces any existing file. With Encoding.UTF8 it writes a byte order mark
        /// first.
        /// </summary>
        internal static void WriteFileText(object path, object contents, object encoding)
        {
            File.WriteAllText((string)path, (string)contents, (Encoding)encoding);
        }

        internal static void SetSelectionColor(object box, Color color) => ((RichTextBox)box).SelectionColor = color;

        internal static void AppendTextToBox(object box, object text) => ((TextBoxBase)box).AppendText((string)text);

        internal static void ScrollTextToCaret(object box) => ((TextBoxBase)box).ScrollToCaret();

        /// <summary>
        /// Lines returns a new array built from the current text, so writing into it does not
        /// change the box.
        /// </summary>
        internal static object GetTextLines(object box) => ((TextBoxBase)box).Lines;

        internal static void ClearText(object box) => ((TextBoxBase)box).Clear();

        /// <summary>
        /// AsyncVoidMethodBuilder.Create captures the current SynchronizationContext. An exception
        /// left unhandled in an async void body is rethrown on that context, on the UI thread when
        /// called from there.
        /// </summary>
        internal static AsyncVoidMethodBuilder CreateAsyncVoidBuilder()
        {
            return AsyncVoidMethodBuilder.Create();
        }

        /// <summary>
        /// string.Concat treats a null argument as an empty string, so these concatenations never
        /// throw on null parts.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        /// <summary>
        /// CreateDirectory also creates missing parent folders. It does nothing and does not throw
        /// when the directory already exists.
        /// </summary>
        internal static object EnsureDirectory(object path)
        {
            return Directory.CreateDirectory((string)path);
        }

        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        /// <summary>
        /// String equality compares by value, and two nulls compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static void SetCheckBoxChecked(object box, bool value) => ((CheckBox)box).Checked = value;

        internal static void SetRadioButtonChecked(object button, bool value) => ((RadioButton)button).Checked = value;

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException when the value lies outside
        /// Minimum..Maximum. Set the bounds before the value.
        /// </summary>
        internal static void SetNumericValue(object numeric, decimal value) => ((NumericUpDown)numeric).Value = value;

        /// <summary>
        /// Strings are immutable. The result is a new string and the argument is unchanged.
        /// </summary>
        internal static object ReplaceChars(object text, char oldChar, char newChar) => ((string)text).Replace(oldChar, newChar);

        internal static bool AreStringsNotEqual(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static object GetComboItems(object combo) => ((ComboBox)combo).Items;

        /// <summary>
        /// An index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetComboItemAt(object items, int index) => ((ComboBox.ObjectCollection)items)[index];

        /// <summary>
        /// SelectedIndex of -1 clears the selection. Other values must be valid item indexes.
        /// </summary>
        internal static void SetSelectedIndex(object control, int index) => ((ListControl)control).SelectedIndex = index;

        internal static int GetComboItemCount(object items) => ((ComboBox.ObjectCollection)items).Count;

        /// <summary>
        /// Split keeps empty entries, so two adjacent separators yield an empty string element.
        /// </summary>
        internal static object SplitString(object text, object separators) => ((string)text).Split((char[])separators);

        internal static bool IsRadioButtonChecked(object button) => ((RadioButton)button).Checked;

        internal static void ClearStringList(object list) => ((List<string>)list).Clear();

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static bool IsCheckBoxChecked(object box) => ((CheckBox)box).Checked;

        internal static decimal GetNumericValue(object numeric) => ((NumericUpDown)numeric).Value;

        internal static Color GetDarkBlueColor()
        {
            return Color.DarkBlue;
        }

        /// <summary>
        /// The explicit decimal-to-int conversion truncates toward zero, so 2.9 becomes 2 and -2.9
        /// becomes -2. Values outside the int range throw OverflowException rather than wrapping.
        /// </summary>
        internal static int DecimalToInt(decimal value)
        {
            return (int)value;
        }

        /// <summary>
        /// Decimal-to-double conversion can lose precision because double holds about 15 to 17
        /// significant digits.
        /// </summary>
        internal static double DecimalToDouble(decimal value)
        {
            return (double)value;
        }

        /// <summary>
        /// Timer.Interval must be greater than zero, so a decimal value that truncates to 0 throws
        /// here.
        /// </summary>
        internal static void SetTimerInterval(object timer, int interval) => ((Timer)timer).Interval = interval;

        internal static void StartTimer(object timer) => ((Timer)timer).Start();

        internal static void SetControlEnabled(object control, bool enabled) => ((Control)control).Enabled = enabled;

        internal static void StopTimer(object timer) => ((Timer)timer).Stop();

        /// <summary>
        /// Control.Invoke blocks the calling thread until the UI thread has run the delegate, and
        /// it returns the delegate's result. If it is called from the UI thread itself, or the
        /// control has no window handle yet, it behaves differently.
        /// </summary>
        internal static object InvokeOnControl(object control, object method) => ((Control)control).Invoke((Delegate)method);

        internal static void SelectAllRows(object grid) => ((DataGridView)grid).SelectAll();

        internal static void ClearRowSelection(object grid) => ((DataGridView)grid).ClearSelection();

        internal static object GetGridRows(object grid) => ((DataGridView)grid).Rows;

        internal static void ClearGridRows(object rows) => ((DataGridViewRowCollection)rows).Clear();

        internal static int GetTableCount(object tables) => ((List<Table>)tables).Count;

        internal static object GetExchange1(object table) => ((Table)table).Exchange1;

        internal static object GetExchange2(object table) => ((Table)table).Exchange2;

        /// <summary>
        /// Add returns the index of the new row, which GetGridRowAt then uses to reach it.
        /// </summary>
        internal static int AddGridRow(object rows) => ((DataGridViewRowCollection)rows).Add();

        internal static object GetGridRowAt(object rows, int index) => ((DataGridViewRowCollection)rows)[index];

        internal static object GetRowCells(object row) => ((DataGridViewRow)row).Cells;

        /// <summary>
        /// Looking up a cell by a column name the grid does not have throws ArgumentException.
        /// </summary>
        internal static object GetCellByName(object cells, object name) => ((DataGridViewCellCollection)cells)[(string)name];

        internal static void SetCellValue(object cell, object value) => ((DataGridViewCell)cell).Value = value;

        internal static object GetBidAsk1(object table) => ((Table)table).FirstBidAsk;

        internal static object GetBidAsk2(object table) => ((Table)table).SecondBidAsk;

        internal static object GetAskSize1(object table) => ((Table)table).AskSize1;

        internal static double GetProfit(object table) => ((Table)table).Profit;

        internal static object GetColumnByName(object columns, object name) => ((DataGridViewColumnCollection)columns)[(string)name];

        internal static void SortGridByColumn(object grid, object column, ListSortDirection direction) => ((DataGridView)grid).Sort((DataGridViewColumn)column, direction);

        internal static void DisposeObject(object disposable) => ((IDisposable)disposable).Dispose();

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static void BeginInitialize(object component) => ((ISupportInitialize)component).BeginInit();

        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();

        internal static object GetPanel2(object container) => ((SplitContainer)container).Panel2;

        internal static object GetPanel1(object container) => ((SplitContainer)container).Panel1;

        internal static void SetSplitContainerDock(object container, DockStyle dock) => ((SplitContainer)container).Dock = dock;

        internal static void SetControlLocation(object control, Point location) => ((Control)control).Location = location;

        internal static object GetControls(object control) => ((Control)control).Controls;

        internal static void AddControl(object controls, object control) => ((Control.ControlCollection)controls).Add((Control)control);

        internal static void SetSplitterDistance(object container, int distance) => ((SplitContainer)container).SplitterDistance = distance;

        internal static void SetControlDock(object control, DockStyle dock) => ((Control)control).Dock = dock;

        internal static void SetControlName2(object control, object name) => ((Control)control).Name = (string)name;

        internal static void SetControlSize(object control, Size size) => ((Control)control).Size = size;

        internal static void SetControlTabIndex(object control, int index) => ((Control)control).TabIndex = index;

        internal static void SetGroupBoxTabStop(object box, bool value) => ((GroupBox)box).TabStop = value;

        internal static void SetControlAutoSize(object control, bool value) => ((Control)control).AutoSize = value;

        internal static void SetUseVisualStyleBackColor(object button, bool value) => ((ButtonBase)button).UseVisualStyleBackColor = value;

        internal static void SetFormattingEnabled(object control, bool value) => ((ListControl)control).FormattingEnabled = value;

        internal static void AddComboItems(object items, object values) => ((ComboBox.ObjectCollection)items).AddRange((object[])values);

        /// <summary>
        /// Each call adds another subscription, so registering the same handler twice runs it
        /// twice.
        /// </summary>
        internal static void AddClickHandler(object control, object handler) => ((Control)control).Click += (EventHandler)handler;

        internal static void SetSplitOrientation(object container, Orientation orientation) => ((SplitContainer)container).Orientation = orientation;

        internal static void SetDecimalPlaces(object numeric, int places) => ((NumericUpDown)numeric).DecimalPlaces = places;

        internal static void SetNumericMaximum(object numeric, decimal value) => ((NumericUpDown)numeric).Maximum = value;

        internal static void SetRadioButtonTabStop(object button, bool value) => ((RadioButton)button).TabStop = value;

        internal static void SetNumericMinimum(object numeric, decimal value) => ((NumericUpDown)numeric).Minimum = value;

        internal static void SetCellStyleAlignment(object style, DataGridViewContentAlignment alignment) => ((DataGridViewCellStyle)style).Alignment = alignment;

        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetCellStyleBackColor(object style, Color color) => ((DataGridViewCellStyle)style).BackColor = color;

        internal static void SetCellStyleFont(object style, object font) => ((DataGridViewCellStyle)style).Font = (Font)font;

        internal static void SetCellStyleForeColor(object style, Color color) => ((DataGridViewCellStyle)style).ForeColor = color;

        internal static void SetCellStyleSelectionBackColor(object style, Color color) => ((DataGridViewCellStyle)style).SelectionBackColor = color;

        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        internal static void SetCellStyleSelectionForeColor(object style, Color color) => ((DataGridViewCellStyle)style).SelectionForeColor = color;

        internal static void SetCellStyleWrapMode(object style, DataGridViewTriState mode) => ((DataGridViewCellStyle)style).WrapMode = mode;

        internal static void SetColumnHeadersDefaultCellStyle(object grid, object style) => ((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)style;

        internal static object GetGridColumns(object grid) => ((DataGridView)grid).Columns;

        internal static void SetGridMultiSelect(object grid, bool value) => ((DataGridView)grid).MultiSelect = value;

        internal static void SetGridReadOnly(object grid, bool value) => ((DataGridView)grid).ReadOnly = value;

        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetRowHeadersDefaultCellStyle(object grid, object style) => ((DataGridView)grid).RowHeadersDefaultCellStyle = (DataGridViewCellStyle)style;

        internal static void SetColumnName(object column, object name) => ((DataGridViewColumn)column).Name = (string)name;

        internal static void SetColumnHeaderText(object column, object text) => ((DataGridViewColumn)column).HeaderText = (string)text;

        internal static void SetBandReadOnly(object band, bool value) => ((DataGridViewBand)band).ReadOnly = value;

        internal static void AddTimerTickHandler(object timer, object handler) => ((Timer)timer).Tick += (EventHandler)handler;

        internal static void SetAutoScaleMode(object control, AutoScaleMode mode) => ((ContainerControl)control).AutoScaleMode = mode;

        internal static void SetFormClientSize(object form, Size size) => ((Form)form).ClientSize = size;

        internal static object GetChildControls(object control) => ((Control)control).Controls;
    }
}
