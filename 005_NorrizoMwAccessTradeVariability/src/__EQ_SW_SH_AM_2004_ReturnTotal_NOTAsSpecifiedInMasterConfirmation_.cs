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
	/// __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_: EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation	
	/// </<generated_comment>

	public class __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_: TypedExtensionInstance
	{
		/// <gendoc>
		/// <<generated_inner_variables>>
			public __EQ_SW_SH_AM_2004_ReturnTotal_  __EQ_SW_SH_AM_2004_ReturnTotal_;
			/// <summary>
			/// The rule-set extension this instance types.
			/// </summary>
			public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation TypedExtension;
			/// <summary>
			/// Fixed dayType holder. It is set from outside this class, because the constructor
			/// does not create it.
			/// </summary>
			public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType;
			/// <summary>
			/// Fixed period holder. Like dayType, it is not created in the constructor.
			/// </summary>
			public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period;
			/// <summary>
			/// The PaymentDateOffset_ constructor sets this link on its parent. ResetTypedVariables
			/// deletes it.
			/// </summary>
			public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset_ _PaymentDateOffset_;
		/// </<generated_inner_variables>>
		/// </gendoc>
		/// <summary>
		/// The typed variable for the extension __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.
		/// </summary>
		/// <param name="theParentTypedExtension">The calling extension. Pas 'this' at invocation</param>
		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_(__EQ_SW_SH_AM_2004_ReturnTotal_ theParentTypedExtension) : base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation)
		{
			// Back link to the ReturnTotal typed instance. It is cleared in Delete.
			this.__EQ_SW_SH_AM_2004_ReturnTotal_=theParentTypedExtension;
			__EQ_SW_SH_AM_2004_ReturnTotal_._NOTAsSpecifiedInMasterConfirmation_=this;

			// Shared rule-set extension. Delete only drops the reference to it.
			TypedExtension= RuleSet.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;

		}

		/// <summary>
		/// Deletes dayType and period, then drops the links to the parent. base.Delete runs last.
		/// If either child was never assigned, the Delete call on it fails.
		/// </summary>
		public override void Delete()
		{
			/// <gendoc>
			/// <<generated_destructor>>
				returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType.Delete();
				returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType= null;
				returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period.Delete();
				returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period= null;
				TypedExtension= null;
			/// <<generated_destructor>>
			/// </gendoc>
			__EQ_SW_SH_AM_2004_ReturnTotal_._NOTAsSpecifiedInMasterConfirmation_= null;
			// The parent's slot was cleared just before this, so the parent no longer refers to a
			// deleted instance.
			__EQ_SW_SH_AM_2004_ReturnTotal_= null;
			
			base.Delete();
		}

		/// <summary>
		/// Removes the PaymentDateOffset child. This fails if that child has not been created.
		/// </summary>
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			/// <gendoc>
			/// <<generated_reset_typed_variables>>
				_PaymentDateOffset_.Delete();
			/// </<generated_reset_typed_variables>>
			/// </gendoc>
		}

	}

	/// <summary>
	///		Class modelizing the property returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType of a DocumentTypeInstance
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
	public class __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType : TypedPropertyInstance_String 
	{
		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_;

		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType(__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ thisTypedExtension): 
			base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType)
		{
			// Back reference to the owning typed extension. It is cleared in Delete.
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_=thisTypedExtension;
		}

		public override void Delete()
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_=null;
			
			base.Delete();
		}

		public override void InitializeValue()
		{
			// Must stay equal to the "CurrencyBusiness" literal in the rule-set dayType adapter.
			ValueString= "CurrencyBusiness";
		}

	}

	/// <summary>
	///		Class modelizing the property returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period of a DocumentTypeInstance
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
	public class __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period : TypedPropertyInstance_String 
	{
		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_;

		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period(__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ thisTypedExtension): 
			base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period)
		{
			// Back reference to the owning typed extension. It is cleared in Delete.
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_=thisTypedExtension;
		}

		public override void Delete()
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_=null;
			
			base.Delete();
		}

		public override void InitializeValue()
		{
			// Must stay equal to the "D" literal in the rule-set period adapter. Together with the
			// multiplier, it gives N days.
			ValueString= "D";
		}

	}


}
