using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Stubs;
using Xunit;
using static ArbitrageMaximum.Tests.Support;

namespace ArbitrageMaximum.Tests
{
    public class ClientTests
    {
        public ClientTests()
        {
            StandIn.Clear();
            PointClientsAt(StandIn.Url);
        }

        /// <summary>
        /// Reads the arguments as price, size pairs, and an odd trailing value is dropped.
        /// Levels(0.0299, 5, 0.0300, 1.2) gives [[0.0299, 5], [0.0300, 1.2]]. Levels() gives an
        /// empty book side.
        /// </summary>
        private static double[][] Levels(params double[] priceSize)
        {
            return Enumerable.Range(0, priceSize.Length / 2).Select(i => new[] { priceSize[2 * i], priceSize[2 * i + 1] }).ToArray();
        }

        private static void TwoMarkets(string exchange)
        {
            // Bids and asks are not listed best-first here, yet the tests expect the best bid of
            // 0.0300 (size 1.2) and the best ask of 0.0301 (size 2.5).
            StandIn.SetBook(exchange, "ETH/BTC", Levels(0.0299, 5, 0.0300, 1.2), Levels(0.0302, 3, 0.0301, 2.5));
            StandIn.SetBook(exchange, "LTC/USDT", Levels(80, 0.5), Levels(81, 0.25));
        }

        [Fact]
        public async Task BinanceGivesServerTimeSymbolsAndBestQuotes()
        {
            TwoMarkets("Binance");
            // Time in Unix milliseconds. The range allows the server clock to run 1 s behind or up
            // to 60 s ahead.
            double before = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;

            Assert.InRange(await Binance.TestConnection(), before - 1000, before + 60000);
            // Each client writes the same market its own way: ETHBTC here, BTC-ETH for Bittrex,
            // ethbtc for BitFinex and ETH/BTC for CoinExchange.
            Binance.SymbolDetails eth = (await Binance.GetSymbolDetails()).Single(s => s.Symbol == "ETHBTC");
            Assert.Equal(("ETH", "BTC"), (eth.Base, eth.Depo));
            Binance.Quotes ltc = (await Binance.GetQoutes()).Single(q => q.Symbol == "LTCUSDT");
            Assert.Equal((80d, 0.5d, 81d, 0.25d), (ltc.BidPrice.Value, ltc.BidVolume.Value, ltc.AskPrice.Value, ltc.AskVolume.Value));
        }

        [Fact]
        public async Task BittrexGivesMarketQuotesAndTopOfBookVolumes()
        {
            TwoMarkets("Bittrex");

            Bittrex.Quotes eth = (await Bittrex.GetQoutes()).Single(q => q.Symbol == "BTC-ETH");
            // Bittrex quotes carry zero volumes. Sizes come only from the separate GetVolumes
            // call.
            Assert.Equal((0.0300, 0.0301, 0d, 0d), (eth.BidPrice, eth.AskPrice, eth.BidVolume, eth.AskVolume));
            Bittrex.Volumes volumes = await Bittrex.GetVolumes("BTC-ETH");
            Assert.Equal((1.2, 2.5), (volumes.BidVolume, volumes.AskVolume));
        }

        [Fact]
        public async Task HitBtcGivesSymbolsQuotesAndTopOfBookVolumes()
        {
            TwoMarkets("HitBTC");
            // This market has no asks, so HitBTC must leave it out of the quote list.
            StandIn.SetBook("HitBTC", "XRP/BTC", Levels(0.0001, 10), Levels());

            HitBTC.SymbolDetails ltc = (await HitBTC.GetSymbolDetails()).Single(s => s.Symbol == "LTCUSDT");
            Assert.Equal(("LTC", "USDT"), (ltc.Base, ltc.Depo));
            var quotes = await HitBTC.GetQoutes();
            HitBTC.Quotes eth = Assert.Single(quotes, q => q.Symbol == "ETHBTC");
            Assert.Equal((0.0300, 0.0301), (eth.BidPrice, eth.AskPrice));
            Assert.DoesNotContain(quotes, q => q.Symbol == "XRPBTC");
            HitBTC.Volumes volumes = await HitBTC.GetVolumes("ETHBTC");
            Assert.Equal((1.2, 2.5), (volumes.BidVolume, volumes.AskVolume));
        }

        [Fact]
        public async Task BitFinexGivesTopOfBookVolumes()
        {
            TwoMarkets("BitFinex");

            BitFinex.Volumes volumes = await BitFinex.GetVolumes("ltcusdt");
            Assert.Equal((0.5, 0.25), (volumes.BidVolume, volumes.AskVolume));
        }

        [Fact]
        public async Task CoinExchangeQuotesFindTheirOwnVolumes()
        {
            TwoMarkets("CoinExchange");

            Assert.True(await CoinExchange.GetInstruments());
            CoinExchange.Quotes eth = (await CoinExchange.GetQoutes()).Single(q => q.Symbol == "ETH/BTC");
            Assert.Equal((0.0300, 0.0301), (eth.BidPrice, eth.AskPrice));
            // GetVolumes takes the quote's own symbol, so both calls must write market names the
            // same way.
            CoinExchange.Volumes volumes = await CoinExchange.GetVolumes(eth.Symbol);
            Assert.Equal((1.2, 2.5), (volumes.BidVolume, volumes.AskVolume));
        }

        [Fact]
        public async Task AnHtmlPageInsteadOfJsonGivesNull()
        {
            TwoMarkets("Binance");
            // The failure contract: TestConnection gives -1, GetInstruments gives false, and every
            // other call gives null.
            PointClientsAt(StandIn.Url + "/maintenance");

            Assert.Equal(-1, await Binance.TestConnection());
            Assert.Null(await Binance.GetSymbolDetails());
            Assert.Null(await Binance.GetQoutes());
            Assert.Null(await Bittrex.GetQoutes());
            Assert.Null(await Bittrex.GetVolumes("BTC-ETH"));
            Assert.Null(await HitBTC.GetSymbolDetails());
            Assert.Null(await HitBTC.GetVolumes("ETHBTC"));
            Assert.Null(await BitFinex.GetVolumes("ethbtc"));
            Assert.False(await CoinExchange.GetInstruments());
            Assert.Null(await LiveCoin.GetQoutes());
        }

        [Fact]
        public async Task ARateLimitPageOrAnEmptyBodyGivesNull()
        {
            TwoMarkets("Binance");
            // A 429 status with an HTML body, and then a 200 with an empty body. Both must give
            // null.
            StandIn.SetReply("/limited", 429, "<html><body><h2>Warning: Error 1015</h2><p>You are being rate limited</p></body></html>");
            StandIn.SetReply("/empty", 200, "");

            PointClientsAt(StandIn.Url + "/limited");
            Assert.Null(await Binance.GetSymbolDetails());
            Assert.Null(await Binance.GetQoutes());

            PointClientsAt(StandIn.Url + "/empty");
            Assert.Null(await YoBit.GetSymbols());
            // YoBit reads this URL list instead of the base set by PointClientsAt, so it is
            // pointed at the empty reply separately.
            YoBit.URLs = new List<string> { StandIn.Url + "/empty/" };
            Assert.Null(await YoBit.GetQoutes());
        }

        [Fact]
        public async Task AnEmptyListOrAnEmptyBookSideGivesNull()
        {
            // Nothing is set, so each list comes back empty. An empty list must give null rather
            // than an empty result.
            Assert.Null(await Binance.GetSymbolDetails());
            Assert.Null(await Binance.GetQoutes());
            Assert.Null(await Bittrex.GetQoutes());
            Assert.Null(await HitBTC.GetSymbolDetails());
            Assert.Null(await HitBTC.GetQoutes());
            Assert.False(await CoinExchange.GetInstruments());

            // One-sided books. Volumes need both sides, so the result is null.
            foreach (string exchange in new[] { "Bittrex", "HitBTC", "BitFinex" })
                StandIn.SetBook(exchange, "ETH/BTC", Levels(0.03, 1), Levels());
            Assert.Null(await Bittrex.GetVolumes("BTC-ETH"));
            Assert.Null(await HitBTC.GetVolumes("ETHBTC"));
            Assert.Null(await BitFinex.GetVolumes("ethbtc"));
        }

        [Fact]
        public async Task AnUnreachableHostGivesNull()
        {
            // A port with nothing listening, so every connection is refused.
            PointClientsAt("http://127.0.0.1:" + ExchangeStandIn.FreePort());

            Assert.Equal(-1, await Binance.TestConnection());
            Assert.Null(await Binance.GetSymbolDetails());
            Assert.Null(await Binance.GetQoutes());
            Assert.Null(await Bittrex.GetQoutes());
            Assert.Null(await Bittrex.GetVolumes("BTC-ETH"));
            Assert.Null(await HitBTC.GetSymbolDetails());
            Assert.Null(await HitBTC.GetQoutes());
            Assert.Null(await HitBTC.GetVolumes("ETHBTC"));
            Assert.Null(await BitFinex.GetVolumes("ethbtc"));
            Assert.False(await CoinExchange.GetInstruments());
            Assert.Null(await CoinExchange.GetQoutes());
        }
    }
}
