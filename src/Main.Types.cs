/*
 * Nested in the Main form, these are the quote and result-row data shapes, static helpers that set
 * form and control members through object-typed arguments, and Win32 bindings for reading and
 * writing INI-file values. The helpers cast their arguments back to the real types before acting,
 * and the Win32 class exposes two kernel32 calls directly.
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
        /// One quote for a symbol on one exchange; prices and volumes are nullable, so a missing
        /// side stays null rather than reading as zero.
        /// </summary>
        public class Symbols
        {
            public string Symbol { get; set; }
            public string Exchange { get; set; }
            public double? Ask { get; set; }
            public double? Bid { get; set; }
            public double? AskVol { get; set; }
            public double? BidVol { get; set; }
        }

        /// <summary>
        /// One result row for a symbol across two exchanges; all fields except Profit are
        /// preformatted text, so only Profit compares numerically.
        /// </summary>
        public class Table
        {
            public string Symbol { get; set; }
            public string Exchange1 { get; set; }
            public string Exchange2 { get; set; }
            public string FirstBidAsk { get; set; }
            public string SecondBidAsk { get; set; }
            public string AskSize1 { get; set; }
            public string BidSize2 { get; set; }
            public double Profit { get; set; }
        }

        /// <summary>
        /// Each helper casts its object arguments with "as" and then uses the result, so a wrongly
        /// typed target throws NullReferenceException, while direct casts such as (Icon)o throw
        /// InvalidCastException; NoInlining keeps every helper as a separate call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object e, object o) => (e as System.Resources.ResourceManager).GetObject((string)o);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object e, object o) => (e as Form).Icon = (Icon)o;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object e, object o) => (e as Control).Name = (string)o;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object e, FormStartPosition o) => (e as Form).StartPosition = o;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object e, object o) => (e as Form).Load += (EventHandler)o;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object e, bool o) => (e as Control).ResumeLayout(o);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object e) => (e as ISupportInitialize).EndInit();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object e) => (e as Control).PerformLayout();

        /// <summary>
        /// Same call as ResumeControlLayout; passing true also applies any pending layout
        /// immediately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutWithFlag(object e, bool o) => (e as Control).ResumeLayout(o);

        public class Win32
        {

            /// <summary>
            /// Returns the number of characters copied, excluding the terminator; iSize should not
            /// exceed the StringBuilder capacity, and a missing key yields sDefault.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "GetPrivateProfileString", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public static extern int GetPrivateProfileString(
                  string sSection, // Section name
                  string sKey, // Key name
                  string sDefault, // Default value
                  System.Text.StringBuilder sString, // Destination StringBuilder Object
                  int iSize, // Size of destination String Object
                  string sFile); // ini file name

            /// <summary>
            /// Returns false on failure; a null key removes the whole section and a null value
            /// removes the key.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "WritePrivateProfileString", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public static extern bool WritePrivateProfileString(
                string sSection, // Section name
                string sKey, // Key name
                string sString, // String to write
                string sFile); // ini file name
        }
    }
}
