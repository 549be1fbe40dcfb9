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
	/// <summary>Static extension class for Property under "OffshoreCross" in Supplement Extension "DeltaCross" for Supplement "AEJ" in Operation "OP_SH" <para>Method invoked after SHML is computed: After sibling in &lt;swbOffshoreCross /&gt;</para></summary>
	public class __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross : BaseSupplementExtensionOptional
	{
		/// <summary>Parent extension</summary>
		public __EQ_OP_SH_AEJ_DeltaCross __EQ_OP_SH_AEJ_DeltaCross;
		/// <summary>
		/// <para>Corresponding XML element(s) : "swbOffshoreCross/swbOffshoreCrossLocation/str" = SEF</para>
		/// </summary>
		public Property_ComboBox_WithDisplayedItems_Constant OffshoreCrossLocation;
		/// <summary>
		/// Rule-set definition of the optional offshore cross block; it requires the parent
		/// delta-cross definition to already exist on the rule set, since both the base call and
		/// the body read it.
		/// </summary>
		public __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross(
			RuleSet ruleSet) : base(ruleSet, "EQ_OP_SH_AEJ_DeltaCross_OffshoreCross", ruleSet.__EQ_OP_SH_AEJ_DeltaCross, "OffshoreCross", ruleSet.__EQ_OP_SH_AEJ_DeltaCross.OffshoreCross)
		{
			this.__EQ_OP_SH_AEJ_DeltaCross = ruleSet.__EQ_OP_SH_AEJ_DeltaCross;
			// Links the parent to this child definition so the parent's offshore cross check box
			// can find it.
			this.__EQ_OP_SH_AEJ_DeltaCross._OffshoreCross = this;
			// A single allowed value, "GBLO" shown as "London", which is also the default, so the
			// combo box offers one choice. The value is inserted as the first child of the
			// swbOffshoreCross element and is not copied to trade-set legs.
			OffshoreCrossLocation = new Property_ComboBox_WithDisplayedItems_Constant(this, "OffshoreCrossLocation", "Location", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_InsertAsFirst (TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_OP_SH_AEJ_DeltaCross.OffshoreCross, "swbOffshoreCrossLocation", new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(this.RuleSet.__EQ_OP_SH_AEJ_DeltaCross.OffshoreCross), new string[]{"GBLO"} , new string[]{"London"} , "GBLO", IsValuePropagatedToTradeSetLegs.False);
		}
	}
}
