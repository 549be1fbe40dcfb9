/*
 * Defines the rule-set extension that joins the "AM" and "OP" extensions: it registers under
 * __EQ_AM with code "OP" and under __EQ_OP with code "AM", and links itself into each parent so
 * either side can reach it.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Mode "Operation" is appended to Document Type Extension "AM"</summary>
	public class __EQ_AM_OP : MultiInheritingModeDocumentTypeExtension
	{
		/// <summary>Parent extension</summary>
		public __EQ_AM __EQ_AM;
		/// <summary>Parent extension</summary>
		public __EQ_OP __EQ_OP;
		/// <summary>
		/// Not assigned by this constructor.
		/// </summary>
		public __EQ_OP_SH_AM _SH;
		public __EQ_OP_IN_AM _IN;
		public __EQ_AM_OP(
			RuleSet dataStorage) : base(dataStorage, "EQ_AM_OP", new MultiInheritedDocumentTypeExtensionIdentification[]{new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM, "OP"), new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_OP, "AM")})
		{
			// Both parents are read from the rule set, so they must already exist there when this
			// runs.
			this.__EQ_AM = dataStorage.__EQ_AM;
			this.__EQ_AM._OP = this;
			this.__EQ_OP = dataStorage.__EQ_OP;
			this.__EQ_OP._AM = this;
		}
	}
}
