/*
 * Defines the ReturnTotal supplement for the 2010 extension in the same two layers as the 2009
 * one. __EQ_SW_SH_EU_2010_ReturnTotal declares dividend-condition properties mapped into the Swbml
 * dividendConditions element, and __EQ_SW_SH_EU_2010_ReturnTotal_ builds one typed object per
 * value-carrying property. The date reference offers four values and defaults to
 * ExDividendPaymentDate, and the offset flag is true for ExDividendPaymentDate or SharePayment. In
 * place of the non-cash treatment and dividend-composition properties it maps a second percentage,
 * declaredCashEquivalentDividendPercentage, placed after the cash one, and both percentages use
 * the percent-to-fraction classes defined with them. HasPaymentDateOffset is the only flag and the
 * only property that creates or deletes a dependent instance.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    // Extension for __SH_EU_2010 schema
    public class __EQ_SW_SH_EU_2010_ReturnTotal : BaseSupplementExtensionOptional
    {
        /// <summary>
        /// Parent declaration; also the start of the chain read a few lines below.
        /// </summary>
        public __EQ_SW_SH_EU_2010 __EQ_SW_SH_EU_2010;
        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate;
        public Property_ComboBox_WithDisplayedItems_Constant returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;
        public Property_WithoutControl_Boolean HasPaymentDateOffset;
        public Property_ComboBox_WithDisplayedItems_Constant returnLeg_return_dividendConditions_determinationMethod;
        public Property_TextEdit_Decimal returnLeg_return_dividendConditions_declaredCashDividendPercentage;
        /// <summary>
        /// Second percentage, mapped to declaredCashEquivalentDividendPercentage after the cash
        /// one; no flag or dependent instance is tied to it.
        /// </summary>
        public Property_TextEdit_Decimal returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage;
        public __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset _PaymentDateOffset;

        /// <summary>
        /// The base gets the parent's IsReturnTotal property. Properties are then built in
        /// dependency order: each mapping names an earlier one as parent or preceding sibling, and
        /// a reference to one not yet built would be null.
        /// </summary>
        public __EQ_SW_SH_EU_2010_ReturnTotal(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SH_EU_2010_ReturnTotal", ruleSet.__EQ_SW_SH_EU_2010, "ReturnTotal", ruleSet.__EQ_SW_SH_EU_2010.IsReturnTotal)
        {
            __EQ_SW_SH_EU_2010 = ruleSet.__EQ_SW_SH_EU_2010;
            // Makes this declaration reachable from the parent as _ReturnTotal.
            __EQ_SW_SH_EU_2010._ReturnTotal = this;

            // Walks the parent chain down to _Return._Total; a null link anywhere on it throws
            // here, in the constructor.
            var returnTotal = __EQ_SW_SH_EU_2010.__EQ_SW_SH_EU.__EQ_SW_SH.__EQ_SW._Return._Total;

            // Inserted as first child of the rule set's __EQ_SW_ReturnTotal dividendConditions,
            // which must already exist; it has no value or control of its own.
            returnLeg_return_dividendConditions_dividendPaymentDate = new Property_WithoutControl_WithoutValue(
                this,
                "returnLeg_return_dividendConditions_dividendPaymentDate",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                                                      RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions,
                                                      "dividendPaymentDate")));

            // First child of dividendPaymentDate, laid out at the top left of the dividends tab;
            // stored values and labels match by index, so SharePayment is shown as Share Payment.
            returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new Property_ComboBox_WithDisplayedItems_Constant(
                this,
                "returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference",
                "Dividend Payment Date(s)",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                                                      returnLeg_return_dividendConditions_dividendPaymentDate,
                                                      "dividendDateReference",
                                                      "CashSettlementPaymentDate",
                                                      new XmlAttributeDefinition_None(),
                                                      new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_TopLeft(RuleSet.__EQ_SW._tab__Dividends),
                new string[] { "ExDividendPaymentDate", "CashSettlementPaymentDate", "SharePayment", "FloatingAmountPaymentDate" },
                new string[] { "Ex-Dividend Payment Date", "Cash Settlement Payment Date", "Share Payment", "Floating Amount Payment Date" },
                "ExDividendPaymentDate",
                IsValuePropagatedToTradeSetLegs.False);

            // True when a paymentDateOffset element exists, placed after dividendDateReference;
            // the (string) cast tells the compiler which constructor overload the null argument
            // belongs to.
            HasPaymentDateOffset = new Property_WithoutControl_Boolean(this, "HasPaymentDateOffset", new PropertyXmlAdapter(
                new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                                                 returnLeg_return_dividendConditions_dividendPaymentDate,
                                                 "paymentDateOffset",
                                                 returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference,
                                                 new XmlValueExtractor_ThereNotThere())),
                (string)null,
                IsValuePropagatedToTradeSetLegs.False);

            // Placed after dividendPaymentDate inside dividendConditions, with SettlementCurrency
            // as default.
            returnLeg_return_dividendConditions_determinationMethod = new Property_ComboBox_WithDisplayedItems_Constant(
                this,
                "returnLeg_return_dividendConditions_determinationMethod",
                "Dividend Settlement Currency",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                                                     RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions,
                                                     "determinationMethod",
                                                     returnLeg_return_dividendConditions_dividendPaymentDate,
                                                     new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_RelativeToSeveralUps(),
                new string[] { "SettlementCurrency", "IssuerPaymentCurrency" },
                new string[] { "Settlement Currency", "Issuer Payment Currency" },
                "SettlementCurrency",
                IsValuePropagatedToTradeSetLegs.False);

            // Follows determinationMethod in the XML and sits under it on screen.
            returnLeg_return_dividendConditions_declaredCashDividendPercentage = new Property_TextEdit_Decimal(
                this,
                "returnLeg_return_dividendConditions_declaredCashDividendPercentage",
                "Declared Cash Div. %",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                                                     RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions,
                                                     "declaredCashDividendPercentage",
                                                     returnLeg_return_dividendConditions_determinationMethod,
                                                     new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_RelativeToUp(returnLeg_return_dividendConditions_determinationMethod),
                IsValuePropagatedToTradeSetLegs.False);

            // Chained after declaredCashDividendPercentage both in the XML mapping and on screen.
            returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage = new Property_TextEdit_Decimal(
                this,
                "returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage",
                "Declared Cash Eq. Div. %",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                                                     RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions,
                                                     "declaredCashEquivalentDividendPercentage",
                                                     returnLeg_return_dividendConditions_declaredCashDividendPercentage,
                                                     new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_RelativeToUp(returnLeg_return_dividendConditions_declaredCashDividendPercentage),
                IsValuePropagatedToTradeSetLegs.False);
        }
    }

    /// <summary>
    /// Instance layer: TypedExtension must be set before the typed properties are built, since each
    /// reads its declared property from it.
    /// </summary>
    public class __EQ_SW_SH_EU_2010_ReturnTotal_ : TypedExtensionInstance
    {
        public __EQ_SW_SH_EU_2010_ __EQ_SW_SH_EU_2010_;
        public __EQ_SW_SH_EU_2010_ReturnTotal TypedExtension;
        public __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;
        public __EQ_SW_SH_EU_2010_ReturnTotal__HasPaymentDateOffset HasPaymentDateOffset;
        public __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_determinationMethod returnLeg_return_dividendConditions_determinationMethod;
        public __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_declaredCashDividendPercentage returnLeg_return_dividendConditions_declaredCashDividendPercentage;
        public __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage;
        public __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset_ _PaymentDateOffset_;

        /// <summary>
        /// The base receives the parent instance and the declaration from the parent's rule set;
        /// the date reference is built before HasPaymentDateOffset, which reads it.
        /// </summary>
        public __EQ_SW_SH_EU_2010_ReturnTotal_(__EQ_SW_SH_EU_2010_ __eq_sw_sh_eu_2010_) : base(__eq_sw_sh_eu_2010_, __eq_sw_sh_eu_2010_.RuleSet.__EQ_SW_SH_EU_2010_ReturnTotal)
        {
            __EQ_SW_SH_EU_2010_ = __eq_sw_sh_eu_2010_;
            // Registers as the parent's _ReturnTotal_; Delete clears it.
            __EQ_SW_SH_EU_2010_._ReturnTotal_ = this;
            TypedExtension = RuleSet.__EQ_SW_SH_EU_2010_ReturnTotal;
            returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(this);
            HasPaymentDateOffset = new __EQ_SW_SH_EU_2010_ReturnTotal__HasPaymentDateOffset(this);
            returnLeg_return_dividendConditions_determinationMethod = new __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_determinationMethod(this);
            returnLeg_return_dividendConditions_declaredCashDividendPercentage = new __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_declaredCashDividendPercentage(this);
            returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage = new __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage(this);
        }

        /// <summary>
        /// Deletes the typed properties in reverse order of creation, drops the references,
        /// detaches from the parent and runs base.Delete last.
        /// </summary>
        public override void Delete()
        {
            returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage.Delete();
            returnLeg_return_dividendConditions_declaredCashDividendPercentage.Delete();
            returnLeg_return_dividendConditions_determinationMethod.Delete();
            HasPaymentDateOffset.Delete();
            returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference.Delete();

            returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage = null;
            returnLeg_return_dividendConditions_declaredCashDividendPercentage = null;
            returnLeg_return_dividendConditions_determinationMethod = null;
            HasPaymentDateOffset = null;
            returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = null;
            TypedExtension = null;
            __EQ_SW_SH_EU_2010_._ReturnTotal_ = null;
            __EQ_SW_SH_EU_2010_ = null;
            base.Delete();
        }
    }

    /// <summary>
    /// Typed date reference whose GUI edits drive the offset flag.
    /// </summary>
    public class __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_SW_SH_EU_2010_ReturnTotal_ __EQ_SW_SH_EU_2010_ReturnTotal_;

        public __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(__EQ_SW_SH_EU_2010_ReturnTotal_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference)
        {
            __EQ_SW_SH_EU_2010_ReturnTotal_ = thisTypedExtension;
        }

        public override void Delete()
        {
            __EQ_SW_SH_EU_2010_ReturnTotal_ = null;
            base.Delete();
        }

        /// <summary>
        /// GUI edits only; during loading the flag recomputes itself from this value.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            // ExDividendPaymentDate and SharePayment turn the flag on; CashSettlementPaymentDate,
            // FloatingAmountPaymentDate or any other value turns it off.
            if (Value == "ExDividendPaymentDate" || Value == "SharePayment")
            {
                __EQ_SW_SH_EU_2010_ReturnTotal_.HasPaymentDateOffset.ValueBoolean = true;
            }
            else
            {
                __EQ_SW_SH_EU_2010_ReturnTotal_.HasPaymentDateOffset.ValueBoolean = false;
            }
        }
    }

    /// <summary>
    /// Typed offset flag; its value follows the date reference, and it creates or removes the
    /// PaymentDateOffset instance.
    /// </summary>
    public class __EQ_SW_SH_EU_2010_ReturnTotal__HasPaymentDateOffset : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_SH_EU_2010_ReturnTotal_ __EQ_SW_SH_EU_2010_ReturnTotal_;

        public __EQ_SW_SH_EU_2010_ReturnTotal__HasPaymentDateOffset(__EQ_SW_SH_EU_2010_ReturnTotal_ thisTypedExtention) : base(thisTypedExtention, thisTypedExtention.TypedExtension.HasPaymentDateOffset)
        {
            __EQ_SW_SH_EU_2010_ReturnTotal_ = thisTypedExtention;
        }

        public override void Delete()
        {
            __EQ_SW_SH_EU_2010_ReturnTotal_ = null;
            base.Delete();
        }

        /// <summary>
        /// Same two-value test as the GUI handler, so loaded and edited documents agree:
        /// SharePayment gives true, CashSettlementPaymentDate gives false.
        /// </summary>
        private bool getValue()
        {
            var dividendPaymentDateDividendDateReference = __EQ_SW_SH_EU_2010_ReturnTotal_.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference.Value;
            return dividendPaymentDateDividendDateReference == "ExDividendPaymentDate" || dividendPaymentDateDividendDateReference == "SharePayment";
        }

        /// <summary>
        /// Both initialisation paths take the value from the date reference.
        /// </summary>
        public override void InitializeValue()
        {
            ValueBoolean = getValue();
        }

        public override void InitializeValueWhileLoading()
        {
            ValueBoolean = getValue();
        }

        /// <summary>
        /// Creates the PaymentDateOffset instance without storing it; ResetTypedVariables later
        /// reaches it only through the parent's _PaymentDateOffset_ field.
        /// </summary>
        public override void SetTypedVariables()
        {
            new __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset_(__EQ_SW_SH_EU_2010_ReturnTotal_);
        }

        /// <summary>
        /// Deletes that instance through the parent's field.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_SW_SH_EU_2010_ReturnTotal_._PaymentDateOffset_.Delete();
        }
    }

    /// <summary>
    /// Typed currency choice with no behaviour beyond linking to its parent instance.
    /// </summary>
    public class __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_determinationMethod : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_SW_SH_EU_2010_ReturnTotal_ __EQ_SW_SH_EU_2010_ReturnTotal_;

        public __EQ_SW_SH_EU_2010_ReturnTotal__returnLeg_return_dividendConditions_determinationMethod(__EQ_SW_SH_EU_2010_ReturnTotal_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_determinationMethod)
        {
            __EQ_SW_SH_EU_2010_ReturnTotal_ = thisTypedExtension;
        }

        public override void Delete()
        {
            __EQ_SW_SH_EU_2010_ReturnTotal_ = null;
            base.Delete();
        }
    }
}
