/*
 * Shows a trade's XML indented in a memo editor, titled with the broker id plus the leg id when
 * present.
 */
using System.Data;
using System.Windows.Forms;
using Norrizo.MwAccess.Client.Properties;
using Norrizo.MwAccess.MwAccessCommon;
using System.Xml;

namespace Norrizo.MwAccess.Client
{
	//=====
	public partial class TradeXmlForm : DevExpress.XtraEditors.XtraForm
	{
		//---
		public TradeXmlForm()
		{
			InitializeComponent();
		}

		//---
		public void Init(string brokerId, string legId, string xml)
		{
			// A null or empty legId leaves the title as brokerId alone.
			this.Text = brokerId + (!string.IsNullOrEmpty(legId) ? " " + legId : "");

			memoEdit.Text = Tools.FormatXml(xml, Formatting.Indented);

			memoEdit.Select(0, 0);
		}
	}
}
