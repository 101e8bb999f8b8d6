/*
 * Fetches public market data over HTTPS and reshapes it into simple quote and volume objects.
 * GetQoutes and GetVolumes both go through GetHttps, which returns either the response body or a
 * text starting "GetHttps>error:" instead of throwing. Each caller screens that text for error
 * markers and deserializes it with Json.NET. On any failure it returns null, so callers must
 * null-check. Quotes carry zero volumes, and GetVolumes fetches top-of-book sizes for one symbol
 * in a separate request.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Linq;

namespace ArbitrageMaximum
{
    public class Poloniex
    {
        /// <summary>
        /// The status code is never checked, so a non-success response's body comes back like any
        /// other. Any exception becomes the returned error text.
        /// </summary>
        async static Task<string> GetHttps(string json, string url)
        {
            string result;
            // This is a process-wide setting, applied again before every request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            try
            {
                using (var client = new HttpClient())
                {
                    result = null;
                    using (var response = await client.GetAsync(new Uri(url)))
                    {
                        result = await response.Content.ReadAsStringAsync();
                    }
                }
            }
            catch (Exception e)
            {
                result = "GetHttps>error:  " + e.ToString();
            }


            return result;
        }

        public async static Task<List<Quotes>> GetQoutes()
        {
            var json = "";
            var url = "https://api.poloniex.com/markets/ticker24h";

            var response = await GetHttps(json, url);

            // Bodies shorter than five characters stop here, because the Substring call below
            // would throw on them.
            if (response.Length < 5)
            {
                return null;
            }

            if (response.Substring(0, 5) == "Error")
            {
                return null;
            }

            // This search ignores case, so it also catches the GetHttps failure text. Any body
            // mentioning "error" anywhere ends in null.
            if (!response.ToLower().Contains("error"))
            {

                // Parse JSON into Dictionary
                Dictionary<string, SymbolDetails> prices = null;
                try
                {
                    // Expects a JSON object keyed by symbol whose values hold lowestAsk and
                    // highestBid. Malformed input is caught, prices stays null, and the method
                    // falls through to the final null.
                    prices = JsonConvert.DeserializeObject<Dictionary<string, SymbolDetails>>(response);
                }
                catch
                {
                    response = null;
                }

                // Create List of AskPrice/BidPrice Objects for Output
                if (prices != null)
                {

                    // An empty dictionary also gives null, not an empty list.
                    if (prices.Count > 0)
                    {
                        var quotes = new List<Quotes>();

                        // Load Dictionary into IEnumerable and loop through
                        using (var enumerator = prices.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                var pair = enumerator.Current;
                                var q = new Quotes();
                                q.Symbol = pair.Key;
                                q.AskPrice = pair.Value.Ask;
                                q.BidPrice = pair.Value.Bid;
                                // Volumes are set to 0 rather than left null. GetVolumes supplies
                                // the real sizes.
                                q.AskVolume = 0;
                                q.BidVolume = 0;

                                quotes.Add(q);
                            }
                        }

                        return quotes;
                    }
                }
            }

            return null;
        }

        public async static Task<Volumes> GetVolumes(string symbol)
        {
            var json = "";
            // The symbol is inserted into the path as given. limit=1 requests only the best level
            // on each side.
            var url = "https://api.poloniex.com/markets/" + symbol + "/book?limit=1";

            var reply = await GetHttps(json, url);

            if (reply.Length < 5)
            {
                return null;
            }

            // A body starting with "Error" skips this block and reaches the final null.
            if (reply.Substring(0, 5) != "Error")
            {
                if (reply.ToLower().Contains("error"))
                {
                    return null;
                }

                Volumes vol = new Volumes();

                // Parse JSON into order book
                LevelII level2 = null;
                try
                {
                    level2 = JsonConvert.DeserializeObject<LevelII>(reply);

                    // A missing or empty side returns null from inside the try.
                    if (level2.bids == null || level2.bids.Count <= 0)
                    {
                        return null;
                    }

                    if (level2.asks == null || level2.asks.Count <= 0)
                    {
                        return null;
                    }

                    // Each level is a list of numbers, and index 1 is taken as the size. For
                    // example, bids [[0.5, 12.0]] gives BidVolume 12.0. A level with fewer than
                    // two entries throws, and the catch turns that into null.
                    vol.BidVolume = level2.bids[0][1];
                    vol.AskVolume = level2.asks[0][1];
                }
                catch
                {
                    reply = null;
                    return null;
                }

                return vol;
            }

            return null;
        }



        /// <summary>
        /// Order book sides, each a list of levels.
        /// </summary>
        public class LevelII
        {
            [JsonProperty("bids")]
            public List<List<double>> bids { get; set; }
            [JsonProperty("asks")]
            public List<List<double>> asks { get; set; }

        }

        public class SymbolDetails
        {
            [JsonProperty("lowestAsk")]
            public double Ask { get; set; }
            [JsonProperty("highestBid")]
            public double Bid { get; set; }
        }

        /// <summary>
        /// Built by hand in GetQoutes, so the JsonProperty names only matter if these objects are
        /// serialized elsewhere.
        /// </summary>
        public class Quotes
        {
            [JsonProperty("symbol")]
            public string Symbol { get; set; }
            [JsonProperty("bidPrice")]
            public double BidPrice { get; set; }
            [JsonProperty("askPrice")]
            public double AskPrice { get; set; }
            [JsonProperty("bidQty")]
            public double? BidVolume { get; set; }
            [JsonProperty("askQty")]
            public double? AskVolume { get; set; }
        }

        public class Volumes
        {
            public double BidVolume { get; set; }
            public double AskVolume { get; set; }
        }
    }
    }
