/*
 * Per-trade instance of the valuation date extension. It builds the editable date property and the
 * shared adjustable-date instance bound to the definition's subscription. Other code reaches the
 * date through the parent's _ValuationDate_GuiOnly_, as the observation start date check does.
 * Delete removes the shared date and the property before it clears the parent link and deletes the
 * base.
 */
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using Norrizo.MwAccess.TradeVariability;
using System.Windows.Forms;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_ValuationDate_GuiOnly_ : TypedExtensionInstance
	{
		public __EQ_VS_ __EQ_VS_;
		public new __EQ_VS_ValuationDate_GuiOnly TypedExtension;
		
		public __EQ_VS_ValuationDate_GuiOnly__Date_GuiOnly Date_GuiOnly;
		public _AdjustableDate_XmlOnly_NotApplicable_ _AdjustableDate_XmlOnly_NotApplicable_;



		public __EQ_VS_ValuationDate_GuiOnly_
		(
			__EQ_VS_ __eq_vs_
		)
		: base(__eq_vs_, __eq_vs_.TypedExtension._ValuationDate_GuiOnly)
		{
			__EQ_VS_ = __eq_vs_;
			TypedExtension = __eq_vs_.TypedExtension._ValuationDate_GuiOnly;

			Date_GuiOnly = new __EQ_VS_ValuationDate_GuiOnly__Date_GuiOnly(this);
			
			_AdjustableDate_XmlOnly_NotApplicable_ = new _AdjustableDate_XmlOnly_NotApplicable_
			(
				DocumentTypeInstance,
				ExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings,
				(TypedExtension as __EQ_VS_ValuationDate_GuiOnly).__subscribing__AdjustableDate_XmlOnly_NotApplicable
			);
			
		}

		public override void Delete() 
		{
			_AdjustableDate_XmlOnly_NotApplicable_.Delete(); _AdjustableDate_XmlOnly_NotApplicable_ = null;

			Date_GuiOnly.Delete(); Date_GuiOnly = null;
			
			__EQ_VS_ = null;
			base.Delete();
		}

	}
}
