using System;
using System.Text;

namespace Norrizo.MwAccess.MwAccessCommon
{
    /// <summary>
    /// A trade-set identifier written with capital letters, counted like spreadsheet columns from
    /// zero: "A" is 0, "Z" is 25, "AA" is 26, "AB" is 27. The empty string counts as -1, so the
    /// first Next of nothing is "A".
    /// </summary>
    public class TradeSetId
    {
        public readonly int Value;

        public TradeSetId(string id)
        {
            int value = 0;
            foreach (char c in (id ?? "").Trim().ToUpperInvariant())
            {
                if (c < 'A' || c > 'Z')
                {
                    throw new FormatException("Invalid TradeSetId '" + id + "'");
                }
                value = value * 26 + (c - 'A' + 1);
            }
            Value = value - 1;
        }

        private TradeSetId(int value)
        {
            Value = value;
        }

        public static TradeSetId ConvertIntValueToTradeSetId(int value)
        {
            return new TradeSetId(value);
        }

        public TradeSetId Next()
        {
            return new TradeSetId(Value + 1);
        }

        public override string ToString()
        {
            StringBuilder letters = new StringBuilder();
            for (int n = Value + 1; n > 0; n = (n - 1) / 26)
            {
                letters.Insert(0, (char)('A' + (n - 1) % 26));
            }
            return letters.ToString();
        }
    }
}
