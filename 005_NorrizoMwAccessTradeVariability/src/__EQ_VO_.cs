/*
 * Holds the per-document values of the volatility-swap type. The constructor pairs this object
 * with its __EQ_ instance, creates one value object per descriptor in __EQ_VO and caches the
 * underlying exchange's currency code; Delete tears those same objects down before calling the
 * base. Update writes the buyer fields from optional inputs, and TrueForShare__OR__FalseForIndex
 * reports which of _SH_ or _IN_ is set. SetExpiryDate turns the listed expiry entry into a
 * valuation date using the exchange row's day rule and holidays.
 */
using System;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_VO_ : TypedExtensionInstance
    {
        public __EQ_ __EQ;

        public __EQ_VO TypedExtension;

        public __EQ_VO__LegalEntityNameBuyingTheVarSwaps LegalEntityNameBuyingTheVarSwaps;

        public __EQ_VO__LegalEntityBuyingTheVarSwaps LegalEntityBuyingTheVarSwaps;

        public __EQ_VO__LegalEntityNameSellingTheVarSwaps LegalEntityNameSellingTheVarSwaps;

        public __EQ_VO__LegalEntitySellingTheVarSwaps LegalEntitySellingTheVarSwaps;

        public __EQ_VO__PayerPartyReference PayerPartyReference;

        public __EQ_VO__ReceiverPartyReference ReceiverPartyReference;

        public __EQ_VO__HasListedExpiryDateEntry HasListedExpiryDateEntry;

        public __EQ_VO__IsClosingLevel_XmlReadingOnly IsClosingLevel_XmlReadingOnly;

        public __EQ_VO__IsInitialLevel_XmlReadingOnly IsInitialLevel_XmlReadingOnly;

        public __EQ_VO__LevelType_GuiOnly LevelType_GuiOnly;

        public __EQ_VO__VolatilityStrike VolatilityStrike;

        public __EQ_VO__HasFxFeature HasFxFeature;

        public __EQ_VO__HasSpecificVolatilityCap HasSpecificVolatilityCap;

        public __EQ_VO__ExpectedN ExpectedN;

        public __EQ_VO__NonStandardN NonStandardN;

        public __EQ_VO__PeriodMultiplier PeriodMultiplier;

        public __EQ_VO__SettlementCurrency SettlementCurrency;

        public __EQ_VO__NumberOfDays NumberOfDays;

        public __EQ_VO__NumberOfWeekEndDays NumberOfWeekEndDays;

        public __EQ_VO__NumberOfHolidays NumberOfHolidays;

        public __EQ_VO__NumberOfWorkingDays NumberOfWorkingDays;

        public __EQ_VO__HolidayDates HolidayDates;

        public __EQ_VO__DealDescription DealDescription;

        public __EQ_VO__TradeDirectionDiagram TradeDirectionDiagram;

        /// <summary>
        /// This constructor does not set _SH_ or _IN_; TrueForShare__OR__FalseForIndex tests which
        /// of them is non-null.
        /// </summary>
        public __EQ_VO_SH_ _SH_;

        public __EQ_VO_IN_ _IN_;

        public __EQ_AEJ_VO_ _AEJ_;

        public __EQ_AM_VO_ _AM_;

        public __EQ_EU_VO_ _EU_;

        public __EQ_JP_VO_ _JP_;

        public __EQ_EMEA_VO_ _EMEA_;

        public __EQ_VO_ListedExpiryDateEntry_ _ListedExpiryDateEntry_;

        public __EQ_VO_ValuationDate_GuiOnly_ _ValuationDate_GuiOnly_;

        public __EQ_VO_ObservationStartDate_GuiOnly_ _ObservationStartDate_GuiOnly_;

        public __EQ_VO_LevelType_ _LevelType_;

        public __EQ_VO_SpecificVolatilityCap_ _SpecificVolatilityCap_;

        public __EQ_VO_FxFeature_ _FxFeature_;
        /// <summary>
        /// Copied once from the underlying's exchange row at construction and cleared in Delete.
        /// </summary>
        public string UnderlyingCurrencyCode;

        #region Constructors and destructors

        /// <summary>
        /// The base is given the rule set's __EQ_VO descriptor, and each value object below
        /// receives this instance. Only the two GUI-only date sub-instances are created here; the
        /// other sub-instance fields start null.
        /// </summary>
        public __EQ_VO_(__EQ_ __eq)
            : base(__eq, __eq.RuleSet.__EQ_VO)
        {
            __EQ = __eq;
            __EQ._VO_ = this;

            TypedExtension = RuleSet.__EQ_VO;
            LegalEntityNameBuyingTheVarSwaps =
                new __EQ_VO__LegalEntityNameBuyingTheVarSwaps(this);
            LegalEntityBuyingTheVarSwaps =
                new __EQ_VO__LegalEntityBuyingTheVarSwaps(this);
            LegalEntityNameSellingTheVarSwaps =
                new __EQ_VO__LegalEntityNameSellingTheVarSwaps(this);
            LegalEntitySellingTheVarSwaps =
                new __EQ_VO__LegalEntitySellingTheVarSwaps(this);
            PayerPartyReference = new __EQ_VO__PayerPartyReference(this);
            ReceiverPartyReference = new __EQ_VO__ReceiverPartyReference(this);
            HasListedExpiryDateEntry = new __EQ_VO__HasListedExpiryDateEntry(this);
            IsClosingLevel_XmlReadingOnly = new __EQ_VO__IsClosingLevel_XmlReadingOnly(this);
            IsInitialLevel_XmlReadingOnly = new __EQ_VO__IsInitialLevel_XmlReadingOnly(this);
            LevelType_GuiOnly = new __EQ_VO__LevelType_GuiOnly(this);
            VolatilityStrike = new __EQ_VO__VolatilityStrike(this);
            HasFxFeature = new __EQ_VO__HasFxFeature(this);
            HasSpecificVolatilityCap = new __EQ_VO__HasSpecificVolatilityCap(this);
            ExpectedN = new __EQ_VO__ExpectedN(this);
            NonStandardN = new __EQ_VO__NonStandardN(this);
            PeriodMultiplier = new __EQ_VO__PeriodMultiplier(this);
            SettlementCurrency = new __EQ_VO__SettlementCurrency(this);
            NumberOfDays = new __EQ_VO__NumberOfDays(this);
            NumberOfWeekEndDays = new __EQ_VO__NumberOfWeekEndDays(this);
            NumberOfHolidays = new __EQ_VO__NumberOfHolidays(this);
            NumberOfWorkingDays = new __EQ_VO__NumberOfWorkingDays(this);
            HolidayDates = new __EQ_VO__HolidayDates(this);
            DealDescription = new __EQ_VO__DealDescription(this);
            TradeDirectionDiagram = new __EQ_VO__TradeDirectionDiagram(this);

            _ValuationDate_GuiOnly_ = new __EQ_VO_ValuationDate_GuiOnly_(this);
            _ObservationStartDate_GuiOnly_ = new __EQ_VO_ObservationStartDate_GuiOnly_(this);
            // This walks through the master-agreement instance to the underlying's exchange row,
            // and a null link anywhere on that path throws here and aborts construction.
            UnderlyingCurrencyCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow
               .CurrencyCode;
        }

        /// <summary>
        /// Calls Delete on each object built in the constructor and then drops its reference. The
        /// back-link to __EQ is removed next, and base.Delete runs last.
        /// </summary>
        public override void Delete()
        {
            // Shouldn't retain anything from below any more after this handler completion !
            UnderlyingCurrencyCode = null;

            // The GUI-only date sub-instances are released before the property values.
            _ObservationStartDate_GuiOnly_.Delete();
            _ObservationStartDate_GuiOnly_ = null;

            _ValuationDate_GuiOnly_.Delete();
            _ValuationDate_GuiOnly_ = null;

            LegalEntityNameBuyingTheVarSwaps.Delete();
            LegalEntityNameBuyingTheVarSwaps = null;

            LegalEntityBuyingTheVarSwaps.Delete();
            LegalEntityBuyingTheVarSwaps = null;

            LegalEntityNameSellingTheVarSwaps.Delete();
            LegalEntityNameSellingTheVarSwaps = null;

            LegalEntitySellingTheVarSwaps.Delete();
            LegalEntitySellingTheVarSwaps = null;

            PayerPartyReference.Delete();
            PayerPartyReference = null;

            ReceiverPartyReference.Delete();
            ReceiverPartyReference = null;

            HasListedExpiryDateEntry.Delete();
            HasListedExpiryDateEntry = null;

            LevelType_GuiOnly.Delete();
            LevelType_GuiOnly = null;

            IsClosingLevel_XmlReadingOnly.Delete();
            IsClosingLevel_XmlReadingOnly = null;

            IsInitialLevel_XmlReadingOnly.Delete();
            IsInitialLevel_XmlReadingOnly = null;

            VolatilityStrike.Delete();
            VolatilityStrike = null;

            HasFxFeature.Delete();
            HasFxFeature = null;

            HasSpecificVolatilityCap.Delete();
            HasSpecificVolatilityCap = null;

            ExpectedN.Delete();
            ExpectedN = null;

            NonStandardN.Delete();
            NonStandardN = null;

            PeriodMultiplier.Delete();
            PeriodMultiplier = null;

            SettlementCurrency.Delete();
            SettlementCurrency = null;

            NumberOfDays.Delete();
            NumberOfDays = null;

            NumberOfWeekEndDays.Delete();
            NumberOfWeekEndDays = null;

            NumberOfHolidays.Delete();
            NumberOfHolidays = null;

            NumberOfWorkingDays.Delete();
            NumberOfWorkingDays = null;

            HolidayDates.Delete();
            HolidayDates = null;

            DealDescription.Delete();
            DealDescription = null;

            TradeDirectionDiagram.Delete();
            TradeDirectionDiagram = null;

            TypedExtension = null;

            // Clearing __EQ._VO_ must come before __EQ is nulled; in the reverse order the
            // back-link could no longer be reached.
            __EQ._VO_ = null;
            __EQ = null;

            base.Delete();
        }

        #endregion Constructors and destructors

        /// <summary>
        /// A null argument leaves its field unchanged, while an empty string is written through.
        /// For example, Update(null, "X") changes only LegalEntityBuyingTheVarSwaps.
        /// </summary>
        public void Update(string legalEntityNameBuyingTheOptionsValue, string legalEntityBuyingTheOptionsValue)
        {
            if (legalEntityNameBuyingTheOptionsValue != null)
                LegalEntityNameBuyingTheVarSwaps.Value = legalEntityNameBuyingTheOptionsValue;

            if (legalEntityBuyingTheOptionsValue != null)
                LegalEntityBuyingTheVarSwaps.Value = legalEntityBuyingTheOptionsValue;
        }

        /// <summary>
        /// _SH_ is checked first, so the result is true when both are set. When neither is set, a
        /// plain Exception is thrown.
        /// </summary>
        public bool TrueForShare__OR__FalseForIndex()
        {
            if (_SH_ != null)
                return true;

            if (_IN_ != null)
                return false;

            throw new Exception();
        }

        /// <summary>
        ///     Computes the listed expiry date from the entered expiry year and month, the exchange's
        ///     expiry day-in-month rule and its holidays, and writes it to the valuation date.
        /// </summary>
        public void SetExpiryDate()
        {
            if (!HasListedExpiryDateEntry.ValueBoolean)
                return;

            // If the checkbox is on, _ListedExpiryDateEntry_ must already be set, because this
            // class's constructor does not create it.
            var expiryRow = _ListedExpiryDateEntry_;
            // Only null and empty text are screened out. "03" parses to 3, but text such as "Mar"
            // makes int.Parse throw FormatException.
            if (expiryRow.ExpiryYear.Value == null || expiryRow.ExpiryYear.Value == ""
                || expiryRow.ExpiryMonth.Value == null || expiryRow.ExpiryMonth.Value == "")
                return;

            var year = int.Parse(expiryRow.ExpiryYear.Value);
            var month = int.Parse(expiryRow.ExpiryMonth.Value);

            var exchange = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow;
            // The test reads _IN_ on the parent __EQ instance, not this class's _IN_ field. When
            // it is non-null, IndexOptionExpiryDayInMonthCode is used; otherwise
            // ShareOptionExpiryDayInMonthCode is.
            var dayInMonthCode = __EQ._IN_ != null
                ? exchange.IndexOptionExpiryDayInMonthCode
                : exchange.ShareOptionExpiryDayInMonthCode;
            var expiryDirectionIfHoliday = exchange.ExpiryDirectionIfHoliday;

            // Holiday dates are handed to the calculator as the row strings, unparsed, together
            // with the exchange's direction for an expiry that lands on a holiday.
            var holidayDates = new System.Collections.Generic.List<string>();
            foreach (HolidayRow holiday in exchange.GetHolidayRows())
                holidayDates.Add(holiday.Date);

            var result = EquityListedDerivativeExpiryCalculator.Compute(year, month, dayInMonthCode, holidayDates, expiryDirectionIfHoliday);

            // Code that reads UpdatingFromListedExpiryDateSelector while ValueDate is being
            // assigned sees true, and the flag returns to false straight after.
            _ValuationDate_GuiOnly_.Date_GuiOnly.UpdatingFromListedExpiryDateSelector = true;
            _ValuationDate_GuiOnly_.Date_GuiOnly.ValueDate = result;
            _ValuationDate_GuiOnly_.Date_GuiOnly.UpdatingFromListedExpiryDateSelector = false;
        }
    }
}
