/*
 * Two plain holders of editor data: one pairs a period multiplier string with a period string, the
 * other keeps separate lists of hidden and displayed item strings.
 */
using System.Collections.Generic;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PeriodicityXmlSavingValues
    {
        public string PeriodMultiplier;
        public string Period;

        public PeriodicityXmlSavingValues(string periodMultiplier, string period)
        {
            PeriodMultiplier = periodMultiplier;
            Period = period;
        }
    }

    public class RollConventionItemLists
    {
        public List<string> HiddenItems = new List<string>();
        public List<string> DisplayedItems = new List<string>();
    }
}
