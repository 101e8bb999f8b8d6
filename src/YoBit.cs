/*
 * Fetches market data for trading pairs over HTTP and maps the JSON replies onto small data
 * classes. GetSymbols reads the pair list, splits the pair names into batched request URLs and
 * stores them in the shared static URLs list. GetQoutes then walks that list to build bid and ask
 * quotes with zero volumes, so it returns nothing until GetSymbols has succeeded. GetVolumes
 * fetches one pair's order book separately to get the top bid and ask volumes. Every request goes
 * through GetPageAsync, and each caller returns null on a failed or unparsable reply instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AppResources;
using Newtonsoft.Json;

namespace ArbitrageMaximum
{
  public class YoBit
  {
    /// <summary>
    /// Holds the quantity at the top bid and the top ask, filled by GetVolumes.
    /// </summary>
    public class Volumes
    {
      public double BidVolume { get; set; }

      public double AskVolume { get; set; }
    }

    /// <summary>
    /// Each side is a list of numeric entries, and GetVolumes reads element 1 of the first entry as
    /// its volume.
    /// </summary>
    public class LevelII
    {
      [JsonProperty("bids")]
      public List<List<double>> bids { get; set; }

      [JsonProperty("asks")]
      public List<List<double>> asks { get; set; }
    }

    public class Quotes
    {
      [JsonProperty("symbol")]
      public string Symbol { get; set; }

      [JsonProperty("best_bid")]
      public double BidPrice { get; set; }

      [JsonProperty("best_ask")]
      public double AskPrice { get; set; }

      /// <summary>
      /// GetQoutes always sets this and AskVolume to zero, because its reply carries only prices.
      /// </summary>
      [JsonProperty("bidQty")]
      public double BidVolume { get; set; }

      [JsonProperty("askQty")]
      public double AskVolume { get; set; }
    }

    public class Courses
    {
      [JsonProperty("decimal_places")]
      public int decimal_places { get; set; }

      [JsonProperty("min_price")]
      public double MinPrice { get; set; }
    }

    /// <summary>
    /// Pairs is keyed by pair symbol, and GetSymbols uses only those keys to build the batch URLs.
    /// </summary>
    public class Request
    {
      [JsonProperty("server_time")]
      public long ServerTime { get; set; }

      [JsonProperty("pairs")]
      public Dictionary<string, YoBit.Courses> Pairs { get; set; }
    }

    /// <summary>
    /// The prices are nullable so that GetQoutes can skip a pair missing either one; sell maps to
    /// the ask and buy to the bid.
    /// </summary>
    public class QuotesStock
    {
      [JsonProperty("buy")]
      public double? Buy { get; set; }

      [JsonProperty("sell")]
      public double? Sell { get; set; }
    }

    /// <summary>
    /// Starts empty, is replaced only when GetSymbols succeeds, and is read by GetQoutes.
    /// </summary>
    public static List<string> URLs;
    private static string baseUrl;
    private static string logPath;

    static YoBit()
    {
      YoBit.URLs = new List<string>();
      YoBit.baseUrl = YoBit.GetResourceString(6632);
      YoBit.logPath = "";
    }

    public static void Init()
    {
      YoBit.logPath = Application.StartupPath + YoBit.GetResourceString(1020) + DateTime.Today.ToShortDateString() + YoBit.GetResourceString(6610);
    }

    internal static string GetResourceString(int id)
    {
      return ResourceEntries.vDOPDxjwiX(id);
    }

    /// <summary>
    /// Never throws. On success it returns the body decoded as ASCII, and on any exception it
    /// returns a resource prefix followed by the exception text, so callers must detect failure by
    /// inspecting the returned string.
    /// </summary>
    private static async Task<string> GetPageAsync(string json, string url)
    {
      string result = YoBit.GetResourceString(6684);
      // This sets the process-wide protocol setting, not just the setting for this request.
      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
      try
      {
        using (HttpClient client = new HttpClient())
        {
          using (HttpResponseMessage response = await client.GetAsync(new Uri(url)))
          {
            byte[] content = await response.Content.ReadAsByteArrayAsync();
            result = Encoding.ASCII.GetString(content, 0, content.Length);
          }
        }
      }
      catch (Exception ex)
      {
        result = YoBit.GetResourceString(6710) + ex.ToString();
      }
      return result;
    }

    public static async Task<List<string>> GetSymbols()
    {
      string json = "";
      string url = YoBit.baseUrl + YoBit.GetResourceString(13414);
      string response = await YoBit.GetPageAsync(json, url);
      // A reply is rejected if it is shorter than five characters, starts with the resource 6756
      // text, or contains the resource 6824 text after lowercasing.
      if (response.Length < 5)
        return null;
      if (response.Substring(0, 5) == YoBit.GetResourceString(6756))
        return null;
      if (response.ToLower().Contains(YoBit.GetResourceString(6824)))
        return null;
      try
      {
        YoBit.Request request = JsonConvert.DeserializeObject<YoBit.Request>(response);
        if (request == null || request.Pairs.Count <= 0)
          return null;
        string symbols = "";
        List<string> urls = new List<string>();
        int batchSize = 55;
        int counter = 0;
        foreach (KeyValuePair<string, YoBit.Courses> pair in request.Pairs)
        {
          if (symbols == "")
            symbols = pair.Key;
          else
            symbols = symbols + YoBit.GetResourceString(6228) + pair.Key;
          // Counter is compared before it is incremented, so the first URL gets 56 symbols and
          // later URLs get 55. For 120 pairs, the batches hold 56, 55 and 9 symbols.
          if (counter == batchSize)
          {
            counter = 0;
            urls.Add(YoBit.baseUrl + YoBit.GetResourceString(7644) + symbols);
            symbols = "";
          }
          counter++;
        }
        // Flushes the last partial batch, which would otherwise be dropped.
        if (symbols != "")
          urls.Add(YoBit.baseUrl + YoBit.GetResourceString(7644) + symbols);
        if (urls.Count == 0)
          return null;
        YoBit.URLs = urls;
        return urls;
      }
      catch
      {
        return null;
      }
    }

    public static async Task<List<YoBit.Quotes>> GetQoutes()
    {
      string json = "";
      List<YoBit.Quotes> quotes = new List<YoBit.Quotes>();
      for (int i = 0; i < YoBit.URLs.Count; i++)
      {
        // A failed or unparsable batch is skipped, so one bad batch does not end the loop or
        // discard quotes already collected.
        string response = await YoBit.GetPageAsync(json, YoBit.URLs[i] + YoBit.GetResourceString(13448));
        if (response.Length < 5 || response.Substring(0, 5) == YoBit.GetResourceString(6756))
          continue;
        // Blocks the thread for 200 ms after each reply that passes the first check, which spaces
        // out successive batch requests.
        Thread.Sleep(200);
        if (response.ToLower().Contains(YoBit.GetResourceString(6824)))
          continue;
        try
        {
          // The response maps each pair symbol to its buy and sell prices; a pair without both is
          // skipped. An exception anywhere in this block skips the rest of this batch and moves on
          // to the next URL.
          Dictionary<string, YoBit.QuotesStock> stocks = JsonConvert.DeserializeObject<Dictionary<string, YoBit.QuotesStock>>(response);
          if (stocks == null || stocks.Count <= 0)
            continue;
          foreach (KeyValuePair<string, YoBit.QuotesStock> stock in stocks)
          {
            if (stock.Value == null || stock.Value.Sell == null || stock.Value.Buy == null)
              continue;
            YoBit.Quotes quote = new YoBit.Quotes();
            quote.Symbol = stock.Key;
            quote.AskPrice = stock.Value.Sell.Value;
            quote.BidPrice = stock.Value.Buy.Value;
            quote.AskVolume = 0.0;
            quote.BidVolume = 0.0;
            quotes.Add(quote);
          }
        }
        catch
        {
        }
      }
      // Returns null instead of an empty list when no batch yielded a quote, which includes the
      // case where URLs is still empty.
      if (quotes.Count > 0)
        return quotes;
      return null;
    }

    public static async Task<YoBit.Volumes> GetVolumes(string symbol)
    {
      string json = "";
      // The resource is a format template that takes the base URL as {0}, and the symbol is
      // appended after formatting.
      string url = string.Format(YoBit.GetResourceString(13426), YoBit.baseUrl) + symbol;
      string response = await YoBit.GetPageAsync(json, url);
      if (response.Length < 5)
        return null;
      if (response.Substring(0, 5) == YoBit.GetResourceString(6756))
        return null;
      if (response.ToLower().Contains(YoBit.GetResourceString(6824)))
        return null;
      YoBit.Volumes volumes = new YoBit.Volumes();
      try
      {
        Dictionary<string, YoBit.LevelII> levels = JsonConvert.DeserializeObject<Dictionary<string, YoBit.LevelII>>(response);
        // The reply is keyed by symbol, so a missing key or an empty side gives null instead of
        // partial volumes.
        if (levels == null || !levels.ContainsKey(symbol))
          return null;
        if (levels[symbol].bids == null || levels[symbol].bids.Count <= 0)
          return null;
        if (levels[symbol].asks == null || levels[symbol].asks.Count <= 0)
          return null;
        // If the first entry holds fewer than two numbers, this throws and the catch returns null.
        volumes.BidVolume = levels[symbol].bids[0][1];
        volumes.AskVolume = levels[symbol].asks[0][1];
        return volumes;
      }
      catch
      {
        return null;
      }
    }
  }
}
