using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;

using Newtonsoft.Json;
using System.Management;

namespace ArbitrageMaximum
{
    /// <summary>
    /// Binance class.
    /// </summary>
    public class Binance
    {
        static string url = "https://api.binance.com";
        /// <summary>
        /// The json argument is never sent; every call is a plain GET of the given url, with a new
        /// client per call.
        /// </summary>
        private async static Task<string> _runHttpClient(string json, string url)
        {
            string responseFromServer = "";
            try
            {
                // Set before every request: the process-wide protocol is forced to TLS 1.2 for all
                // later HTTPS calls in the application, not just this one.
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
                // A failed request never throws to the caller. The exception text is returned in
                // place of a body, so callers must tell it apart from JSON by its content.
                responseFromServer = ex.ToString();
            }
            return responseFromServer;
        }
        /// <summary>
        /// Test connection
        /// </summary>
        /// <returns>Returns Server Time</returns>
        public static async Task<double> TestConnection()
        {
            string json = "";
            string out_t = await _runHttpClient(json, url + "/api/v1/time");
            // Bodies under five characters are rejected first, so the Substring(0, 5) below always
            // has enough characters to read.
            if (out_t.Length < 5)
                return -1;

            // A body starting with "<!DOC" is an HTML page rather than JSON, so it is reported as
            // unreachable instead of being handed to the JSON parser.
            if (out_t.Substring(0, 5) == "<!DOC")
                return -1;

            Connect connection;
            try
            {
                connection = JsonConvert.DeserializeObject<Connect>(out_t);
            }
            catch (Exception)
            {
                // Exception text from a failed request, or any other reply that is not JSON.
                return -1;
            }

            // The server time is in milliseconds, so any positive value means reachable and -1
            // means not.
            return connection.ServerTime;
        }
        /// <summary>
        /// Connection Object.
        /// </summary>
        public class Connect
        {
            /// <summary>
            /// Binance Server Time (MS)
            /// </summary>
            [JsonProperty("serverTime")]
            public  double ServerTime { get; set; }


        }
        /// <summary>
        /// Symbols Object
        /// </summary>
        public class Symbols
        {
            /// <summary>
            /// Symbol Name
            /// </summary>
            [JsonProperty("symbol")]
            public string Symbol { get; set; }
            /// <summary>
            /// Current Price
            /// </summary>
            [JsonProperty("price")]
            public double Price { get; set; }



        }
        /// <summary>
        /// Get Best cost
        /// </summary>
        public static async Task<List<Quotes>> GetQoutes()
        {
            string json = "";
            // One request returns the best bid and ask for every pair at once.
            string out_t = await _runHttpClient(json, url + "/api/v1/ticker/allBookTickers");
            if (out_t.Length < 5)
                return null;

            if (out_t.Substring(0, 5) == "<!DOC")
                return null;

            try
            {
                // Inside the try, so a failure here or in parsing yields null rather than an
                // exception.
                if (out_t.ToLower().Contains("<h2>warning: error 1015"))
                    return null;

                List<Quotes> syms = JsonConvert.DeserializeObject<List<Quotes>>(out_t);
                // An empty list is treated like a failed fetch, so callers only ever see null or
                // at least one quote.
                if (syms.Count <= 0)
                    return null;

              
                // Price and size fields are nullable, so a pair with a missing value still
                // deserializes and the caller has to check each one.
                return syms;
            }
            catch (Exception ex)
            {

            }
            return null;
        }
        /// <summary>
        ///  Shows All Symbols and Symbol Details
        /// </summary>
        public static async Task<List<SymbolDetails>> GetSymbolDetails()
        {
            string json = "";
            string out_t = await _runHttpClient(json, url + "/api/v1/exchangeInfo");
            if (out_t.Length < 5)
                return null;

            if (out_t.Substring(0, 5) == "<!DOC")
                return null;

            if (out_t.ToLower().Contains("<h2>warning: error 1015"))
                return null;
        
            List<SymbolDetails> syms = null;

          
            Info info;
            try
            {
                info = JsonConvert.DeserializeObject<Info>(out_t);
            }
            catch (Exception)
            {
                return null;
            }
           
            // The response is the exchangeInfo document, and only its symbols array is used; none
            // means no result.
            if (info.Symbols.Count <= 0)
                return null;

            syms = new List<SymbolDetails>();

            // Each entry is copied into a fresh SymbolDetails carrying only the symbol name and
            // its quote and base assets.
            for (int i=0; i < info.Symbols.Count; i++)
            {
                SymbolDetails s = new SymbolDetails();
                s.Symbol = info.Symbols[i].Symbol;
                s.Depo = info.Symbols[i].Depo;
                s.Base = info.Symbols[i].Base;
                syms.Add(s);
            }
            return syms;
        }
        /// <summary>
        /// Information object.
        /// </summary>
        public class Info
        {

            /// <summary>
            /// Time zone.
            /// </summary>
            [JsonProperty("timezone")]
            public string TZ { get; set; }
         
            /// <summary>
            /// Symbols
            /// </summary>
            [JsonProperty("symbols")]
            public List<SymbolDetails> Symbols { get; set; }
        }

        /// <summary>
        /// Symbol Object
        /// </summary>
        public class SymbolDetails
        {
            /// <summary>
            /// Symbol name.
            /// </summary>
            [JsonProperty("symbol")]
            public string Symbol { get; set; }

            /// <summary>
            /// Symbol Depository Currency.
            /// </summary>
            [JsonProperty("quoteAsset")]
            public string Depo { get; set; }

            /// <summary>
            /// Symbol base asset.
            /// </summary>
            [JsonProperty("baseAsset")]
            public string Base { get; set; }
        }
        /// <summary>
        /// Quotes object
        /// </summary>
        public class Quotes
        {
            /// <summary>
            /// Symbol name.
            /// </summary>
            [JsonProperty("symbol")]
            public string Symbol { get; set; }
            /// <summary>
            /// Best bid price.
            /// </summary>
            [JsonProperty("bidPrice")]
            public double? BidPrice { get; set; }

            /// <summary>
            /// Best ask price.
            /// </summary>
            [JsonProperty("askPrice")]
            public  double? AskPrice { get; set; }


            /// <summary>
            /// Best bid quantity.
            /// </summary>
            [JsonProperty("bidQty")]
            public double? BidVolume { get; set; }

            /// <summary>
            /// Best ask quantity.
            /// </summary>
            [JsonProperty("askQty")]
            public double? AskVolume { get; set; }
        }
    }
}
