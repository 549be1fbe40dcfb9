/*
 * Button instance for Select Share. Clicking it opens the equity selection dialog restricted to
 * single shares and, when the user confirms with OK, stores the selected Reuters code in the EQ
 * instance's ReutersCode property. OK and Cancel both dispose the form, and any other dialog
 * result throws.
 */
using System;
using System.Windows.Forms;

using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class _MasterAgreementSelectingEQ_SW_SH__SelectShare : TypedPropertyInstance_Button
	{
		public _MasterAgreementSelectingEQ_SW_SH_ _MasterAgreementSelectingEQ_SW_SH_;

		public _MasterAgreementSelectingEQ_SW_SH__SelectShare(_MasterAgreementSelectingEQ_SW_SH_ masterAgreementSelectingEQ_SW_SH_)
			:
		base(masterAgreementSelectingEQ_SW_SH_, masterAgreementSelectingEQ_SW_SH_.TypedExtension.SelectShare)
		{
			_MasterAgreementSelectingEQ_SW_SH_ = masterAgreementSelectingEQ_SW_SH_;
		}

		public override void Delete()
		{
			_MasterAgreementSelectingEQ_SW_SH_ = null;

			base.Delete();
		}

		public override void Click()
		{
			var form = new SelectEquityForm(Equity, UnderlyingType.EquityShare, DocumentTypeInstance.DataStoragesDirectoryInfo);

			var r = form.ShowDialog();
			switch (r)
			{
				case DialogResult.OK:
					_MasterAgreementSelectingEQ_SW_SH_._MasterAgreementSelectingEQ_SW_._MasterAgreementSelectingEQ_.ReutersCode.Value = form.ReutersCode;
					form.Dispose();
					break;
				case DialogResult.Cancel:
					form.Dispose();
					break;
				default:
					throw new Exception();
			}
		}
	}
}
