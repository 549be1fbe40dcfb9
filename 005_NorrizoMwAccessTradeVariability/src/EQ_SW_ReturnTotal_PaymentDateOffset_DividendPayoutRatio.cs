/*
 * Defines three optional trade extensions that map screen fields onto nodes of a Swbml document,
 * each built in three layers. A definition built from the RuleSet links itself to its parent
 * definition and describes its properties and where they go in the XML. An instance built from the
 * parent instance links itself back and creates a typed property instance, which holds the value.
 * The two payment date offset extensions share one shape: their integer period multiplier copies
 * an EquityPaymentOffset value found higher in the instance tree and follows its changes. The
 * dividend payout ratio is shown as a percent and stored as a fraction, and every Delete tears
 * links down child first.
 */
using System.Windows.Forms;





#region TradeVariability
namespace Norrizo.MwAccess.TradeVariability
{
    #region Class : __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset
    /// <summary>
    /// Definition side of the payment date offset, created from the RuleSet. It holds the property
    /// descriptors that place a paymentDateOffset block, with periodMultiplier, period and dayType
    /// children, in the Swbml document, and it lays out the block's editable field.
    /// </summary>
    public class __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset
        : BaseSupplementExtensionOptional
    {
        /// <summary>
        /// Parent definition taken from the RuleSet; its dividendDateReference property anchors
        /// both the XML position and the screen position of this block.
        /// </summary>
        public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation ;
        /// <summary>
        /// Container node with no control and no value; the three child properties below name it as
        /// their owner.
        /// </summary>
        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset ;
        /// <summary>
        /// Editable field of the block; its screen value is written as the text of the
        /// periodMultiplier node.
        /// </summary>
        public Property_TextEdit_Integer returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier ;
        /// <summary>
        /// Fixed node with no control; it is written with the constant value given in the
        /// constructor.
        /// </summary>
        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period ;
        /// <summary>
        /// Fixed node with no control, placed after period and written with a constant value.
        /// </summary>
        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType ;

        /// <summary>
        /// The base receives the definition name, the parent definition, the short name and the
        /// parent's HasPaymentDateOffset property. The parent must already exist in the RuleSet,
        /// because its members are read both here and in the body.
        /// </summary>
        public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset( RuleSet ruleSet )
            : base( ruleSet,
                   "EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset",
                   ruleSet.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation,
                   "PaymentDateOffset",
                   ruleSet.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.HasPaymentDateOffset )
        {

            this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation = ruleSet.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;
            // Back-link so the parent definition can reach this child definition.
            this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation._PaymentDateOffset = this;

            // Built first because every later property names it as its owner. Per the AfterSibling
            // adapter, the node is added to the node of IsNOTAsSpecifiedInMasterConfirmation and
            // follows the dividendDateReference sibling given as the last argument.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset = new Property_WithoutControl_WithoutValue(
                this,
               "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset",
               new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(
                       TypeOfXmlDocument.Swbml,
                        this.RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation,
                        "paymentDateOffset",
                        new XmlAttributeDefinition_None(),
                        this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference
                )));
            // Inserted as the first child of paymentDateOffset, with its value read from the node
            // text. On screen it sits relative to dividendDateReference, the same property the XML
            // block follows.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new Property_TextEdit_Integer(
                this,
               "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier",
               "Cur. Bus. Days aft. Pay. by I.",
               new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(
                       TypeOfXmlDocument.Swbml,
                        returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset,
                        "periodMultiplier",
                        new XmlValueExtractor_NodeValue()
                )),
                new PropertyControlLayout_RelativeToUp(
                    this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference
                ),
                IsValuePropagatedToTradeSetLegs.False
            ) ; 

            // Written with the constant D after periodMultiplier. periodMultiplier has to be
            // assigned before this statement, because an unassigned field would be passed here as
            // null.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period = new Property_WithoutControl_WithoutValue(
                this,
               "dividendConditions_dividendPaymentDate_paymentDateOffset_period",
               new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(
                       TypeOfXmlDocument.Swbml,
                        returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset,
                        "period",
                        "D",
                        new XmlAttributeDefinition_None(),
                        returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier
                )));

            // Follows period in the same way with the constant CurrencyBusiness, so construction
            // order gives periodMultiplier, period, dayType.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType = new Property_WithoutControl_WithoutValue(
                this,
               "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType",
               new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(
                       TypeOfXmlDocument.Swbml,
                        returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset,
                        "dayType",
                        "CurrencyBusiness",
                        new XmlAttributeDefinition_None(),
                        returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period
                )));

        }

    } // end of class

    #region Class : __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_
    /// <summary>
    /// Per-trade instance of the payment date offset extension; it is created from the parent
    /// ReturnTotal instance and owns the period multiplier value.
    /// </summary>
    public class __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_
        : TypedExtensionInstance
    {  
        /// <summary>
        /// Parent instance; the period multiplier walks up from here to find the equity payment
        /// offset.
        /// </summary>
        public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ ;
        /// <summary>
        /// Shared definition from the RuleSet; the property instance reads its descriptor through
        /// this field.
        /// </summary>
        public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset TypedExtension ;
        public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier  returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier ; 
 
        /// <summary>
        /// The base call finds the definition through the parent instance's RuleSet.
        /// </summary>
        public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_(__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ theParentTypedExtension)
            : base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset)
        {
            this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = theParentTypedExtension;
            // Lets the parent instance reach this child; Delete clears the same slot.
            this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_ = this;

            // Must be set before the property instance is created. That instance's base call reads
            // the periodMultiplier descriptor through this field and would hit null otherwise.
            TypedExtension = this.RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset;

            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new  __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(this);
        }
        #region Delete
        /// <summary>
        /// Tears down in reverse of construction. The child property goes first, while its own
        /// links still work to unhook its event, and this instance's references are cleared after
        /// it.
        /// </summary>
        public override void Delete()
        {
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier.Delete();
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = null ;

            TypedExtension = null;
            // Clears the parent's slot before the parent reference itself is nulled, since the
            // parent could not be reached afterwards.
            this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_ = null;
            this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = null;
            base.Delete();
        } // end Delete()
        #endregion Delete

    } // end of class
    #endregion Class : __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_

    #region Class : __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset
    /// <summary>
    /// Integer value of the period multiplier, kept equal to the EquityPaymentOffset value of an
    /// instance several levels up the parent chain.
    /// </summary>
    public class __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier
        : TypedPropertyInstance_Integer
    {

        public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ ;
        /// <summary>
        /// Source value that the multiplier mirrors; it is kept so Delete can unsubscribe from the
        /// same object it subscribed to.
        /// </summary>
        private __EQ_SW__EquityPaymentOffset equityPaymentOffset;
        public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_  thisTypedExtension)
            : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier)
        {
            this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ = thisTypedExtension;
            // Walks the parent chain from the ReturnTotal instance up to the __EQ_SW_ instance. A
            // NullReferenceException follows if any link on the way is not yet set, so the whole
            // ancestor tree must be built first.
            this.equityPaymentOffset = this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_
                .__EQ_SW_IN_AM_2009_ReturnTotal_.__EQ_SW_IN_AM_2009_.__EQ_SW_IN_AM_.__EQ_SW_IN_.__EQ_SW_.EquityPaymentOffset;
            // From here on each change of the equity payment offset is copied into this value.
            this.equityPaymentOffset.ValueChangedEvent += this.EquityPaymentOffset_ValueChangedEvent ;
        }

        #region Delete
        /// <summary>
        /// Unsubscribes before dropping the reference. Left subscribed, the event source would keep
        /// calling this deleted instance and keep it reachable through its delegate list.
        /// </summary>
        public override void Delete()
        {
            this.equityPaymentOffset.ValueChangedEvent -= this.EquityPaymentOffset_ValueChangedEvent ;
            this.equityPaymentOffset = null;
            this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ = null;
            base.Delete();
        } // end Delete()
        #endregion Delete

        /// <summary>
        /// Copies the whole source value. If the source changes from 3 to 5, this value becomes 5,
        /// replacing whatever it held before.
        /// </summary>
        private void EquityPaymentOffset_ValueChangedEvent()
        {
          this.Value = this.equityPaymentOffset.Value ;
        } // end EquityPaymentOffset_ValueChangedEvent()

        /// <summary>
        /// Takes the starting value from the same source the handler uses, so the field matches it
        /// before any change event fires.
        /// </summary>
        public override void InitializeValue()
        {
           this.Value = this.equityPaymentOffset.Value ;
        }

    } // end of class

    #endregion Class : __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset

    #endregion Class : __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset
}
#endregion TradeVariability

#region TradeVariability
namespace Norrizo.MwAccess.TradeVariability
{
    #region Class : __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset
    /// <summary>
    /// Same definition shape as the first payment date offset, attached here to the SH_AEJ_2005
    /// ReturnTotal definition. Its properties are built in the same fixed order: owner block,
    /// periodMultiplier, period, dayType.
    /// </summary>
    public class __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset
        : BaseSupplementExtensionOptional
    {
        public __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation ;
        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset ;
        public Property_TextEdit_Integer returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier ;
        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period ;
        public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType ;

        /// <summary>
        /// Reads the parent definition and its HasPaymentDateOffset from the RuleSet, so the
        /// RuleSet must hold that parent before this constructor runs.
        /// </summary>
        public __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset( RuleSet ruleSet )
            : base( ruleSet,
                   "EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset",
                   ruleSet.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation,
                   "PaymentDateOffset",
                   ruleSet.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.HasPaymentDateOffset )
        {

            this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation = ruleSet.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;
            // Back-link from the parent definition to this child.
            this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation._PaymentDateOffset = this;

            // Placed after dividendDateReference in the node of
            // IsNOTAsSpecifiedInMasterConfirmation, like the first variant.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset = new Property_WithoutControl_WithoutValue(
                this,
               "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset",
               new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(
                       TypeOfXmlDocument.Swbml,
                        this.RuleSet.__EQ_SW_SH_AEJ_2005_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation,
                        "paymentDateOffset",
                        new XmlAttributeDefinition_None(),
                        this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference
                )));
            // The one field here built as a labeled text edit with a layout; its value becomes the
            // first child node of the block.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new Property_TextEdit_Integer(
                this,
               "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier",
               "Cur. Bus. Days aft. Pay. by I.",
               new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(
                       TypeOfXmlDocument.Swbml,
                        returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset,
                        "periodMultiplier",
                        new XmlValueExtractor_NodeValue()
                )),
                new PropertyControlLayout_RelativeToUp(
                    this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference
                ),
                IsValuePropagatedToTradeSetLegs.False
            ) ; 

            // Written with the fixed value D after periodMultiplier.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period = new Property_WithoutControl_WithoutValue(
                this,
               "dividendConditions_dividendPaymentDate_paymentDateOffset_period",
               new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(
                       TypeOfXmlDocument.Swbml,
                        returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset,
                        "period",
                        "D",
                        new XmlAttributeDefinition_None(),
                        returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier
                )));

            // Written with the fixed value CurrencyBusiness after period.
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType = new Property_WithoutControl_WithoutValue(
                this,
               "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType",
               new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(
                       TypeOfXmlDocument.Swbml,
                        returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset,
                        "dayType",
                        "CurrencyBusiness",
                        new XmlAttributeDefinition_None(),
                        returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period
                )));

        }

    } // end of class

    #region Class : __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_
    /// <summary>
    /// Instance counterpart for one trade; it links to its parent instance and owns the multiplier
    /// value.
    /// </summary>
    public class __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_
        : TypedExtensionInstance
    {  
        public __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ ;
        public __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset TypedExtension ;
        public __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier  returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier ; 
 
        public __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_(__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ theParentTypedExtension)
            : base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset)
        {
            this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = theParentTypedExtension;
            this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_ = this;

            // Assigned before the property instance is built, because that instance's base call
            // reads its descriptor from here.
            TypedExtension = this.RuleSet.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset;

            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new  __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(this);
        }
        #region Delete
        /// <summary>
        /// Deletes the child property before clearing the links that it and the parent depend on.
        /// </summary>
        public override void Delete()
        {
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier.Delete();
            returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = null ;

            TypedExtension = null;
            // The parent reference is still needed here; it is nulled only after its slot is
            // cleared.
            this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_ = null;
            this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = null;
            base.Delete();
        } // end Delete()
        #endregion Delete

    } // end of class
    #endregion Class : __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_

    #region Class : __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset
    /// <summary>
    /// Multiplier value that mirrors the EquityPaymentOffset of the __EQ_SW_ instance, reached
    /// through the SH_AEJ_2005 ancestors.
    /// </summary>
    public class __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier
        : TypedPropertyInstance_Integer
    {

        public __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ ;
        private __EQ_SW__EquityPaymentOffset equityPaymentOffset;
        public __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_  thisTypedExtension)
            : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier)
        {
            this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ = thisTypedExtension;
            // Each ancestor instance on this chain must be constructed and linked before this
            // runs.
            this.equityPaymentOffset = this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_
                .__EQ_SW_SH_AEJ_2005_ReturnTotal_.__EQ_SW_SH_AEJ_2005_.__EQ_SW_SH_AEJ_.__EQ_SW_SH_.__EQ_SW_.EquityPaymentOffset;
            // Pairs with the unsubscription in Delete, which removes the same handler.
            this.equityPaymentOffset.ValueChangedEvent += this.EquityPaymentOffset_ValueChangedEvent ;
        }

        #region Delete
        public override void Delete()
        {
            // Removing the same instance method matches the delegate added in the constructor, so
            // the subscription is really dropped.
            this.equityPaymentOffset.ValueChangedEvent -= this.EquityPaymentOffset_ValueChangedEvent ;
            this.equityPaymentOffset = null;
            this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ = null;
            base.Delete();
        } // end Delete()
        #endregion Delete

        /// <summary>
        /// Copies the source value on each change.
        /// </summary>
        private void EquityPaymentOffset_ValueChangedEvent()
        {
          this.Value = this.equityPaymentOffset.Value ;
        } // end EquityPaymentOffset_ValueChangedEvent()

        /// <summary>
        /// Initial value taken from the equity payment offset.
        /// </summary>
        public override void InitializeValue()
        {
           this.Value = this.equityPaymentOffset.Value ;
        }

    } // end of class

    #endregion Class : __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset

    #endregion Class : __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset
}
#endregion TradeVariability

#region TradeVariability
namespace Norrizo.MwAccess.TradeVariability
{
    #region Class : __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio
    /// <summary>
    /// Optional definition for a decimal dividend payout ratio under the PanAsia_2009 ReturnTotal
    /// definition, with one editable field labeled in percent.
    /// </summary>
    public class __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio
        : BaseSupplementExtensionOptional
    {
        /// <summary>
        /// Parent definition; its HasDividendPayoutRatio property serves as both XML owner and
        /// layout anchor.
        /// </summary>
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009 __EQ_SW_SH_ReturnTotal_PanAsia_2009 ;
        public Property_TextEdit_Decimal returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio ;

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio( RuleSet ruleSet )
            : base( ruleSet,
                   "EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio",
                   ruleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009,
                   "DividendPayoutRatio",
                   ruleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009.HasDividendPayoutRatio )
        {

            // After this assignment the field and the RuleSet member hold the same object, so the
            // mixed use of this.X and this.RuleSet.X below refers to one definition.
            this.__EQ_SW_SH_ReturnTotal_PanAsia_2009 = ruleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009;
            this.__EQ_SW_SH_ReturnTotal_PanAsia_2009._DividendPayoutRatio = this;

            // Inserted as the first child of the node belonging to HasDividendPayoutRatio, with
            // the node text as its value. On screen it sits relative to that same property.
            returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio = new Property_TextEdit_Decimal(
                this,
               "returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio",
               "Dividend Payout Ratio (%)",
               new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(
                       TypeOfXmlDocument.Swbml,
                        this.__EQ_SW_SH_ReturnTotal_PanAsia_2009.HasDividendPayoutRatio,
                        "dividendPayoutRatio",
                        new XmlValueExtractor_NodeValue()
                )),
                new PropertyControlLayout_RelativeToUp(
                    this.RuleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009.HasDividendPayoutRatio
                ),
                IsValuePropagatedToTradeSetLegs.False
            ) ; 
        }

    } // end of class

    #region Class : __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio_
    /// <summary>
    /// Per-trade instance of the payout ratio extension, created from the PanAsia_2009 parent
    /// instance.
    /// </summary>
    public class __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio_
        : TypedExtensionInstance
    {  
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_ __EQ_SW_SH_ReturnTotal_PanAsia_2009_ ;
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio TypedExtension ;
        /// <summary>
        /// Typed value bound through its base call to the definition's DividendPayoutRatio
        /// descriptor.
        /// </summary>
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio__returnLeg_return_dividendConditions_dividendPayoutRatio  returnLeg_return_dividendConditions_dividendPayoutRatio ; 
 
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio_(__EQ_SW_SH_ReturnTotal_PanAsia_2009_ theParentTypedExtension)
            : base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio)
        {
            this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_ = theParentTypedExtension;
            this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_._DividendPayoutRatio_ = this;

            // Set before the property instance is built, because that instance reads its
            // descriptor through this field.
            TypedExtension = this.RuleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio;

            returnLeg_return_dividendConditions_dividendPayoutRatio = new  __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio__returnLeg_return_dividendConditions_dividendPayoutRatio(this);
        }
        #region Delete
        /// <summary>
        /// Child property first, then the back-links, then the base teardown.
        /// </summary>
        public override void Delete()
        {
            returnLeg_return_dividendConditions_dividendPayoutRatio.Delete();
            returnLeg_return_dividendConditions_dividendPayoutRatio = null ;

            TypedExtension = null;
            this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_._DividendPayoutRatio_ = null;
            this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_ = null;
            base.Delete();
        } // end Delete()
        #endregion Delete

    } // end of class
    #endregion Class : __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio_

    #region Class : __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio
    /// <summary>
    /// Decimal value that converts between a percent on screen and a fraction in the XML, in both
    /// directions.
    /// </summary>
    public class __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio__returnLeg_return_dividendConditions_dividendPayoutRatio
        : TypedPropertyInstance_Decimal
    {

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio_ __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio_ ;
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio__returnLeg_return_dividendConditions_dividendPayoutRatio(__EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio_  thisTypedExtension)
            : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio)
        {
            this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio_ = thisTypedExtension;
        }

        #region Delete
        public override void Delete()
        {
            this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio_ = null;
            base.Delete();
        } // end Delete()
        #endregion Delete
        /// <summary>
        /// Rewrites the screen text in place through ref: it is parsed, divided by 100 and
        /// formatted with two to six decimals. For example 12.5 becomes 0.125 and 50 becomes 0.50,
        /// while 12.34567 becomes 0.1234567 and is rounded to 0.123457.
        /// </summary>
        public override void ProcessGuiValue(ref string valueReadFromTheGUI )
        {
            // Empty text is left as is, so an empty field stays empty instead of failing to parse.
            // Other text that is not a number makes decimal.Parse throw a FormatException.
            if (valueReadFromTheGUI!="")
            {
                // With the invariant culture a dot is read as the decimal separator whatever the
                // user's locale.
                decimal numberInPercent = decimal.Parse(valueReadFromTheGUI, System.Globalization.CultureInfo.InvariantCulture);
                numberInPercent = numberInPercent/100;
                valueReadFromTheGUI = numberInPercent.ToString("0.00####", System.Globalization.CultureInfo.InvariantCulture); 
            }//end if
        }
        /// <summary>
        /// Reverse of the screen conversion: XML text is multiplied by 100, so 0.125 becomes 12.50
        /// and 0.5 becomes 50.00. The format keeps at least one integer digit and two to six
        /// decimals.
        /// </summary>
        public override void ProcessXmlValue(ref string valueReadFromTheXML )
        {
            // Empty XML text is passed through unchanged, matching the screen side.
            if (valueReadFromTheXML!="")
            {
                decimal numberInFloat = decimal.Parse(valueReadFromTheXML, System.Globalization.CultureInfo.InvariantCulture );
                numberInFloat = numberInFloat*100;
                valueReadFromTheXML = numberInFloat.ToString("##0.00####",System.Globalization.CultureInfo.InvariantCulture); 
            }//end if
        }
    } // end of class

    #endregion Class : __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio

    #endregion Class : __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio
}
#endregion TradeVariability
