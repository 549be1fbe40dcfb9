/*
 * Defines the rule-set extension that joins "SH" and "AM": it registers under __EQ_SH with code
 * "AM" and under __EQ_AM with code "SH", and both parents are given a link back to it.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Supplement Extension "SH" is appended to Document Type Extension "AM"</summary>
	public class __EQ_SH_AM : MultiInheritingModeDocumentTypeExtension
	{
		/// <summary>Parent extension</summary>
		public __EQ_SH __EQ_SH;
		/// <summary>Parent extension</summary>
		public __EQ_AM __EQ_AM;
		/// <summary>
		/// None of these four links is set here; this constructor only wires the two parents.
		/// </summary>
		public __EQ_OP_SH_AM _OP;
		public __EQ_VS_SH_AM _VS;
		public __EQ_SW_SH_AM _SW;
		public __EQ_VO_SH_AM _VO;
		public __EQ_SH_AM(
			RuleSet dataStorage) : base(dataStorage, "EQ_SH_AM", new MultiInheritedDocumentTypeExtensionIdentification[]{new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH, "AM"), new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM, "SH")})
		{
			// Both parents must already be in the rule set when this runs.
			this.__EQ_SH = dataStorage.__EQ_SH;
			this.__EQ_SH._AM = this;
			this.__EQ_AM = dataStorage.__EQ_AM;
			this.__EQ_AM._SH = this;
		}
	}
}
