using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ArbitrageMaximum
{

    /// <summary>
    /// Every public method returns null on an error or an unusable reply instead of throwing.
    /// </summary>
    public class EXMO
    {
        private static string apiUrl;
        static EXMO()
        {
            apiUrl = ResolveString(852);
        }

        /// <summary>
        /// The json argument is never sent; only a GET to url is made.
        /// </summary>
        private static async Task<string> RequestAsync(string json, string url)
        {
            var result = ResolveString(6684);

            HttpClient httpClient = null;
            HttpResponseMessage httpResponseMessage = null;

            // This sets the protocol process-wide, not just for this request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try
            {
                httpClient = new HttpClient();
                httpResponseMessage = await httpClient.GetAsync(new Uri(url));
                result = await httpResponseMessage.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                // Request failures are returned as text with a known prefix instead of throwing,
                // so callers detect them by that prefix.
                result = string.Concat(ResolveString(6710), ex.ToString());
            }
            finally
            {
                if (httpResponseMessage != null)
                {
                    httpResponseMessage.Dispose();
                }

                if (httpClient != null)
                {
                    httpClient.Dispose();
                }
            }

            return result;
        }

        public static async Task<List<Quotes>> GetQoutes()
        {

            var request = "";
            var url = string.Concat(EXMO.apiUrl, ResolveString(7644));

            var json = await EXMO.RequestAsync(request, url);

            // Anything shorter than five characters can't hold the error prefix checked next, and
            // is taken as an empty or failed reply.
            if (json.Length < 5)
            {
                return null;
            }

            // A response whose first five characters match this marker is treated as an exchange
            // error, and no prices are returned.
            if (json.Substring(0, 5) == ResolveString(6756))
            {
                return null;
            }

            // The check is made on lower-cased text, so the marker must be lower case to match.
            if (json.ToLower().Contains(ResolveString(6824)))
            {
                return null;
            }

            try
            {
                // The response is keyed by pair name; each key becomes the quote's Symbol, since
                // QuotesTMP.Symbol isn't filled from the body.
                var resultTMP = JsonConvert.DeserializeObject<Dictionary<string, QuotesTMP>>(json);

                if (resultTMP == null || resultTMP.Count <= 0)
                {
                    return null;
                }

                var quotes = new List<Quotes>();

                foreach (var item in resultTMP)
                {
                    var quote = new Quotes();
                    quote.Symbol = item.Key;
                    quote.AskPrice = item.Value.AskPrice;
                    quote.BidPrice = item.Value.BidPrice;
                    // The ticker response carries no volumes, so both stay zero here; GetVolumes
                    // fetches them per pair.
                    quote.AskVolume = 0;
                    quote.BidVolume = 0;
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

            var request = "";
            var url = string.Concat(string.Format(ResolveString(7662), EXMO.apiUrl), symbol, ResolveString(7706));

            var json = await EXMO.RequestAsync(request, url);

            if (json.Length < 5)
            {
                return null;
            }

            if (json.Substring(0, 5) == ResolveString(6756))
            {
                return null;
            }

            if (json.ToLower().Contains(ResolveString(6824)))
            {
                return null;
            }

            try
            {
                var volumes = new Volumes();

                var result = JsonConvert.DeserializeObject<Dictionary<string, LevelII>>(json);

                // The order book is keyed by pair name, so a symbol missing from the reply yields
                // null.
                if (result == null || result.ContainsKey(symbol) == false)
                {
                    return null;
                }

                if (result[symbol].bids == null) { return null; }
                if (result[symbol].bids.Count <= 0) { return null; }

                if (result[symbol].asks == null) { return null; }
                if (result[symbol].asks.Count <= 0) { return null; }
                // A row is [price, quantity, amount]; element [1], the quantity, is the volume. A
                // shorter row throws and the catch below returns null.
                volumes.BidVolume = result[symbol].bids[0][1];
                volumes.AskVolume = result[symbol].asks[0][1];

                return volumes;
            }
            catch
            {
                return null;
            }
        }

        internal static string ResolveString(int id)
        {
            return AppResources.ResourceEntries.vDOPDxjwiX(id);
        }

        public class Volumes
        {
            public double BidVolume { get; set; }
            public double AskVolume { get; set; }
        }

        public class LevelII
        {
            [JsonProperty("bid")]
            public List<List<double>> bids { get; set; }
            [JsonProperty("ask")]
            public List<List<double>> asks { get; set; }
        }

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

        public class QuotesTMP
        {
            [JsonProperty("symbol")]
            public string Symbol { get; set; }

            [JsonProperty("buy_price")]
            public double BidPrice { get; set; }

            [JsonProperty("sell_price")]
            public double AskPrice { get; set; }
        }
    }
}
