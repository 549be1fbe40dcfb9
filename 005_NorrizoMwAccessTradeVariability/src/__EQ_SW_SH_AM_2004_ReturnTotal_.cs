using System;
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
	/// __EQ_SW_SH_AM_2004_ReturnTotal_: EQ_SW_SH_AM_2004_ReturnTotal	
	/// </<generated_comment>

	public class __EQ_SW_SH_AM_2004_ReturnTotal_: TypedExtensionInstance
	{
		/// <gendoc>
		/// <<generated_inner_variables>>
			public __EQ_SW_SH_AM_2004_  __EQ_SW_SH_AM_2004_;
			/// <summary>
			/// The rule-set extension this instance types.
			/// </summary>
			public __EQ_SW_SH_AM_2004_ReturnTotal TypedExtension;
			/// <summary>
			/// Typed checkbox. Setting it creates the NOT-as-specified child, and resetting it
			/// deletes that child.
			/// </summary>
			public __EQ_SW_SH_AM_2004_ReturnTotal__IsNOTAsSpecifiedInMasterConfirmation IsNOTAsSpecifiedInMasterConfirmation;
			public __EQ_SW_SH_AM_2004_ReturnTotal__returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio;
			/// <summary>
			/// Set by the child's constructor when the checkbox creates it.
			/// </summary>
			public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ _NOTAsSpecifiedInMasterConfirmation_;
		/// </<generated_inner_variables>>
		/// </gendoc>
		/// <summary>
		/// The typed variable for the extension __EQ_SW_SH_AM_2004_ReturnTotal.
		/// </summary>
		/// <param name="theParentTypedExtension">The calling extension. Pas 'this' at invocation</param>
		public __EQ_SW_SH_AM_2004_ReturnTotal_(__EQ_SW_SH_AM_2004_ theParentTypedExtension) : base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_SH_AM_2004_ReturnTotal)
		{
			// Back link to the 2004 typed instance. The parent's _ReturnTotal_ slot is set to
			// this.
			this.__EQ_SW_SH_AM_2004_=theParentTypedExtension;
			__EQ_SW_SH_AM_2004_._ReturnTotal_=this;

			TypedExtension= RuleSet.__EQ_SW_SH_AM_2004_ReturnTotal;

			/// <gendoc>
			/// <<generated_constructor>>
				IsNOTAsSpecifiedInMasterConfirmation= new __EQ_SW_SH_AM_2004_ReturnTotal__IsNOTAsSpecifiedInMasterConfirmation(this);
				returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio= new __EQ_SW_SH_AM_2004_ReturnTotal__returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio(this);
			/// </<generated_constructor>>
			/// </gendoc>
		}

		/// <summary>
		/// Deletes the typed properties, then detaches from the parent. base.Delete runs last.
		/// </summary>
		public override void Delete()
		{
			/// <gendoc>
			/// <<generated_destructor>>
				returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio.Delete();
				IsNOTAsSpecifiedInMasterConfirmation.Delete();
				returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio= null;
				IsNOTAsSpecifiedInMasterConfirmation= null;
				TypedExtension= null;
			/// <<generated_destructor>>
			/// </gendoc>
			__EQ_SW_SH_AM_2004_._ReturnTotal_= null;
			// The parent's slot was cleared first, so the parent does not keep a deleted child.
			__EQ_SW_SH_AM_2004_= null;
			
			base.Delete();
		}

	}

	/// <summary>
	///		Class modelizing the property IsNOTAsSpecifiedInMasterConfirmation of a DocumentTypeInstance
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
	public class __EQ_SW_SH_AM_2004_ReturnTotal__IsNOTAsSpecifiedInMasterConfirmation : TypedPropertyInstance_Boolean 
	{
		/// <summary>
		/// Back reference to the owning typed extension. It is cleared in Delete.
		/// </summary>
		public __EQ_SW_SH_AM_2004_ReturnTotal_ __EQ_SW_SH_AM_2004_ReturnTotal_;

		public __EQ_SW_SH_AM_2004_ReturnTotal__IsNOTAsSpecifiedInMasterConfirmation(__EQ_SW_SH_AM_2004_ReturnTotal_ thisTypedExtention): 
			base(thisTypedExtention, thisTypedExtention.TypedExtension.IsNOTAsSpecifiedInMasterConfirmation)
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_=thisTypedExtention;
		}

		public override void Delete()
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_=null;
			
			base.Delete();
		}

		public override void InitializeValue()
		{
			// Unchecked by default, so a new trade follows the master confirmation.
			ValueBoolean= false;
		}

		/// <summary>
		/// Creating the typed child registers it in the parent's
		/// _NOTAsSpecifiedInMasterConfirmation_ slot, so the result is not kept here.
		/// </summary>
		public override void SetTypedVariables()
		{
			new __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_(this.__EQ_SW_SH_AM_2004_ReturnTotal_);
		}

		/// <summary>
		/// Deletes the child that SetTypedVariables created. This fails if the child was never set.
		/// </summary>
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_._NOTAsSpecifiedInMasterConfirmation_.Delete();
		}

	}

	/// <summary>
	///		Class modelizing the property returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio of a DocumentTypeInstance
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
	public class __EQ_SW_SH_AM_2004_ReturnTotal__returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio : TypedPropertyInstance_Decimal 
	{
		/// <summary>
		/// Back reference to the owning typed extension. It is cleared in Delete.
		/// </summary>
		public __EQ_SW_SH_AM_2004_ReturnTotal_ __EQ_SW_SH_AM_2004_ReturnTotal_;

		public __EQ_SW_SH_AM_2004_ReturnTotal__returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio(__EQ_SW_SH_AM_2004_ReturnTotal_ thisTypedExtension): 
			base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio)
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_=thisTypedExtension;
		}

		public override void Delete()
		{
			this.__EQ_SW_SH_AM_2004_ReturnTotal_=null;
			
			base.Delete();
		}

		public override void InitializeValue()
		{
			// Default of 100 percent, which becomes 1.00 in the XML.
			ValueDecimal= 100;
		}

		/// <summary>
		/// Turns the XML fraction into a percentage for the screen. For example, 0.85 gives "85.00"
		/// and 0.123456 gives "12.3456". An empty string passes through unchanged.
		/// </summary>
		public override void ProcessXmlValue(ref string valueReadFromTheXML)
		{
			if (valueReadFromTheXML != "")
			{
				// Parsed with the invariant culture, so the XML decimal point is a dot. Text that
				// is not a number throws a FormatException.
				decimal decimal_valueReadFromTheXML= System.Decimal.Parse(valueReadFromTheXML, System.Globalization.CultureInfo.InvariantCulture);
				decimal_valueReadFromTheXML= decimal_valueReadFromTheXML * 100;
				valueReadFromTheXML= decimal_valueReadFromTheXML.ToString("##0.00####", System.Globalization.CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Turns the screen percentage into a fraction for the XML. For example, 85 gives "0.85"
		/// and 12.3456 gives "0.123456". Digits beyond the sixth decimal are rounded.
		/// </summary>
		public override void ProcessGuiValue(ref string valueReadFromTheGUI)
		{
			if (valueReadFromTheGUI != "")
			{
				// The GUI string is also parsed with the invariant culture, so a comma decimal
				// separator is rejected or misread.
				decimal decimal_valueReadFromTheGUI= System.Decimal.Parse(valueReadFromTheGUI, System.Globalization.CultureInfo.InvariantCulture);
				decimal_valueReadFromTheGUI= decimal_valueReadFromTheGUI / 100;
				valueReadFromTheGUI= decimal_valueReadFromTheGUI.ToString("0.00####", System.Globalization.CultureInfo.InvariantCulture);
			}
		}
		
		public override void ValueChanged_OccuringInTheGui()
		{
			// The deal description depends on the ratio, so it is recomputed after each edit on
			// the screen.
			DocumentTypeInstance.__._EQ_._SW_.DealDescription.Compute();
		}

	}


}
