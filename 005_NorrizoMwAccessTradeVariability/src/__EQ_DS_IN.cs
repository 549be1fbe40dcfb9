/*
 * Defines the join between the __EQ_DS and __EQ_IN extensions at two levels: a rule-set extension
 * and its per-document instance. The __EQ_DS_IN constructor links itself both ways to the two
 * parent extensions of its RuleSet and declares a GUI-only integer property and two shared-info
 * subscriptions. __EQ_DS_IN_ links the matching instance objects in the same way and builds the
 * property and contributor instances. When the user edits the basket count, the value goes into
 * the open-units XML property and drives a fixed-amount recalculation on whichever of _EU_ or _JP_
 * is attached; the deal description is then recomputed.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;



namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Built once per RuleSet. RuleSet.__EQ_DS and RuleSet.__EQ_IN must already exist, because the
    /// constructor reads both and stores itself in their _IN and _DS fields.
    /// </summary>
    public class __EQ_DS_IN : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_IN __EQ_IN;

        public Property_TextEdit_Integer NumberOfBaskets_GuiOnly;

        // Connexions
        public  SharedInfoExtensionSubscribing __subscribing__Underlyer;


        public SharedInfoExtensionSubscribing __subscribing__EQ_DS_OpenUnits;

        public __EQ_DS_IN_EU _EU;
        public __EQ_DS_IN_JP _JP;

        public __EQ_DS __EQ_DS { get; set; }

        public __EQ_DS_IN(RuleSet dataStorage)
            : base(dataStorage, "EQ_DS_IN",
                   new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_DS, "IN"),
                   new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN, "DS"))
        {
            this.__EQ_DS = dataStorage.__EQ_DS;
            __EQ_DS._IN = this;
            this.__EQ_IN = dataStorage.__EQ_IN;
            __EQ_IN._DS = this;

            // The control is laid out relative to the __EQ_DS EndOn property, and
            // IsValuePropagatedToTradeSetLegs.False stops the value from going to trade-set legs.
            NumberOfBaskets_GuiOnly = new Property_TextEdit_Integer( this, "NumberOfBaskets_GuiOnly", "Number of Baskets", null,
                new PropertyControlLayout_RelativeToUp(this.RuleSet.__EQ_DS.EndOn), IsValuePropagatedToTradeSetLegs.False);

            // Subscribes to the _Underlyer shared info under this extension's Code, with a
            // complement built from the "index" string and the __EQ_DS dividendLeg and
            // LEReceivingVariableUpcomingDividends properties. __EQ_DS_IN_EU reads this field to
            // build its RelatedExchangeId adapter, so the field must be set before that extension
            // is constructed.
            __subscribing__Underlyer = new SharedInfoExtensionSubscribing(this, RuleSet._Underlyer, Code,
                new SharedInfoExtensionSubscribingComplement(new string[] { "index" }, null, null,
                    RuleSet.__EQ_DS.dividendLeg,
                    RuleSet.__EQ_DS.LEReceivingVariableUpcomingDividends,
                    null));



            // Subscribes to the __EQ_DS_OpenUnits shared info under the fixed code "IN".
            __subscribing__EQ_DS_OpenUnits = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_DS_OpenUnits, "IN", null);

        }
    }

    /// <summary>
    /// Per-document instance. It exposes _Underlyer_ and _OpenUnits_ through the two contributor
    /// interfaces, so those shared instances can be reached from here.
    /// </summary>
    public class __EQ_DS_IN_ : TypedExtensionInstance, IContributor__of__Underlyer_, IContributor__of__EQ_DS_OpenUnits_
    {
        private __EQ_DS_ __eq_ds_; public __EQ_DS_ __EQ_DS_ { get { return __eq_ds_; } set { __eq_ds_ = value; } }
        public __EQ_IN_ __EQ_IN;
        public __EQ_DS_IN TypedExtension;

        public __EQ_DS_IN__NumberOfBaskets_GuiOnly NumberOfBaskets_GuiOnly;

        private _Underlyer_ _underlyer_; public _Underlyer_ _Underlyer_ { get { return _underlyer_; } set { _underlyer_ = value; } }
        public __EQ_DS_IN_EU_ _EU_;
        public __EQ_DS_IN_JP_ _JP_;

        public __EQ_DS_OpenUnits_ _OpenUnits_ { get; set; }


        /// <summary>
        /// Both parent instances must already exist; each is stored here and receives this object
        /// in its _IN_ or _DS slot, and Delete clears those slots.
        /// </summary>
        public __EQ_DS_IN_(__EQ_DS_ __eq_op, __EQ_IN_ __eq_sh)
            : base((TypedExtensionInstance)__eq_op, __eq_op.RuleSet.__EQ_DS_IN )
        {
            __EQ_DS_ = __eq_op;
            __EQ_DS_._IN_ = this;

            __EQ_IN = __eq_sh;
            __EQ_IN._DS = this;

            TypedExtension = this.RuleSet.__EQ_DS_IN;

            // TypedExtension must be set before this line, because the property instance's base
            // constructor reads TypedExtension.NumberOfBaskets_GuiOnly.
            NumberOfBaskets_GuiOnly = new __EQ_DS_IN__NumberOfBaskets_GuiOnly(this);

            this._Underlyer_ = new _Underlyer_( this);
            // The open-units instance is built on the parent __EQ_DS_, not on this object.
            this._OpenUnits_ = new __EQ_DS_OpenUnits_( __EQ_DS_);
        }


        /// <summary>
        /// Tears down in order: child property and contributor instances first, then the
        /// back-references held by both parents, and the base instance last.
        /// </summary>
        public override void Delete()
        {
            NumberOfBaskets_GuiOnly.Delete();
            NumberOfBaskets_GuiOnly = null;

            _OpenUnits_.Delete();
            _OpenUnits_ = null;

            this._Underlyer_.Delete();
            this._Underlyer_ = null;

            TypedExtension = null;

            // Each parent slot is cleared before our own reference is dropped, so neither parent
            // is left pointing at a deleted instance.
            __EQ_IN._DS = null;
            __EQ_IN = null;
            __EQ_DS_._IN_ = null;
            __EQ_DS_ = null;

            base.Delete();
        }
    }

    #region Property Instances

    public class __EQ_DS_IN__NumberOfBaskets_GuiOnly : TypedPropertyInstance_Integer
    {
        public __EQ_DS_IN_ __EQ_DS_IN_;

        public __EQ_DS_IN__NumberOfBaskets_GuiOnly(__EQ_DS_IN_ __eq_ds_in_)
            : base(__eq_ds_in_, __eq_ds_in_.TypedExtension.NumberOfBaskets_GuiOnly)
        {
            __EQ_DS_IN_ = __eq_ds_in_;
        }

        public override void Delete()
        {
            __EQ_DS_IN_ = null;
            base.Delete();
        }

        /// <summary>
        /// Runs after a GUI edit. It first copies the count into the open-units property. Fixed
        /// amounts are then recomputed on _EU_'s __EQ_EU_DS_ if _EU_ is set, otherwise on _JP_, and
        /// on neither if both are null. The deal description is recomputed last, after the other
        /// updates.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            __EQ_DS_IN_._OpenUnits_.XmlValue_WriteOnly.ValueInteger = ValueInteger;

            if (__EQ_DS_IN_._EU_ != null)
                __EQ_DS_IN_._EU_.__EQ_EU_DS_.DividendPeriods.ComputeFixedAmounts( ValueInteger);
            else if (__EQ_DS_IN_._JP_ != null)
                __EQ_DS_IN_._JP_.DividendPeriods.ComputeFixedAmounts(ValueInteger);

            __EQ_DS_IN_.__EQ_DS_.DealDescription.Compute();
        }
    }    
    #endregion

}
