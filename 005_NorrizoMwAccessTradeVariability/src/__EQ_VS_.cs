/*
 * Builds and owns the property instances of the __EQ_VS extension under a __EQ_ parent, and works
 * out which nested instance supplies each piece of data. The constructor links itself into the
 * parent as __EQ._VS_ and takes its rule set from the parent's RuleSet. It then creates each
 * property with itself as owner, and the properties reach back through it to one another and to
 * the rule set. The selector properties check which of _SH_ and _IN_, and which of their nested
 * members, are non-null and return that contributor. SetExpiryDate turns a listed expiry year and
 * month, plus the underlying exchange's calendar, into the valuation date, and Delete tears
 * everything down.
 */
using log4net;
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using static Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_VS_ : TypedExtensionInstance
    {
        #region Members
        /// <summary>
        /// Parent instance. The constructor sets __EQ._VS_ to this, and Delete clears both sides of
        /// the link.
        /// </summary>
        public __EQ_ __EQ;
        /// <summary>
        /// Rule-set definition of this extension, the same object the constructor passes to base.
        /// </summary>
        public __EQ_VS TypedExtension;
        public __EQ_VS__LegalEntityNameBuyingTheVarSwaps LegalEntityNameBuyingTheVarSwaps;
        public __EQ_VS__LegalEntityBuyingTheVarSwaps LegalEntityBuyingTheVarSwaps;
        public __EQ_VS__LegalEntityNameSellingTheVarSwaps LegalEntityNameSellingTheVarSwaps;
        public __EQ_VS__LegalEntitySellingTheVarSwaps LegalEntitySellingTheVarSwaps;
        public __EQ_VS__PayerPartyReference PayerPartyReference;
        public __EQ_VS__ReceiverPartyReference ReceiverPartyReference;
        public __EQ_VS__HasListedExpiryDateEntry HasListedExpiryDateEntry;
        public __EQ_VS__IsClosingLevel_XmlReadingOnly IsClosingLevel_XmlReadingOnly;
        public __EQ_VS__IsInitialLevel_XmlReadingOnly IsInitialLevel_XmlReadingOnly;
        public __EQ_VS__VolatilityStrike VolatilityStrike;
        public __EQ_VS__VarianceStrikePrice VarianceStrikePrice;
        public __EQ_VS__VegaNotionalAmount VegaNotionalAmount;
        public __EQ_VS__VarianceAmountCurrency VarianceAmountCurrency;
        public __EQ_VS__VarianceAmountValue VarianceAmountValue;
        public __EQ_VS__ExpectedN ExpectedN;
        public __EQ_VS__NonStandardN NonStandardN;
        public __EQ_VS__PeriodMultiplier PeriodMultiplier;
        public __EQ_VS__NumberOfDays NumberOfDays;
        public __EQ_VS__NumberOfWeekEndDays NumberOfWeekEndDays;
        public __EQ_VS__NumberOfHolidays NumberOfHolidays;
        public __EQ_VS__NumberOfWorkingDays NumberOfWorkingDays;
        public __EQ_VS__HolidayDates HolidayDates;
        public __EQ_VS__DealDescription DealDescription;
        public __EQ_VS__TradeDirectionDiagram TradeDirectionDiagram;
        /// <summary>
        /// The constructor does not assign _SH_ through _JP_. The getters below decide what to
        /// return only by which of these, and which of their nested members, are non-null.
        /// </summary>
        public __EQ_VS_SH_ _SH_;
        public __EQ_VS_IN_ _IN_;
        public __EQ_AEJ_VS_ _AEJ_;
        public __EQ_AM_VS_ _AM_;
        public __EQ_EU_VS_ _EU_;
        public __EQ_JP_VS_ _JP_;
        /// <summary>
        /// SetExpiryDate reads the expiry year and month from this member, and only when
        /// HasListedExpiryDateEntry is true.
        /// </summary>
        public __EQ_VS_ListedExpiryDateEntry_ _ListedExpiryDateEntry_;
        public __EQ_VS_ValuationDate_GuiOnly_ _ValuationDate_GuiOnly_;
        public __EQ_VS_ObservationStartDate_GuiOnly_ _ObservationStartDate_GuiOnly_;
        public __EQ_VS____LevelTypeClosingLevel_ ____LevelTypeClosingLevel_;
        public __EQ_VS____LevelTypeInitialLevel_ ____LevelTypeInitialLevel_;
        public __EQ_VS_PaymentCurrency_ _PaymentCurrency_;
        #endregion
        #region Constructor
        public __EQ_VS_(__EQ_ __eq)
            : base(__eq, __eq.RuleSet.__EQ_VS)
        {
            // Linking into the parent first means the parent's _VS_ already points here while the
            // children below are built.
            this.__EQ = __eq; this.__EQ._VS_ = this;
            // This must run before the child constructors below, because each one passes
            // TypedExtension plus its own entry (for example TypedExtension.VolatilityStrike) to
            // its base constructor. Left null, the first child construction would throw.
            TypedExtension = RuleSet.__EQ_VS;
            LegalEntityNameBuyingTheVarSwaps = new __EQ_VS__LegalEntityNameBuyingTheVarSwaps(__EQ_VS_: this);
            // This child subscribes to the party A and party B BIC change events in its
            // constructor. Its Delete call below removes those subscriptions.
            LegalEntityBuyingTheVarSwaps = new __EQ_VS__LegalEntityBuyingTheVarSwaps(__eq_op_: this);
            LegalEntityNameSellingTheVarSwaps = new __EQ_VS__LegalEntityNameSellingTheVarSwaps(__EQ_VS_: this);
            LegalEntitySellingTheVarSwaps = new __EQ_VS__LegalEntitySellingTheVarSwaps(__eq_op_: this);
            PayerPartyReference = new __EQ_VS__PayerPartyReference(__eq_op_: this);
            ReceiverPartyReference = new __EQ_VS__ReceiverPartyReference(__eq_op_: this);
            HasListedExpiryDateEntry = new __EQ_VS__HasListedExpiryDateEntry(__EQ_VS_: this);
            IsClosingLevel_XmlReadingOnly = new __EQ_VS__IsClosingLevel_XmlReadingOnly(__eq_vs: this);
            IsInitialLevel_XmlReadingOnly = new __EQ_VS__IsInitialLevel_XmlReadingOnly(__eq_vs: this);
            VolatilityStrike = new __EQ_VS__VolatilityStrike(__eq_vs_: this);
            VarianceStrikePrice = new __EQ_VS__VarianceStrikePrice(__eq_vs_: this);
            VegaNotionalAmount = new __EQ_VS__VegaNotionalAmount(__eq_vs_: this);
            VarianceAmountCurrency = new __EQ_VS__VarianceAmountCurrency(__eq_vs_: this);
            VarianceAmountValue = new __EQ_VS__VarianceAmountValue(__eq_vs_: this);
            ExpectedN = new __EQ_VS__ExpectedN(this);
            NonStandardN = new __EQ_VS__NonStandardN(this);
            PeriodMultiplier = new __EQ_VS__PeriodMultiplier(this);
            NumberOfDays = new __EQ_VS__NumberOfDays(this);
            NumberOfWeekEndDays = new __EQ_VS__NumberOfWeekEndDays(this);
            NumberOfHolidays = new __EQ_VS__NumberOfHolidays(this);
            NumberOfWorkingDays = new __EQ_VS__NumberOfWorkingDays(this);
            HolidayDates = new __EQ_VS__HolidayDates(this);
            DealDescription = new __EQ_VS__DealDescription(this);
            TradeDirectionDiagram = new __EQ_VS__TradeDirectionDiagram(this);
            _ValuationDate_GuiOnly_ = new __EQ_VS_ValuationDate_GuiOnly_(this);
            _ObservationStartDate_GuiOnly_ = new __EQ_VS_ObservationStartDate_GuiOnly_(this);
            // The underlying exchange's currency code is read once, after all children exist.
            // VarianceAmountCurrency.InitializeValue copies this field as its default.
            UnderlyingCurrencyCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow.CurrencyCode;
        }
        #endregion
        #region Delete
        /// <summary>
        /// Children are deleted before TypedExtension and the parent link are cleared, because
        /// child Delete methods may still reach back through this instance.
        /// </summary>
        public override void Delete()
        {
            // set to null any variables containing references to objects
            UnderlyingCurrencyCode = null;
            // Each child's Delete runs before its field is nulled, so the child can still
            // unregister events and drop its own back-reference first.
            _ObservationStartDate_GuiOnly_.Delete(); _ObservationStartDate_GuiOnly_ = null;
            _ValuationDate_GuiOnly_.Delete(); _ValuationDate_GuiOnly_ = null;
            LegalEntityNameBuyingTheVarSwaps.Delete(); LegalEntityNameBuyingTheVarSwaps = null;
            LegalEntityBuyingTheVarSwaps.Delete(); LegalEntityBuyingTheVarSwaps = null;
            LegalEntityNameSellingTheVarSwaps.Delete(); LegalEntityNameSellingTheVarSwaps = null;
            LegalEntitySellingTheVarSwaps.Delete(); LegalEntitySellingTheVarSwaps = null;
            PayerPartyReference.Delete(); PayerPartyReference = null;
            ReceiverPartyReference.Delete(); ReceiverPartyReference = null;
            HasListedExpiryDateEntry.Delete(); HasListedExpiryDateEntry = null;
            IsClosingLevel_XmlReadingOnly.Delete(); IsClosingLevel_XmlReadingOnly = null;
            IsInitialLevel_XmlReadingOnly.Delete(); IsInitialLevel_XmlReadingOnly = null;
            VolatilityStrike.Delete(); VolatilityStrike = null;
            VarianceStrikePrice.Delete(); VarianceStrikePrice = null;
            VegaNotionalAmount.Delete(); VegaNotionalAmount = null;
            VarianceAmountCurrency.Delete(); VarianceAmountCurrency = null;
            VarianceAmountValue.Delete(); VarianceAmountValue = null;
            ExpectedN.Delete(); ExpectedN = null;
            NonStandardN.Delete(); NonStandardN = null;
            PeriodMultiplier.Delete(); PeriodMultiplier = null;
            NumberOfDays.Delete(); NumberOfDays = null;
            NumberOfWeekEndDays.Delete(); NumberOfWeekEndDays = null;
            NumberOfHolidays.Delete(); NumberOfHolidays = null;
            NumberOfWorkingDays.Delete(); NumberOfWorkingDays = null;
            HolidayDates.Delete(); HolidayDates = null;
            DealDescription.Delete(); DealDescription = null;
            TradeDirectionDiagram.Delete(); TradeDirectionDiagram = null;
            TypedExtension = null;
            // Both sides of the parent link are cleared just before base.Delete, so the parent no
            // longer reaches this instance through _VS_.
            __EQ._VS_ = null; __EQ = null;
            base.Delete();
        }
        #endregion
        #region Business 
        /// <summary>
        /// Each value is written only when its argument is non-null. A null argument leaves the
        /// current value unchanged, but an empty string is still written.
        /// </summary>
        public void Update(string legalEntityNameBuyingTheOptionsValue, string legalEntityBuyingTheOptionsValue)
        {
            if (legalEntityNameBuyingTheOptionsValue != null)
            {
                LegalEntityNameBuyingTheVarSwaps.Value = legalEntityNameBuyingTheOptionsValue;
            }

            if (legalEntityBuyingTheOptionsValue != null)
            {
                LegalEntityBuyingTheVarSwaps.Value = legalEntityBuyingTheOptionsValue;
            }
        }
        /// <summary>
        /// Returns true when _SH_ is set and false when only _IN_ is set. _SH_ is tested first, so
        /// it wins if both are set. With neither set, it throws System.Exception, and so does every
        /// getter that calls it.
        /// </summary>
        public bool TrueForShare__OR__FalseForIndex()
        {
            if (_SH_ != null) { return true; }
            if (_IN_ != null) { return false; }
            throw new System.Exception();
        }
        /// <summary>
        /// On the _SH_ branch, the nested members are tested in the order _EU_, _AM_, _JP_, _AEJ_.
        /// _EU_ yields null, the first other non-null member is returned, and if none is set a
        /// NotImplementedException is thrown. These are _SH_'s own members, not this class's _AM_
        /// or _EU_ fields. On the other branch, _IN_ itself is returned.
        /// </summary>
        public IContributor__of__EQ_VS_VarianceCapSelecting _Contributor__of__EQ_VS_VarianceCapSelecting
        {
            get
            {
                if (TrueForShare__OR__FalseForIndex()) // SHARE
                {
                    if (_SH_._EU_ != null) { return null; }
                    if (_SH_._AM_ != null) { return _SH_._AM_; }
                    if (_SH_._JP_ != null) { return _SH_._JP_; }
                    if (_SH_._AEJ_ != null) { return _SH_._AEJ_; }
                    throw new System.NotImplementedException();
                }
                return _IN_;
            }
        }
        public IContributor__of__EQ_VS_VarianceCap _Contributor__of__EQ_VS_VarianceCap
        {
            get
            {
                // The _SH_._EU_ case is answered first because the selecting getter returns null
                // for it, and reading _VarianceCapSelecting_ on that null would throw
                // NullReferenceException.
                if (_SH_ != null && _SH_._EU_ != null) { return _SH_._EU_; }
                // Otherwise the result is whatever the selecting contributor has marked as
                // _Selected_, or null when nothing is selected.
                if (_Contributor__of__EQ_VS_VarianceCapSelecting._VarianceCapSelecting_._Selected_ != null)
                {
                    return _Contributor__of__EQ_VS_VarianceCapSelecting._VarianceCapSelecting_._Selected_;
                }
                return null;
            }
        }
        /// <summary>
        /// Returns the _ClosingLevel_ of whichever of _SH_ or _IN_ TrueForShare__OR__FalseForIndex
        /// picks. It returns null when that instance has no _LevelType_ or no closing level.
        /// </summary>
        public I_ContributorOf__EQ_VS____LevelTypeClosingLevel_ _ContributorOf__EQ_VS____LevelTypeClosingLevel_
        {
            get
            {
                if (TrueForShare__OR__FalseForIndex()) // SHARE
                {
                    if (_SH_._LevelType_ != null && _SH_._LevelType_._ClosingLevel_ != null)
                    {
                        return _SH_._LevelType_._ClosingLevel_;
                    }
                    return null;
                }
                else
                {
                    if (_IN_._LevelType_ != null && _IN_._LevelType_._ClosingLevel_ != null)
                    {
                        return _IN_._LevelType_._ClosingLevel_;
                    }
                    return null;
                }
            }
        }
        /// <summary>
        /// Same shape as the closing-level getter above, but returns _InitialLevel_ instead.
        /// </summary>
        public I_ContributorOf__EQ_VS____LevelTypeInitialLevel_ _ContributorOf__EQ_VS____LevelTypeInitialLevel_
        {
            get
            {
                if (TrueForShare__OR__FalseForIndex()) // SHARE
                {
                    if (_SH_._LevelType_ != null && _SH_._LevelType_._InitialLevel_ != null)
                    {
                        return _SH_._LevelType_._InitialLevel_;
                    }
                    return null;
                }
                else
                {
                    if (_IN_._LevelType_ != null && _IN_._LevelType_._InitialLevel_ != null)
                    {
                        return _IN_._LevelType_._InitialLevel_;
                    }
                    return null;
                }
            }
        }
        /// <summary>
        /// Set in the constructor from the underlying's exchange row, and the first thing Delete
        /// clears.
        /// </summary>
        public string UnderlyingCurrencyCode;
        /// <summary>
        /// Unlike the getters above, this one returns null instead of throwing when neither _SH_
        /// nor _IN_ is set. Within the chosen branch, _JP_._2006_ wins, then _EU_._2005_, then
        /// _EU_._2007_. For example, if _JP_ is set but its _2006_ is null, the _EU_ test runs
        /// next, and with _EU_ also null the result is null.
        /// </summary>
        public I__Contributor__of__EQ_VS_PaymentCurrency_ _Contributor__of__EQ_VS_PaymentCurrency_
        {
            get
            {
                if (_SH_ != null)
                {
                    if (_SH_._JP_ != null && _SH_._JP_._2006_ != null)
                    {
                        return _SH_._JP_._2006_;
                    }
                    else if (_SH_._EU_ != null)
                    {
                        if (_SH_._EU_._2005_ != null) { return _SH_._EU_._2005_; }
                        else if (_SH_._EU_._2007_ != null) { return _SH_._EU_._2007_; }
                        else { return null; }
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (_IN_ != null)
                {
                    if (_IN_._JP_ != null && _IN_._JP_._2006_ != null)
                    {
                        return _IN_._JP_._2006_;
                    }
                    else if (_IN_._EU_ != null)
                    {
                        if (_IN_._EU_._2005_ != null) { return _IN_._EU_._2005_; }
                        else if (_IN_._EU_._2007_ != null) { return _IN_._EU_._2007_; }
                        else { return null; }
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Does nothing unless HasListedExpiryDateEntry is true and both expiry year and month are
        /// non-empty. In those cases the valuation date keeps its current value.
        /// </summary>
        public void SetExpiryDate()
        {
            if (!HasListedExpiryDateEntry.ValueBoolean) { return; }
            var x = _ListedExpiryDateEntry_;
            if (x.ExpiryYear.Value == null || x.ExpiryYear.Value == "" || x.ExpiryMonth.Value == null || x.ExpiryMonth.Value == "") { return; }
            // Int32.Parse throws FormatException for non-numeric text and OverflowException for
            // values out of range. Only null and empty strings were screened above.
            int year = System.Int32.Parse(x.ExpiryYear.Value);
            int month = System.Int32.Parse(x.ExpiryMonth.Value);
            Norrizo.MwAccess.DataSetFactory.Equity.ExchangeRow exchangeRow = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow;
            string dayInPreviousMonthString;
            // Tests the parent's _IN_ (__EQ._IN_), not this instance's own _IN_, to choose between
            // the exchange row's index and share expiry-day codes.
            if (__EQ._IN_ != null) { dayInPreviousMonthString = exchangeRow.IndexOptionExpiryDayInMonthCode; }
            else { dayInPreviousMonthString = exchangeRow.ShareOptionExpiryDayInMonthCode; }
            string dateIfExpiryIsHolidayString = exchangeRow.ExpiryDirectionIfHoliday;
            var holidayDates = new System.Collections.Generic.List<string>();
            // Holiday dates are collected from the exchange's holiday rows and passed on as their
            // raw strings.
            foreach (Norrizo.MwAccess.DataSetFactory.Equity.HolidayRow holidayRow in exchangeRow.GetHolidayRows())
            {
                holidayDates.Add(holidayRow.Date);
            }
            // The year, month, chosen expiry-day code, holiday list and the exchange's
            // ExpiryDirectionIfHoliday value all go to the calculator, and its result becomes the
            // new valuation date.
            System.DateTime expiryDate = EquityListedDerivativeExpiryCalculator.Compute(year, month, dayInPreviousMonthString, holidayDates, dateIfExpiryIsHolidayString);
            // UpdatingFromListedExpiryDateSelector is raised only for the ValueDate write and
            // lowered right after, so Date_GuiOnly can tell this write apart from others.
            _ValuationDate_GuiOnly_.Date_GuiOnly.UpdatingFromListedExpiryDateSelector = true;
            _ValuationDate_GuiOnly_.Date_GuiOnly.ValueDate = expiryDate;
            _ValuationDate_GuiOnly_.Date_GuiOnly.UpdatingFromListedExpiryDateSelector = false;
        }
        #endregion
    }
}
