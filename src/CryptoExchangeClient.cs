/*
 * Fetches market data over HTTP and turns it into simple quote and volume objects. Both public
 * methods build a URL from BaseUrl plus looked-up string pieces, fetch it through GetHTML, screen
 * the raw text, then deserialize it with Newtonsoft.Json. Any failure, whether network, screening,
 * parsing or indexing, ends in a null result rather than an exception. GetHTML also sets the
 * process-wide TLS setting to 1.2 before each request.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net;

namespace ArbitrageMaximum
{
    public class CryptoExchangeClient
    {
        /// <summary>
        /// Read once when the class is first used; both request methods build their URLs from it.
        /// </summary>
        private static string BaseUrl = LookupString(296);

        //---------------------------------------------------------------
        #region [ ПОЛУЧЕНИЕ ЦЕН ]
        //---------------------------------------------------------------

        //------------------ ТОРГОВЫЕ ПАРЫ ------------------

        public class Volumes
        {
            public double BidVolume { get; set; }
            public double AskVolume { get; set; }
        }

        /// <summary>
        /// Each price level is a double array; the code reads index 1 of the first entry as the
        /// volume.
        /// </summary>
        public class LevelII
        {
            [JsonProperty("bids")]
            public List<double[]> bids { get; set; }

            [JsonProperty("asks")]
            public List<double[]> asks { get; set; }
        }

        /// <summary>
        /// Returns null rather than throwing, so callers must check for null.
        /// </summary>
        public static async Task<Volumes> GetVolumes(string symbol)
        {
            string json = "";
            // The looked-up format string receives BaseUrl, then the symbol and a looked-up suffix
            // are appended.
            string url = string.Format(LookupString(7336), BaseUrl) + symbol + LookupString(7368);
            string response = await GetHTML(json, url);

            // The five-character minimum keeps the Substring call below from throwing on short
            // text.
            if (response.Length < 5)
                return null;

            if (response.Substring(0, 5) == LookupString(6756))
                return null;

            if (response.ToLower().Contains(LookupString(6824)))
                return null;

            try
            {
                // Deserialize the JSON
                LevelII lev2 = JsonConvert.DeserializeObject<LevelII>(response);
                Volumes volumes = new Volumes();

                // Empty or missing sides return null, so a result always has both volumes.
                if (lev2 == null || lev2.asks == null || lev2.asks.Count <= 0 || lev2.bids == null || lev2.bids.Count <= 0)
                    return null;

                // For asks [[100.5, 2.0], ...] AskVolume becomes 2.0; an inner array shorter than
                // two throws and the catch returns null.
                volumes.AskVolume = lev2.asks[0][1];
                volumes.BidVolume = lev2.bids[0][1];

                return volumes;
            }
            catch
            {
                return null;
            }
        }

        public class QuotesStock
        {
            [JsonProperty("pair")]
            public string Symbol { get; set; }

            [JsonProperty("bid")]
            public double BidPrice { get; set; }

            [JsonProperty("ask")]
            public double AskPrice { get; set; }
        }

        /// <summary>
        /// Built in code from QuotesStock rather than parsed, so its JSON names matter only if it
        /// is serialized.
        /// </summary>
        public class Quotes
        {
            [JsonProperty("pair")]
            public string Symbol { get; set; }

            [JsonProperty("buy")]
            public double BidPrice { get; set; }

            [JsonProperty("sell")]
            public double AskPrice { get; set; }

            [JsonProperty("bidQty")]
            public double BidVolume { get; set; }

            [JsonProperty("askQty")]
            public double AskVolume { get; set; }
        }

        public class QuotesRequest
        {
            [JsonProperty("e")]
            public string Symbol { get; set; }

            [JsonProperty("ok")]
            public string Ok { get; set; }

            [JsonProperty("data")]
            public List<QuotesStock> data { get; set; }
        }

        /// <summary>
        /// Volumes are set to zero here; bid and ask sizes come only from GetVolumes.
        /// </summary>
        public static async Task<List<Quotes>> GetQoutes()
        {
            string json = "";
            string url = BaseUrl + LookupString(7270);
            string response = await GetHTML(json, url);

            QuotesRequest quotesRequest;
            List<Quotes> lstQoutes;

            if (response.Length < 5 || response.Substring(0, 5) == LookupString(6756))
                return null;

            if (!response.Contains(LookupString(7328)))
                return null;

            if (response.ToLower().Contains(LookupString(6824)))
                return null;

            try
            {
                // Deserialize the JSON
                quotesRequest = JsonConvert.DeserializeObject<QuotesRequest>(response);

                // A null data list throws here and is turned into a null result by the catch.
                if (quotesRequest == null || quotesRequest.Ok != LookupString(7328) || quotesRequest.data.Count <= 0)
                    return null;

                Quotes quote = null;

                lstQoutes = new List<Quotes>();
                int i = 0;

                for (i = 0; (i < quotesRequest.data.Count); i += 1)
                {
                    quote = new Quotes();

                    quote.AskVolume = 0;
                    quote.BidVolume = 0;

                    quote.AskPrice = quotesRequest.data[i].AskPrice;
                    quote.BidPrice = quotesRequest.data[i].BidPrice;
                    quote.Symbol = quotesRequest.data[i].Symbol;

                    lstQoutes.Add(quote);
                }
            }
            catch
            {
                return null;
            }

            return lstQoutes;
        }

        /// <summary>
        /// The json argument is overwritten before use, so the caller's value has no effect.
        /// </summary>
        private static async Task<string> GetHTML(string json, string url)
        {
            json = LookupString(6684);

            // Call asynchronous network methods in a try/catch block to handle exceptions

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // Setting ServicePointManager.SecurityProtocol, as the line above does, affects every
            // later connection in the process, not just this client.
            try
            {
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = await client.GetAsync(new Uri(url)))
                {
                    byte[] responseBytes = await response.Content.ReadAsByteArrayAsync();

                    // ASCII decoding turns any byte above 127 into '?', which can corrupt
                    // non-ASCII text before JSON parsing.
                    json = Encoding.ASCII.GetString(responseBytes, 0, responseBytes.Length);
                }
            }
            catch (Exception ex)
            {
                json = LookupString(6710) + ex.ToString();
            }
            return json;
        }

        #endregion

        /// <summary>
        /// Every URL piece and comparison token in this class comes from this keyed lookup.
        /// </summary>
        internal static string LookupString(int key)
        {
            return AppResources.ResourceEntries.vDOPDxjwiX(key);
        }
    }
}
