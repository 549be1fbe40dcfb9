/*
 * Builds the per-trade instance of the SH DeltaCross supplement, whose six property instances
 * mirror values from other parts of the trade. In its constructor, each property caches a source
 * property and subscribes a handler to that source's ValueChangedEvent, copying the source value
 * whenever it changes. InitializeValue performs the same copy on demand. Delete on the extension
 * instance deletes each property, and each property's Delete unsubscribes from its source before
 * dropping references, so a deleted instance stops reacting.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System;
    using System.Xml.Schema;
    
    
    public class __EQ_SW_SH_DeltaCross_ : TypedExtensionInstance
    {
        
        public __EQ_SW_SH_ __EQ_SW_SH_;
        
        public __EQ_SW_SH_DeltaCross TypedExtension;
        
        public __EQ_SW_SH_DeltaCross__BuyerPartyReference BuyerPartyReference;
        
        public __EQ_SW_SH_DeltaCross__SellerPartyReference SellerPartyReference;
        
        public __EQ_SW_SH_DeltaCross__InstrumentId InstrumentId;
        
        public __EQ_SW_SH_DeltaCross__PriceCurrency PriceCurrency;
        
        public __EQ_SW_SH_DeltaCross__PriceAmount PriceAmount;
        
        public __EQ_SW_SH_DeltaCross__Quantity Quantity;
        
        public bool Boolean;
        
        public __EQ_SW_SH_DeltaCross_(__EQ_SW_SH_ __eq_op_sh) : 
                base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_SW_SH_DeltaCross)
        {
            this.__EQ_SW_SH_ = __eq_op_sh;
            // Registers with the SH instance so it can reach this child; Delete clears this slot
            // again.
            this.__EQ_SW_SH_._DeltaCross_ = this;
            // Must come before the property constructors below, because each one passes
            // TypedExtension's matching field to its base constructor and would throw on a null
            // TypedExtension.
            this.TypedExtension = this.RuleSet.__EQ_SW_SH_DeltaCross;
            // Creating a property also subscribes it to its source, so from here on, changes
            // elsewhere in the trade flow into these values.
            BuyerPartyReference = new __EQ_SW_SH_DeltaCross__BuyerPartyReference(this);
            SellerPartyReference = new __EQ_SW_SH_DeltaCross__SellerPartyReference(this);
            InstrumentId = new __EQ_SW_SH_DeltaCross__InstrumentId(this);
            PriceCurrency = new __EQ_SW_SH_DeltaCross__PriceCurrency(this);
            PriceAmount = new __EQ_SW_SH_DeltaCross__PriceAmount(this);
            Quantity = new __EQ_SW_SH_DeltaCross__Quantity(this);
        }
        
        public override void Delete()
        {
            // Each property's Delete detaches its event handler, so it must run before the
            // references are dropped; otherwise the sources would keep calling into deleted
            // objects.
            this.BuyerPartyReference.Delete();
            this.BuyerPartyReference = null;
            this.SellerPartyReference.Delete();
            this.SellerPartyReference = null;
            this.InstrumentId.Delete();
            this.InstrumentId = null;
            this.PriceCurrency.Delete();
            this.PriceCurrency = null;
            this.PriceAmount.Delete();
            this.PriceAmount = null;
            this.Quantity.Delete();
            this.Quantity = null;
            this.TypedExtension = null;
            // Clears the parent's slot as well as this object's own link to the parent.
            this.__EQ_SW_SH_._DeltaCross_ = null;
            this.__EQ_SW_SH_ = null;
            base.Delete();
        }
    }
    
    public class __EQ_SW_SH_DeltaCross__BuyerPartyReference : TypedPropertyInstance_String
    {
        
        public __EQ_SW_SH_DeltaCross_ __EQ_SW_SH_DeltaCross_;
        
        /// <summary>
        /// Cached source property from the __EQ_SW_ instance, kept so Delete can unsubscribe from
        /// the same object it subscribed to.
        /// </summary>
        private __EQ_SW__LEPayingEquityLegPerformance __EQ_SW__LEPayingEquityLegPerformance;
        
        public __EQ_SW_SH_DeltaCross__BuyerPartyReference(__EQ_SW_SH_DeltaCross_ __eq_op_sh_deltaCross_) : 
                base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.BuyerPartyReference)
        {
            this.__EQ_SW_SH_DeltaCross_ = __eq_op_sh_deltaCross_;
            this.__EQ_SW__LEPayingEquityLegPerformance = this.__EQ_SW_SH_DeltaCross_.__EQ_SW_SH_.__EQ_SW_.LEPayingEquityLegPerformance;
            // Subscribing in the constructor means every later change of that source's value is
            // copied into the buyer reference.
            this.__EQ_SW__LEPayingEquityLegPerformance.ValueChangedEvent += new EventDelegate(compute);
        }
        
        public override void Delete()
        {
            // A new delegate for the same method on the same instance compares equal to the one
            // added, so this removal works even though it is a different delegate object.
            this.__EQ_SW__LEPayingEquityLegPerformance.ValueChangedEvent -= new EventDelegate(compute);
            this.__EQ_SW__LEPayingEquityLegPerformance = null;
            this.__EQ_SW_SH_DeltaCross_ = null;
            base.Delete();
        }
        
        private void compute()
        {
            // Copies the source's string value as it is, with no conversion in this step.
            this.Value = this.__EQ_SW__LEPayingEquityLegPerformance.Value;
        }
        
        /// <summary>
        /// Performs the same copy as the change handler, for callers that need the value set
        /// outright.
        /// </summary>
        public override void InitializeValue()
        {
            this.compute();
        }
        
        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            // Hands the raw XML value by reference to the product-type selector's
            // ProcessXmlValueCorrespondingToLegalEntity, which can rewrite it through the ref
            // parameter.
            this.__EQ_SW_SH_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
        }
        
        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            // The same hand-off for values typed in the GUI, so both entry paths go through one
            // conversion owned by _ProductTypeSelecting_.
            this.__EQ_SW_SH_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
        }
    }
    
    /// <summary>
    /// Mirrors the buyer property but is fed from LEReceivingEquityLegPerformance; the same
    /// subscribe, copy and legal-entity hand-off rules apply.
    /// </summary>
    public class __EQ_SW_SH_DeltaCross__SellerPartyReference : TypedPropertyInstance_String
    {
        
        public __EQ_SW_SH_DeltaCross_ __EQ_SW_SH_DeltaCross_;
        
        private __EQ_SW__LEReceivingEquityLegPerformance __EQ_SW__LEReceivingEquityLegPerformance;
        
        public __EQ_SW_SH_DeltaCross__SellerPartyReference(__EQ_SW_SH_DeltaCross_ __eq_op_sh_deltaCross_) : 
                base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.SellerPartyReference)
        {
            this.__EQ_SW_SH_DeltaCross_ = __eq_op_sh_deltaCross_;
            this.__EQ_SW__LEReceivingEquityLegPerformance = this.__EQ_SW_SH_DeltaCross_.__EQ_SW_SH_.__EQ_SW_.LEReceivingEquityLegPerformance;
            this.__EQ_SW__LEReceivingEquityLegPerformance.ValueChangedEvent += new EventDelegate(compute);
        }
        
        public override void Delete()
        {
            this.__EQ_SW__LEReceivingEquityLegPerformance.ValueChangedEvent -= new EventDelegate(compute);
            this.__EQ_SW__LEReceivingEquityLegPerformance = null;
            this.__EQ_SW_SH_DeltaCross_ = null;
            base.Delete();
        }
        
        private void compute()
        {
            this.Value = this.__EQ_SW__LEReceivingEquityLegPerformance.Value;
        }
        
        public override void InitializeValue()
        {
            this.compute();
        }
        
        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            this.__EQ_SW_SH_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
        }
        
        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            this.__EQ_SW_SH_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
        }
    }
    
    public class __EQ_SW_SH_DeltaCross__InstrumentId : TypedPropertyInstance_String
    {
        
        public __EQ_SW_SH_DeltaCross_ __EQ_SW_SH_DeltaCross_;
        
        private _MasterAgreementSelectingEQ__ReutersCode reutersCode;
        
        public __EQ_SW_SH_DeltaCross__InstrumentId(__EQ_SW_SH_DeltaCross_ __eq_op_sh_deltaCross_) : 
                base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.InstrumentId)
        {
            this.__EQ_SW_SH_DeltaCross_ = __eq_op_sh_deltaCross_;
            // The source comes from the document's master-agreement selection, not from the
            // __EQ_SW_ instance that the other properties use.
            this.reutersCode = this.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode;
            // Here InitializeValue itself is the handler, so a change event and an explicit
            // initialize perform the identical copy.
            this.reutersCode.ValueChangedEvent += new EventDelegate(this.InitializeValue);
        }
        
        public override void Delete()
        {
            // Removes the handler with an equal delegate built the same way as in the constructor.
            this.reutersCode.ValueChangedEvent -= new EventDelegate(this.InitializeValue);
            this.reutersCode = null;
            this.__EQ_SW_SH_DeltaCross_ = null;
            base.Delete();
        }
        
        public override void InitializeValue()
        {
            this.Value = this.reutersCode.Value;
        }
    }
    
    public class __EQ_SW_SH_DeltaCross__PriceCurrency : TypedPropertyInstance_String
    {
        
        public __EQ_SW_SH_DeltaCross_ __EQ_SW_SH_DeltaCross_;
        
        private __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency;
        
        public __EQ_SW_SH_DeltaCross__PriceCurrency(__EQ_SW_SH_DeltaCross_ __eq_op_sh_deltaCross_) : 
                base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.PriceCurrency)
        {
            this.__EQ_SW_SH_DeltaCross_ = __eq_op_sh_deltaCross_;
            this.__EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency = this.__EQ_SW_SH_DeltaCross_.__EQ_SW_SH_.__EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Currency;
            // Currency follows the return leg's initial net price currency, and PriceAmount
            // follows the matching amount, so the two stay a pair.
            this.__EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency.ValueChangedEvent += new EventDelegate(compute);
        }
        
        public override void Delete()
        {
            this.__EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency.ValueChangedEvent -= new EventDelegate(compute);
            this.__EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency = null;
            this.__EQ_SW_SH_DeltaCross_ = null;
            base.Delete();
        }
        
        private void compute()
        {
            this.Value = this.__EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency.Value;
        }
        
        public override void InitializeValue()
        {
            this.compute();
        }
    }
    
    public class __EQ_SW_SH_DeltaCross__PriceAmount : TypedPropertyInstance_Decimal
    {
        
        public __EQ_SW_SH_DeltaCross_ __EQ_SW_SH_DeltaCross_;
        
        public __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Amount __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Amount;
        
        public __EQ_SW_SH_DeltaCross__PriceAmount(__EQ_SW_SH_DeltaCross_ __eq_op_sh_deltaCross_) : 
                base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.PriceAmount)
        {
            this.__EQ_SW_SH_DeltaCross_ = __eq_op_sh_deltaCross_;
            this.__EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Amount = this.__EQ_SW_SH_DeltaCross_.__EQ_SW_SH_.__EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Amount;
            this.__EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Amount.ValueChangedEvent += new EventDelegate(compute);
        }
        
        public override void Delete()
        {
            this.__EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Amount.ValueChangedEvent -= new EventDelegate(compute);
            this.__EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Amount = null;
            this.__EQ_SW_SH_DeltaCross_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Copies through ValueDecimal, so a source amount of 12.50 arrives as 12.50. The source is
        /// reached again through __EQ_SW_SH_DeltaCross_.__EQ_SW_SH_.__EQ_SW_ rather than through
        /// the cached field, so that chain of links must still be set.
        /// </summary>
        private void compute()
        {
            this.ValueDecimal = this.__EQ_SW_SH_DeltaCross_.__EQ_SW_SH_.__EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Amount.ValueDecimal;
        }
        
        public override void InitializeValue()
        {
            this.compute();
        }
    }
    
    public class __EQ_SW_SH_DeltaCross__Quantity : TypedPropertyInstance_Integer
    {
        
        public __EQ_SW_SH_DeltaCross_ __EQ_SW_SH_DeltaCross_;
        
        private __EQ_SW_SH__NumberOfShares __EQ_SW_SH__NumberOfShares;
        
        public __EQ_SW_SH_DeltaCross__Quantity(__EQ_SW_SH_DeltaCross_ __eq_op_sh_deltaCross_) : 
                base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.Quantity)
        {
            this.__EQ_SW_SH_DeltaCross_ = __eq_op_sh_deltaCross_;
            // Unlike the other sources, NumberOfShares sits on the SH instance itself, not on
            // __EQ_SW_.
            this.__EQ_SW_SH__NumberOfShares = this.__EQ_SW_SH_DeltaCross_.__EQ_SW_SH_.NumberOfShares;
            this.__EQ_SW_SH__NumberOfShares.ValueChangedEvent += new EventDelegate(compute);
        }
        
        public override void Delete()
        {
            this.__EQ_SW_SH__NumberOfShares.ValueChangedEvent -= new EventDelegate(compute);
            this.__EQ_SW_SH__NumberOfShares = null;
            this.__EQ_SW_SH_DeltaCross_ = null;
            base.Delete();
        }
        
        private void compute()
        {
            // Integer copy: NumberOfShares 1000 gives Quantity 1000, which the definition maps to
            // swbQuantity.
            this.ValueInteger = this.__EQ_SW_SH__NumberOfShares.ValueInteger;
        }
        
        public override void InitializeValue()
        {
            this.compute();
        }
    }
}
