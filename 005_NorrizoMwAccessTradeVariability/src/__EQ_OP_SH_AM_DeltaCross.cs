/*
 * Declares the optional "DeltaCross" supplement extension under the "AM" supplement and attaches
 * itself to that parent. It defines the "Cross Exchange" checkbox, which maps to a
 * swbCrossExchangeId element in the SWBML document.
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
	/// <summary>Typed extension class Supplement Extension "DeltaCross" for Supplement "AM" in Operation "OP_SH"</summary>
	public class __EQ_OP_SH_AM_DeltaCross : BaseSupplementExtensionOptional
	{
		/// <summary>Parent extension</summary>
		public __EQ_OP_SH_AM __EQ_OP_SH_AM;
		/// <summary>
		/// <para>Method invoked after SHML is computed: true</para>
		/// </summary>
		public Property_CheckBox CrossExchange;
		/// <summary>
		/// Set by the constructor of __EQ_OP_SH_AM_DeltaCross_CrossExchange, which reads
		/// CrossExchange from this extension, so this class must be built first.
		/// </summary>
		public __EQ_OP_SH_AM_DeltaCross_CrossExchange _CrossExchange;
		public __EQ_OP_SH_AM_DeltaCross(
			RuleSet dataStorage) : base(dataStorage, "EQ_OP_SH_AM_DeltaCross", dataStorage.__EQ_OP_SH_AM, "DeltaCross", dataStorage.__EQ_OP_SH_AM.DeltaCross)
		{
			this.__EQ_OP_SH_AM = dataStorage.__EQ_OP_SH_AM;
			this.__EQ_OP_SH_AM._DeltaCross = this;
			// This element is appended as the last child of DeltaCross rather than placed after a
			// sibling, and the checkbox sits below PriceAmount of __EQ_OP_SH_DeltaCross.
			CrossExchange = new Property_CheckBox(this, "CrossExchange", "Cross Exchange", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AppendAsLast (TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_OP_SH.DeltaCross, "swbCrossExchangeId", new XmlValueExtractor_ThereNotThere())}), new PropertyControlLayout_RelativeToUp(this.RuleSet.__EQ_OP_SH_DeltaCross.PriceAmount), IsValuePropagatedToTradeSetLegs.False);
		}
	}
}
