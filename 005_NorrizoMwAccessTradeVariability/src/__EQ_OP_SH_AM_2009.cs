using System;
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
	/// <summary>Typed extension class Supplement "SH" is appended to Document Type Extension "2009" while Operation is "AM"</summary>
	public class __EQ_OP_SH_AM_2009 : MonoInheritingModeDocumentTypeExtension
	{
		/// <summary>Parent extension</summary>
		public __EQ_OP_SH_AM __EQ_OP_SH_AM;
		/// <summary>True in case the shared information extension "EQ_OP_AM_2009" has been initialized, if not false</summary>
		public Property_WithoutControl_Boolean initialized;
		/// <summary>Subscription to shared info for EQ_OP_AM_2009</summary>
		public SharedInfoExtensionSubscribing __subscribing___EQ_OP_AM_2009;
		/// <summary>
		/// Needs the parent supplement definition and the shared EQ_OP_AM_2009 definition to be
		/// built on the rule set before this one.
		/// </summary>
		public __EQ_OP_SH_AM_2009(
			RuleSet dataStorage) : base(dataStorage, "EQ_OP_SH_AM_2009", dataStorage.__EQ_OP_SH_AM, "2009")
		{
			this.__EQ_OP_SH_AM = dataStorage.__EQ_OP_SH_AM;
			this.__EQ_OP_SH_AM._2009 = this;
			// Has no control and is not copied to trade-set legs; it only records whether the
			// shared information has been initialized.
			initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
			// Subscribes this extension, under the code "SH", to the shared information held by
			// EQ_OP_AM_2009.
			__subscribing___EQ_OP_AM_2009 = new SharedInfoExtensionSubscribing(this, this.RuleSet.__EQ_OP_AM_2009, "SH", null);
		}
	}
}
