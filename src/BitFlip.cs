/*
 * Fetches market quotes and top-of-book volumes from an exchange over HTTP and maps its JSON
 * replies into the Quotes and Volumes types. GetQoutes and GetVolumes each build a URL from
 * baseUrl, send a POST through PostJsonAsync, screen the text reply against looked-up marker
 * strings, strip a fixed wrapper and deserialize the remainder with Json.NET. Most failures come
 * back as null rather than as an exception, so callers must check for null. Every URL part,
 * content type and marker string is read through LookupString.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace ArbitrageMaximum
{
    public class BitFlip
    {
        #region - Quotes Data -

        /// <summary>
        /// Quote shape handed to callers; the JSON attributes let it be serialized with the
        /// exchange's field names.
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

        /// <summary>
        /// Raw shape of one entry in the quote list: JSON "buy" maps to BidPrice and "sell" to
        /// AskPrice, with no volume fields.
        /// </summary>
        public class QuotesStock
        {
            [JsonProperty("pair")]
            public string Symbol { get; set; }

            [JsonProperty("buy")]
            public double BidPrice { get; set; }

            [JsonProperty("sell")]
            public double AskPrice { get; set; }
        }

        #endregion

        #region - Volumes Data -

        /// <summary>
        /// Order book reply: the "buy" array becomes bids and the "sell" array becomes asks, each
        /// level in the order the JSON lists them.
        /// </summary>
        public class LevelII
        {
            [JsonProperty("buy")]
            public List<VolumeStock> bids { get; set; }

            [JsonProperty("sell")]
            public List<VolumeStock> asks { get; set; }
        }

        public class VolumeStock
        {
            [JsonProperty("price")]
            public double Price { get; set; }

            [JsonProperty("amount")]
            public double Amount { get; set; }
        }

        /// <summary>
        /// Result of GetVolumes, holding the amounts at the first level on each side.
        /// </summary>
        public class Volumes
        {
            public double BidVolume { get; set; }
            public double AskVolume { get; set; }
        }

        #endregion

        #region - Send Request POST -

        /// <summary>
        /// Read once when the type is first used and shared by both request methods.
        /// </summary>
        private static readonly string baseUrl = LookupString(170);

        /// <summary>
        /// Resolves a numbered entry from AppResources.ResourceEntries, which supplies every URL
        /// piece, header value and marker used here.
        /// </summary>
        internal static string LookupString(int id)
        {
            return AppResources.ResourceEntries.vDOPDxjwiX(id);
        }

        private async static Task<string> PostJsonAsync(string json, string url)
        {
            string result = LookupString(6684);

            // This assignment changes a process-wide setting, so it affects every
            // ServicePointManager connection in the process, not just this request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try
            {
                byte[] data = Encoding.UTF8.GetBytes(json);
                ByteArrayContent content = new ByteArrayContent(data);
                content.Headers.ContentType = new MediaTypeHeaderValue(LookupString(6286));

                using (HttpClient client = new HttpClient())
                {
                    using (HttpResponseMessage msg = await client.PostAsync(new Uri(url), content))
                    {
                        byte[] bytes = await msg.Content.ReadAsByteArrayAsync();
                        // ASCII decoding turns any non-ASCII byte into '?', so non-ASCII text in
                        // the reply is lost.
                        result = Encoding.ASCII.GetString(bytes, 0, bytes.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown; the caller gets a looked-up prefix followed by the
                // exception text as an ordinary string.
                result = LookupString(6710) + ex.ToString();
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Sends an empty body and returns the quote list, or null when the reply is short, marked
        /// as failed, or not valid JSON.
        /// </summary>
        public static async Task<List<Quotes>> GetQoutes()
        {
            string json = "";
            string url = baseUrl + LookupString(6974);
            string resp = await PostJsonAsync(json, url);

            // Replies shorter than five characters cannot hold the marker compared below, so they
            // count as failure.
            if (resp.Length < 5)
            {
                return null;
            }

            // The reply must not begin with one looked-up five-character marker and must begin
            // with another.
            if (resp.Substring(0, 5) == LookupString(6756) || resp.Substring(0, 5) != LookupString(7008))
            {
                return null;
            }

            if (resp.ToLower().Contains(LookupString(6824)))
            {
                return null;
            }

            int startIndex = 6;
            // Drops the first six characters and the last one; a 20-character reply gives the 13
            // characters at indexes 6 through 18.
            string resp2 = resp.Substring(startIndex, resp.Length - startIndex - 1);

            try
            {
                List<QuotesStock> stocks = JsonConvert.DeserializeObject<List<QuotesStock>>(resp2);
                if (stocks == null || stocks.Count <= 0)
                {
                    return null;
                }

                List<Quotes> quotes = new List<Quotes>();
                for (int index = 0; index < stocks.Count; index++)
                {
                    Quotes quote = new Quotes();
                    quote.AskPrice = stocks[index].AskPrice;
                    quote.BidPrice = stocks[index].BidPrice;
                    // The quote list carries prices only, so volumes start at zero; per-symbol
                    // depth comes from GetVolumes.
                    quote.AskVolume = 0;
                    quote.BidVolume = 0;
                    quote.Symbol = stocks[index].Symbol;
                    quotes.Add(quote);
                }

                return quotes;
            }
            catch
            {
                return null;
            }
        }

        public static async Task<Volumes> GetVolumes(string symbol)
        {
            Volumes volumes = null;

            // The symbol is placed as-is between two looked-up fragments to form the request body.
            string json = LookupString(7022) + symbol + LookupString(7046);
            // baseUrl fills the {0} slot of the looked-up format string.
            string url = string.Format(LookupString(7080), baseUrl);
            string resp = await PostJsonAsync(json, url);

            if (resp.Length < 5)
            {
                return null;
            }

            // Unlike GetQoutes, only the failure marker is checked here.
            if (resp.Substring(0, 5) == LookupString(6756))
            {
                return null;
            }

            if (resp.ToLower().Contains(LookupString(6824)))
            {
                return null;
            }

            int startIndex = 6;
            string resp2 = resp.Substring(startIndex, resp.Length - startIndex - 1);

            try
            {
                LevelII level = JsonConvert.DeserializeObject<LevelII>(resp2);

                bool isAsks = level != null && level.asks != null && level.asks.Count > 0;
                bool isBids = level != null && level.bids != null && level.bids.Count > 0;

                // Both sides must have at least one level; otherwise volumes stays null and null
                // is returned.
                if (isAsks == true && isBids == true)
                {
                    volumes = new Volumes();
                    // The amounts at the top bid and ask.
                    volumes.BidVolume = level.bids[0].Amount;
                    volumes.AskVolume = level.asks[0].Amount;
                }
            }
            catch
            {
                volumes = null;
            }

            return volumes;
        }
    }
}
