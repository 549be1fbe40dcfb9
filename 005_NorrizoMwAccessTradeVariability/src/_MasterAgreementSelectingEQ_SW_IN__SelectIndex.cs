/*
 * Button instance for Select Index. Clicking it opens an equity selection dialog limited to equity
 * indices and, on OK, writes the chosen Reuters code into the ReutersCode property of the EQ
 * instance, reached through the IN and SW parents.
 */
using System;
using System.Windows.Forms;

using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class _MasterAgreementSelectingEQ_SW_IN__SelectIndex : TypedPropertyInstance_Button
    {
        public _MasterAgreementSelectingEQ_SW_IN_ _MasterAgreementSelectingEQ_SW_IN_;

        public _MasterAgreementSelectingEQ_SW_IN__SelectIndex(_MasterAgreementSelectingEQ_SW_IN_ masterAgreementSelectingEQ_SW_IN_)
            :
        base(masterAgreementSelectingEQ_SW_IN_, masterAgreementSelectingEQ_SW_IN_.TypedExtension.SelectIndex)
        {
            _MasterAgreementSelectingEQ_SW_IN_ = masterAgreementSelectingEQ_SW_IN_;
        }

        public override void Delete()
        {
            _MasterAgreementSelectingEQ_SW_IN_ = null;

            base.Delete();
        }

        public override void Click()
        {
            var form = new SelectEquityForm(Equity, UnderlyingType.EquityIndex, DocumentTypeInstance.DataStoragesDirectoryInfo);

            var r = form.ShowDialog();
            switch (r)
            {
                case DialogResult.OK:
                    // The code lands on the shared EQ instance, the same target the Select Share
                    // button writes to.
                    _MasterAgreementSelectingEQ_SW_IN_._MasterAgreementSelectingEQ_SW_._MasterAgreementSelectingEQ_.ReutersCode.Value = form.ReutersCode;
                    form.Dispose();
                    break;
                case DialogResult.Cancel:
                    form.Dispose();
                    break;
                default:
                    // Any dialog result other than OK or Cancel raises a plain Exception.
                    throw new Exception();
            }
        }
    }
}
