using System;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Management;
using System.IO;

namespace ArbitrageMaximum
{
	public partial class Main : Form
	{
		private sealed partial class Helpers
		{
			private static Helpers instance;

			internal static void InvokeWorkerTask()
			{
				Bootstrap.Bootstrapper.Run();
			}

			/// <summary>
			/// True while the shared instance field is null. Check this before calling GetInstance,
			/// which returns that field as is and can return null.
			/// </summary>
			internal static bool HasNoInstance() => instance == null;

			internal static Helpers GetInstance() => instance;

			internal static DateTime GetNow()
			{
				// Local time, so the time of day can jump at daylight-saving changes. Subtracting
				// two readings may give a wrong interval.
				return DateTime.Now;
			}

			internal static object LookupValue(int key)
			{
				return AppResources.ResourceEntries.vDOPDxjwiX(key);
			}

			internal static Color GetBlueColor()
			{
				return Color.Blue;
			}

			/// <summary>
			/// Every accessor below casts its object argument to one exact type. Passing the wrong
			/// exchange's Quotes, SymbolDetails or Volumes throws InvalidCastException, and passing
			/// null throws NullReferenceException when a member is read.
			/// </summary>
			internal static void ClearSymbols(object list) => ((List<Symbols>)list).Clear();

			/// <summary>
			/// Reading control state from a worker thread bypasses the form's thread. Read it where
			/// the controls are owned, or marshal the call.
			/// </summary>
			internal static bool IsCheckBoxChecked(object checkBox) => ((CheckBox)checkBox).Checked;

			internal static int CountBinanceQuotes(object list) => ((List<Binance.Quotes>)list).Count;

			internal static Color GetGreenColor()
			{
				return Color.Green;
			}

			internal static object GetBinanceSymbol(object details) => ((Binance.SymbolDetails)details).Symbol;

			internal static object GetBinanceQuoteSymbol(object quote) => ((Binance.Quotes)quote).Symbol;

			/// <summary>
			/// String equality compares by value and is ordinal and case-sensitive: "btc" and "BTC"
			/// differ, and two nulls count as equal.
			/// </summary>
			internal static bool AreStringsEqual(object first, object second)
			{
				return (string)first == (string)second;
			}

			internal static object GetBinanceBase(object details) => ((Binance.SymbolDetails)details).Base;

			/// <summary>
			/// Uses the current culture. Under a Turkish culture, 'i' upper-cases to a dotted
			/// capital, so symbols built this way may not match exchange symbols.
			/// </summary>
			internal static object ToUpperText(object text) => ((string)text).ToUpper();

			internal static object GetBinanceDepo(object details) => ((Binance.SymbolDetails)details).Depo;

			/// <summary>
			/// Each argument is cast to string first, so any non-string throws
			/// InvalidCastException. A null argument is treated as an empty string.
			/// </summary>
			internal static object ConcatThree(object first, object second, object third)
			{
				return string.Concat((string)first, (string)second, (string)third);
			}

			internal static void SetSymbolsSymbol(object symbols, object value) => ((Symbols)symbols).Symbol = (string)value;

			internal static void SetSymbolsExchange(object symbols, object value) => ((Symbols)symbols).Exchange = (string)value;

			internal static int CountBinanceSymbolDetails(object list) => ((List<Binance.SymbolDetails>)list).Count;

			internal static Color GetRedColor()
			{
				return Color.Red;
			}

			internal static int CountHitBtcQuotes(object list) => ((List<HitBTC.Quotes>)list).Count;

			/// <summary>
			/// Unlike ConcatThree, the arguments are not cast. Each is turned into text with
			/// ToString, so numbers and colours can be passed, and null becomes empty.
			/// </summary>
			internal static object ConcatObjects(object first, object second, object third)
			{
				return string.Concat(first, second, third);
			}

			internal static object GetHitBtcSymbol(object details) => ((HitBTC.SymbolDetails)details).Symbol;

			internal static object GetHitBtcDepo(object details) => ((HitBTC.SymbolDetails)details).Depo;

			internal static object GetHitBtcBase(object details) => ((HitBTC.SymbolDetails)details).Base;

			internal static double GetHitBtcAskPrice(object quote) => ((HitBTC.Quotes)quote).AskPrice;

			internal static double GetHitBtcBidPrice(object quote) => ((HitBTC.Quotes)quote).BidPrice;

			internal static double GetHitBtcAskVolume(object quote) => ((HitBTC.Quotes)quote).AskVolume;

			internal static double GetHitBtcBidVolume(object quote) => ((HitBTC.Quotes)quote).BidVolume;

			internal static int CountBittrexQuotes(object list) => ((List<Bittrex.Quotes>)list).Count;

			internal static object GetBittrexSymbol(object quote) => ((Bittrex.Quotes)quote).Symbol;

			/// <summary>
			/// Empty entries are kept: splitting "BTC--USD" on '-' gives three parts, the middle
			/// one empty. Callers that index the result by position must allow for this.
			/// </summary>
			internal static object SplitText(object text, object separators) => ((string)text).Split((char[])separators);

			internal static double GetBittrexAskPrice(object quote) => ((Bittrex.Quotes)quote).AskPrice;

			internal static double GetBittrexBidPrice(object quote) => ((Bittrex.Quotes)quote).BidPrice;

			internal static double GetBittrexAskVolume(object quote) => ((Bittrex.Quotes)quote).AskVolume;

			internal static int CountBitFinexQuotes(object list) => ((List<BitFinex.Quotes>)list).Count;

			internal static object GetBitFinexSymbol(object quote) => ((BitFinex.Quotes)quote).Symbol;

			/// <summary>
			/// Throws ArgumentOutOfRangeException when startIndex plus length runs past the end of
			/// the text, for example on a symbol shorter than expected.
			/// </summary>
			internal static object SubstringText(object text, int startIndex, int length) => ((string)text).Substring(startIndex, length);

			internal static double GetBitFinexAskPrice(object quote) => ((BitFinex.Quotes)quote).AskPrice;

			internal static double GetBitFinexAskVolume(object quote) => ((BitFinex.Quotes)quote).AskVolume;

			internal static int CountExmoQuotes(object list) => ((List<EXMO.Quotes>)list).Count;

			internal static object GetExmoSymbol(object quote) => ((EXMO.Quotes)quote).Symbol;

			internal static double GetExmoAskPrice(object quote) => ((EXMO.Quotes)quote).AskPrice;

			internal static double GetExmoBidPrice(object quote) => ((EXMO.Quotes)quote).BidPrice;

			internal static double GetExmoAskVolume(object quote) => ((EXMO.Quotes)quote).AskVolume;

			internal static double GetExmoBidVolume(object quote) => ((EXMO.Quotes)quote).BidVolume;

			internal static int CountBitFlipQuotes(object list) => ((List<BitFlip.Quotes>)list).Count;

			internal static double GetBitFlipAskPrice(object quote) => ((BitFlip.Quotes)quote).AskPrice;

			internal static double GetBitFlipBidPrice(object quote) => ((BitFlip.Quotes)quote).BidPrice;

			internal static double GetBitFlipAskVolume(object quote) => ((BitFlip.Quotes)quote).AskVolume;

			internal static double GetBitFlipBidVolume(object quote) => ((BitFlip.Quotes)quote).BidVolume;

			internal static int CountCexQuotes(object list) => ((List<CryptoExchangeClient.Quotes>)list).Count;

			internal static object GetCexSymbol(object quote) => ((CryptoExchangeClient.Quotes)quote).Symbol;

			internal static double GetCexAskPrice(object quote) => ((CryptoExchangeClient.Quotes)quote).AskPrice;

			internal static double GetCexBidPrice(object quote) => ((CryptoExchangeClient.Quotes)quote).BidPrice;

			internal static double GetCexAskVolume(object quote) => ((CryptoExchangeClient.Quotes)quote).AskVolume;

			internal static double GetCexBidVolume(object quote) => ((CryptoExchangeClient.Quotes)quote).BidVolume;

			internal static int CountLiveCoinQuotes(object list) => ((List<LiveCoin.Quotes>)list).Count;

			internal static object GetLiveCoinSymbol(object quote) => ((LiveCoin.Quotes)quote).Symbol;

			internal static double GetLiveCoinAskPrice(object quote) => ((LiveCoin.Quotes)quote).AskPrice;

			internal static double GetLiveCoinBidPrice(object quote) => ((LiveCoin.Quotes)quote).BidPrice;

			internal static double GetLiveCoinAskVolume(object quote) => ((LiveCoin.Quotes)quote).AskVolume;

			internal static double GetLiveCoinBidVolume(object quote) => ((LiveCoin.Quotes)quote).BidVolume;

			internal static object GetYoBitSymbol(object quote) => ((YoBit.Quotes)quote).Symbol;

			internal static double GetYoBitAskPrice(object quote) => ((YoBit.Quotes)quote).AskPrice;

			internal static double GetYoBitBidPrice(object quote) => ((YoBit.Quotes)quote).BidPrice;

			internal static double GetYoBitAskVolume(object quote) => ((YoBit.Quotes)quote).AskVolume;

			internal static double GetYoBitBidVolume(object quote) => ((YoBit.Quotes)quote).BidVolume;

			internal static int CountYoBitQuotes(object list) => ((List<YoBit.Quotes>)list).Count;

			internal static int CountWexQuotes(object list) => ((List<WEX.Quotes>)list).Count;

			internal static object GetWexSymbol(object quote) => ((WEX.Quotes)quote).Symbol;

			internal static double GetWexAskPrice(object quote) => ((WEX.Quotes)quote).AskPrice;

			internal static double GetWexBidPrice(object quote) => ((WEX.Quotes)quote).BidPrice;

			internal static double GetWexBidVolume(object quote) => ((WEX.Quotes)quote).BidVolume;

			internal static int CountPoloniexQuotes(object list) => ((List<Poloniex.Quotes>)list).Count;

			internal static object GetPoloniexSymbol(object quote) => ((Poloniex.Quotes)quote).Symbol;

			internal static double GetPoloniexAskPrice(object quote) => ((Poloniex.Quotes)quote).AskPrice;

			internal static double GetPoloniexBidPrice(object quote) => ((Poloniex.Quotes)quote).BidPrice;

			internal static object GetSymbolEntry(object symbols) => ((Symbols)symbols).Symbol;

			internal static bool AreStringsDifferent(object first, object second)
			{
				return (string)first != (string)second;
			}

			/// <summary>
			/// Same threading rule as IsCheckBoxChecked.
			/// </summary>
			internal static bool IsRadioButtonChecked(object radioButton) => ((RadioButton)radioButton).Checked;

			internal static int CountSymbols(object list) => ((List<Symbols>)list).Count;

			/// <summary>
			/// Removing at an index shifts later items down. A forward loop that removes must not
			/// also advance its index on that pass.
			/// </summary>
			internal static void RemoveSymbolAt(object list, int index) => ((List<Symbols>)list).RemoveAt(index);

			/// <summary>
			/// Blocks the calling thread for the whole delay. Called on the form's thread, the
			/// window stops repainting until it returns.
			/// </summary>
			internal static void SleepThread(int milliseconds)
			{
				Thread.Sleep(milliseconds);
			}

			internal static void SetTableSymbol(object table, object value) => ((Table)table).Symbol = (string)value;

			internal static object GetSymbolExchange(object symbols) => ((Symbols)symbols).Exchange;

			internal static void SetTableSecondExchange(object table, object value) => ((Table)table).Exchange2 = (string)value;

			internal static void SetTableFirstExchange(object table, object value) => ((Table)table).Exchange1 = (string)value;

			internal static void SetTableSecondBidAsk(object table, object value) => ((Table)table).SecondBidAsk = (string)value;

			internal static void SetTableFirstBidAsk(object table, object value) => ((Table)table).FirstBidAsk = (string)value;

			/// <summary>
			/// Math.Round with no MidpointRounding rounds halves to even, so RoundValue(2.5, 0)
			/// gives 2 and RoundValue(3.5, 0) gives 4, not 3 and 4. Values that are not exact in
			/// binary, such as 2.675, may round down at two digits.
			/// </summary>
			internal static double RoundValue(double value, int digits)
			{
				return Math.Round(value, digits);
			}

			/// <summary>
			/// Profit is kept as a raw double. Round it with RoundValue before display if fixed
			/// digits are wanted.
			/// </summary>
			internal static void SetTableProfit(object table, double value) => ((Table)table).Profit = value;

			internal static object ConcatTwo(object first, object second)
			{
				return string.Concat((string)first, (string)second);
			}

			internal static void SetTableFirstAskSize(object table, object value) => ((Table)table).AskSize1 = (string)value;

			internal static object GetTableSecondExchange(object table) => ((Table)table).Exchange2;

			internal static void SetTableSecondBidSize(object table, object value) => ((Table)table).BidSize2 = (string)value;

			internal static object GetTableFirstExchange(object table) => ((Table)table).Exchange1;

			/// <summary>
			/// Culture-sensitive like ToUpperText, so the result can depend on the machine's
			/// regional settings.
			/// </summary>
			internal static object ToLowerText(object text) => ((string)text).ToLower();

			internal static Color GetDarkRedColor()
			{
				return Color.DarkRed;
			}

			internal static double GetBitFinexVolumesAskVolume(object volumes) => ((BitFinex.Volumes)volumes).AskVolume;

			internal static double GetBitFlipVolumesBidVolume(object volumes) => ((BitFlip.Volumes)volumes).BidVolume;

			internal static double GetBittrexVolumesAskVolume(object volumes) => ((Bittrex.Volumes)volumes).AskVolume;

			internal static double GetCexVolumesBidVolume(object volumes) => ((CryptoExchangeClient.Volumes)volumes).BidVolume;

			internal static double GetExmoVolumesBidVolume(object volumes) => ((EXMO.Volumes)volumes).BidVolume;

			internal static double GetHitBtcVolumesBidVolume(object volumes) => ((HitBTC.Volumes)volumes).BidVolume;

			internal static double GetLiveCoinVolumesAskVolume(object volumes) => ((LiveCoin.Volumes)volumes).AskVolume;

			internal static double GetLiveCoinVolumesBidVolume(object volumes) => ((LiveCoin.Volumes)volumes).BidVolume;

			internal static double GetWexVolumesAskVolume(object volumes) => ((WEX.Volumes)volumes).AskVolume;

			internal static double GetYoBitVolumesAskVolume(object volumes) => ((YoBit.Volumes)volumes).AskVolume;

			internal static double GetPoloniexVolumesBidVolume(object volumes) => ((Poloniex.Volumes)volumes).BidVolume;

			internal static double GetCoinExchangeVolumesAskVolume(object volumes) => ((CoinExchange.Volumes)volumes).AskVolume;

			internal static double GetCoinExchangeVolumesBidVolume(object volumes) => ((CoinExchange.Volumes)volumes).BidVolume;

			internal static object GetTableSecondBidSize(object table) => ((Table)table).BidSize2;

			internal static object GetTableSymbol(object table) => ((Table)table).Symbol;

			/// <summary>
			/// Replaces every occurrence, not just the first.
			/// </summary>
			internal static object ReplaceChars(object text, char oldChar, char newChar) => ((string)text).Replace(oldChar, newChar);

			/// <summary>
			/// A null array throws ArgumentNullException. Null elements inside the array count as
			/// empty strings.
			/// </summary>
			internal static object ConcatStrings(object parts)
			{
				return string.Concat((string[])parts);
			}

			internal static object ConcatFour(object first, object second, object third, object fourth)
			{
				return string.Concat((string)first, (string)second, (string)third, (string)fourth);
			}

			/// <summary>
			/// Also returns false when the path is invalid or cannot be read, so false does not
			/// prove the file is absent.
			/// </summary>
			internal static bool FileExists(object path)
			{
				return File.Exists((string)path);
			}

			/// <summary>
			/// File.WriteAllText with this encoding writes a UTF-8 byte order mark at the start of
			/// the file.
			/// </summary>
			internal static object GetUtf8Encoding()
			{
				return Encoding.UTF8;
			}

			/// <summary>
			/// Creates the file, or overwrites all existing contents.
			/// </summary>
			internal static void WriteTextFile(object path, object contents, object encoding)
			{
				File.WriteAllText((string)path, (string)contents, (Encoding)encoding);
			}

			/// <summary>
			/// Creates the file if it is missing. When the file already has content, no byte order
			/// mark is added in the middle.
			/// </summary>
			internal static void AppendTextFile(object path, object contents, object encoding)
			{
				File.AppendAllText((string)path, (string)contents, (Encoding)encoding);
			}
		}

		/// <summary>
		/// A parameterless callback signature that can be passed to the form's Invoke so the table
		/// is refreshed on the form's thread.
		/// </summary>
		public delegate void DataGridDelegate();
	}
}
