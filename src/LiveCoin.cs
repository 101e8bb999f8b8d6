/*
 * Fetches market data over HTTP and maps it to simple quote and volume types. GetQoutes and
 * GetVolumes each build a URL from the shared static baseUrl and resource strings, then download
 * the body as text through DownloadStringAsync. They reject bodies that are too short or that
 * match resource-string markers, then deserialize what is left with Newtonsoft.Json. A rejected or
 * unparsable response yields null instead of an exception, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text;

using Newtonsoft.Json;
using System.Net;

namespace ArbitrageMaximum {
    public class LiveCoin {
        private static string baseUrl;

        /// <summary>
        /// Holds only the quantity at the first bid and ask level, filled by GetVolumes.
        /// </summary>
        public class Volumes {
            public double BidVolume { get; set; }
            public double AskVolume { get; set; }
        }
        /// <summary>
        /// Order book snapshot; GetVolumes reads the quantity at index 1 of each inner list in bids
        /// and asks.
        /// </summary>
        public class LevelII {

            [JsonProperty("timestamp")]
            public long Timestamp { get; set; }

            [JsonProperty("bids")]
            public List<List<double>> bids { get; set; }


            [JsonProperty("asks")]
            public List<List<double>> asks { get; set; }
        }
        
        /// <summary>
        /// Wire shape of the quote list; it carries no quantities, so GetQoutes sets those to zero.
        /// </summary>
        public class QuotesStock {
            [JsonProperty("symbol")]
            public string Symbol { get; set; }
            [JsonProperty("best_bid")]
            public double BidPrice { get; set; }
            [JsonProperty("best_ask")]
            public double AskPrice { get; set; }
        }

        public class Quotes {
            [JsonProperty("symbol")]
            public string Symbol { get; set; }
            [JsonProperty("bid")]
            public double BidPrice { get; set; }
            [JsonProperty("ask")]
            public double AskPrice { get; set; }
            [JsonProperty("bidQty")]
            public double BidVolume { get; set; }
            [JsonProperty("askQty")]
            public double AskVolume { get; set; }
        }
        internal static string GetResource(int id) {
            return AppResources.ResourceEntries.vDOPDxjwiX(id);
        }
        /// <summary>
        /// Downloads the body at url as text; the incoming json argument is replaced before use. On
        /// any exception it returns resource 6710 followed by the exception text instead of
        /// throwing, which is why callers screen the text before parsing.
        /// </summary>
        private static async Task<string> DownloadStringAsync(string json, string url) {
            json = GetResource(6684);
            // This sets the process-wide protocol to TLS 1.2 before each request.
            ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Tls12;
            try {
                using (var client = new HttpClient()) {
                    using (HttpResponseMessage response =
                        await client.GetAsync(new Uri(url))) {
                        HttpContent content = response.Content;
                        byte[] bytes = await content.ReadAsByteArrayAsync();
                        // Any non-ASCII byte decodes as '?'.
                        json = Encoding.ASCII.GetString(bytes, 0, bytes.Length);
                    }
                }
            }
            catch (Exception e) {
                json = GetResource(6710) + e.ToString();
            }
            return json;
        }
        public static async Task<List<Quotes>> GetQoutes() {
            string url = LiveCoin.baseUrl + GetResource(7850);
            string json = await LiveCoin.DownloadStringAsync("", url);
            // Bodies shorter than five characters are rejected first, so the Substring below
            // cannot throw.
            if (json.Length < 5) {
                return (null);
            }
            if (json.Substring(0, 5) == GetResource(6756)) {
                return (null);
            }
            // The body is lowercased before matching, so letter case in the body does not affect
            // this check.
            if (json.ToLower().Contains(GetResource(6824))) {
                return (null);
            }
            List<QuotesStock> qs;
            try {
                qs = JsonConvert.DeserializeObject<List<QuotesStock>>(json);
            }
            catch {
                return (null);
            }
            if (qs != null) {
                if (qs.Count > 0) {
                    try {
                        List<Quotes> qsq = new List<Quotes>();
                        // Copies each stock quote into a Quotes with both volumes set to zero; for
                        // example, best_bid 0.05 and best_ask 0.06 become BidPrice 0.05 and
                        // AskPrice 0.06.
                        for(int x = 0; x < qs.Count;x++) {
                            Quotes q = new Quotes();
                            q.AskPrice = qs[x].AskPrice;
                            q.BidPrice = qs[x].BidPrice;
                            q.Symbol = qs[x].Symbol;
                            q.AskVolume = 0;
                            q.BidVolume = 0;
                            qsq.Add(q);
                        }
                        return qsq;
                    }
                    catch {
                        return (null);
                    }
                }
                else {
                    // An empty list is treated as a failure and returns null.
                    return(null);
                }
            }
            else {
                return(null);
            }
        }
        public static async Task<Volumes> GetVolumes(string symbol) {
            // The URL is resource 7884 formatted with baseUrl, then the symbol, then resource
            // 7960.
            string url = string.Format(GetResource(7884), LiveCoin.baseUrl)
                + symbol + GetResource(7960);
            string json = await LiveCoin.DownloadStringAsync("", url);
            if (json.Length < 5) {
                return null;
            }
            if (json.Substring(0, 5) == GetResource(6756)) {
                return null;
            }
            if (json.ToLower().Contains(GetResource(6824))) {
                return null;
            }
            try {
                Volumes v = new Volumes();
                LevelII level = JsonConvert.DeserializeObject<LevelII>(json);
                if(level != null) {
                    // Both sides need at least one level; otherwise the result is null.
                    if (level.bids == null || level.bids.Count <= 0) {
                        return null;
                    }
                    if (level.asks == null || level.asks.Count <= 0) {
                        return null;
                    }
                    // Takes the second element of the first entry on each side; for bids [[0.05,
                    // 12.3], ...] BidVolume is 12.3. An entry with fewer than two elements throws,
                    // and the catch returns null.
                    v.BidVolume = level.bids[0][1];
                    v.AskVolume = level.asks[0][1];
                    return v;
                }
                else {
                    return null;
                }
            }
            catch {
                return null;
            }
        }
    }
}
