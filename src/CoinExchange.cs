/*
 * Wraps a public market-data HTTP API that returns JSON, which Newtonsoft.Json maps onto the
 * nested classes. GetInstruments must run first: it refills the static maps between numeric market
 * ids and asset/base codes. GetQoutes and GetVolumes read those maps to attach names to prices or
 * to turn a symbol back into an id. Every request goes through HttpRequestAsync, which returns the
 * response body, or an "Error: " string in place of throwing. Each public method screens that
 * text, then signals failure with false or null.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ArbitrageMaximum
{
    public class CoinExchange
    {
        /// <summary>
        /// Sizes of the first buy and first sell entries of one market's order book, filled by
        /// GetVolumes.
        /// </summary>
        public class Volumes
        {
            public double BidVolume { get; set; }
            public double AskVolume { get; set; }
        }

        /// <summary>
        /// Built by GetQoutes from a QuotesDataResult plus the name maps, with both volumes set to
        /// zero there.
        /// </summary>
        public class Quotes
        {
            [JsonProperty("symbol")] public string Symbol { get; set; }
            [JsonProperty("buy_price")] public double BidPrice { get; set; }
            [JsonProperty("sell_price")] public double AskPrice { get; set; }
            [JsonProperty("bidQty")] public double BidVolume { get; set; }
            [JsonProperty("askQty")] public double AskVolume { get; set; }
        }

        /// <summary>
        /// One market from the summary response; Asset and Base are joined to form the keys and
        /// values of the symbol maps.
        /// </summary>
        public class QuotesResult
        {
            [JsonProperty("MarketID")] public int MarketID { get; set; }
            [JsonProperty("MarketAssetCode")] public string Asset { get; set; }
            [JsonProperty("BaseCurrencyCode")] public string Base { get; set; }
        }

        public class QuotesFull
        {
            [JsonProperty("success")] public string Success { get; set; }
            [JsonProperty("request")] public string Request { get; set; }
            [JsonProperty("message")] public string Message { get; set; }
            [JsonProperty("result")] public List<QuotesResult> Result { get; set; }
        }

        /// <summary>
        /// Prices for one market in the quotes response, carrying only the MarketID, so names come
        /// from the maps GetInstruments fills.
        /// </summary>
        public class QuotesDataResult
        {
            [JsonProperty("MarketID")] public int MarketID { get; set; }
            [JsonProperty("BidPrice")] public double BidPrice { get; set; }
            [JsonProperty("AskPrice")] public double AskPrice { get; set; }
        }

        public class QuotesDataFull
        {
            [JsonProperty("success")] public string Success { get; set; }
            [JsonProperty("request")] public string Request { get; set; }
            [JsonProperty("message")] public string Message { get; set; }
            [JsonProperty("result")] public List<QuotesDataResult> Result { get; set; }
        }

        /// <summary>
        /// One order-book entry; GetVolumes reads only its Quantity.
        /// </summary>
        public class LevelII
        {
            [JsonProperty("Type")] public string Type { get; set; }
            [JsonProperty("Price")] public double Price { get; set; }
            [JsonProperty("Quantity")] public double Quantity { get; set; }
        }

        public class LevelIIAll
        {
            [JsonProperty("SellOrders")] public List<LevelII> Sell { get; set; }
            [JsonProperty("BuyOrders")] public List<LevelII> Buy { get; set; }
        }

        public class LevelIIFull
        {
            [JsonProperty("success")] public string Success { get; set; }
            [JsonProperty("request")] public string Request { get; set; }
            [JsonProperty("message")] public string Message { get; set; }
            [JsonProperty("result")] public LevelIIAll Result { get; set; }
        }

        private static string Api_Url = "https://api.valr.com/v1/public/";
        /// <summary>
        /// _base and _asset map a market id to its base and asset codes; all four maps are shared
        /// static state that GetInstruments clears and refills.
        /// </summary>
        public static Dictionary <int, string> _base = new Dictionary<int, string>();
        public static Dictionary<int, string> _asset = new Dictionary<int, string>();
        /// <summary>
        /// _full joins the codes with no separator (asset "AAA", base "BBB" gives "AAABBB"), while
        /// _fullX is keyed by "AAA/BBB" and maps back to the id.
        /// </summary>
        public static Dictionary <int, string> _full = new Dictionary<int, string>();
        public static Dictionary<string, int> _fullX = new Dictionary<string, int>();

        #region methods
        private static Task <string> HttpRequestAsync (string json, string url)
        {
            return Task.Run(async () =>
            {
                string result = "";
                // Sets TLS 1.2 process-wide through ServicePointManager before each request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                try
                {
                    using (var client = new HttpClient())
                    {
                        // The body is read whatever the status code, so an error page comes back
                        // as ordinary text and callers must screen it.
                        using (var response = await client.GetAsync(new Uri(url)))
                        {
                            result = await response.Content.ReadAsStringAsync();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Callers recognise a failure by this "Error" prefix, since nothing is thrown
                    // out of the task.
                    result = "Error: " + ex.ToString();
                }

                return result;
            });
        }

        public static Task <bool> GetInstruments ()
        {
            return Task.Run(async () =>
            {
                string url = string.Concat(Api_Url, "marketsummary"); 
                string response = await HttpRequestAsync("", url);

                // An empty body has length 0 and fails the first test; "access denied" is matched
                // anywhere in the text, ignoring case.
                if (response.Length >= 5 && response.Substring(0, 5) != "Error" && !response.ToLower().Contains("access denied"))
                {
                    try
                    {
                        QuotesFull json = JsonConvert.DeserializeObject<QuotesFull>(response);

                        // Returning before the Clear calls keeps the previous maps when the
                        // response is empty or unparsable.
                        if (json == null || json.Result == null || json.Result.Count <= 0) return false;

                        if (_base != null) _base.Clear();
                        if (_asset != null) _asset.Clear();
                        if (_full != null) _full.Clear();
                        if (_fullX != null) _fullX.Clear();

                        // A repeated MarketID or symbol makes Add throw, which the catch turns
                        // into false with the maps only partly refilled.
                        for (int n = 0; n < json.Result.Count; n++)
                        {
                            _base.Add(json.Result[n].MarketID, json.Result[n].Base);
                            _asset.Add(json.Result[n].MarketID, json.Result[n].Asset);
                            _full.Add(json.Result[n].MarketID, string.Concat(json.Result[n].Asset, json.Result[n].Base));
                            _fullX.Add(string.Concat(json.Result[n].Asset, "/", json.Result[n].Base), json.Result[n].MarketID);
                        }

                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            });
        }

        public static Task <List <Quotes>> GetQoutes()
        {
            return Task.Run(async () =>
            {
                // Asks for sell-side quotes for a base amount of 1 across all markets.
                string url = string.Concat(Api_Url, "swap/markets/quotes", "?side=SELL&baseAmount=1");
                string response = await HttpRequestAsync("", url);

                if (response.Length >= 5 && response.Substring(0, 5) != "Error" && !response.ToLower().Contains("access denied"))
                {
                    try
                    {
                        QuotesDataFull json = JsonConvert.DeserializeObject<QuotesDataFull>(response);
                        List <Quotes> quotes = null;

                        // No results yields null, while results that match no loaded market yield
                        // an empty list.
                        if (json != null && json.Result != null && json.Result.Count > 0)
                        {
                            quotes = new List <Quotes>();

                            for (int n = 0; n < json.Result.Count; ++n)
                            {
                                // Markets unknown to the maps are skipped, so calling this before
                                // GetInstruments gives an empty list.
                                if (_base.ContainsKey(json.Result[n].MarketID) && _asset.ContainsKey(json.Result[n].MarketID))
                                {
                                    Quotes q = new Quotes();
                                    // The symbol is formed as asset, slash, base, the _fullX key
                                    // that GetVolumes looks up.
                                    q.Symbol = _asset[json.Result[n].MarketID] + "/" + _base[json.Result[n].MarketID];
                                    q.AskPrice = json.Result[n].AskPrice;
                                    q.BidPrice = json.Result[n].BidPrice;
                                    q.BidVolume = 0;
                                    q.AskVolume = 0;

                                    quotes.Add(q);
                                }
                            }
                        }

                        return quotes;
                    }
                    catch
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            });
        }

        public static Task <Volumes> GetVolumes(string symbol)
        {
            return Task.Run(async () =>
            {
                // An unknown symbol returns null before any request; symbols must use the
                // "asset/base" form that _fullX holds.
                if (!_fullX.ContainsKey(symbol)) return null;

                int x = _fullX[symbol];
                // For market id 7 this appends "marketdata/7" to the base address.
                string hs = string.Concat(string.Format("{0}marketdata/", Api_Url), x.ToString());
                string result = await HttpRequestAsync("", hs);

                if (result.Length >= 5 && result.Substring(0, 5) != "Error" && !result.ToLower().Contains("access denied"))
                {
                    try
                    {
                        Volumes v = new Volumes();
                        LevelIIFull json = JsonConvert.DeserializeObject<LevelIIFull>(result);

                        // A null Result, or an empty Buy or Sell list, throws on the lines below,
                        // and the catch then returns null.
                        if (json == null) return null;

                        // Takes the Quantity of the first entry in each list as the bid and ask
                        // volume.
                        v.BidVolume = json.Result.Buy[0].Quantity;
                        v.AskVolume = json.Result.Sell[0].Quantity;
                        return v;
                    }
                    catch
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }); 
        }
        #endregion
    }
}
