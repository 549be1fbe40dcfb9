/*
 * Wraps the agreement-signed-on string property of a master-agreement selecting tail, keeping a
 * typed reference to its owner that Delete clears before the base teardown runs.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using log4net;
using log4net.Config;
using static Norrizo.MwAccess.DataSetFactory.LegalEntityAgreement;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Summary description for _MasterAgreementSelectingTail__AgreementSignedOn.
	/// </summary>
	public class _MasterAgreementSelectingTail__AgreementSignedOn : TypedPropertyInstance_String
	{
		/// <summary>
		/// Hides the inherited member of the same name so the owner is reachable with its concrete
		/// type.
		/// </summary>
		public new _MasterAgreementSelectingTail_ _MasterAgreementSelectingTail_;

		public _MasterAgreementSelectingTail__AgreementSignedOn(_MasterAgreementSelectingTail_ _masterAgreementSelectingTail_)
			: base(_masterAgreementSelectingTail_, _masterAgreementSelectingTail_.TypedExtension.AgreementSignedOn)
		{
			this._MasterAgreementSelectingTail_ = _masterAgreementSelectingTail_;
		}

		public override void Delete()
		{
			this._MasterAgreementSelectingTail_ = null;

			base.Delete();
		}
	}
}
