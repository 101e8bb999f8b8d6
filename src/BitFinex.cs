using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ArbitrageMaximum
{
    /// <summary>
    /// Представляет класс для работы с биржей Bitfinex
    /// </summary>
    public class BitFinex
    {
        // Свойства

        private static string ApiUrl = "https://api.bitfinex.com";
        private static string ApiSign = GetString(110);

        /// <summary>
        /// Представляет класс для работы с котировками
        /// </summary>
        public class Quotes
        {
            [Newtonsoft.Json.JsonProperty("symbol")]
            public string Symbol { get; set; }

            [Newtonsoft.Json.JsonProperty("bid")]
            public double BidPrice { get; set; }// Цена заявки BID
            [Newtonsoft.Json.JsonProperty("ask")]
            public double AskPrice { get; set; } // Цена заявки ASK

            [Newtonsoft.Json.JsonProperty("bidQty")]
            public double BidVolume { get; set; } // Объем заявки BID в лотах
            [Newtonsoft.Json.JsonProperty("askQty")]
            public double AskVolume { get; set; } // Объем заявки ASK в лотах
        }

        /// <summary>
        /// Представляет объемы (спрос и предложение) для криптовалютной пары
        /// </summary>
        public class Volumes
        {
            public double BidVolume { get; set; } // Пример: 0.3000
            public double AskVolume { get; set; } // Пример: 0.2000
        }

        /// <summary>
        /// Подробности о заявке с биржи Bitfinex
        /// </summary>
        public class VolumeStock
        {
            [Newtonsoft.Json.JsonProperty("amount")]
            public double Amount { get; set; } // Размер заявки
            [Newtonsoft.Json.JsonProperty("price")]
            public double Price { get; set; } // Цена заявки
        }

        /// <summary>
        /// Представляет стакан заявок для Bitfinex
        /// </summary>
        public class LevelII
        {
            [Newtonsoft.Json.JsonProperty("bids")]
            public List<VolumeStock> bids { get; set; } // Гистограмма BID (SELL)
            [Newtonsoft.Json.JsonProperty("asks")]
            public List<VolumeStock> asks { get; set; } // Гистограмма ASK (BUY)
        }

        /// <summary>
        /// Класс представляет информацию о криптовалютной паре на бирже 
        /// </summary>
        public class SymbolDetails
        {
            [Newtonsoft.Json.JsonProperty("id")]
            public string Symbol { get; set; } // Название валютной пары, например 'BTC_USD'
            [Newtonsoft.Json.JsonProperty("quoteCurrency")]
            public string Depo { get; set; } // Базовая валюта для Depo(при покупке), например 'BTC'
            [Newtonsoft.Json.JsonProperty("baseCurrency")]
            public string Base { get; set; } // Котируемая валюта, например 'USD'
        }

        /// <summary>
        /// Возвращает строку из ресурсов приложения по ее номеру
        /// </summary>
        internal static string GetString(int id)
        {
            return AppResources.ResourceEntries.vDOPDxjwiX(id);
        }

        /// <summary>
        /// Асинхронный запрос к указанному адресу с данными
        /// </summary>
        /// <param name="json"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        private static async Task<string> DoRequestAsync(object json, object url)
        {
            string ResultJson;
            try
            {
                // Set before each request; this changes the protocol for every connection in the
                // process, not just this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = await client.GetAsync(new Uri((string)url)))
                {
                    HttpContent content = response.Content;
                    ResultJson = await content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
                // Failures are returned as text, not thrown, so every caller compares the first
                // five characters against a resource string to tell an error from data.
                ResultJson = "Ошибка запроса: " + ex.ToString();
            }
            return ResultJson;
        }

        /// <summary>
        /// Выполняет запрос котировок с биржи
        /// </summary>
        /// <returns></returns>
        public static async Task<List<Quotes>> GetQoutes()
        {
            // Делаем запрос списка криптовалютных пар с биржи
            string url = String.Format(GetString(6882), ApiUrl);
            string json = await DoRequestAsync("", url);

            // Guards the Substring(0, 5) below, which would throw on a shorter reply.
            if (json.Length < 5)
            {
                return null;
            }

            if (json.Substring(0, 5) == GetString(6756))
            {
                return null;
            }

            // Any reply containing "error" anywhere, in any case, is rejected, including valid
            // data that happens to hold that word.
            if (json.ToLower().Contains(@"error"))
            {
                return null;
            }

            // A reply that is not a JSON list, such as an HTML error page, gives null.
            List<string> symbols;
            try
            {
                symbols = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(json);
            }
            catch
            {
                return null;
            }

            // A null result from an empty or "null" body would throw here rather than return null.
            if (symbols.Count <= 0)
            {
                return null;
            }

            // Формируем запрос котировок для всех пар
            url = String.Format(GetString(6906), ApiSign);
            // Every pair goes into one query string; the separator is added between items only,
            // never after the last one.
            for (int i = 0; i < symbols.Count; i++)
            {
                // Pair names are upper-cased and prefixed per item, so a list of three pairs
                // yields prefix+A, sep, prefix+B, sep, prefix+C.
                url = url + GetString(6948) + symbols[i].ToUpper();

                if (i != symbols.Count - 1)
                {
                    url = url + GetString(1614);
                }
            }

            json = await DoRequestAsync("", url);

            if (json.Length < 5)
            {
                return null;
            }

            if (json.Substring(0, 5) == GetString(6756))
            {
                return null;
            }

            if (json.ToLower().Contains(@"error"))
            {
                return null;
            }

            try
            {
                // Десериализуем результаты с помощью библиотеки Newtonsoft.Json
                string[][] array = Newtonsoft.Json.JsonConvert.DeserializeObject<string[][]>(json);

                // Формат ответа
                /*[
                    [
                        "tBTCUSD",
                        207.89895498,
                        2.93386294,
                        207.9211847,
                        8.19868307,
                        -26.23620219,
                        -0.1121,
                        207.92118470,
                        4062.65276331,
                        216.07664304,
                        204.2]
                ]*/

                List<Quotes> list = new List<Quotes>();
                // A fresh object is created each pass so list entries never share one instance.
                Quotes quote;

                int j = 0;
                for (j = 0; j < array.Length; j++)
                {
                    // Создаем новую котировку для НЕ сортированного списка каждый раз
                    quote = new Quotes();

                    // Сохраняем название актива в котировке
                    quote.Symbol = array[j][0].ToUpper();

                    // Цена BID
                    double BidPrice = 0;
                    // Array slots 1 and 3 hold bid and ask, as in the sample response above. They
                    // are read in the invariant culture, as the dot in the response means, under
                    // any regional settings. A row that fails either parse is skipped, not
                    // returned with zero prices.
                    if (!Double.TryParse(array[j][1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out BidPrice))
                        continue;

                    // Цена ASK
                    double AskPrice = 0;
                    if (!Double.TryParse(array[j][3], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out AskPrice))
                        continue;

                    // Volumes stay zero here; the ticker rows are read only for prices, and sizes
                    // come from GetVolumes for a single pair.
                    quote.AskPrice = AskPrice;
                    quote.BidPrice = BidPrice;

                    // Объемы обнуляем
                    quote.AskVolume = 0;
                    quote.BidVolume = 0;

                    // И добавляем в список
                    list.Add(quote);
                }
                // May be empty if every row failed to parse; callers get an empty list, not null,
                // in that case.
                return list;
            }
            catch
            {
                // A row with fewer than four items, or any deserialize failure, drops the whole
                // result to null.
                return null;
            }
        }

        /// <summary>
        /// Returns the size at the top bid and top ask of one pair's order book, or null when the
        /// request fails or either side is empty.
        /// </summary>
        public static async Task<Volumes> GetVolumes(string symbol)
        {
            // Защищенный HTTPS запрос стакана заявок
            string url = String.Format(@"{0}/v1/book/", ApiUrl) + symbol;

            string json = await DoRequestAsync("", url);

            if (json.Length < 5)
            {
                return null;
            }

            if (json.Substring(0, 5) == GetString(6756))
            {
                return null;
            }

            if (json.ToLower().Contains(@"error"))
            {
                return null;
            }

            try
            {
                // Десериализуем результаты с помощью библиотеки Newtonsoft.Json
                var results = Newtonsoft.Json.JsonConvert.DeserializeObject<BitFinex.LevelII>(json);

                // A body of "null" deserializes to null instead of throwing.
                if (results == null)
                    return null;

                if (results.bids == null || results.bids.Count <= 0)
                    return null;

                if (results.asks == null || results.asks.Count <= 0)
                    return null;

                Volumes volume = new Volumes();
                // Index 0 is taken as the best level on each side.
                volume.BidVolume = results.bids[0].Amount;
                volume.AskVolume = results.asks[0].Amount;
                return volume;
            }
            catch
            {
                return null;
            }
        }
    }
}
