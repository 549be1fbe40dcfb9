/*
 * Maps an equity option trade onto SWBML/FpML XML and onto the controls of a Deal tab, using two
 * layers. __EQ_OP declares each property once: its label, its screen placement and where its XML
 * node sits. Most nodes are placed as the first child of a parent property or as the next sibling
 * after an earlier property, so the constructor order follows the element order inside the
 * transaction supplement. __EQ_OP_ is the per-trade instance: it creates one value object per
 * property, links itself into its __EQ_ parent, and builds or removes dependent typed sections
 * according to the exercise type, the settlement type and the listed-expiry checkbox. Update
 * writes a batch of incoming values and tags each write with the property being changed, and
 * Delete removes the typed sections in the reverse of their creation order before deleting the
 * value objects.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Property definitions for the equity option. The constructor registers this object on the
    /// RuleSet's __EQ as _OP, and per-trade instances reach it through RuleSet.__EQ_OP.
    /// </summary>
    public class __EQ_OP : MonoInheritingModeDocumentTypeExtension
	{
        /// <summary>
        /// Parent definition. It is read from RuleSet in the constructor, not from the constructor
        /// argument directly.
        /// </summary>
        public __EQ __EQ;

        /// <summary>
        /// Typed sub-definitions and variants. This constructor does not assign them.
        /// </summary>
        public __EQ_OP_ExerciceType _ExerciceType;
        public __EQ_OP_ListedExpiryDateEntry _ListedExpiryDateEntry;

        public __EQ_OP_SettlementType _SettlementType;
        public __EQ_OP_PaymentDate _PaymentDate;

        public __EQ_OP_SH _SH;
        public __EQ_OP_IN _IN;

        public __EQ_AEJ_OP _AEJ;
        public __EQ_AM_OP _AM;
        public __EQ_EU_OP _EU;
        public __EQ_JP_OP _JP;
        public __EQ_EMEA_OP _EMEA;

        /// <summary>
        /// Tab page titled Deal. It is passed only to the first control's layout; later controls
        /// are placed relative to an earlier control or at the top of a column.
        /// </summary>
        public TabPageControlManager _tab__Deal;
        public Property_ComboBox_WithoutDisplayedItems_Variable LegalEntityNameBuyingTheOptions;
        public Property_TextEdit_String LegalEntityBuyingTheOptions;
        public Property_TextEdit_String LegalEntityNameSellingTheOptions;
        public Property_TextEdit_String LegalEntitySellingTheOptions;
        public Property_ComboBox_WithoutDisplayedItems_Constant OptionType;
        /// <summary>
        /// The WithoutControl_WithoutValue properties (equityExercise, automaticExercise,
        /// EquityValuation, strike, equityPremium, paymentAmount, pricePerOption) have no control
        /// and no value. They only locate XML container or marker nodes, which other properties
        /// then use as parent or sibling anchors.
        /// </summary>
        public Property_WithoutControl_WithoutValue equityExercise;
        public Property_ComboBox_WithoutDisplayedItems_Variable ExerciceType;
        public Property_CheckBox HasListedExpiryDateEntry;
        public Property_WithoutControl_WithoutValue automaticExercise;
        public Property_WithoutControl_WithoutValue EquityValuation;
 
        /// <summary>
        /// Differs from SettlementType only in case. This lowercase one is bound to XML by path,
        /// while the uppercase one is the combo box and has no XML adapter.
        /// </summary>
        public Property_WithoutControl_String settlementType;
        public Property_ComboBox_WithoutDisplayedItems_Variable SettlementType;
        
        public Property_WithoutControl_WithoutValue strike;
        public Property_TextEdit_Decimal StrikePrice;
        
        public Property_TextEdit_Integer NumberOfOptions;
        
        public Property_WithoutControl_WithoutValue equityPremium;
        public Property_WithoutControl_String PayerPartyReference;
        public Property_WithoutControl_String ReceiverPartyReference;
        public Property_WithoutControl_WithoutValue paymentAmount;
        public Property_TextEdit_Decimal PaymentAmountValue;
        public Property_TextEdit_String PaymentAmountCurrency;
        public Property_WithoutControl_WithoutValue pricePerOption;
        public Property_TextEdit_String PricePerOptionCurrency;
        public Property_TextEdit_Decimal PricePerOptionValue;
        public Property_WithoutControl_Integer EconomicalQuantity;

        public Property_WithoutControl_String DealDescription;

        public Property_WithoutControl_String TradeDirectionDiagram;

        /// <summary>
        /// IsCashSettlement has no XML adapter. The feature property is read from the supplement.
        /// </summary>
        public Property_WithoutControl_Boolean IsCashSettlement;
        public Property_WithoutControl_Boolean feature;

        /// <summary>
        /// Statement order matters here. Each AfterSibling or InsertAsFirst adapter receives an
        /// already built property as its parent or sibling, so a property referenced before it is
        /// assigned would be passed as a null field value.
        /// </summary>
        public __EQ_OP(RuleSet dataStorage) : base(dataStorage, "EQ_OP", dataStorage.__EQ, "OP")
        {
            // Links both ways: this definition keeps its parent __EQ, and that parent's _OP points
            // back here.
            __EQ = RuleSet.__EQ;
            __EQ._OP = this;

            // Tab for every visible control of this definition, identified as Equity_Option__Deal
            // and titled Deal.
            _tab__Deal = new TabPageControlManager(this, "Equity_Option__Deal", "Deal", 5);
            // Parent node for the top-level option elements (buyer and seller references,
            // optionType, equityExercise, strike, numberOfOptions, equityPremium, feature).
            Property mas = RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement;
            // First control, placed at the top left of the Deal tab. A null is passed where other
            // properties pass a PropertyXmlAdapter, so this name has no XML mapping of its own.
            // Every RelativeToUp chain in the first column starts from here.
            LegalEntityNameBuyingTheOptions = new Property_ComboBox_WithoutDisplayedItems_Variable(this, "LegalEntityNameBuyingTheOptions", "BUYER of the Options", null, new PropertyControlLayout_TopLeft(_tab__Deal), IsValuePropagatedToTradeSetLegs.False);

            // Displayed below the buyer name. Because it is inserted as the first child of the
            // supplement, it is the start of the sibling chain that all later supplement-level
            // elements follow.
            LegalEntityBuyingTheOptions = new Property_TextEdit_String(this, "LegalEntityBuyingTheOptions", "BUYER BIC"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst( //the buyer party is the first child of the equity option transaction supplement
                        TypeOfXmlDocument.Swbml, mas, "buyerPartyReference"
                        , new XmlAttributeDefinition_Unique("href") //has for attribute unique href="party1" that references the true party element <FpML><party>
                        , new XmlValueExtractor_AttributeValue() //given href="party1", the value of "PartyIdentifyingId" is "party1"
                        )
                    )
                , new PropertyControlLayout_RelativeToUp(LegalEntityNameBuyingTheOptions)
                );

            // Seller name is display only. It has no XML adapter and is placed below the buyer
            // BIC.
            LegalEntityNameSellingTheOptions = new Property_TextEdit_String(this, "LegalEntityNameSellingTheOptions", "SELLER of the Options", null, new PropertyControlLayout_RelativeToUp(LegalEntityBuyingTheOptions));

            // Must be built after LegalEntityBuyingTheOptions, which it uses as its sibling
            // anchor. OptionType in turn anchors on this property.
            LegalEntitySellingTheOptions = new Property_TextEdit_String(this, "LegalEntitySellingTheOptions", "SELLER BIC"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling( //the seller party is the sibling after the buyer party
                        TypeOfXmlDocument.Swbml
                        , mas, "sellerPartyReference" //after the property buyerPartyReference
                        , new XmlAttributeDefinition_Unique("href") //has for attribute unique href="party2" that references the true party element <FpML><party>
                        , LegalEntityBuyingTheOptions //considering the last child element node of the property LegalEntityBuyingTheOptions as sibling
                        , new XmlValueExtractor_AttributeValue()
                        )
                    )
                , new PropertyControlLayout_RelativeToUp(LegalEntityNameSellingTheOptions)
                );

            // Constant combo box restricted to the two items Call and Put. Its value is the text
            // of the optionType element, and its control opens the second column.
            OptionType = new Property_ComboBox_WithoutDisplayedItems_Constant(this, "OptionType", "Option Type"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml,
                        mas, "optionType" //after the property <sellerPartyReference>
                        , LegalEntitySellingTheOptions //considering the last child element node of the property LegalEntitySellingTheOptions as sibling
                        , new XmlValueExtractor_NodeValue()
                        )
                    )
                , new PropertyControlLayout_TopOfThe2ndColumn()
                , new string[] { "Call", "Put" }
                );

            // Container for the exercise elements. Its children (the exercise-type node,
            // automaticExercise and equityValuation) anchor on this property as their parent.
            equityExercise = new Property_WithoutControl_WithoutValue( //the equity option exercise type
                this
                , "equityExercise"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling( //the equity exercise after the optionType in the tree hierarchy
                        TypeOfXmlDocument.Swbml
                        , mas, "equityExercise", OptionType
                        )
                    )
                );

            // The value comes from the element name of the matching child of equityExercise, not
            // from its text. In the instance class a non-null value triggers
            // ExerciceType.SetTypedVariables.
            ExerciceType= new Property_ComboBox_WithoutDisplayedItems_Variable(this, "ExerciceType", "Exercice Type"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(
                        TypeOfXmlDocument.Swbml
                        , equityExercise //the property equityExercise constitutes the parent node in which a child is read
                        , "equity{#}Exercise" //the child node name, {#} enables to point out the presence of variability among the child node names
                        , new XmlValueExtractor_NodeName()
                        )
                    )
                , new PropertyControlLayout_RelativeToUp(OptionType)
                );

            // Checkbox with no XML adapter. In the instance class, its checked state decides
            // whether HasListedExpiryDateEntry.SetTypedVariables is called and whether
            // ResetTypedVariables is called on delete.
            HasListedExpiryDateEntry = new Property_CheckBox(this, "HasListedExpiryDateEntry", "Listed Expiry Date Entry"
                , null
                , new PropertyControlLayout_RelativeToUp(ExerciceType)
                );

            // Placed inside equityExercise after the node of ExerciceType. It passes the literal
            // "true", no attribute definition and a null value extractor, so it carries no value
            // of its own here.
            automaticExercise = new Property_WithoutControl_WithoutValue( //the equity option automatic exercise
                this
                , "automaticExercise"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml
                        , equityExercise, "automaticExercise", "true"
                        , new XmlAttributeDefinition_None()
                        , ExerciceType, null
                        )
                    )
                );

            // Next in equityExercise after automaticExercise. It is identified by a unique id
            // attribute given together with "valuationDate", and the attribute value is extracted.
            EquityValuation = new Property_WithoutControl_WithoutValue( //the equity option valuation
                this
                , "EquityValuation"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml
                        , equityExercise, "equityValuation"
                        , new XmlAttributeDefinition_Unique("id", "valuationDate")
                        , automaticExercise
                        , new XmlValueExtractor_AttributeValue()
                        )
                    )
                );

            // Found by a full path from the SWBML root instead of a parent or sibling anchor, so
            // its placement does not depend on the construction order above.
            settlementType = new Property_WithoutControl_String(this, "settlementType"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_WithXPath(
                        TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/FpML/trade/equityOptionTransactionSupplement/equityExercise/settlementType"
                        , partialMatchingForXmlPathWithDiscontinuousStepsSearchEngine: true
                        )
                    )
                );

            // Combo box with no XML adapter, placed relative to several earlier controls. In the
            // instance class a non-null value triggers SettlementType.SetTypedVariables.
            SettlementType = new Property_ComboBox_WithoutDisplayedItems_Variable(
                this, "SettlementType", "Settlement Type"
                , null
                , new PropertyControlLayout_RelativeToSeveralUps()
                );

            // Supplement-level container placed after equityExercise. StrikePrice is its first
            // child and NumberOfOptions follows it.
            strike = new Property_WithoutControl_WithoutValue( //the equity option strike
                this
                , "strike"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml
                        , mas, "strike", equityExercise
                        )
                    )
                );

            // Decimal text box holding the text of strike/strikePrice.
            StrikePrice = new Property_TextEdit_Decimal(this, "StrikePrice", "Strike Price"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst( //the strike price is the first child of the strike
                        TypeOfXmlDocument.Swbml
                        , strike, "strikePrice"
                        , new XmlValueExtractor_NodeValue()
                        )
                    )
                , new PropertyControlLayout_RelativeToSeveralUps()
                );

            // Opens the third column. In the XML it sits after strike, and equityPremium anchors
            // on it.
            NumberOfOptions = new Property_TextEdit_Integer(this, "NumberOfOptions", "Number of Options"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml
                        , mas, "numberOfOptions" //after the property <strike>
                        , strike //considering the last child element node of the property strike as sibling
                        , new XmlValueExtractor_NodeValue()
                        )
                    )
                , new PropertyControlLayout_TopOfThe3rdColumn()
                );

            // Container for the premium. Inside it, the order is payerPartyReference,
            // receiverPartyReference, then paymentAmount; pricePerOption is given no sibling.
            equityPremium = new Property_WithoutControl_WithoutValue( //the equity option premium
                this
                , "equityPremium"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml
                        , mas, "equityPremium", NumberOfOptions
                        )
                    )
                );

            // Registered under the lowercase name of the XML element, not the field name. It has
            // no control, and the stored value is the href text.
            PayerPartyReference = new Property_WithoutControl_String(this, "payerPartyReference" //the payer party reference of the option equity premium
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst( //the payer party reference is the first child of the equity premium
                        TypeOfXmlDocument.Swbml
                        , equityPremium, "payerPartyReference"
                        , new XmlAttributeDefinition_Unique("href") //has for attribute unique href="party2" that references the true party element <FpML><party>
                        , new XmlValueExtractor_AttributeValue() //the value of "payerPartyReference" extracted out of the attribute named "href" belonging to the node "payerPartyReference"
                        )
                    )
                );

            ReceiverPartyReference = new Property_WithoutControl_String(this, "receiverPartyReference" //the receiver party reference of the option equity premium
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(//assuming the receiver party is the lastly inserted child, hence it is positionned after the payer party <receiverPartyReference>
                        TypeOfXmlDocument.Swbml
                        , equityPremium, "receiverPartyReference"
                        , new XmlAttributeDefinition_Unique("href") //has for attribute unique href="party1" that references the true party element <FpML><party>
                        , PayerPartyReference //considering the last child element node of the property PayerPartyReference as sibling
                        , new XmlValueExtractor_AttributeValue()
                        )
                    )
                );

            // Registered as "PaymentAmount" with a capital P, unlike the field. It sits after
            // receiverPartyReference inside equityPremium.
            paymentAmount = new Property_WithoutControl_WithoutValue( //the equity option payment amount
                this
                , "PaymentAmount"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml
                        , equityPremium, "paymentAmount", ReceiverPartyReference
                        )
                    )
                );

            // Must be built before PaymentAmountValue, even though the fields are declared the
            // other way round, because the amount uses the currency as its sibling. In the XML,
            // currency comes before amount.
            PaymentAmountCurrency = new Property_TextEdit_String(this, "PaymentAmountCurrency", "Payment Amount Currency"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst( //the payment amount ccy is the first child of the payment amount
                        TypeOfXmlDocument.Swbml
                        , paymentAmount, "currency"
                        , new XmlValueExtractor_NodeValue()
                        )
                    )
                );

            // Amount element, placed after currency inside paymentAmount.
            PaymentAmountValue = new Property_TextEdit_Decimal(this, "PaymentAmountValue", "Payment Amount Value"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling( //the sibling of the property PaymentAmountValue refers to the property PaymentAmountCurrency
                        TypeOfXmlDocument.Swbml
                        , paymentAmount, "amount" //inside the equity option payment amount
                        , PaymentAmountCurrency
                        , new XmlValueExtractor_NodeValue()
                        )
                    )
                );

            // The cast on null tells the compiler which constructor overload to use for an
            // explicit null sibling argument; a bare null literal alone would not pick that
            // parameter's type.
            pricePerOption = new Property_WithoutControl_WithoutValue( //the equity price per option
                this
                , "pricePerOption"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml
                        , equityPremium, "pricePerOption", (IPropertyIdentifying)null
                        )
                    )
                );

            // Same currency-then-amount pattern as paymentAmount, here inside pricePerOption.
            PricePerOptionCurrency = new Property_TextEdit_String(this, "PricePerOptionCurrency", "Per-Option Price Currency"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst( //the per-option price ccy is the first child of the price per option
                        TypeOfXmlDocument.Swbml
                        , pricePerOption, "currency"
                        , new XmlValueExtractor_NodeValue()
                        )
                    )
                );

            // Decimal text box for pricePerOption/amount, placed relative to several earlier
            // controls.
            PricePerOptionValue = new Property_TextEdit_Decimal(this, "PricePerOptionValue", "Price per Option"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml
                        , pricePerOption, "amount" //inside the equity price per option
                        , PricePerOptionCurrency //considering the property PricePerOptionCurrency as sibling
                        , new XmlValueExtractor_NodeValue()
                        )
                    )
                , new PropertyControlLayout_RelativeToSeveralUps());

            // Integer with no control and no XML adapter in this file.
            EconomicalQuantity = new Property_WithoutControl_Integer(
                this, "EconomicalQuantity", null);

            // Bound to the Info document rather than the SWBML one, and also given the column name
            // from dataStorage.ColumnName_DealDescription.
            DealDescription = new Property_WithoutControl_String(
                this, "DealDescription",
                new PropertyXmlAdapter(new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/DealDescription")),
                dataStorage.ColumnName_DealDescription);

            // Same pattern as DealDescription, using the TradeDirectionDiagram path and column.
            TradeDirectionDiagram = new Property_WithoutControl_String(
                this, "TradeDirectionDiagram",
                new PropertyXmlAdapter(new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/TradeDirectionDiagram")),
                dataStorage.ColumnName_TradeDirectionDiagram);

            // Boolean with no control and no XML adapter in this file.
            IsCashSettlement = new Property_WithoutControl_Boolean(this, "IsCashSettlement", null);

            // Boolean whose extractor is named ThereNotThere. It anchors after equityExercise at
            // supplement level, reached here through this.RuleSet rather than the local mas.
            feature = new Property_WithoutControl_Boolean(
                this, "feature"
                , new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml
                        , this.RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, "feature", equityExercise //<feature>true</feature> has to be after equityExercise since it is underneath the EquityOptionTransactionSupplement
                        , new XmlValueExtractor_ThereNotThere()
                        )
                    )
                );
        }
    }

    /// <summary>
    /// Per-trade instance of the equity option. It holds one value object for each defined property
    /// plus the typed sections that depend on those values.
    /// </summary>
    public class __EQ_OP_ : TypedExtensionInstance
	{    
        /// <summary>
        /// Parent instance. Its _OP_ is set to this object in the constructor and cleared again in
        /// Delete.
        /// </summary>
        public __EQ_ __EQ;

        /// <summary>
        /// Shared definition from RuleSet.__EQ_OP, also passed to the base constructor.
        /// </summary>
        public __EQ_OP TypedExtension;

        public __EQ_OP__LegalEntityNameBuyingTheOptions LegalEntityNameBuyingTheOptions;
        public __EQ_OP__LegalEntityBuyingTheOptions LegalEntityBuyingTheOptions;
        public __EQ_OP__LegalEntityNameSellingTheOptions LegalEntityNameSellingTheOptions;
        public __EQ_OP__LegalEntitySellingTheOptions LegalEntitySellingTheOptions;
        public __EQ_OP__OptionType OptionType;
        public __EQ_OP__ExerciceType ExerciceType;
        public __EQ_OP__HasListedExpiryDateEntry HasListedExpiryDateEntry;
        public __EQ_OP__settlementType settlementType;
        public __EQ_OP__SettlementType SettlementType;
        public __EQ_OP__StrikePrice StrikePrice;
        public __EQ_OP__NumberOfOptions NumberOfOptions;
        public __EQ_OP__PricePerOptionValue PricePerOptionValue;
        public __EQ_OP__PricePerOptionCurrency PricePerOptionCurrency;
        public __EQ_OP__PaymentAmountValue PaymentAmountValue;
        public __EQ_OP__PaymentAmountCurrency PaymentAmountCurrency;
        public __EQ_OP__EconomicalQuantity EconomicalQuantity;
        public __EQ_OP__PayerPartyReference PayerPartyReference;
        public __EQ_OP__ReceiverPartyReference ReceiverPartyReference;
        public __EQ_OP__DealDescription DealDescription;
        public __EQ_OP__TradeDirectionDiagram TradeDirectionDiagram;
        public __EQ_OP__IsCashSettlement IsCashSettlement;
        public __EQ_OP__feature feature;
        
        /// <summary>
        /// Read by TrueForShare__OR__FalseForIndex to decide its result. They are not assigned in
        /// this class.
        /// </summary>
        public __EQ_OP_SH_ _SH_;
        public __EQ_OP_IN_ _IN_;

        public __EQ_AEJ_OP_ _AEJ_;
        public __EQ_AM_OP_ _AM_;
        public __EQ_EU_OP_ _EU_;
        public __EQ_JP_OP_ _JP_;
        public __EQ_EMEA_OP_ _EMEA_;

        /// <summary>
        /// Typed sections that are checked against null around the SetTypedVariables and
        /// ResetTypedVariables calls below.
        /// </summary>
        public __EQ_OP_ExerciceType_ _ExerciceType_;
        public __EQ_OP_ListedExpiryDateEntry_ _ListedExpiryDateEntry_;

        public __EQ_OP_SettlementType_ _SettlementType_;
        /// <summary>
        /// Built unconditionally by the constructor, which is why Delete calls
        /// _PaymentDate_.Delete() without a null check.
        /// </summary>
        public __EQ_OP_PaymentDate_ _PaymentDate_;
        public __EQ_OP_EquityOptionPercentInput_ _EquityOptionPercentInput_;

		/// <summary>
		/// Passes the parent instance and the shared definition to the base, then links this object
		/// into __eq._OP_.
		/// </summary>
		public __EQ_OP_(__EQ_ __eq) : base(__eq, __eq.RuleSet.__EQ_OP)
        {
            __EQ = __eq;
            __EQ._OP_ = this;

            TypedExtension = RuleSet.__EQ_OP;

            // The value objects are created before the conditional blocks below, because those
            // blocks read ExerciceType.Value, SettlementType.Value and
            // HasListedExpiryDateEntry.ValueBoolean.
            LegalEntityNameBuyingTheOptions = new __EQ_OP__LegalEntityNameBuyingTheOptions(this);
            LegalEntityBuyingTheOptions = new __EQ_OP__LegalEntityBuyingTheOptions(this);
            LegalEntityNameSellingTheOptions = new __EQ_OP__LegalEntityNameSellingTheOptions(this);
            LegalEntitySellingTheOptions = new __EQ_OP__LegalEntitySellingTheOptions(this);
            OptionType = new __EQ_OP__OptionType(this);
            ExerciceType = new __EQ_OP__ExerciceType(this);
            HasListedExpiryDateEntry = new __EQ_OP__HasListedExpiryDateEntry(this);
            settlementType = new __EQ_OP__settlementType(this);
            SettlementType = new __EQ_OP__SettlementType(this);
            StrikePrice = new __EQ_OP__StrikePrice(this);
            NumberOfOptions = new __EQ_OP__NumberOfOptions(this);
            PricePerOptionValue = new __EQ_OP__PricePerOptionValue(this);
            PricePerOptionCurrency = new __EQ_OP__PricePerOptionCurrency(this);
            PaymentAmountValue = new __EQ_OP__PaymentAmountValue(this);
            PaymentAmountCurrency = new __EQ_OP__PaymentAmountCurrency(this);
            EconomicalQuantity = new __EQ_OP__EconomicalQuantity(this);
            PayerPartyReference = new __EQ_OP__PayerPartyReference(this);
            ReceiverPartyReference = new __EQ_OP__ReceiverPartyReference(this);
            DealDescription = new __EQ_OP__DealDescription(this);
            TradeDirectionDiagram = new __EQ_OP__TradeDirectionDiagram(this);
            IsCashSettlement = new __EQ_OP__IsCashSettlement(this);
            feature = new __EQ_OP__feature(this);
            
            // The exercise section is built only when an exercise type is already set and the
            // section does not exist yet. For example, a fresh trade whose ExerciceType.Value is
            // null skips this call.
            if (ExerciceType.Value != null && _ExerciceType_ == null)
            {
                ExerciceType.SetTypedVariables();
            }

            // Same guard for the settlement section, keyed on SettlementType.Value.
            if (SettlementType.Value != null && _SettlementType_ == null)
            {
                SettlementType.SetTypedVariables();
            }
            // Created after the exercise and settlement sections and before the listed-expiry
            // section, whatever the values are.
            _PaymentDate_ = new __EQ_OP_PaymentDate_(this);

            // Builds the listed-expiry section only when the checkbox is ticked and the section is
            // still null.
            if (HasListedExpiryDateEntry.ValueBoolean && _ListedExpiryDateEntry_ == null)
            {
                HasListedExpiryDateEntry.SetTypedVariables();
            }
        }

        /// <summary>
        /// Removes the typed sections in the reverse of constructor order (listed expiry, payment
        /// date, settlement, exercise), then deletes each value object, unlinks from the parent and
        /// finally calls base.Delete.
        /// </summary>
        public override void Delete()
        {
            // Listed-expiry reset receives null, whereas the two combo resets below receive their
            // current value.
            if (HasListedExpiryDateEntry.ValueBoolean && _ListedExpiryDateEntry_ != null)
            {
                HasListedExpiryDateEntry.ResetTypedVariables(null);
            }
            
            _PaymentDate_.Delete();

            // Runs while SettlementType is still assigned; the value objects are deleted and
            // nulled only further down.
            if (SettlementType.Value != null && _SettlementType_ != null)
            {
                SettlementType.ResetTypedVariables(SettlementType.Value);
            }

            // Same for ExerciceType. This block must stay before ExerciceType.Delete, which nulls
            // the field.
            if (ExerciceType.Value != null && _ExerciceType_ != null)
            {
                ExerciceType.ResetTypedVariables(ExerciceType.Value);
            }

            // Each value object is deleted and then its field is cleared, so any access after
            // Delete will fail with a null reference.
            LegalEntityNameBuyingTheOptions.Delete();
            LegalEntityNameBuyingTheOptions = null;

            LegalEntityBuyingTheOptions.Delete();
            LegalEntityBuyingTheOptions = null;

            LegalEntityNameSellingTheOptions.Delete();
            LegalEntityNameSellingTheOptions = null;

            LegalEntitySellingTheOptions.Delete();
            LegalEntitySellingTheOptions = null;

            OptionType.Delete();
            OptionType = null;

            ExerciceType.Delete();
            ExerciceType = null;

            HasListedExpiryDateEntry.Delete();
            HasListedExpiryDateEntry = null;

            StrikePrice.Delete();
            StrikePrice = null;

            NumberOfOptions.Delete();
            NumberOfOptions = null;

            PricePerOptionValue.Delete();
            PricePerOptionValue = null;

            PricePerOptionCurrency.Delete();
            PricePerOptionCurrency = null;

            PaymentAmountValue.Delete();
            PaymentAmountValue = null;

            PaymentAmountCurrency.Delete();
            PaymentAmountCurrency = null;

            EconomicalQuantity.Delete();
            EconomicalQuantity = null;

            PayerPartyReference.Delete();
            PayerPartyReference = null;

            ReceiverPartyReference.Delete();
            ReceiverPartyReference = null;

            DealDescription.Delete();
            DealDescription = null;

            TradeDirectionDiagram.Delete();
            TradeDirectionDiagram = null;

            IsCashSettlement.Delete();
            IsCashSettlement = null;

            feature.Delete();
            feature = null;

            // Unlinks from the shared definition and the parent before the base cleanup runs last.
            TypedExtension = null;

            __EQ._OP_ = null;
            __EQ = null;

            base.Delete();
        }

        /// <summary>
        /// Applies a partial update. A null string or a nullable without a value means "leave
        /// unchanged". For example, Update(null, null, "Put", null, null, 100m, null, null) writes
        /// only OptionType and StrikePrice.
        /// </summary>
        public void Update(
            string legalEntityNameBuyingTheOptionsValue
            , string legalEntityBuyingTheOptionsValue
            , string optionTypeValue
            , string exerciceTypeValue
            , DateTime? expiryDateValue
            , decimal? strikePriceValue
            , long? numberOfOptionsValueInteger
            , decimal? pricePerOptionValueDecimal
            )
        {
            if (legalEntityNameBuyingTheOptionsValue != null)
            {
                // Each write is bracketed: UpdatedPropertyIdentification is set to the shared
                // definition's property before the assignment and cleared right after, so that
                // only this assignment is tagged.
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(DocumentTypeInstance.RuleSet.__EQ_OP.LegalEntityNameBuyingTheOptions);
                LegalEntityNameBuyingTheOptions.Value = legalEntityNameBuyingTheOptionsValue;
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = null;
            }

            if (legalEntityBuyingTheOptionsValue != null)
            {
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(DocumentTypeInstance.RuleSet.__EQ_OP.LegalEntityBuyingTheOptions);
                LegalEntityBuyingTheOptions.Value = legalEntityBuyingTheOptionsValue;
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = null;
            }

            if (optionTypeValue != null)
            {
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(DocumentTypeInstance.RuleSet.__EQ_OP.OptionType);
                OptionType.Value = optionTypeValue;
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = null;
            }

            if (exerciceTypeValue != null)
            {
                // Runs before the expiry-date block, so a new exercise type is set earlier in the
                // same call.
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(DocumentTypeInstance.RuleSet.__EQ_OP.ExerciceType);
                ExerciceType.Value = exerciceTypeValue;
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = null;
            }

            // Writes through _ExerciceType_, so the exercise section must already exist when an
            // expiry date is passed. The tag names the ExpiryDate_GuiOnly property of the
            // __EQ_OP_ExerciceType definition.
            if (expiryDateValue != null)
            {
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(DocumentTypeInstance.RuleSet.__EQ_OP_ExerciceType.ExpiryDate_GuiOnly);
                _ExerciceType_.ExpiryDate_GuiOnly.ValueDate = expiryDateValue;
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = null;
            }

            // From here on the nullable checks use HasValue, which is equivalent to the != null
            // tests above.
            if (strikePriceValue.HasValue == true)
            {
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(DocumentTypeInstance.RuleSet.__EQ_OP.StrikePrice);
                StrikePrice.ValueDecimal = strikePriceValue;
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = null;
            }

            if (numberOfOptionsValueInteger.HasValue == true)
            {
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(DocumentTypeInstance.RuleSet.__EQ_OP.NumberOfOptions);
                // NumberOfOptions takes a long? value through ValueInteger.
                NumberOfOptions.ValueInteger = numberOfOptionsValueInteger;
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = null;
            }

            if (pricePerOptionValueDecimal.HasValue == true)
            {
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(DocumentTypeInstance.RuleSet.__EQ_OP.PricePerOptionValue);
                PricePerOptionValue.ValueDecimal = pricePerOptionValueDecimal;
                DocumentTypeInstance.TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
        }

        // Boolean inputs
        public bool TrueForShare__OR__FalseForIndex()
        {
            // _SH_ is checked first, so if both sections exist the result is true. If neither
            // exists, a plain System.Exception is thrown, so callers need one of the two sections
            // built first.
            if (_SH_ != null)
            {
                return true;
            }
            else if (_IN_ != null)
            {
                return false;
            }

            throw new System.Exception();
        }
    }
}
