namespace ArbitrageMaximum
{
    /// <summary>
    /// WEX data objects. Nothing fetches WEX.
    /// </summary>
    public class WEX
    {
        /// <summary>
        /// Quotes object
        /// </summary>
        public class Quotes
        {
            public string Symbol { get; set; }
            public double AskPrice { get; set; }
            public double BidPrice { get; set; }
            public double BidVolume { get; set; }
        }

        /// <summary>
        /// Volumes object
        /// </summary>
        public class Volumes
        {
            public double AskVolume { get; set; }
        }
    }
}
