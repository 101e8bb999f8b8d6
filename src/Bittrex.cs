/*
 * Fetches market price summaries and order-book volumes from the Bittrex public REST API and maps
 * them into simple result objects. Both public methods build a URL on apiBase and fetch the body
 * through HttpGetAsync, which returns an error string instead of throwing. They then screen the
 * body for short or error responses and deserialize it into an ApiResult wrapper. Any failure
 * yields null rather than an exception, so callers must check for null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ArbitrageMaximum
{
    public class Bittrex
    {
        private static string apiBase = "https://bittrex.com/api/v1.1";
        /// <summary>
        /// Envelope for each API response. Newtonsoft fills it through the parameterized
        /// constructor, matching JSON keys to the parameter names, so those names must stay aligned
        /// with the properties.
        /// </summary>
        public class ApiResult<T>
        {
            public ApiResult(bool success, string message, T result)
            {
                this.Success = success;
                this.Message = message;
                this.Result = result;
            }
            [JsonProperty(PropertyName = "success")]
            public bool Success { get; set; }
            [JsonProperty(PropertyName = "message")]
            public string Message { get; set; }
            [JsonProperty(PropertyName = "result")]
            public T Result { get; set; }
        }

        /// <summary>
        /// Performs an asynchronous HTTP GET request and returns the response body
        /// </summary>
        private static async Task<string> HttpGetAsync(string json, string url)
        {
            string responseString = "";
            // This setting is process-wide and is reapplied on every call, so it also forces TLS
            // 1.2 for any other ServicePointManager-based connection in the process.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            try
            {
                HttpClient client = null;
                HttpResponseMessage response = null;
                try
                {
                    client = new HttpClient();
                    // GetAsync does not throw on non-success HTTP status codes, so an error body
                    // from the server is returned like a normal one and is left to the callers'
                    // text checks.
                    response = await client.GetAsync(new Uri(url));
                    responseString = await response.Content.ReadAsStringAsync();
                }
                finally
                {
                    if (response != null) response.Dispose();
                    if (client != null) client.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Network and URI failures become a text body instead of an exception, so the
                // caller's prefix and length checks are what turn them into null.
                responseString = "ERRR: " + ex.ToString();
            }
            return responseString;
        }

        /// <summary>
        /// This task will list all current markets and prices.
        /// </summary>
        /// <returns>List of market quotes in Bid/Ask format</returns>
        public static async Task<List<Quotes>> GetQoutes()
        {
            string url = apiBase + "/public/getmarketsummaries";
            string json = await HttpGetAsync("", url);
            // Bodies under five characters return null, which also keeps the Substring(0, 5) below
            // from throwing.
            if (json.Length < 5) return null;
            if (json.Substring(0, 5) == "<error prefix>") return null;
            // ToLower makes this match case-insensitive.
            if (json.ToLower().Contains("<error text>")) return null;

            try
            {
                ApiResult<List<QuotesStock>> resultData = JsonConvert.DeserializeObject<ApiResult<List<QuotesStock>>>(json);
                // Callers never receive an empty list, only null. A missing envelope or a missing
                // Result throws here, and the catch turns that into null.
                if (resultData.Result.Count <= 0) return null;
                List<Quotes> returnData = new List<Quotes>();
                for (int i = 0; i < resultData.Result.Count; i++)
                {
                    Quotes item = new Quotes();
                    item.Symbol = resultData.Result[i].Symbol;
                    double? bid_price = resultData.Result[i].BidPrice;
                    // A market with no current bid, sent as a JSON null, is reported with a price
                    // of 0 rather than being skipped.
                    if (bid_price.HasValue) item.BidPrice = bid_price.Value;
                    else item.BidPrice = 0;
                    double? ask_price = resultData.Result[i].AskPrice;
                    if (ask_price.HasValue) item.AskPrice = ask_price.Value;
                    else item.AskPrice = 0;
                    // Summaries carry no quantities, so volumes are zero here. GetVolumes supplies
                    // top-of-book quantities separately.
                    item.BidVolume = 0;
                    item.AskVolume = 0;
                    returnData.Add(item);
                }
                return returnData;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// This task will get level II pricing volumes for a symbol.
        /// </summary>
        /// <param name="symbol">our symbol to get volumes for.</param>
        public static async Task<Volumes> GetVolumes(string symbol)
        {
            // The symbol is inserted into the query string as given. It asks for both sides of the
            // book, 50 levels deep.
            string url = string.Format(apiBase + "/public/getorderbook?market={0}&type=both&depth=50", symbol);
            string json = await HttpGetAsync("", url);
            if (json.Length < 5) return null;
            if (json.Substring(0, 5) == "<error prefix>") return null;
            if (json.ToLower().Contains("<error text>")) return null;
            Volumes returnData = null;
            try{
                ApiResult<LevelII> resultData = JsonConvert.DeserializeObject<ApiResult<LevelII>>(json);
                if (resultData == null)
                {
                    return null;
                }
                bool bid_null = resultData.Result.bids == null;
                bool ask_null = resultData.Result.asks == null;
                // The null check short-circuits before Count is read. An order book with either
                // side empty yields null.
                if (bid_null || resultData.Result.bids.Count <= 0) return null;
                if (ask_null || resultData.Result.asks.Count <= 0) return null;
                returnData = new Volumes();
                // Only the first entry of each side is used. For example, bids [{Quantity 2.5,
                // Rate 0.01}, ...] give BidVolume 2.5.
                returnData.BidVolume = resultData.Result.bids[0].Amount;
                returnData.AskVolume = resultData.Result.asks[0].Amount;
            }
            catch
            {
                returnData = null;
            }
            return returnData;
        }

        //Helper classes (data return objects)
        public class QuotesStock
        {
            [JsonProperty("MarketName")]
            public string Symbol { get; set; }
            [JsonProperty("Bid")]
            public double? BidPrice { get; set; }
            [JsonProperty("Ask")]
            public double? AskPrice { get; set; }
        }
        /// <summary>
        /// Filled by assignment in GetQoutes. Its JSON names matter only if a Quotes object itself
        /// is serialized or deserialized.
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
        public class Volumes
        {
            public double BidVolume { get; set; }
            public double AskVolume { get; set; }
        }
        public class VolumeStock
        {
            [JsonProperty("Quantity")]
            public double Amount { get; set; }
            [JsonProperty("Rate")]
            public double Price { get; set; }
        }
        public class LevelII
        {
            /// <summary>
            /// The order book's "buy" and "sell" arrays map onto bids and asks.
            /// </summary>
            [JsonProperty("buy")]
            public List<VolumeStock> bids { get; set; }
            [JsonProperty("sell")]
            public List<VolumeStock> asks { get; set; }
        }
    }
}
