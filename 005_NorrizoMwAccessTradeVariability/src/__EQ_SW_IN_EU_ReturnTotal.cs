/*
 * Defines the optional ReturnTotal supplement for the __EQ_SW_IN_EU entry and its per-trade
 * instance. The definition maps a dividendPaymentDate element, a dividend date reference combo box
 * and three booleans into the shared dividendConditions node of the Swbml document. At run time
 * the instance creates one typed property for each of these definition properties. Choosing
 * "SharePayment" in the combo sets the hidden HasPaymentDateOffset flag. Each of the three
 * booleans creates its sub-block instance in SetTypedVariables and deletes it in
 * ResetTypedVariables.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_IN_EU_ReturnTotal : BaseSupplementExtensionOptional
    {
        public __EQ_SW_IN_EU __EQ_SW_IN_EU;
        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate;
        /// <summary>
        /// The chosen code is stored as the text of dividendDateReference, and the instance class
        /// reacts to each change of it.
        /// </summary>
        public Property_ComboBox_WithDisplayedItems_Constant returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;
        /// <summary>
        /// This flag has no control; its value is driven from the combo box instead of being set by
        /// the user.
        /// </summary>
        public Property_WithoutControl_Boolean HasPaymentDateOffset;
        /// <summary>
        /// Check box read with the there/not-there extractor on a declaredCashDividendPercentage
        /// element.
        /// </summary>
        public Property_CheckBox HasDeclaredCashDividendPercentage;
        public Property_CheckBox HasDeclaredCashEquivalentDividendPercentage;
        public __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset _PaymentDateOffset;
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage _DeclaredCashDividendPercentage;
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage _DeclaredCashEquivalentDividendPercentage;
        /// <summary>
        /// The constructor reads __EQ_SW_IN_EU, __EQ_SW_ReturnTotal and the root's Dividends tab
        /// from the rule set, so all of them must be built before it.
        /// </summary>
        public __EQ_SW_IN_EU_ReturnTotal(RuleSet ruleSet) : base(ruleSet, "EQ_SW_IN_EU_ReturnTotal", ruleSet.__EQ_SW_IN_EU, "ReturnTotal", ruleSet.__EQ_SW_IN_EU.IsReturnTotal)
        {
            __EQ_SW_IN_EU = ruleSet.__EQ_SW_IN_EU;
            // Back-link through which the parent definition reaches this supplement as
            // _ReturnTotal.
            __EQ_SW_IN_EU._ReturnTotal = this;
            // This property has no control and no value of its own. It only stands for the
            // dividendPaymentDate element, inserted as the first child of the __EQ_SW_ReturnTotal
            // dividendConditions node, so that the later properties can nest inside it or follow
            // it.
            returnLeg_return_dividendConditions_dividendPaymentDate = new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate", new PropertyXmlAdapter(
                new XmlAdaptingInfo_InsertAsFirst(
                    TypeOfXmlDocument.Swbml,
                    RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions,
                    "dividendPaymentDate"
                )
            ));
            // The combo is shown at the top left of the root entry's Dividends tab. The code array
            // and the label array match by position, so "SharePayment" is displayed as "Share
            // Payment". The trailing string is one of those codes.
            returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new Property_ComboBox_WithDisplayedItems_Constant(
                this,
                "returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference",
                "Dividend Payment Date(s)",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate, "dividendDateReference", new XmlValueExtractor_NodeValue())
                ),
                new PropertyControlLayout_TopLeft(__EQ_SW_IN_EU.__EQ_SW_IN.__EQ_SW._tab__Dividends),
                new string[]
                {
                    "ExDividendPaymentDate",
                     "CashSettlementPaymentDate",
                     "SharePayment",
                     "FloatingAmountPaymentDate"
                },
                new string[]
                {
                    "Ex-Dividend Payment Date",
                    "Cash Settlement Payment Date",
                    "Share Payment",
                    "Floating Amount Payment Date"
                },
                "ExDividendPaymentDate"
            );


            // Built after both properties it names. Its paymentDateOffset element goes inside
            // dividendPaymentDate, right after dividendDateReference, and is read with the
            // there/not-there extractor.
            HasPaymentDateOffset= new Property_WithoutControl_Boolean(
                this,
                "HasPaymentDateOffset",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate, "paymentDateOffset", returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference, new XmlValueExtractor_ThereNotThere())
                )
            );


            // Its element is placed after dividendPaymentDate inside dividendConditions, so this
            // line depends on that property already existing.
            HasDeclaredCashDividendPercentage = new Property_CheckBox(this, "HasDeclaredCashDividendPercentage", "Has Declared Cash Div. %",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "declaredCashDividendPercentage", returnLeg_return_dividendConditions_dividendPaymentDate, new XmlValueExtractor_ThereNotThere())
                ),
                new PropertyControlLayout_RelativeToSeveralUps());
           // Appended as the last child of dividendConditions, whereas
           // declaredCashDividendPercentage is placed after dividendPaymentDate.
           HasDeclaredCashEquivalentDividendPercentage = new Property_CheckBox(this, "HasDeclaredCashEquivalentDividendPercentage", "Has Declared Cash Equ. Div. %",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "declaredCashEquivalentDividendPercentage", new XmlValueExtractor_ThereNotThere())
                ),
                new PropertyControlLayout_RelativeToSeveralUps());
        }
    }


    /// <summary>
    /// Per-trade instance of the supplement, created with the __EQ_SW_IN_EU_ instance it belongs
    /// to. It holds one typed property instance for each of the four properties, and the three
    /// boolean ones create the sub-block instances.
    /// </summary>
    public class __EQ_SW_IN_EU_ReturnTotal_ : TypedExtensionInstance
    {
        public __EQ_SW_IN_EU_ __EQ_SW_IN_EU_;
        public __EQ_SW_IN_EU_ReturnTotal TypedExtension;
        public __EQ_SW_IN_EU_ReturnTotal__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;
        public __EQ_SW_IN_EU_ReturnTotal__HasPaymentDateOffset HasPaymentDateOffset;
        public __EQ_SW_IN_EU_ReturnTotal__HasDeclaredCashDividendPercentage HasDeclaredCashDividendPercentage;
        public __EQ_SW_IN_EU_ReturnTotal__HasDeclaredCashEquivalentDividendPercentage HasDeclaredCashEquivalentDividendPercentage;
        public __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset_ _PaymentDateOffset_;
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage_ _DeclaredCashDividendPercentage_;
        public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ _DeclaredCashEquivalentDividendPercentage_;
        /// <summary>
        /// The rule set must already hold the __EQ_SW_IN_EU_ReturnTotal definition, because the
        /// base call reads it.
        /// </summary>
        public __EQ_SW_IN_EU_ReturnTotal_(__EQ_SW_IN_EU_ __eq_AM_SW_) : base(__eq_AM_SW_, __eq_AM_SW_.RuleSet.__EQ_SW_IN_EU_ReturnTotal)
        {
            __EQ_SW_IN_EU_ = __eq_AM_SW_;
            __EQ_SW_IN_EU_._ReturnTotal_ = this;
            // Must be set before the property instances below are created, because each of their
            // constructors reads TypedExtension from this object.
            TypedExtension = RuleSet.__EQ_SW_IN_EU_ReturnTotal;
            returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new __EQ_SW_IN_EU_ReturnTotal__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(this);
            HasPaymentDateOffset = new __EQ_SW_IN_EU_ReturnTotal__HasPaymentDateOffset(this);
            HasDeclaredCashDividendPercentage = new __EQ_SW_IN_EU_ReturnTotal__HasDeclaredCashDividendPercentage(this);
            HasDeclaredCashEquivalentDividendPercentage = new __EQ_SW_IN_EU_ReturnTotal__HasDeclaredCashEquivalentDividendPercentage(this);


        }
        public override void Delete()
        {
            // Each property instance is deleted before its field is cleared. The parent back-link
            // is cleared before the parent field is nulled, because that step goes through the
            // field.
            returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference.Delete();
            HasPaymentDateOffset.Delete();
            HasDeclaredCashDividendPercentage.Delete();
            HasDeclaredCashEquivalentDividendPercentage.Delete();
            returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = null;
            HasPaymentDateOffset = null;
            HasDeclaredCashDividendPercentage = null;
            HasDeclaredCashEquivalentDividendPercentage = null;
            TypedExtension = null;
            __EQ_SW_IN_EU_._ReturnTotal_ = null;
            __EQ_SW_IN_EU_ = null;
            base.Delete();
        }
    }
    /// <summary>
    /// Instance side of the dividend date reference combo. It keeps a link to its owning instance
    /// so that it can reach the sibling HasPaymentDateOffset.
    /// </summary>
    public class __EQ_SW_IN_EU_ReturnTotal__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_SW_IN_EU_ReturnTotal_ __EQ_SW_IN_EU_ReturnTotal_;
        public __EQ_SW_IN_EU_ReturnTotal__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(__EQ_SW_IN_EU_ReturnTotal_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference)
        {
            __EQ_SW_IN_EU_ReturnTotal_ = thisTypedExtension;
        }
        public override void Delete()
        {
            __EQ_SW_IN_EU_ReturnTotal_ = null;
            base.Delete();
        }
        public override void ValueChanged_WhileLoadingFromXml()
        {
            // Sets HasPaymentDateOffset to true when the value is "SharePayment" and to false
            // otherwise, so "CashSettlementPaymentDate", for example, gives false. Both branches
            // assign a value, so an earlier true is always overwritten.
            if (this.Value == "SharePayment") { __EQ_SW_IN_EU_ReturnTotal_.HasPaymentDateOffset.ValueBoolean = true; }
            else { __EQ_SW_IN_EU_ReturnTotal_.HasPaymentDateOffset.ValueBoolean = false; }
        }
        public override void ValueChanged_OccuringInTheGui()
        {
            // A change made in the GUI goes through the same rule as a value loaded from XML.
            ValueChanged_WhileLoadingFromXml();
        }
    }
    /// <summary>
    /// Instance of the hidden HasPaymentDateOffset flag. The combo instance sets its value, and the
    /// flag manages the __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset_ block.
    /// </summary>
    public class __EQ_SW_IN_EU_ReturnTotal__HasPaymentDateOffset : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_IN_EU_ReturnTotal_ __EQ_SW_IN_EU_ReturnTotal_;
        public __EQ_SW_IN_EU_ReturnTotal__HasPaymentDateOffset(__EQ_SW_IN_EU_ReturnTotal_ thisTypedExtention) : base(thisTypedExtention, thisTypedExtention.TypedExtension.HasPaymentDateOffset)
        {
            __EQ_SW_IN_EU_ReturnTotal_ = thisTypedExtention;
        }
        public override void Delete()
        {
            __EQ_SW_IN_EU_ReturnTotal_ = null;
            base.Delete();
        }
        /// <summary>Cette variable booleenne controle la variable de visibilite __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset.
        ///En d&#233;clenchant la cr&#233;ation d&#39;une variable de visibilit&#233;.</summary>
        /// <remarks>Il s&#39;agit d&#39;un booleen.</remarks>
        public override void InitializeValue()
        {
            // Starts false; the combo's rule also gives false for every code except
            // "SharePayment".
            ValueBoolean = false;
        }
        /// <summary>Cette variable booleenne controle la variable de visibilite __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset.
        ///En d&#233;clenchant la cr&#233;ation d&#39;une variable de visibilit&#233;.</summary>
        public override void SetTypedVariables()
        {
            // The new block is not stored here. ResetTypedVariables later finds it through the
            // owner's _PaymentDateOffset_ field, so that field must hold the block by then.
            new __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset_(__EQ_SW_IN_EU_ReturnTotal_);
        }
        /// <summary>Cette variable booleenne controle la variable de visibilite __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset.
        ///En d&#233;clenchant la r&#233;initialisation d&#39;un bloc pr&#233;c&#233;demment cr&#233;&#233;.</summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_SW_IN_EU_ReturnTotal_._PaymentDateOffset_.Delete();
        }
    }
    /// <summary>
    /// Follows the same pattern as HasPaymentDateOffset, except that this check box is edited
    /// directly and it manages the declared cash dividend percentage block.
    /// </summary>
    public class __EQ_SW_IN_EU_ReturnTotal__HasDeclaredCashDividendPercentage : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_IN_EU_ReturnTotal_ __EQ_SW_IN_EU_ReturnTotal_;
        public __EQ_SW_IN_EU_ReturnTotal__HasDeclaredCashDividendPercentage(__EQ_SW_IN_EU_ReturnTotal_ thisTypedExtention) : base(thisTypedExtention, thisTypedExtention.TypedExtension.HasDeclaredCashDividendPercentage)
        {
            __EQ_SW_IN_EU_ReturnTotal_ = thisTypedExtention;
        }
        public override void Delete()
        {
            __EQ_SW_IN_EU_ReturnTotal_ = null;
            base.Delete();
        }
        /// <remarks>Il s&#39;agit d&#39;un booleen.</remarks>
        public override void InitializeValue()
        {
            ValueBoolean = false;
        }
        public override void SetTypedVariables()
        {
            // The block is not kept here; the reset reaches it through the owner's
            // _DeclaredCashDividendPercentage_ field.
            new __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage_(__EQ_SW_IN_EU_ReturnTotal_);
        }
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_SW_IN_EU_ReturnTotal_._DeclaredCashDividendPercentage_.Delete();
        }
    }
    /// <summary>
    /// Follows the same pattern for the declared cash equivalent dividend percentage check box and
    /// its block.
    /// </summary>
    public class __EQ_SW_IN_EU_ReturnTotal__HasDeclaredCashEquivalentDividendPercentage : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_IN_EU_ReturnTotal_ __EQ_SW_IN_EU_ReturnTotal_;
        public __EQ_SW_IN_EU_ReturnTotal__HasDeclaredCashEquivalentDividendPercentage(__EQ_SW_IN_EU_ReturnTotal_ thisTypedExtention) : base(thisTypedExtention, thisTypedExtention.TypedExtension.HasDeclaredCashEquivalentDividendPercentage)
        {
            __EQ_SW_IN_EU_ReturnTotal_ = thisTypedExtention;
        }
        public override void Delete()
        {
            __EQ_SW_IN_EU_ReturnTotal_ = null;
            base.Delete();
        }
        /// <remarks>Il s&#39;agit d&#39;un booleen.</remarks>
        public override void InitializeValue()
        {
            ValueBoolean = false;
        }
        public override void SetTypedVariables()
        {
            // The block is not kept here; the reset finds it through the owner's
            // _DeclaredCashEquivalentDividendPercentage_ field.
            new __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage_(__EQ_SW_IN_EU_ReturnTotal_);
        }
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_SW_IN_EU_ReturnTotal_._DeclaredCashEquivalentDividendPercentage_.Delete();
        }
    }
}
