/*
 * Declares the optional "DeltaCross" supplement extension under the "AEJ" supplement and attaches
 * itself to that parent. It defines one checkbox, "OffshoreCross", whose value maps to a
 * swbOffshoreCross element in the SWBML document.
 */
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
	/// <summary>Typed extension class Supplement Extension "DeltaCross" for Supplement "AEJ" in Operation "OP_SH"</summary>
	public class __EQ_OP_SH_AEJ_DeltaCross : BaseSupplementExtensionOptional
	{
		/// <summary>Parent extension</summary>
		public __EQ_OP_SH_AEJ __EQ_OP_SH_AEJ;
		/// <summary>
		/// <para>Method invoked after SHML is computed</para>
		/// </summary>
		public Property_CheckBox OffshoreCross;
		/// <summary>
		/// Filled in by the constructor of __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross, which also
		/// reads this extension's OffshoreCross property, so this class must be constructed first.
		/// </summary>
		public __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross _OffshoreCross;
		public __EQ_OP_SH_AEJ_DeltaCross(
			RuleSet ruleSet) : base(ruleSet, "EQ_OP_SH_AEJ_DeltaCross", ruleSet.__EQ_OP_SH_AEJ, "DeltaCross", ruleSet.__EQ_OP_SH_AEJ.DeltaCross)
		{
			this.__EQ_OP_SH_AEJ = ruleSet.__EQ_OP_SH_AEJ;
			this.__EQ_OP_SH_AEJ._DeltaCross = this;
			// In the XML the element goes after the DeltaInPercent sibling, and on screen the
			// checkbox sits below PriceAmount; both anchors come from __EQ_OP_SH_DeltaCross. The
			// value is not propagated to trade-set legs.
			OffshoreCross = new Property_CheckBox(this, "OffshoreCross", "Offshore Cross", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling (TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_OP_SH.DeltaCross, "swbOffshoreCross", this.RuleSet.__EQ_OP_SH_DeltaCross.DeltaInPercent, new XmlValueExtractor_ThereNotThere())}), new PropertyControlLayout_RelativeToUp(this.RuleSet.__EQ_OP_SH_DeltaCross.PriceAmount), IsValuePropagatedToTradeSetLegs.False);
		}
	}
}
