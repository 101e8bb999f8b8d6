// Stand-in for the exchanges' public market data, for the tests: an HttpListener on 127.0.0.1 at a
// free port. It keeps the order books its caller gives (exchange -> market "BASE/QUOTE" -> bid and
// ask levels as {price, size}) and computes every answer from them, in the JSON shapes of Binance,
// Bittrex, HitBTC, BitFinex and CoinExchange. A path it does not know gets an HTML 404 page. Under
// a path prefix given to SetReply it answers with the caller's status and body instead.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace Stubs
{
    public sealed class ExchangeStandIn : IDisposable
    {
        private class Book
        {
            public List<double[]> Bids = new List<double[]>();
            public List<double[]> Asks = new List<double[]>();
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, SortedDictionary<string, Book>> exchanges = new Dictionary<string, SortedDictionary<string, Book>>();
        private readonly Dictionary<string, KeyValuePair<int, string>> replies = new Dictionary<string, KeyValuePair<int, string>>();

        /// <summary>
        /// http://127.0.0.1:PORT, without a closing slash.
        /// </summary>
        public string Url { get; }

        public ExchangeStandIn()
        {
            Url = "http://127.0.0.1:" + FreePort();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// A loopback port that nothing listens on at the moment.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Sets one market's book; levels are {price, size}, in any order.
        /// </summary>
        public void SetBook(string exchange, string market, double[][] bids, double[][] asks)
        {
            lock (exchanges)
            {
                if (!exchanges.ContainsKey(exchange))
                    exchanges[exchange] = new SortedDictionary<string, Book>();
                exchanges[exchange][market] = new Book
                {
                    Bids = bids.OrderByDescending(level => level[0]).ToList(),
                    Asks = asks.OrderBy(level => level[0]).ToList(),
                };
            }
        }

        /// <summary>
        /// Every path under the prefix gets this status and body, such as an error page.
        /// </summary>
        public void SetReply(string prefix, int status, string body)
        {
            lock (exchanges)
                replies[prefix] = new KeyValuePair<int, string>(status, body);
        }

        public void Clear()
        {
            lock (exchanges)
            {
                exchanges.Clear();
                replies.Clear();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string raw = context.Request.RawUrl;
                int query = raw.IndexOf('?');
                KeyValuePair<int, string> reply;
                lock (exchanges)
                {
                    reply = replies.Where(r => raw.StartsWith(r.Key)).Select(r => r.Value).FirstOrDefault();
                    if (reply.Value == null)
                    {
                        object answer = Answer(query < 0 ? raw : raw.Substring(0, query), context.Request.QueryString);
                        reply = answer == null
                            ? new KeyValuePair<int, string>(404, "<!DOCTYPE html><html><body><h1>404 Not Found</h1></body></html>")
                            : new KeyValuePair<int, string>(200, JsonConvert.SerializeObject(answer));
                    }
                }
                byte[] body = Encoding.UTF8.GetBytes(reply.Value);
                context.Response.StatusCode = reply.Key;
                context.Response.ContentType = reply.Value.StartsWith("<") ? "text/html" : "application/json";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private List<KeyValuePair<string, Book>> Markets(string exchange)
        {
            return exchanges.ContainsKey(exchange) ? exchanges[exchange].ToList() : new List<KeyValuePair<string, Book>>();
        }

        private static string Base(string market) => market.Split('/')[0];

        private static string Quote(string market) => market.Split('/')[1];

        private static string Text(double value) => value.ToString(CultureInfo.InvariantCulture);

        private static double? Best(List<double[]> side, int column) => side.Count > 0 ? side[0][column] : (double?)null;

        private static List<double[]> Top(List<double[]> side, string limit) => side.Take(limit == null ? 50 : int.Parse(limit)).ToList();

        private object Answer(string path, NameValueCollection query)
        {
            // Binance
            if (path == "/api/v1/time")
                return new { serverTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
            // Each symbol carries only its name and assets, with no status or filters as Binance
            // sends, and no rate limits come with them.
            if (path == "/api/v1/exchangeInfo")
                return new { timezone = "UTC", symbols = Markets("Binance").Select(m => new { symbol = Base(m.Key) + Quote(m.Key), baseAsset = Base(m.Key), quoteAsset = Quote(m.Key) }) };
            if (path == "/api/v1/ticker/allBookTickers")
                return Markets("Binance").Select(m => new
                {
                    symbol = Base(m.Key) + Quote(m.Key),
                    bidPrice = Text(Best(m.Value.Bids, 0) ?? 0),
                    bidQty = Text(Best(m.Value.Bids, 1) ?? 0),
                    askPrice = Text(Best(m.Value.Asks, 0) ?? 0),
                    askQty = Text(Best(m.Value.Asks, 1) ?? 0),
                });

            // Bittrex: market names are QUOTE-BASE.
            if (path == "/api/v1.1/public/getmarketsummaries")
                return new
                {
                    success = true,
                    message = "",
                    result = Markets("Bittrex").Select(m => new { MarketName = Quote(m.Key) + "-" + Base(m.Key), Bid = Best(m.Value.Bids, 0), Ask = Best(m.Value.Asks, 0) }),
                };
            if (path == "/api/v1.1/public/getorderbook")
            {
                // The type parameter is ignored and both sides always come back, while Bittrex
                // picks the side by it.
                Book book = Markets("Bittrex").Where(m => Quote(m.Key) + "-" + Base(m.Key) == query["market"]).Select(m => m.Value).FirstOrDefault();
                if (book == null)
                    return new { success = false, message = "INVALID_MARKET", result = (object)null };
                return new
                {
                    success = true,
                    message = "",
                    result = new
                    {
                        buy = Top(book.Bids, query["depth"]).Select(l => new { Quantity = l[1], Rate = l[0] }),
                        sell = Top(book.Asks, query["depth"]).Select(l => new { Quantity = l[1], Rate = l[0] }),
                    },
                };
            }

            // HitBTC: market ids are BASE+QUOTE, numbers come as strings.
            if (path == "/api/2/public/symbol")
                return Markets("HitBTC").Select(m => new { id = Base(m.Key) + Quote(m.Key), baseCurrency = Base(m.Key), quoteCurrency = Quote(m.Key) });
            // Each entry holds only the best ask and bid, with no last price, volume or timestamp
            // as HitBTC sends; an empty side gives null.
            if (path == "/api/2/public/ticker")
                return Markets("HitBTC").Select(m => new
                {
                    symbol = Base(m.Key) + Quote(m.Key),
                    ask = m.Value.Asks.Count > 0 ? Text(m.Value.Asks[0][0]) : null,
                    bid = m.Value.Bids.Count > 0 ? Text(m.Value.Bids[0][0]) : null,
                });
            if (path.StartsWith("/api/2/public/orderbook/"))
            {
                string id = path.Substring("/api/2/public/orderbook/".Length);
                Book book = Markets("HitBTC").Where(m => Base(m.Key) + Quote(m.Key) == id).Select(m => m.Value).FirstOrDefault();
                if (book == null)
                    return new { error = new { code = 2001, message = "Symbol not found" } };
                return new
                {
                    ask = Top(book.Asks, query["limit"]).Select(l => new { price = Text(l[0]), size = Text(l[1]) }),
                    bid = Top(book.Bids, query["limit"]).Select(l => new { price = Text(l[0]), size = Text(l[1]) }),
                };
            }

            // BitFinex: symbols are base and quote in lower case.
            if (path.StartsWith("/v1/book/"))
            {
                string symbol = path.Substring("/v1/book/".Length);
                Book book = Markets("BitFinex").Where(m => (Base(m.Key) + Quote(m.Key)).ToLowerInvariant() == symbol).Select(m => m.Value).FirstOrDefault();
                if (book == null)
                    return new { message = "Unknown symbol" };
                return new
                {
                    bids = Top(book.Bids, null).Select(l => new { price = Text(l[0]), amount = Text(l[1]) }),
                    asks = Top(book.Asks, null).Select(l => new { price = Text(l[0]), amount = Text(l[1]) }),
                };
            }

            // CoinExchange: MarketID is the market's place in the list, from 1.
            List<KeyValuePair<string, Book>> markets = Markets("CoinExchange");
            if (path == "/v1/public/marketsummary")
                return new { success = "1", request = "", message = "", result = markets.Select((m, i) => new { MarketID = i + 1, MarketAssetCode = Base(m.Key), BaseCurrencyCode = Quote(m.Key) }) };
            if (path == "/v1/public/swap/markets/quotes" && query["side"] == "SELL" && query["baseAmount"] == "1")
                return new { success = "1", request = "", message = "", result = markets.Select((m, i) => new { MarketID = i + 1, BidPrice = Best(m.Value.Bids, 0) ?? 0, AskPrice = Best(m.Value.Asks, 0) ?? 0 }) };
            if (path.StartsWith("/v1/public/marketdata/"))
            {
                int id = int.Parse(path.Substring("/v1/public/marketdata/".Length));
                if (id < 1 || id > markets.Count)
                    return new { success = "0", request = "", message = "Invalid market", result = (object)null };
                Book book = markets[id - 1].Value;
                return new
                {
                    success = "1",
                    request = "",
                    message = "",
                    result = new
                    {
                        SellOrders = book.Asks.Select(l => new { Type = "sell", Price = l[0], Quantity = l[1] }),
                        BuyOrders = book.Bids.Select(l => new { Type = "buy", Price = l[0], Quantity = l[1] }),
                    },
                };
            }
            return null;
        }
    }
}
