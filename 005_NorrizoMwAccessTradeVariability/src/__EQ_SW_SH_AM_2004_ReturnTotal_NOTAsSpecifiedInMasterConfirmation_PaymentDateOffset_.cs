using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using Norrizo.MwAccess.TradeVariability;
using DevExpress.XtraEditors;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// This file was generated automatically. DO NOT CHANGE IT.
	/// </summary>
	/// <<generated_comment>
	/// __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_: EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset	The extension that transfers the selection of days from the GUI to the swbml document
	/// </<generated_comment>

	public class __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_: TypedExtensionInstance
	{
		/// <gendoc>
		/// <<generated_inner_variables>>
			public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_  __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_;
			/// <summary>
			/// The rule-set extension this instance types. It is cleared in Delete.
			/// </summary>
			public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset TypedExtension;
			/// <summary>
			/// The only typed property. Period and dayType are held by the parent typed instance.
			/// </summary>
			public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;
		/// </<generated_inner_variables>>
		/// </gendoc>
		/// <summary>
		/// The typed variable for the extension __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset.
		/// </summary>
		/// <param name="theParentTypedExtension">The calling extension. Pas 'this' at invocation</param>
		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_(__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ theParentTypedExtension) : base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset)
		{
			// The parent's _PaymentDateOffset_ link is set here and cleared again in Delete.
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_=theParentTypedExtension;
			__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_=this;

			// Takes the shared rule-set extension rather than a copy. Delete only drops the
			// reference.
			TypedExtension= RuleSet.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset;

			/// <gendoc>
			/// <<generated_constructor>>
				returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier= new __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(this);
			/// </<generated_constructor>>
			/// </gendoc>
		}

		/// <summary>
		/// Children are deleted before the links back to the parent are cleared. base.Delete runs
		/// last, once every typed reference is gone.
		/// </summary>
		public override void Delete()
		{
			/// <gendoc>
			/// <<generated_destructor>>
				returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier.Delete();
				// Cleared after Delete so that a later Delete cannot reach the child a second
				// time.
				returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier= null;
				TypedExtension= null;
			/// <<generated_destructor>>
			/// </gendoc>
			__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_._PaymentDateOffset_= null;
			// The parent's slot is cleared first, and this runs before the parent reference itself
			// is dropped.
			__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_= null;
			
			// Base cleanup runs after all typed references are released.
			base.Delete();
		}

	}

	/// <summary>
	///		Class modelizing the property returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier of a DocumentTypeInstance
	///		The class is mainly used to obtain Xml data.
	/// </summary>
	/// <remarks>
	/// In the constructor, it is possible to affect 2 thing:
	/// <list type="table">
	///	<listheader>
	///			<term>Affects to</term>
	///			<description>Description</description>
	///		</listheader>
	///		<item>
	///			<term>xml level</term>
	///			<description>The way the xml result must be generated</description>	
	///		</item>
	///		<item>
	///			<term>gui level</term>
	///			<description>The way a line must be managed in the gui : the copy and paste buttons which are relative to the Grid Control controls</description>		
	///		</item>
	/// </list>
	/// </remarks>
	public class __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier : TypedPropertyInstance_Integer 
	{
		/// <summary>
		/// Back reference to the owning typed extension. It is cleared in Delete.
		/// </summary>
		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_;
		/// <summary>
		/// Offset held at the __EQ_SW_ level. This property mirrors it into the dividend payment
		/// offset.
		/// </summary>
		private __EQ_SW__EquityPaymentOffset equityPaymentOffset;

		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ thisTypedExtension): 
			base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier)
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_=thisTypedExtension;

			// Walks up the typed-extension chain to the swap root. Every level has to exist when
			// this is constructed.
			equityPaymentOffset=__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_.
				__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_.
				__EQ_SW_SH_AM_2004_ReturnTotal_.
				__EQ_SW_SH_AM_2004_.
				__EQ_SW_SH_AM_.
				__EQ_SW_SH_.
				__EQ_SW_.EquityPaymentOffset;
			// Subscribes so that edits to the swap-level offset are copied here. The matching
			// unsubscribe is in Delete.
			equityPaymentOffset.ValueChangedEvent += new EventDelegate(EquityPaymentOffset_ValueChangedEvent);

		}

		public override void Delete()
		{
			// Removes the handler before the reference is dropped. Without this, the swap-level
			// event would keep this deleted instance alive and keep updating it.
			equityPaymentOffset.ValueChangedEvent -= new EventDelegate(EquityPaymentOffset_ValueChangedEvent);
			equityPaymentOffset= null;
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_=null;
			base.Delete();
		}

		private void EquityPaymentOffset_ValueChangedEvent()
		{
			// Each change of the swap-level offset overwrites any value entered here.
			Value= equityPaymentOffset.Value;
		}

		public override void InitializeValue()
		{
			// Starts from the swap-level offset, so a new trade shows the same number of days.
			Value= equityPaymentOffset.Value;
		}

	}


}
