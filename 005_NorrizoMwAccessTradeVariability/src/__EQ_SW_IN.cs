/*
 * Declares the EQ_SW_IN extension that joins __EQ_SW and __EQ_IN, along with its per-document
 * instance and typed property wrappers. The declaration builds a Delta-Cross tab, subscribes to
 * the __EQ_SW_Underlyer shared info, and defines three properties mapped to Swbml nodes. The
 * instance links its parents, wraps each property, publishes an __EQ_SW_Underlyer_, and creates
 * the _DeltaCross_ child when DeltaCross is already true. Delete undoes these steps, starting with
 * the child and publisher and ending with the parent links and the base.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    // ===== Document extensions declaration ===== 

    public class __EQ_SW_IN : MultiInheritingModeDocumentTypeExtension
    {
        #region(Declare)
        public __EQ_SW __EQ_SW;
        public __EQ_IN __EQ_IN;

        /// <summary>
        /// Created in the constructor before DeltaCross, whose layout puts that checkbox at the top
        /// left of this tab.
        /// </summary>
        public TabPageControlManager _tab__DeltaCross;

        /// <summary>
        /// Written as a futuresPriceValuation node after the valuationTimeType sibling inside
        /// __EQ_SW's valuationRules node. "false" is passed next to the node name, and no attribute
        /// definition is given.
        /// </summary>
        public Property_CheckBox returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_futuresPriceValuation;
        public Property_TextEdit_Integer NumberOfBaskets;
        public Property_CheckBox DeltaCross;

        /// <summary>
        /// Must exist before NumberOfBaskets is built, because that property's identification wraps
        /// this subscription.
        /// </summary>
        public SharedInfoExtensionSubscribing __subscribing__EQ_SW_Underlyer;

        public __EQ_SW_IN_AEJ _AEJ;
        public __EQ_SW_IN_AM _AM;
        public __EQ_SW_IN_EU _EU;
        public __EQ_SW_IN_JP _JP;
        public __EQ_SW_IN_DeltaCross _DeltaCross;
        #endregion

        /// <summary>
        /// __EQ_SW is paired with "IN" and __EQ_IN with "SW". Both must already be on the RuleSet.
        /// </summary>
        public __EQ_SW_IN(RuleSet dataStorage) :
            base(dataStorage, "EQ_SW_IN", new[]
            {
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SW, "IN"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN, "SW")
            })
        {
            __EQ_SW = dataStorage.__EQ_SW;
            __EQ_SW._IN = this;
            __EQ_IN = dataStorage.__EQ_IN;
            __EQ_IN._SW = this;

            #region(GUI)

            _tab__DeltaCross = new TabPageControlManager(this, "EQ_SW_IN_DeltaCross", "Delta-Cross", 6);

            #endregion

            #region(SharedInfo._Extension subscribersManagement)

            // Subscribes under this extension's Code with "index" as its only listed string and a
            // reference to the underlyer's singleUnderlyer node. The other complement slots are
            // null.
            __subscribing__EQ_SW_Underlyer = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_SW_Underlyer, Code,
                new SharedInfoExtensionSubscribingComplement(new[]
                {
                    "index"
                }, null, null,
                RuleSet.__.__EQ._SW.returnLeg_underlyer_singleUnderlyer, null, null));

            #endregion

            // Stored as a plain node value after the openUnits sibling inside singleUnderlyer. Its
            // control sits below the unadjusted termination date, and the value is not propagated
            // to trade-set legs.
            NumberOfBaskets = new Property_TextEdit_Integer(this, "NumberOfBaskets", "Number of Baskets",
                new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                        __EQ_SW.returnLeg_underlyer_singleUnderlyer, "openUnits",
                        new PropertyIdentification(new ExtensionIdentificationSharedInfo(__subscribing__EQ_SW_Underlyer), RuleSet.__EQ_SW_Underlyer.underlyerType),
                        new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW.returnLeg_terminationDate_adjustableDate_UnadjustedDate),
                IsValuePropagatedToTradeSetLegs.False);

            // Mapped to an swbDeltaCross node after MessageText inside swbExtendedTradeDetails. It
            // is read with XmlValueExtractor_ThereNotThere instead of a node-value extractor, and
            // it is placed on the Delta-Cross tab.
            DeltaCross = new Property_CheckBox(this, "DeltaCross", "Delta-Cross", new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                        RuleSet._ProductTypeSelecting.swbExtendedTradeDetails, "swbDeltaCross",
                        RuleSet._ProductTypeSelecting.MessageText,
                        new XmlValueExtractor_ThereNotThere())),
                new PropertyControlLayout_TopLeft(_tab__DeltaCross), IsValuePropagatedToTradeSetLegs.False);

            // futures price valuation
            returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_futuresPriceValuation = new Property_CheckBox(
                this,
                "returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_futuresPriceValuation",
                "Fut. Price Valuation",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                        RuleSet.__EQ_SW.returnLeg_rateOfReturn_valuationPriceFinal_valuationRules,
                        "futuresPriceValuation", "false", new XmlAttributeDefinition_None(),
                        RuleSet.__EQ_SW.returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationTimeType,
                        new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False);
        }
    }

    // ===== Typed extension declaration ===== 

    public class __EQ_SW_IN_ : TypedExtensionInstance, IContributor__of__EQ_SW_Underlyer_
    {
        private __EQ_SW_ __eq_sw_;
        public __EQ_IN_ __EQ_IN;

        public __EQ_SW_IN TypedExtension;

        public __EQ_SW_IN__NumberOfBaskets NumberOfBaskets;
        public __EQ_SW_IN__DeltaCross DeltaCross;
        public __EQ_SW_IN__FuturesPriceValuation FuturesPriceValuation;
        private __EQ_SW_Underlyer_ __eq_sw_underlyer_;

        /// <summary>
        /// Read in the constructor and in Delete to decide whether a Delta-Cross child must be
        /// created or removed. This class never assigns it.
        /// </summary>
        public __EQ_SW_IN_DeltaCross_ _DeltaCross_;

        #region(Accesseur f)

        public __EQ_SW_ __EQ_SW_
        {
            get { return __eq_sw_; }
            set { __eq_sw_ = value; }
        }

        #endregion

        public __EQ_SW_Underlyer_ __EQ_SW_Underlyer_
        {
            get { return __eq_sw_underlyer_; }
            set { __eq_sw_underlyer_ = value; }
        }

        public __EQ_SW_IN_AEJ_ _AEJ_;
        public __EQ_SW_IN_AM_ _AM_;
        public __EQ_SW_IN_EU_ _EU_;
        public __EQ_SW_IN_JP_ _JP_;

        #region(Constructor)

        /// <summary>
        /// __eq_op is the __EQ_SW_ parent and __eq_sh is the __EQ_IN_ parent. Only the first one
        /// goes to the base.
        /// </summary>
        public __EQ_SW_IN_(__EQ_SW_ __eq_op, __EQ_IN_ __eq_sh) :
            base(__eq_op, __eq_op.RuleSet.__EQ_SW_IN)
        {
            __EQ_SW_ = __eq_op;
            __EQ_SW_._IN_ = this;
            __EQ_IN = __eq_sh;
            __EQ_IN._SW = this;

            TypedExtension = RuleSet.__EQ_SW_IN;

            #region(New : tiers)

            // These run after TypedExtension is set, because each wrapper's constructor reads its
            // property declaration from TypedExtension. Moving them earlier would dereference
            // null.
            NumberOfBaskets = new __EQ_SW_IN__NumberOfBaskets(this);
            DeltaCross = new __EQ_SW_IN__DeltaCross(this);
            FuturesPriceValuation = new __EQ_SW_IN__FuturesPriceValuation(this);

            #endregion

            #region(SharedInfo._Extension publisher)

            __EQ_SW_Underlyer_ = new __EQ_SW_Underlyer_(this);

            // A DeltaCross value that is already true at construction gets its child at once. The
            // null check prevents a second child when one is already attached.
            if (DeltaCross.ValueBoolean && _DeltaCross_ == null)
            {
                DeltaCross.SetTypedVariables();
            }

            #endregion
        }
        #endregion(Constructor)

        #region(Delete)

        public override void Delete()
        {
            #region(Delete : tiers)

            // Mirrors the constructor check: the child is deleted only when the flag is true and a
            // child is present. As a result, ResetTypedVariables is not called here with a null
            // _DeltaCross_.
            if (DeltaCross.ValueBoolean && _DeltaCross_ != null)
            {
                DeltaCross.ResetTypedVariables(null);
            }

            // The publisher and the property wrappers are deleted before the parent links are
            // cleared, which reverses the constructor's order.
            __EQ_SW_Underlyer_.Delete();
            __EQ_SW_Underlyer_ = null;

            FuturesPriceValuation.Delete();
            FuturesPriceValuation = null;

            NumberOfBaskets.Delete();
            NumberOfBaskets = null;
            DeltaCross.Delete();
            DeltaCross = null;

            #endregion

            // Parent links are cleared before base.Delete, and each back-pointer is cleared before
            // the field used to reach it.
            TypedExtension = null;
            __EQ_IN._SW = null;
            __EQ_IN = null;
            __EQ_SW_._IN_ = null;
            __EQ_SW_ = null;

            base.Delete();
        }
        #endregion(Delete)
    }

    #region(Class __EQ_SW_IN__NumberOfBaskets)
    public class __EQ_SW_IN__NumberOfBaskets : TypedPropertyInstance_Integer
    {
        public __EQ_SW_IN_ __EQ_SW_IN_;
        #region(Constructor)

        public __EQ_SW_IN__NumberOfBaskets(__EQ_SW_IN_ __eq_sw_in_) : base(__eq_sw_in_,
            __eq_sw_in_.TypedExtension.NumberOfBaskets)
        {
            __EQ_SW_IN_ = __eq_sw_in_;
        }
        #endregion

        public override void Delete()
        {
            __EQ_SW_IN_ = null;
            base.Delete();
        }

        /// <summary>
        /// A GUI edit recomputes the notional amount and then the deal description on the __EQ_SW_
        /// parent. It reaches that parent through __EQ_SW_IN_, so it cannot run usefully after
        /// Delete has nulled that field.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            __EQ_SW_IN_.__EQ_SW_.returnLeg_notional_notionalAmount_Amount.Compute();
            __EQ_SW_IN_.__EQ_SW_.DealDescription.Compute();
        }
    }
    #endregion(Class __EQ_SW_IN__NumberOfBaskets)

    #region(Class __EQ_SW_IN__DeltaCross)
    public class __EQ_SW_IN__DeltaCross : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_IN_ __EQ_SW_IN_;
        #region(Constructor)

        public __EQ_SW_IN__DeltaCross(__EQ_SW_IN_ __eq_op_in_) : base(__eq_op_in_, __eq_op_in_.TypedExtension.DeltaCross)
        {
            __EQ_SW_IN_ = __eq_op_in_;
        }
        #endregion


        public override void Delete()
        {
            __EQ_SW_IN_ = null;
            base.Delete();
        }

        /// <summary>
        /// Raised for both XML loading and GUI edits. When there are no subscribers, the null check
        /// makes a change do nothing further.
        /// </summary>
        public event EventDelegate ValueChangedEvent;

        public override void ValueChanged_WhileLoadingFromXml()
        {
            if (ValueChangedEvent != null)
            {
                ValueChangedEvent();
            }
        }

        /// <summary>
        /// Delegates to the loading handler, so subscribers get the same single event whichever way
        /// the change arrived.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            ValueChanged_WhileLoadingFromXml();
        }

        /// <summary>
        /// The extension code argument is ignored. _DeltaCross_ must be non-null here, which the
        /// instance's Delete checks before calling.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_SW_IN_._DeltaCross_.Delete();
        }

        /// <summary>
        /// The created child is not assigned here. The instance's constructor calls this only while
        /// _DeltaCross_ is null.
        /// </summary>
        public override void SetTypedVariables()
        {
            new __EQ_SW_IN_DeltaCross_(__EQ_SW_IN_);
        }
    }
    #endregion(Class __EQ_SW_IN__DeltaCross)

    #region(Class __EQ_SW_IN__FuturesPriceValuation)
    /// <summary>
    /// Boolean wrapper for the futures price valuation checkbox. It overrides no change handler and
    /// only manages its parent reference.
    /// </summary>
    public class __EQ_SW_IN__FuturesPriceValuation : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_IN_ __EQ_SW_IN_;
        #region(Constructor)

        public __EQ_SW_IN__FuturesPriceValuation(__EQ_SW_IN_ __eq_op_in_) : base(__eq_op_in_,
            __eq_op_in_.TypedExtension.returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_futuresPriceValuation)
        {
            __EQ_SW_IN_ = __eq_op_in_;
        }
        #endregion

        public override void Delete()
        {
            __EQ_SW_IN_ = null;
            base.Delete();
        }
    }
    #endregion(Class __EQ_SW_IN__FuturesPriceValuation)
}
