/*
 * Defines the SH variant of the EQ_VS master agreement selection in three parts: the shared
 * definition, its per-document instance, and the instance of its "Select Share..." button. The
 * definition and the instance each write themselves into their parent's _SH or _SH_ field as they
 * are built, so parents reach them directly. Build creates the whole instance chain from the top
 * down for one product type selection. Clicking the button writes the chosen share's Reuters code
 * back onto the EQ instance.
 */
using System;
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;
using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.TradeVariability {
	public class _MasterAgreementSelectingEQ_VS_SH : MonoInheritingModeMasterAgreementSelectingExtension {
		public _MasterAgreementSelectingEQ_VS _MasterAgreementSelectingEQ_VS;
		public Property_Button SelectShare;
		public SharedInfoExtensionSubscribing __subscribing__MasterAgreementSelectingTail;

		public _MasterAgreementSelectingEQ_VS_SH(RuleSet dataStorage) : base(dataStorage, "MasterAgreementSelectingEQ_VS_SH", dataStorage._MasterAgreementSelectingEQ_VS, "SH") {
			_MasterAgreementSelectingEQ_VS = RuleSet._MasterAgreementSelectingEQ_VS;
			// Registers this definition on the parent so the EQ_VS definition can reach its SH
			// variant.
			_MasterAgreementSelectingEQ_VS._SH = this;

			SelectShare = new Property_Button(this, "SelectShare", "Select Share...", new PropertyControlLayout_RelativeToUp(_MasterAgreementSelectingEQ_VS._MasterAgreementSelectingEQ.AreaCode));

			// This is the same tail subscription as the IN variant, but under the key "EQ_VS_SH".
			__subscribing__MasterAgreementSelectingTail = new SharedInfoExtensionSubscribing(this, RuleSet._MasterAgreementSelectingTail, "EQ_VS_SH", new SharedInfoExtensionSubscribingComplement(new String[] { }, new PropertyControlLayout_TopOfThe2ndColumn(RuleSet._MasterAgreementSelectingEQ.AreaCode)));
		}
	}

	public class _MasterAgreementSelectingEQ_VS_SH_ : TypedExtensionInstance, I_ContributorOfMasterAgreementSelectingTail_ {
		public _MasterAgreementSelectingEQ_VS_ _MasterAgreementSelectingEQ_VS_;
		public _MasterAgreementSelecting_ _MasterAgreementSelecting_ {
			get {
				return _MasterAgreementSelectingEQ_VS_._MasterAgreementSelecting_;
			}
		}
		public _MasterAgreementSelectingEQ_VS_SH TypedExtension;
		public _MasterAgreementSelectingEQ_VS_SH__SelectShare SelectShare;

		private _MasterAgreementSelectingTail_ _tail_;
		public _MasterAgreementSelectingTail_ _Tail_ {
			get { return _tail_; }
			set {
				_tail_ = value;
			}
		}
		/// <summary>
		/// The EQ_VS_ instance is the parent, and the RuleSet's SH definition supplies the typed
		/// extension.
		/// </summary>
		public _MasterAgreementSelectingEQ_VS_SH_(_MasterAgreementSelectingEQ_VS_ _masterAgreementSelectingEQ_VS_) : base(_masterAgreementSelectingEQ_VS_, _masterAgreementSelectingEQ_VS_.RuleSet._MasterAgreementSelectingEQ_VS_SH) {
			_MasterAgreementSelectingEQ_VS_ = _masterAgreementSelectingEQ_VS_;
			_MasterAgreementSelectingEQ_VS_._SH_ = this;
			TypedExtension = RuleSet._MasterAgreementSelectingEQ_VS_SH;

			SelectShare = new _MasterAgreementSelectingEQ_VS_SH__SelectShare(this);

			// The tail instance hangs off the root master agreement selection instance, which is
			// reached through the parent chain.
			_Tail_ = new _MasterAgreementSelectingTail_(_MasterAgreementSelecting_);
		}

		/// <summary>
		/// Children (the tail, then the button) are deleted first, while their links still work.
		/// Then the EQ_VS_ parent instance is deleted and its _SH_ back-link is cleared before the
		/// base cleanup.
		/// </summary>
		public override void Delete() {
			_Tail_.Delete();
			_Tail_ = null;

			SelectShare.Delete();
			SelectShare = null;
			TypedExtension = null;

			_MasterAgreementSelectingEQ_VS_.Delete();
			_MasterAgreementSelectingEQ_VS_._SH_ = null;
			_MasterAgreementSelectingEQ_VS_ = null;
			base.Delete();
		}

		/// <summary>
		/// Builds the chain as root, EQ, VS, then SH. Each line reads the link that the previous
		/// constructor set on its parent (for example _EQ_), so the steps must stay in this order.
		/// </summary>
		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_) {
			new _MasterAgreementSelecting_(_productTypeSelecting_);
			new _MasterAgreementSelectingEQ_(_productTypeSelecting_._MasterAgreementSelecting_);
			new _MasterAgreementSelectingEQ_VS_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_);
			new _MasterAgreementSelectingEQ_VS_SH_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_._VS_);
		}
	}

	public class _MasterAgreementSelectingEQ_VS_SH__SelectShare : TypedPropertyInstance_Button {
		public _MasterAgreementSelectingEQ_VS_SH_ _MasterAgreementSelectingEQ_VS_SH_;

		public _MasterAgreementSelectingEQ_VS_SH__SelectShare(_MasterAgreementSelectingEQ_VS_SH_ masterAgreementSelectingEQ_VS_SH_) : base(masterAgreementSelectingEQ_VS_SH_, masterAgreementSelectingEQ_VS_SH_.TypedExtension.SelectShare) {
			_MasterAgreementSelectingEQ_VS_SH_ = masterAgreementSelectingEQ_VS_SH_;
		}

		public override void Delete() {
			_MasterAgreementSelectingEQ_VS_SH_ = null;
			base.Delete();
		}

		public override void Click() {
			// Opens the equity picker limited to shares, using the Equity value and data storage
			// directory that the base property instance provides.
			var form = new SelectEquityForm(Equity, UnderlyingType.EquityShare, DocumentTypeInstance.DataStoragesDirectoryInfo);

			switch (form.ShowDialog()) {
				case DialogResult.OK:
					// Stores the picked code in the ReutersCode of the EQ instance, two parents
					// up.
					_MasterAgreementSelectingEQ_VS_SH_._MasterAgreementSelectingEQ_VS_._MasterAgreementSelectingEQ_.ReutersCode.Value = form.ReutersCode;
					break;

				case DialogResult.Cancel:
					break;

				default:
					// Any dialog result other than OK or Cancel throws, and the Dispose below is
					// then skipped.
					throw (new Exception());
			}

			form.Dispose();
		}
	}
}
