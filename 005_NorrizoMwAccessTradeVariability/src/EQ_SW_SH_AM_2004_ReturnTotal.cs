/*
 * Defines the optional not-as-specified-in-master-confirmation supplement of the 2004 share
 * return-total rule set, with its per-trade counterparts. The definition holds a
 * dividend-payment-date combo with three codes and a hidden presence-read Boolean for the
 * paymentDateOffset XML node. In the instance classes, picking SharePayment sets that Boolean
 * true, which builds the payment-date-offset child extension; other codes set it false and the
 * child is removed. Setup and teardown mirror each other: each object registers on its parent when
 * built and unregisters on Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation: BaseSupplementExtensionOptional
	{
		public __EQ_SW_SH_AM_2004_ReturnTotal          __EQ_SW_SH_AM_2004_ReturnTotal;

		public Property_ComboBox_WithDisplayedItems_Constant		returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;
		public Property_WithoutControl_Boolean		HasPaymentDateOffset;
		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset		_PaymentDateOffset;



		/// <summary>
		/// Attaches under the 2004 return-total definition, gated by its
		/// IsNOTAsSpecifiedInMasterConfirmation property.
		/// </summary>
		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation(RuleSet ruleSet) : base
			(
			ruleSet,
			"EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation",

			ruleSet.__EQ_SW_SH_AM_2004_ReturnTotal,
			"NOTAsSpecifiedInMasterConfirmation",
			ruleSet.__EQ_SW_SH_AM_2004_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation
			)
		{
			
			this.__EQ_SW_SH_AM_2004_ReturnTotal = ruleSet.__EQ_SW_SH_AM_2004_ReturnTotal;
			// Lets the parent definition reach this supplement through its
			// _NOTAsSpecifiedInMasterConfirmation field.
			this.__EQ_SW_SH_AM_2004_ReturnTotal._NOTAsSpecifiedInMasterConfirmation = this;




			// The XML adapter also carries CashSettlementPaymentDate as the node's default text
			// and no attributes; the three codes pair by index with their labels, e.g.
			// "TerminationDate" with "Termination Date".
			returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new Property_ComboBox_WithDisplayedItems_Constant
			(
				this,
				"returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference",
				"Dividend Payment Date(s)",
				new PropertyXmlAdapter(
				new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,ruleSet.__EQ_SW_SH_AM_2004_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation, "dividendDateReference", "CashSettlementPaymentDate", new XmlAttributeDefinition_None(), new XmlValueExtractor_NodeValue())
				),
				new PropertyControlLayout_RelativeToUp(ruleSet.__EQ_SW_SH_AM_2004_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation),
				new string[] { "CashSettlementPaymentDate", "SharePayment", "TerminationDate" },
				new string[] { "Cash Settlement Payment Date", "Share Payment", "Termination Date" },
				
				"CashSettlementPaymentDate",
				IsValuePropagatedToTradeSetLegs.False
			);

			// Must follow the combo, since the combo is the sibling after which the
			// paymentDateOffset node is inserted; it has no control, only presence in the XML.
			HasPaymentDateOffset = new Property_WithoutControl_Boolean
			(
				this,
				"HasPaymentDateOffset",
				new PropertyXmlAdapter(
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,ruleSet.__EQ_SW_SH_AM_2004_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation, "paymentDateOffset", returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference, new XmlValueExtractor_ThereNotThere())
				),
				null,
				IsValuePropagatedToTradeSetLegs.False
			);

		}
	}

	public class __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_: TypedExtensionInstance
	{
		public	__EQ_SW_SH_AM_2004_ReturnTotal_											__EQ_SW_SH_AM_2004_ReturnTotal_;
		public	__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation			TypedExtension;
		public	__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference		returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;
		public	__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset		HasPaymentDateOffset;
		public	__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_		_PaymentDateOffset_;

		
		
		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_(__EQ_SW_SH_AM_2004_ReturnTotal_ theParentTypedExtension): base (
			
			theParentTypedExtension,
			
			theParentTypedExtension.RuleSet.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation
		)
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_ = theParentTypedExtension;
			// Registers on the parent instance so sibling objects and Delete can find this one.
			this.__EQ_SW_SH_AM_2004_ReturnTotal_._NOTAsSpecifiedInMasterConfirmation_ = this;
			TypedExtension = RuleSet.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;



			
			// Order matters: the combo's change handler reads HasPaymentDateOffset through this
			// instance.
			returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference (this);
			HasPaymentDateOffset = new __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset (this);


			
		}


		/// <summary>
		/// Children go first, each deleted then nulled; the parent's link and this object's links
		/// are cleared last, before base cleanup.
		/// </summary>
		public override void Delete()
		{
			
			
			returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference.Delete();
			returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = null;


					HasPaymentDateOffset.Delete();
			HasPaymentDateOffset = null;


			TypedExtension = null;
			this.__EQ_SW_SH_AM_2004_ReturnTotal_._NOTAsSpecifiedInMasterConfirmation_ = null;

			this.__EQ_SW_SH_AM_2004_ReturnTotal_ = null;
			
			
			base.Delete();
		}
	}

	public class __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference: TypedPropertyInstance_ItemList_Constant
	{
		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_			__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_;
	
		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference			(__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ thisTypedExtension):		base (
			thisTypedExtension,
			thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference
			)
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = thisTypedExtension;
		}

		public override void Delete()
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = null;
			
			base.Delete();
		}


		public override void ValueChanged_WhileLoadingFromXml()
		{
			// Only the exact code "SharePayment" turns the offset on; "CashSettlementPaymentDate"
			// and "TerminationDate" turn it off.
			if (Value=="SharePayment")
			{
				
				__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_.HasPaymentDateOffset.ValueBoolean =true;
			}
			else 
			{
				__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_.HasPaymentDateOffset.ValueBoolean =false;
			}
		}
		/// <summary>
		/// A GUI change follows the same rule as loading from XML.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			ValueChanged_WhileLoadingFromXml();
		}
	}


	public class __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset: TypedPropertyInstance_Boolean
	{
		public	__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_		__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_;

		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__HasPaymentDateOffset(
			__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ thisTypedExtention) : base (
			thisTypedExtention,
			thisTypedExtention.TypedExtension.HasPaymentDateOffset
			)
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = thisTypedExtention;

		}

		public override void Delete()
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ = null;
			base.Delete();
		}
		public override void InitializeValue()
		{
			// False fits the combo's default, CashSettlementPaymentDate.
			ValueBoolean = false;
		}
		public override void SetTypedVariables()
		{
			// Not kept locally; ResetTypedVariables finds it through the parent instance's
			// _PaymentDateOffset_ field.
			new __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_(
				this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_
				);
		}
		/// <summary>
		/// The selected-extension code is unused; the offset child is deleted unconditionally.
		/// </summary>
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_.Delete();
		}
	}
}
