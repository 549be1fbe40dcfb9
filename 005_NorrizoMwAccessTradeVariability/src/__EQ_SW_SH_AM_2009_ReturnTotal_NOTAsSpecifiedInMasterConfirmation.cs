/*
 * Defines the rules and per-trade state for the "not as specified in the master confirmation"
 * supplement of a 2009 return-total equity swap, and for its optional dividend payment date
 * offset. The classes come in two layers. Classes deriving from BaseSupplementExtensionOptional
 * are built from a RuleSet and declare the properties, their Swbml XML placement and their
 * on-screen layout. Classes deriving from TypedExtensionInstance or TypedPropertyInstance hold the
 * values for one trade. Choosing "SharePayment" as the dividend date reference sets a hidden
 * boolean, and that boolean's overrides create or delete the nested offset instance. The offset's
 * period multiplier follows the trade-wide EquityPaymentOffset value through its change event.
 */
using System.Windows.Forms;





using log4net;




namespace Norrizo.MwAccess.TradeVariability

{
   /// <summary>
   /// Rule-level definition of the supplement. The last base argument makes it depend on the parent
   /// return-total extension's IsNOTAsSpecifiedInMasterConfirmation property.
   /// </summary>
   public class __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation : BaseSupplementExtensionOptional

   {

      /// <summary>
      /// Parent definition taken from the RuleSet. The XML and layout setup below also reach the
      /// same object through this.RuleSet.
      /// </summary>
      public __EQ_SW_SH_AM_2009_ReturnTotal __EQ_SW_SH_AM_2009_ReturnTotal;



      public Property_ComboBox_WithDisplayedItems_Constant returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;

      /// <summary>
      /// Has no control of its own. Its value only reports whether a paymentDateOffset element
      /// exists, so it can gate the PaymentDateOffset supplement.
      /// </summary>
      public Property_WithoutControl_Boolean HasPaymentDateOffset;

      /// <summary>
      /// Back-reference that the PaymentDateOffset definition's constructor fills in with itself.
      /// It stays null until that constructor runs.
      /// </summary>
      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset _PaymentDateOffset;



      /// <summary>

      /// Constructor

      /// </summary>

      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation", ruleSet.__EQ_SW_SH_AM_2009_ReturnTotal, "NOTAsSpecifiedInMasterConfirmation", ruleSet.__EQ_SW_SH_AM_2009_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation)

      {

         // The parent has to be stored before the properties are built, because they are anchored
         // to the parent's IsNOTAsSpecifiedInMasterConfirmation.
         this.__EQ_SW_SH_AM_2009_ReturnTotal = ruleSet.__EQ_SW_SH_AM_2009_ReturnTotal;

         this.__EQ_SW_SH_AM_2009_ReturnTotal._NOTAsSpecifiedInMasterConfirmation = this;



         // Written as the first child element "dividendDateReference", with
         // "CashSettlementPaymentDate" given both to the XML adapter and as the combo's initial
         // code. The two arrays pair stored codes with display texts by index, so "SharePayment"
         // shows as "Share Payment".
         returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new Property_ComboBox_WithDisplayedItems_Constant(this, "returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference", "Dividend Payment Date(s)",

            new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_SH_AM_2009_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation, "dividendDateReference", "CashSettlementPaymentDate", new XmlAttributeDefinition_None(), new XmlValueExtractor_NodeValue())),

            new PropertyControlLayout_RelativeToUp(this.__EQ_SW_SH_AM_2009_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation), new string[] { "CashSettlementPaymentDate", "FloatingAmountPaymentDate", "SharePayment", "TerminationDate" }, new string[] { "Cash Settlement Payment Date", "Floating Amount Payment Date", "Share Payment", "Termination Date" }, "CashSettlementPaymentDate");



         // The ThereNotThere extractor turns the presence or absence of a paymentDateOffset
         // element into true or false. That element is placed after the dividendDateReference
         // sibling, so the combo above must already exist when this line runs.
         HasPaymentDateOffset = new Property_WithoutControl_Boolean(this, "HasPaymentDateOffset",

            new PropertyXmlAdapter(

               new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_SH_AM_2009_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation, "paymentDateOffset", returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference, new XmlValueExtractor_ThereNotThere())

               )

            );

      }



   }

   /// <summary>
   /// Per-trade instance of the supplement. It owns the value holders for the combo and the
   /// boolean, and it may own a PaymentDateOffset instance.
   /// </summary>
   public class __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ : TypedExtensionInstance

   {

      public __EQ_SW_SH_AM_2009_ReturnTotal_ __EQ_SW_SH_AM_2009_ReturnTotal_;

      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation TypedExtension;



      /// <summary>
      /// Value holder for the dividend date reference. Its change handlers write to
      /// HasPaymentDateOffset.
      /// </summary>
      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;

      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset HasPaymentDateOffset;

      /// <summary>
      /// Set by the offset instance's own constructor and cleared by its Delete. It is null
      /// whenever the trade has no payment date offset.
      /// </summary>
      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ _PaymentDateOffset_;



      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_(__EQ_SW_SH_AM_2009_ReturnTotal_ theParentTypedExtension) : base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation)

      {

         this.__EQ_SW_SH_AM_2009_ReturnTotal_ = theParentTypedExtension;

         // Registers this instance in the parent's slot so the parent can find and clear it.
         this.__EQ_SW_SH_AM_2009_ReturnTotal_._NOTAsSpecifiedInMasterConfirmation_ = this;

         // Rule-level definition. The property instances built next read their definitions from
         // it, so it has to be set first.
         TypedExtension = this.RuleSet.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;



         returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(this);

         // Built after the combo instance. Both must exist before any value change reaches the
         // combo's handlers, because those handlers dereference HasPaymentDateOffset.
         HasPaymentDateOffset = new __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset(this);

      }



      /// <summary>
      /// Deletes the child value holders first, then breaks the links in both directions, and only
      /// then lets the base class delete itself.
      /// </summary>
      public override void Delete()

      {

         returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference.Delete();

         returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = null;



         HasPaymentDateOffset.Delete();

         HasPaymentDateOffset = null;



         TypedExtension = null;

         this.__EQ_SW_SH_AM_2009_ReturnTotal_._NOTAsSpecifiedInMasterConfirmation_ = null;

         this.__EQ_SW_SH_AM_2009_ReturnTotal_ = null;

         base.Delete();

      }

   }



   /// <summary>
   /// Per-trade value of the dividend date reference. A change to it decides whether a payment date
   /// offset applies.
   /// </summary>
   public class __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference : TypedPropertyInstance_ItemList_Constant

   {

      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_;



      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference)

      {

         this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = thisTypedExtension;

      }



      public override void Delete()

      {

         this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = null;

         base.Delete();

      }



      /// <summary>
      /// Only "SharePayment" turns the offset on. For example, loading "SharePayment" sets
      /// HasPaymentDateOffset to true, while loading "TerminationDate" or any other code sets it to
      /// false.
      /// </summary>
      public override void ValueChanged_WhileLoadingFromXml()

      {

         if (this.Value=="SharePayment")

            this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_.HasPaymentDateOffset.ValueBoolean = true;

         else

            this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_.HasPaymentDateOffset.ValueBoolean = false; 

      }

      /// <summary>
      /// A change made in the GUI applies the same rule as a change made while loading XML.
      /// </summary>
      public override void ValueChanged_OccuringInTheGui()

      {

         this.ValueChanged_WhileLoadingFromXml();

      }

   }



   /// <summary>
   /// Per-trade boolean whose overrides create and remove the PaymentDateOffset instance.
   /// </summary>
   public class __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset : TypedPropertyInstance_Boolean

   {

      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_;



      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset(__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ thisTypedExtention) : base(thisTypedExtention, thisTypedExtention.TypedExtension.HasPaymentDateOffset)

      {

         this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = thisTypedExtention;

      }



      public override void Delete()

      {

         this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = null;

         base.Delete();

      }



      /// <summary>
      /// A new trade starts without a payment date offset.
      /// </summary>
      public override void InitializeValue()

      {

         this.ValueBoolean = false;

      }



      public override void SetTypedVariables()

      {

         // The new instance registers itself in the parent's _PaymentDateOffset_ field through its
         // constructor, so the result of new is not kept here.
         new __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_(this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_);

      }



      public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)

      {

         // Deletes the offset instance through the parent's back-reference. That instance's Delete
         // then nulls the same field.
         this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_.Delete();

      }

   }



   /// <summary>
   /// Rule-level definition of the offset. The last base argument ties it to the parent's
   /// HasPaymentDateOffset property.
   /// </summary>
   public class __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset : BaseSupplementExtensionOptional

   {



      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;



      /// <summary>
      /// Container element with no value and no control. It only anchors the three child elements
      /// below.
      /// </summary>
      public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset;

      public Property_TextEdit_Integer returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;

      public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period;

      public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType;



      /// <summary>

      /// Constructor

      /// </summary>

      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset", ruleSet.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation, "PaymentDateOffset", ruleSet.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.HasPaymentDateOffset)

      {

         this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation = ruleSet.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;

         // Fills the parent definition's _PaymentDateOffset slot.
         this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation._PaymentDateOffset = this;



         // The paymentDateOffset element is placed right after dividendDateReference. That is the
         // same position HasPaymentDateOffset tests for.
         returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset = new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset",

            new PropertyXmlAdapter(

            new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_SH_AM_2009_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation, "paymentDateOffset", new XmlAttributeDefinition_None(), this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference, null)));



         // The only editable part, written as the first child of paymentDateOffset and laid out
         // beneath the dividend date reference combo.
         returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new Property_TextEdit_Integer(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier", "Cur. Bus. Days aft. Pay. by I.",

            new PropertyXmlAdapter(

            new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "periodMultiplier", new XmlValueExtractor_NodeValue())),

            new PropertyControlLayout_RelativeToUp(this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference));



         // The fixed "D" text follows periodMultiplier. Together with dayType below, the children
         // come out in the order periodMultiplier, period, dayType.
         returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period = new Property_WithoutControl_WithoutValue(this, "dividendConditions_dividendPaymentDate_paymentDateOffset_period",

            new PropertyXmlAdapter(

            new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "period", "D", new XmlAttributeDefinition_None(), returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier, null)));



         // The fixed "CurrencyBusiness" day type is placed after period, so this must be built
         // after the period property.
         returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType = new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType",

            new PropertyXmlAdapter(

            new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "dayType", "CurrencyBusiness", new XmlAttributeDefinition_None(), returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period, null)));



      }



   }



   /// <summary>
   /// Per-trade instance of the offset. It holds only the period multiplier value.
   /// </summary>
   public class __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ : TypedExtensionInstance

   {

      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_;

      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset TypedExtension;



      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;



      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_(__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ theParentTypedExtension) : base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset)

      {

         this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = theParentTypedExtension;

         this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_ = this;

         // Set before the multiplier is built, because the multiplier's base constructor reads its
         // definition from TypedExtension.
         TypedExtension = this.RuleSet.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset;



         returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(this);

      }



      /// <summary>
      /// Deletes the multiplier first so that it can unsubscribe its event, then clears the links.
      /// </summary>
      public override void Delete()

      {

         returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier.Delete();

         returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = null;



         TypedExtension = null;

         this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_ = null;

         this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = null;

         base.Delete();

      }

   }



   /// <summary>
   /// Per-trade period multiplier whose value copies the trade-wide EquityPaymentOffset.
   /// </summary>
   public class __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier : TypedPropertyInstance_Integer

   {

      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_;



      private __EQ_SW__EquityPaymentOffset equityPaymentOffset;



      public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier)

      {

         this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ = thisTypedExtension;

         // Walks up the chain of parent instances to the root equity swap instance and takes its
         // EquityPaymentOffset.
         this.equityPaymentOffset = this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_.__EQ_SW_SH_AM_2009_ReturnTotal_.__EQ_SW_SH_AM_2009_.__EQ_SW_SH_AM_.__EQ_SW_SH_.__EQ_SW_.EquityPaymentOffset;

         // Subscribing keeps this value in step with later edits to the shared offset.
         this.equityPaymentOffset.ValueChangedEvent += new EventDelegate(this.EquityPaymentOffset_ValueChangedEvent);

      }



      public override void Delete()

      {

         // Removing with a new delegate works because delegates with the same target and method
         // compare equal. Without this, the shared property would keep calling into, and keep
         // alive, a deleted instance.
         this.equityPaymentOffset.ValueChangedEvent -= new EventDelegate(this.EquityPaymentOffset_ValueChangedEvent);

         this.equityPaymentOffset = null;



         this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ = null;

         base.Delete();

      }



      private void EquityPaymentOffset_ValueChangedEvent()

      {

         // Copies the shared offset verbatim. An edit to this field is overwritten at the next
         // change of EquityPaymentOffset.
         this.Value = this.equityPaymentOffset.Value;

      }



      public override void InitializeValue()

      {

         // A newly created offset starts from the current shared value rather than from empty.
         this.Value = this.equityPaymentOffset.Value;

      }



   }

}
