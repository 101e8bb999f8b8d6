/*
 * Validates the text in SourceNameBox, prepares the selected exchanges and then unlocks the scan
 * settings. The checks run in a fixed order: the external authorization call, an optional expiry
 * date parsed from the text, a server time from Binance compared against that date, then symbol or
 * quote downloads for each ticked exchange. Any failed check shows a message and either exits the
 * application or returns early, leaving the form as it was. Results go into shared fields and into
 * the file at ConfigFilePath through WritePrivateProfileString.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ArbitrageMaximum
{
	public partial class Main : Form
	{
		private async void onStarting(object sender, EventArgs e)
		{
			string symbolText;
			poloniexCheck.Checked = false;
			cexCheck.Checked = false;
			bittrexCheck2.Checked = false;
			exmoCheck.Checked = false;
			bitfinexCheck.Checked = false;
			cryptopiaCheck.Checked = false;
			coinbaseCheck.Checked = false;
			notifyCheck.Checked = false;
			// symbolText is filled by the call and appended to the failure message.
			bool isAuthorized = Security.isAuthorized(SourceNameBox.Text, "Arbtrutrage", out symbolText);
			if (!isAuthorized)
			{
				MessageBox.Show(AppResources.ResourceEntries.vDOPDxjwiX(8002) + symbolText);
				Application.Exit();
				return;
			}
			Savelog(AppResources.ResourceEntries.vDOPDxjwiX(8042), Color.Blue);
			Win32.WritePrivateProfileString("BMS", "Licence", SourceNameBox.Text, ConfigFilePath);
			if (SourceNameBox.Text.Contains(AppResources.ResourceEntries.vDOPDxjwiX(8126)))
			{
				isFirstRun = true;
				// Expects at least one underscore and at least four characters after it; otherwise
				// the indexing or Substring throws, and because this is an async void handler the
				// exception goes to the form's synchronization context.
				string[] exchanges = SourceNameBox.Text.Split('_');
				string currentSymbol = exchanges[1].Substring(0, 2);
				string currentExchange = exchanges[1].Substring(2, 2);
				CultureInfo culture = CultureInfo.InvariantCulture;
				string askText = AppResources.ResourceEntries.vDOPDxjwiX(8138);
				// The first two and next two characters after the first underscore are joined with
				// the current year, so only the day and month come from the text, e.g. "03" and
				// "12" plus the year.
				string bidText = currentSymbol + AppResources.ResourceEntries.vDOPDxjwiX(8162) + currentExchange + AppResources.ResourceEntries.vDOPDxjwiX(8162) + DateTime.Now.Year.ToString();
				if (!DateTime.TryParseExact(bidText, askText, CultureInfo.InvariantCulture, DateTimeStyles.None, out startDate))
				{
					MessageBox.Show(AppResources.ResourceEntries.vDOPDxjwiX(8168));
					// The sleep runs on the UI thread after the box closes, so the form freezes
					// for five seconds before exiting.
					Thread.Sleep(5000);
					Application.Exit();
					return;
				}
				Savelog(AppResources.ResourceEntries.vDOPDxjwiX(8322) + startDate.ToString() + AppResources.ResourceEntries.vDOPDxjwiX(8370), Color.Red);
			}
			else
			{
				isFirstRun = false;
			}
			if (isFirstRun)
			{
				Savelog(AppResources.ResourceEntries.vDOPDxjwiX(8406), Color.Red);
			}
			double buyPrice = await Binance.TestConnection();
			// The result is truncated to whole milliseconds; zero or negative means the call
			// failed and start-up stops with nothing changed.
			long startTicks = (long)buyPrice;
			if (startTicks <= 0L)
			{
				Savelog(AppResources.ResourceEntries.vDOPDxjwiX(8510), Color.Red);
				return;
			}
			// Milliseconds to Unix seconds, e.g. 5,000 becomes 5, added to the 1970 epoch;
			// sub-second precision is dropped.
			long endTicks = startTicks / 1000L;
			DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			startTime = startTime.AddSeconds((double)endTicks);
			// Only the first-run path has a parsed startDate to compare, so other texts skip this
			// check.
			if (isFirstRun && startDate < startTime)
			{
				MessageBox.Show(AppResources.ResourceEntries.vDOPDxjwiX(8588));
				Thread.Sleep(5000);
				Application.Exit();
				return;
			}
			if (binanceCheck.Checked)
			{
				// Binance is queried again here; a failed call or null symbol list unticks the box
				// so the exchange is left out below.
				double serverTime = await Binance.TestConnection();
				if (serverTime > 0.0)
				{
					Savelog(AppResources.ResourceEntries.vDOPDxjwiX(8624), Color.Green);
					binanceSymbols = await Binance.GetSymbolDetails();
					if (this.binanceSymbols == null)
					{
						binanceCheck.Checked = false;
						Savelog(AppResources.ResourceEntries.vDOPDxjwiX(8700), Color.Red);
					}
				}
				else
				{
					binanceCheck.Checked = false;
					Savelog(AppResources.ResourceEntries.vDOPDxjwiX(8700), Color.Red);
				}
			}
			if (bittrexCheck.Checked)
			{
				bittrexQuotes = await Bittrex.GetQoutes();
				if (this.bittrexQuotes == null)
				{
					bittrexCheck.Checked = false;
					Savelog(AppResources.ResourceEntries.vDOPDxjwiX(8762), Color.Red);
				}
				else
				{
					Savelog(AppResources.ResourceEntries.vDOPDxjwiX(8824), Color.Green);
				}
			}
			if (hitbtcCheck.Checked)
			{
				hitBtcSymbols = await HitBTC.GetSymbolDetails();
				if (this.hitBtcSymbols == null)
				{
					hitbtcCheck.Checked = false;
					Savelog(AppResources.ResourceEntries.vDOPDxjwiX(8900), Color.Red);
				}
				else
				{
					Savelog(AppResources.ResourceEntries.vDOPDxjwiX(8960), Color.Green);
				}
			}
			if (poloniexCheck.Checked)
			{
				bitfinexQuotes = await BitFinex.GetQoutes();
				if (bitfinexQuotes == null)
				{
					poloniexCheck.Checked = false;
					Savelog(AppResources.ResourceEntries.vDOPDxjwiX(9034), Color.Red);
				}
				else
				{
					Savelog(AppResources.ResourceEntries.vDOPDxjwiX(9098), Color.Green);
				}
			}
			// Built only from the boxes still ticked after the downloads above, so failed
			// exchanges drop out.
			string exchangeName = "";
			if (binanceCheck.Checked)
			{
				exchangeName = exchangeName + AppResources.ResourceEntries.vDOPDxjwiX(9176);
			}
			if (bittrexCheck.Checked)
			{
				exchangeName = exchangeName + AppResources.ResourceEntries.vDOPDxjwiX(9196);
			}
			if (hitbtcCheck.Checked)
			{
				exchangeName += AppResources.ResourceEntries.vDOPDxjwiX(9216);
			}
			// Saved before the count check, so the list is stored even when start-up then stops.
			Win32.WritePrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1254), exchangeName, ConfigFilePath);
			string[] symbols = exchangeName.Split(',');
			// Fewer than three comma-separated pieces stops here, leaving exchangeChoiceGroup
			// enabled for another try.
			if (symbols.Length < 3)
			{
				MessageBox.Show(AppResources.ResourceEntries.vDOPDxjwiX(9234));
				return;
			}
			baseExchange = "";
			// SelectedIndex is -1 when nothing is chosen, leaving baseExchange empty.
			if (ItemSelector.SelectedIndex >= 0)
			{
				baseExchange = ItemSelector.Items[ItemSelector.SelectedIndex].ToString();
			}
			Win32.WritePrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1554), baseExchange, ConfigFilePath);
			if (baseExchangeOnlyCheck.Checked && baseExchange != "")
			{
				Win32.WritePrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1512), AppResources.ResourceEntries.vDOPDxjwiX(1334), ConfigFilePath);
			}
			else
			{
				Win32.WritePrivateProfileString(AppResources.ResourceEntries.vDOPDxjwiX(1240), AppResources.ResourceEntries.vDOPDxjwiX(1512), AppResources.ResourceEntries.vDOPDxjwiX(1620), ConfigFilePath);
			}
			// The field follows the checkbox alone, while the stored flag also needs a non-empty
			// base exchange.
			baseExchangeOnly = baseExchangeOnlyCheck.Checked;
			// Locks the exchange choice and opens the scan settings only after every check above
			// has passed.
			exchangeChoiceGroup.Enabled = false;
			scanSettingsGroup.Enabled = true;
		}
	}
}
