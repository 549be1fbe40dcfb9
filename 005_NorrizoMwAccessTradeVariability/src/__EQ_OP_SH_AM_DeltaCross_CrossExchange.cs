using System.Resources;
using System.Xml.Serialization;
using System.Xml.Schema;
using Norrizo.MwAccess.MwAccessCommon;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraSplashScreen;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Static extension class for Property under "CrossExchange" in Supplement Extension "DeltaCross" for Supplement "AM" in Operation "OP_SH" <para>Method invoked after SHML is computed: Append as last in &lt;swbCrossExchangeId /&gt;</para></summary>
	public class __EQ_OP_SH_AM_DeltaCross_CrossExchange : BaseSupplementExtensionOptional
	{
		/// <summary>Parent extension</summary>
		public __EQ_OP_SH_AM_DeltaCross __EQ_OP_SH_AM_DeltaCross;
		/// <summary>
		/// <para>Corresponding XML element(s) : "swbCrossExchangeId/swbCrossExchangeId/swbCrossExchangeId" = MID</para>
		/// </summary>
		public Property_ComboBox_WithoutDisplayedItems_Constant ExchangeId;
		/// <summary>
		/// Rule-set definition of the optional cross exchange block; the parent delta-cross
		/// definition must already exist on the rule set.
		/// </summary>
		public __EQ_OP_SH_AM_DeltaCross_CrossExchange(
			RuleSet ruleSet) : base(ruleSet, "EQ_OP_SH_AM_DeltaCross_CrossExchange", ruleSet.__EQ_OP_SH_AM_DeltaCross, "CrossExchange", ruleSet.__EQ_OP_SH_AM_DeltaCross.CrossExchange)
		{
			this.__EQ_OP_SH_AM_DeltaCross = ruleSet.__EQ_OP_SH_AM_DeltaCross;
			// Links the parent to this child definition so the parent's cross exchange check box
			// can find it.
			this.__EQ_OP_SH_AM_DeltaCross._CrossExchange = this;
			// Twelve allowed exchange codes with no display names and no default, so the codes
			// themselves are shown. The value goes after the DeltaInPercent sibling inside the
			// operation's delta-cross element and is not copied to trade-set legs.
			ExchangeId = new Property_ComboBox_WithoutDisplayedItems_Constant(this, "ExchangeId", "Exchange Id", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling (TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_OP_SH.DeltaCross, "swbCrossExchangeId", this.RuleSet.__EQ_OP_SH_DeltaCross.DeltaInPercent, new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(this.RuleSet.__EQ_OP_SH_AM_DeltaCross.CrossExchange), new string[]{"ASE","BOS","CIN","MID","NYS","NYQ","OUS","PSE","XPH","THM","NAQ","NMQ"} , null, IsValuePropagatedToTradeSetLegs.False);
		}
	}
}
