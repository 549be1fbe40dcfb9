/*
 * Maintains the list of allowed day count fractions for the interest leg, driven by an area code,
 * along with its default value. The list starts from the area found for the underlying. It is
 * rebuilt, and the value reset, whenever the return leg's initial price currency changes. Areas
 * and their day count fraction sets come from the interest leg rate data set.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__interestLeg_interestCalculation_DayCountFraction : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
    {
        public __EQ_SW_ __EQ_SW_;

        private __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency currency;

        public __EQ_SW__interestLeg_interestCalculation_DayCountFraction(__EQ_SW_ __eq_sw_)
            :
        base(__eq_sw_, __eq_sw_.TypedExtension.interestLeg_interestCalculation_DayCountFraction)
        {
            __EQ_SW_ = __eq_sw_;

            currency = __EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Currency;
            currency.ValueChangedEvent += Currency_ValueChangedEvent;
        }

        public override void Delete()
        {
            __EQ_SW_ = null;

            base.Delete();
        }

        string areaCodeOfCurrency(string currency)
        {
            var currencyRow = DocumentTypeInstance.Equity.Currency.FindByCode(currency);
            // Only the first exchange row linked to the currency is used; a currency with no
            // exchange gives the empty area code.
            var exchangeRow = currencyRow.GetExchangeRows().FirstOrDefault();
            if (exchangeRow == null)
                return "";

            return exchangeRow.AreaCode;
        }

        private void Currency_ValueChangedEvent()
        {
            // A cleared currency leaves both the list and the value untouched.
            if (currency.Value == null)
                return;

            var areaCode = areaCodeOfCurrency(currency.Value);
            setItemListAccordingToAreaCode(areaCode);
            InitializeValue();
        }

        public override void InitializeItemList()
        {
            string areaCode = __EQ_SW_.FindInterestLegRateAreaCodeFromUnderlyingArea();
            setItemListAccordingToAreaCode(areaCode);
        }

        private void setItemListAccordingToAreaCode(string areaCode)
        {
            var CURA = DocumentTypeInstance.InterestLegRateDataSet.Area;
            var A = CURA.FindByCode(areaCode);

            List<string> LIST = new List<string>();
            // An unknown area code yields an empty item list rather than an error.
            if (A != null)
                foreach (var DFCR in A.DayCountFractionSetRow.GetDayCountFractionSet_DayCountFractionRows())
                    LIST.Add(DFCR.DayCountFractionCode);

            SetItemList(LIST.ToArray());
        }

        public override void InitializeValue()
        {
            // A floating rate (_No_) takes the day count fraction of its chosen index, or null
            // while no index is chosen. Every other case, including no rate choice yet, defaults
            // to "ACT/360".
            if (__EQ_SW_._FixedRate_ != null && __EQ_SW_._FixedRate_._No_ != null)
            {
                var idx = __EQ_SW_._FixedRate_._No_.interestLeg_interestCalculation_FloatingRateIndex.Value;
                if (idx == null)
                {
                    Value = null;
                    return;
                }

                var RIR = DocumentTypeInstance.InterestLegRateDataSet.FloatingRateIndex.FindByCode(idx);
                Value = RIR.DayCountFractionCode;
                return;
            }

            Value = "ACT/360";
        }
    }
}
