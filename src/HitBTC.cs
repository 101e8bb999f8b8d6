using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

using Newtonsoft.Json;

namespace ArbitrageMaximum
{
    /// <summary>
    /// HitBTC class: public market data of API v2.
    /// </summary>
    public class HitBTC
    {
        static string url = "https://api.hitbtc.com";

        /// <summary>
        /// A plain GET of the given url. A failed request returns the exception text in place of
        /// a body, which no caller parses as JSON.
        /// </summary>
        private async static Task<string> _runHttpClient(string url)
        {
            string responseFromServer = "";
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (var httpClient = new HttpClient())
                {
                    using (HttpResponseMessage response = await httpClient.GetAsync(new Uri(url)))
                    {
                        responseFromServer = await response.Content.ReadAsStringAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                responseFromServer = ex.ToString();
            }
            return responseFromServer;
        }

        /// <summary>
        /// Shows All Symbols and Symbol Details
        /// </summary>
        public static async Task<List<SymbolDetails>> GetSymbolDetails()
        {
            string out_t = await _runHttpClient(url + "/api/2/public/symbol");
            if (out_t.Length < 5)
                return null;

            if (out_t.Substring(0, 5) == "<!DOC")
                return null;

            try
            {
                List<SymbolDetails> syms = JsonConvert.DeserializeObject<List<SymbolDetails>>(out_t);
                if (syms == null || syms.Count <= 0)
                    return null;
                return syms;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get Best cost: best bid and ask of every market. The ticker has no sizes, so both
        /// volumes stay 0; GetVolumes supplies them for one market.
        /// </summary>
        public static async Task<List<Quotes>> GetQoutes()
        {
            string out_t = await _runHttpClient(url + "/api/2/public/ticker");
            if (out_t.Length < 5)
                return null;

            if (out_t.Substring(0, 5) == "<!DOC")
                return null;

            try
            {
                List<Ticker> tickers = JsonConvert.DeserializeObject<List<Ticker>>(out_t);
                if (tickers == null || tickers.Count <= 0)
                    return null;

                List<Quotes> syms = new List<Quotes>();
                for (int i = 0; i < tickers.Count; i++)
                {
                    // A market with no orders on a side has no price there, and is skipped.
                    if (!tickers[i].Ask.HasValue || !tickers[i].Bid.HasValue)
                        continue;
                    Quotes q = new Quotes();
                    q.Symbol = tickers[i].Symbol;
                    q.AskPrice = tickers[i].Ask.Value;
                    q.BidPrice = tickers[i].Bid.Value;
                    syms.Add(q);
                }
                return syms;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sizes at the top bid and top ask of one market, null when a side is empty.
        /// </summary>
        /// <param name="symbol">Market id, e.g. ETHBTC.</param>
        public static async Task<Volumes> GetVolumes(string symbol)
        {
            string out_t = await _runHttpClient(url + "/api/2/public/orderbook/" + symbol + "?limit=1");
            if (out_t.Length < 5)
                return null;

            if (out_t.Substring(0, 5) == "<!DOC")
                return null;

            try
            {
                OrderBook book = JsonConvert.DeserializeObject<OrderBook>(out_t);
                if (book == null || book.Asks == null || book.Asks.Count <= 0 || book.Bids == null || book.Bids.Count <= 0)
                    return null;

                Volumes volumes = new Volumes();
                volumes.AskVolume = book.Asks[0].Size;
                volumes.BidVolume = book.Bids[0].Size;
                return volumes;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Symbol Object
        /// </summary>
        public class SymbolDetails
        {
            /// <summary>
            /// Market id, e.g. ETHBTC.
            /// </summary>
            [JsonProperty("id")]
            public string Symbol { get; set; }

            /// <summary>
            /// Symbol Depository Currency.
            /// </summary>
            [JsonProperty("quoteCurrency")]
            public string Depo { get; set; }

            /// <summary>
            /// Symbol base asset.
            /// </summary>
            [JsonProperty("baseCurrency")]
            public string Base { get; set; }
        }

        /// <summary>
        /// Ticker row; prices come as strings, and as null on an empty side.
        /// </summary>
        public class Ticker
        {
            [JsonProperty("symbol")]
            public string Symbol { get; set; }

            [JsonProperty("ask")]
            public double? Ask { get; set; }

            [JsonProperty("bid")]
            public double? Bid { get; set; }
        }

        /// <summary>
        /// Quotes object
        /// </summary>
        public class Quotes
        {
            public string Symbol { get; set; }
            public double AskPrice { get; set; }
            public double BidPrice { get; set; }
            public double AskVolume { get; set; }
            public double BidVolume { get; set; }
        }

        /// <summary>
        /// Volumes object
        /// </summary>
        public class Volumes
        {
            public double AskVolume { get; set; }
            public double BidVolume { get; set; }
        }

        /// <summary>
        /// One price level of the order book; only its size is read.
        /// </summary>
        public class Level
        {
            [JsonProperty("size")]
            public double Size { get; set; }
        }

        /// <summary>
        /// Order book, best level first.
        /// </summary>
        public class OrderBook
        {
            [JsonProperty("ask")]
            public List<Level> Asks { get; set; }

            [JsonProperty("bid")]
            public List<Level> Bids { get; set; }
        }
    }
}
