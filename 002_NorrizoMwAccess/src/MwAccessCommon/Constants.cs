/*
 * Holds the fixed directory names, directory search patterns and XML file names used for user
 * data, trading, active trades and trade sets.
 */
namespace Norrizo.MwAccess.MwAccessCommon
{
    public static class Constants
    {
        /// <summary>
        /// The trade and trade-set directory patterns currently have the same value, so a change to
        /// one does not carry over to the other.
        /// </summary>
        public const string TRADES_DIRECTORY_FORMAT = "#*";

        public const string TRADESETS_DIRECTORY_FORMAT = "#*";

        public const string USER_DATA_DIRECTORY = "ReferenceData";

        public const string USER_TRADING_DIRECTORY = "Trading";

        public const string USER_ACTIVE_TRADES_DIRECTORY = "ActiveTrades";

        public const string USER_ACTIVE_TRADESETS_DIRECTORY = "ActiveTradeSets";

        public const string USER_TRADES_DIRECTORY = "Trades";

        public const string USER_TRADESETS_DIRECTORY = "TradeSets";

        public const string INFO_XML_FILENAME = "info.xml";

        public const string SWBML_XML_FILENAME = "swbml.xml";

        public const string RECIPIENTS_XML_FILENAME = "recipients.xml";

        public const string TRADESET_EQ_DATASET_XML_FILENAME = "tradeSet_eq_dataSet.xml";
    }
}
