/*
 * Holds Newtonsoft.Json mappings for Cryptopia market-list, quote and order-book responses, plus
 * static helpers that fetch text over HTTP. RequestAsync loosens header parsing through
 * reflection, sets the allowed TLS versions, sends a GET with the static userAgent header, and
 * returns either the body or exception text. FetchPage instead runs PageFetcher on the thread pool
 * and returns its Content. GetQoutes uses RequestAsync with a URL from
 * AppResources.ResourceEntries and shows the reply in a message box.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;

namespace ArbitrageMaximum
{
    public class Cryptopia
    {
        private static string appName;
        /// <summary>
        /// Read by RequestAsync as the User-Agent header value on each request.
        /// </summary>
        private static string userAgent;

        #region Quotes-Bridge
        public class Volumes
        {
            public double BidVolume { get; set; }
            public double AskVolume { get; set; }
        }
        /// <summary>
        /// JsonProperty maps the lowercase wire keys, so buy_price fills BidPrice and sell_price
        /// fills AskPrice.
        /// </summary>
        public class Quotes
        { 
            [JsonProperty("symbol")]
            public string Symbol { get; set; }
            [JsonProperty("buy_price")]
            public double BidPrice { get; set; }
            [JsonProperty("sell_price")]
            public double AskPrice { get; set; }
            [JsonProperty("bidQty")]
            public double BidVolume { get; set; }
            [JsonProperty("askQty")]
            public double AskVolume { get; set; }
        }
        /// <summary>
        /// One market entry: MarketAssetCode is read into Asset and BaseCurrencyCode into Base.
        /// </summary>
        public class QuotesResult
        {
            [JsonProperty("MarketID")]
            public int MarketID { get; set; }
            [JsonProperty("MarketAssetCode")]
            public string Asset { get; set; }
            [JsonProperty("BaseCurrencyCode")]
            public string Base { get; set; }
        }
        /// <summary>
        /// Envelope whose result array is deserialized into a list of QuotesResult entries.
        /// </summary>
        public class QuotesFull
        {
            [JsonProperty("success")]
            public string Success { get; set; }
            [JsonProperty("request")]
            public string Request { get; set; }
            [JsonProperty("message")]
            public string Message { get; set; }
            [JsonProperty("result")]
            public List<QuotesResult> Result { get; set; }
        }
        #endregion

        #region Quotes-Bridge-Data
        /// <summary>
        /// The Label key is read into Symbol.
        /// </summary>
        public class QuotesDataResult
        {
            [JsonProperty("Label")]
            public string Symbol { get; set; }
            [JsonProperty("BidPrice")]
            public double BidPrice { get; set; }
            [JsonProperty("AskPrice")]
            public double AskPrice { get; set; }
        }
        /// <summary>
        /// Uses capitalized keys, unlike QuotesFull; the Data array fills Result.
        /// </summary>
        public class QuotesDataFull
        {
            [JsonProperty("Success")]
            public bool Success { get; set; }
            [JsonProperty("Data")]
            public List<QuotesDataResult> Result { get; set; }
        }
        #endregion

        #region Level-II-Bridge
        /// <summary>
        /// One order-book row with its Type text, price and quantity.
        /// </summary>
        public class LevelII
        {
            [JsonProperty("Type")]
            public string Type { get; set; }
            [JsonProperty("Price")]
            public double Price { get; set; }
            [JsonProperty("Quantity")]
            public double Quantity { get; set; }
        }
        /// <summary>
        /// SellOrders and BuyOrders arrays are kept as separate lists.
        /// </summary>
        public class LevelIIAll
        {
            [JsonProperty("SellOrders")]
            public List<LevelII> Sell { get; set; }
            [JsonProperty("BuyOrders")]
            public List<LevelII> Buy { get; set; }
        }
        /// <summary>
        /// Envelope whose result is a single object holding both order lists.
        /// </summary>
        public class LevelIIFull
        {
            [JsonProperty("success")]
            public string Success { get; set; }
            [JsonProperty("request")]
            public string Request { get; set; }
            [JsonProperty("message")]
            public string Message { get; set; }
            [JsonProperty("result")]
            public LevelIIAll Result { get; set; }
        }
        #endregion

        /// <summary>
        /// Url must be set before FetchAsync runs; the downloaded text is returned through the
        /// Content field rather than as a task result.
        /// </summary>
        private sealed class PageFetcher
        {
            public string Url;
            public string Content;

            /// <summary>
            /// A new HttpClient is made and disposed per call, and the body is stored whatever the
            /// status code.
            /// </summary>
            internal async Task FetchAsync()
            {
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = await client.GetAsync(Url))
                using (HttpContent content = response.Content)
                {
                    Content = await content.ReadAsStringAsync();
                }
            }
        }

        /// <summary>
        /// Returns true only when the assembly, the internal type, the Section value and the field
        /// are all found; any null lookup leaves it false without throwing.
        /// </summary>
        public static bool SetAllowUnsafeHeaderParsing()
        {
            System.Reflection.Assembly aNetAssembly = System.Reflection.Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
            bool aSuccess = false;

            if (aNetAssembly != null)
            {
                Type aSettingsSectionType = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");

                if (aSettingsSectionType != null)
                {
                    // GetProperty with Static and NonPublic and a null target reads the internal
                    // static Section property.
                    var aSettings = aSettingsSectionType.InvokeMember("Section", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty, null, null, new object[] { });

                    if (aSettings != null)
                    {
                        System.Reflection.FieldInfo aUseUnsafeHeaderParsing = aSettingsSectionType.GetField("useUnsafeHeaderParsing", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

                        if (aUseUnsafeHeaderParsing != null)
                        {
                            // Writes into the object returned by that static property, so the
                            // setting is not limited to one request.
                            aUseUnsafeHeaderParsing.SetValue(aSettings, true);
                            aSuccess = true;
                        }
                    }
                }
            }
            return aSuccess;
        }
        
        /// <summary>
        /// The preset result is replaced by the body on success or by text starting with "Exception
        /// Caught - Cryptopia - Get1 - " on any failure, so this method returns a string rather
        /// than throwing.
        /// </summary>
        static async Task<string> RequestAsync(string json, string url)
        {
            string result = AppResources.ResourceEntries.vDOPDxjwiX(6684);
            // The return value is ignored, so the request goes ahead even when the reflection
            // lookups fail.
            SetAllowUnsafeHeaderParsing();
            // Sets the global ServicePointManager protocols on every call, permitting TLS 1.0, 1.1
            // and 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Add("User-Agent", userAgent);
                    // ResponseHeadersRead completes once headers arrive, so the body is read
                    // inside this using while the response is still open.
                    using (HttpResponseMessage response = await httpClient.GetAsync(new Uri(url), HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
                    {
                        result = await response.Content.ReadAsStringAsync();
                    }
                }
            }
            catch (Exception e2)
            {
                result = "Exception Caught - Cryptopia - Get1 - " + e2.ToString();
            }
            return result;
        }
        /// <summary>
        /// Task.Run with an async lambda unwraps the inner task, so the await waits for the
        /// download and any exception from it reaches the caller.
        /// </summary>
        static async Task<string> FetchPage(string url)
        {
            PageFetcher fetcher = new PageFetcher
            {
                Url = url,
                Content = AppResources.ResourceEntries.vDOPDxjwiX(7516)
            };
            string result = "";
            await Task.Run(() => fetcher.FetchAsync());
            result = fetcher.Content;
            return result;
        }
        /// <summary>
        /// The quotes text is only shown, never parsed, so this always returns null. The json
        /// argument passed to RequestAsync is not used.
        /// </summary>
        public static async Task<List<Quotes>> GetQoutes()
        {
            string quotes = await RequestAsync("", AppResources.ResourceEntries.vDOPDxjwiX(7550));
            // The modal box shows either the body or the exception text and blocks until it is
            // dismissed.
            MessageBox.Show(quotes);
            return null;
        }
    }
}
