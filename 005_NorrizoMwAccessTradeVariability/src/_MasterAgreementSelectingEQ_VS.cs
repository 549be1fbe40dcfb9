/*
 * Declares the variance swap branch of the EQ master agreement selection at two levels.
 * _MasterAgreementSelectingEQ_VS is the definition, built once from a RuleSet. The classes ending
 * in an underscore are the per-document instances that mirror it. Every constructor stores itself
 * in its parent's back-reference (_VS, _VS_, _IN_), so the parent must exist first, and Build
 * creates the chain in that order. Deleting an instance clears its links and also deletes its
 * parent. Removing the index instance therefore deletes the VS and EQ instances above it. The
 * index instance's SelectIndex button is the one user action here.
 */
using System;
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Variance swap mode of the EQ master agreement selection, the twin of the dividend swap
	/// one (_MasterAgreementSelectingEQ_DS): it places the transaction supplement after the
	/// trade header and the broker's variance swap details after the message text; the share
	/// and index variants (_SH, _IN) choose the underlying.
	/// </summary>
	public class _MasterAgreementSelectingEQ_VS : MonoInheritingModeMasterAgreementSelectingExtension
	{
		/// <summary>
		/// Taken from the RuleSet, so the EQ definition must be built before this one. The
		/// constructor writes this object back into its _VS field.
		/// </summary>
		public _MasterAgreementSelectingEQ _MasterAgreementSelectingEQ;

		public Property_WithoutControl_WithoutValue equitySwapTransactionSupplement;

		public Property_WithoutControl_WithoutValue swbVarianceSwapDetails;

		public _MasterAgreementSelectingEQ_VS_SH _SH;

		public _MasterAgreementSelectingEQ_VS_IN _IN;

		public _MasterAgreementSelectingEQ_VS(RuleSet dataStorage)
			: base(dataStorage, "MasterAgreementSelectingEQ_VS", dataStorage._MasterAgreementSelectingEQ, "VS")
		{
			this._MasterAgreementSelectingEQ = this.RuleSet._MasterAgreementSelectingEQ;
			this._MasterAgreementSelectingEQ._VS = this;

			// Has no control and no value. It only positions an element in the Swbml document. The
			// property is named equitySwapTransactionSupplement, while the element it places is
			// varianceSwapTransactionSupplement.
			equitySwapTransactionSupplement = new Property_WithoutControl_WithoutValue(this, "equitySwapTransactionSupplement", new PropertyXmlAdapter(
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.RuleSet._ProductTypeSelecting.trade, "varianceSwapTransactionSupplement", this.RuleSet._ProductTypeSelecting.tradeHeader)));

			// Anchored under swbExtendedTradeDetails, after the node of the MessageText property.
			swbVarianceSwapDetails = new Property_WithoutControl_WithoutValue(this, "swbVarianceSwapDetails", new PropertyXmlAdapter(
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.RuleSet._ProductTypeSelecting.swbExtendedTradeDetails, "swbVarianceSwapDetails", this.RuleSet._ProductTypeSelecting.MessageText)));
		}
	}

	public class _MasterAgreementSelectingEQ_VS_ : TypedExtensionInstance
	{
		public _MasterAgreementSelectingEQ_ _MasterAgreementSelectingEQ_;
		public _MasterAgreementSelectingEQ_VS TypedExtension;

		public _MasterAgreementSelectingEQ_VS_SH_ _SH_;

		public _MasterAgreementSelectingEQ_VS_IN_ _IN_;

		public _MasterAgreementSelecting_ _MasterAgreementSelecting_
		{
			get { return this._MasterAgreementSelectingEQ_._MasterAgreementSelecting_; }
		}

		/// <summary>
		/// Checks _SH_ before _IN_ and returns the first that exists. With neither built it throws
		/// a plain Exception, so callers may ask only once one of them has been created.
		/// </summary>
		public I_ContributorOfMasterAgreementSelectingTail_ _ContributorOfMasterAgreementSelectingTail_
		{
			get
			{
				if (_SH_ != null) return _SH_;
				if (_IN_ != null) return _IN_;
				throw new Exception();
			}
		}

		/// <summary>
		/// The base gets the parent instance and the parent definition's _VS, which the definition
		/// constructor above registered.
		/// </summary>
		public _MasterAgreementSelectingEQ_VS_(_MasterAgreementSelectingEQ_ _masterAgreementSelectingEQ_)
			: base(_masterAgreementSelectingEQ_, _masterAgreementSelectingEQ_.TypedExtension._VS)
		{
			this._MasterAgreementSelectingEQ_ = _masterAgreementSelectingEQ_;
			this._MasterAgreementSelectingEQ_._VS_ = this;
			TypedExtension = this.RuleSet._MasterAgreementSelectingEQ_VS;
		}

		public override void Delete()
		{
			TypedExtension = null;
			// A VS instance cannot exist without its EQ parent, so deleting goes up the tree.
			this._MasterAgreementSelectingEQ_.Delete();
			// The back-reference is cleared only after the parent's Delete has run, so the parent
			// still reaches this child while it deletes itself.
			this._MasterAgreementSelectingEQ_._VS_ = null;
			this._MasterAgreementSelectingEQ_ = null;
			base.Delete();
		}
	}

	/// <summary>Index variant of the variance swap selection, the twin of _MasterAgreementSelectingEQ_VS_SH_.</summary>
	public class _MasterAgreementSelectingEQ_VS_IN_ : TypedExtensionInstance, I_ContributorOfMasterAgreementSelectingTail_
	{
		public _MasterAgreementSelectingEQ_VS_ _MasterAgreementSelectingEQ_VS_;
		public _MasterAgreementSelecting_ _MasterAgreementSelecting_
		{
			get { return _MasterAgreementSelectingEQ_VS_._MasterAgreementSelecting_; }
		}
		public _MasterAgreementSelectingEQ_VS_IN TypedExtension;
		public _MasterAgreementSelectingEQ_VS_IN__SelectIndex SelectIndex;

		public _MasterAgreementSelectingTail_ _Tail_ { get; set; }

		public _MasterAgreementSelectingEQ_VS_IN_(_MasterAgreementSelectingEQ_VS_ _masterAgreementSelectingEQ_VS_)
			: base(_masterAgreementSelectingEQ_VS_, _masterAgreementSelectingEQ_VS_.RuleSet._MasterAgreementSelectingEQ_VS_IN)
		{
			_MasterAgreementSelectingEQ_VS_ = _masterAgreementSelectingEQ_VS_;
			_MasterAgreementSelectingEQ_VS_._IN_ = this;
			TypedExtension = RuleSet._MasterAgreementSelectingEQ_VS_IN;

			SelectIndex = new _MasterAgreementSelectingEQ_VS_IN__SelectIndex(this);

			// Reaches the master agreement instance through the VS and EQ parents, so it relies on
			// _MasterAgreementSelectingEQ_VS_ being assigned earlier in this constructor.
			_Tail_ = new _MasterAgreementSelectingTail_(_MasterAgreementSelecting_);
		}

		public override void Delete()
		{
			// Children go first, the tail and then the button, while this instance is still whole.
			// Only then is the link upward removed.
			_Tail_.Delete();
			_Tail_ = null;

			SelectIndex.Delete();
			SelectIndex = null;
			TypedExtension = null;

			// Also deletes the VS parent, whose own Delete goes on to the EQ instance.
			_MasterAgreementSelectingEQ_VS_.Delete();
			_MasterAgreementSelectingEQ_VS_._IN_ = null;
			_MasterAgreementSelectingEQ_VS_ = null;
			base.Delete();
		}

		/// <summary>Creates the chain in order: master agreement, EQ, VS, then IN.</summary>
		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			// Each constructor stores itself on its parent, so the next line reaches the object
			// just made through _MasterAgreementSelecting_, _EQ_ and _VS_ instead of keeping the
			// result.
			new _MasterAgreementSelecting_(_productTypeSelecting_);
			new _MasterAgreementSelectingEQ_(_productTypeSelecting_._MasterAgreementSelecting_);
			new _MasterAgreementSelectingEQ_VS_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_);
			new _MasterAgreementSelectingEQ_VS_IN_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_._VS_);
		}
	}

	public class _MasterAgreementSelectingEQ_VS_IN__SelectIndex : TypedPropertyInstance_Button
	{
		public _MasterAgreementSelectingEQ_VS_IN_ _MasterAgreementSelectingEQ_VS_IN_;

		public _MasterAgreementSelectingEQ_VS_IN__SelectIndex(_MasterAgreementSelectingEQ_VS_IN_ masterAgreementSelectingEQ_VS_IN_)
			: base(masterAgreementSelectingEQ_VS_IN_, masterAgreementSelectingEQ_VS_IN_.TypedExtension.SelectIndex)
		{
			_MasterAgreementSelectingEQ_VS_IN_ = masterAgreementSelectingEQ_VS_IN_;
		}

		public override void Delete()
		{
			_MasterAgreementSelectingEQ_VS_IN_ = null;
			base.Delete();
		}

		/// <summary>
		/// Opens the equity picker limited to indices. On OK the chosen Reuters code is written to
		/// the EQ extension; Cancel changes nothing.
		/// </summary>
		public override void Click()
		{
			// Equity is passed in together with the index filter and the document's data storages
			// directory. The using block disposes the form on every path, including the throw
			// below.
			using (var form = new SelectEquityForm(Equity, UnderlyingType.EquityIndex, DocumentTypeInstance.DataStoragesDirectoryInfo))
			{
				switch (form.ShowDialog())
				{
					case DialogResult.OK:
						// The code is stored on the EQ instance, two links up, not on this index
						// instance.
						_MasterAgreementSelectingEQ_VS_IN_._MasterAgreementSelectingEQ_VS_._MasterAgreementSelectingEQ_.ReutersCode.Value = form.ReutersCode;
						break;
					case DialogResult.Cancel:
						break;
					// Any other dialog result is unexpected and throws.
					default:
						throw new Exception();
				}
			}
		}
	}
}
