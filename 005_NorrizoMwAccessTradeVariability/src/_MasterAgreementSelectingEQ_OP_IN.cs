/*
 * Adds an "IN" step under _MasterAgreementSelectingEQ_OP. This step puts a "Select Index..."
 * button below the AreaCode control and subscribes to _MasterAgreementSelectingTail under the code
 * "EQ_OP_IN". Build creates the chain _MasterAgreementSelecting_ → EQ_ → EQ_OP_ → this instance on
 * the product-type object, and the constructor then adds a fresh tail instance for that selection.
 * Clicking the button opens an equity picker limited to equity indices. On OK, the chosen Reuters
 * code is written into the ReutersCode property of _MasterAgreementSelectingEQ_.
 */
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
	public class _MasterAgreementSelectingEQ_OP_IN : MonoInheritingModeMasterAgreementSelectingExtension
	{
		public _MasterAgreementSelectingEQ_OP _MasterAgreementSelectingEQ_OP;


		public Property_Button SelectIndex;


		public SharedInfoExtensionSubscribing __subscribing__MasterAgreementSelectingTail;


		public _MasterAgreementSelectingEQ_OP_IN(RuleSet dataStorage) : base(dataStorage, "MasterAgreementSelectingEQ_OP_IN", dataStorage._MasterAgreementSelectingEQ_OP, "IN")
		{
			_MasterAgreementSelectingEQ_OP = RuleSet._MasterAgreementSelectingEQ_OP;
			_MasterAgreementSelectingEQ_OP._IN = this;
			
			// The button is laid out below the AreaCode control of _MasterAgreementSelectingEQ.
			SelectIndex = new Property_Button(this, "SelectIndex", "Select Index...", new PropertyControlLayout_RelativeToUp(_MasterAgreementSelectingEQ_OP._MasterAgreementSelectingEQ.AreaCode));

			// Subscribes to the tail under the code "EQ_OP_IN" with an empty string array, and
			// places it at the top of the second column next to AreaCode.
			__subscribing__MasterAgreementSelectingTail = new SharedInfoExtensionSubscribing(this, RuleSet._MasterAgreementSelectingTail, "EQ_OP_IN",
		                                                                                  						new SharedInfoExtensionSubscribingComplement(
		                                                                                  							new string[] {},
		                                                                                  							new PropertyControlLayout_TopOfThe2ndColumn(RuleSet._MasterAgreementSelectingEQ.AreaCode)
		                                                                                  						)
		                                                                                  				);
		}
	}
	
	public class _MasterAgreementSelectingEQ_OP_IN_ : TypedExtensionInstance, I_ContributorOfMasterAgreementSelectingTail_
	{
		public _MasterAgreementSelectingEQ_OP_ _MasterAgreementSelectingEQ_OP_;
		public _MasterAgreementSelectingEQ_OP_IN TypedExtension;


		public _MasterAgreementSelectingEQ_OP_IN__SelectIndex SelectIndex;


		/// <summary>
		/// Satisfies I_ContributorOfMasterAgreementSelectingTail_; the constructor creates the tail
		/// and Delete releases it.
		/// </summary>
		private _MasterAgreementSelectingTail_ _tail_;
		public _MasterAgreementSelecting_ _MasterAgreementSelecting_
		{
			get
			{
				// Read through the parent, so it works only while _MasterAgreementSelectingEQ_OP_
				// is still linked.
				return _MasterAgreementSelectingEQ_OP_._MasterAgreementSelecting_;
			}
		}
		public _MasterAgreementSelectingTail_ _Tail_
		{
			get { return _tail_; }
			set { _tail_ = value; }
		}


		public _MasterAgreementSelectingEQ_OP_IN_(_MasterAgreementSelectingEQ_OP_ _masterAgreementSelectingEQ_OP_) : base (_masterAgreementSelectingEQ_OP_, _masterAgreementSelectingEQ_OP_.RuleSet._MasterAgreementSelectingEQ_OP_IN)
		{
			_MasterAgreementSelectingEQ_OP_ = _masterAgreementSelectingEQ_OP_;
			_MasterAgreementSelectingEQ_OP_._IN_ = this;
			TypedExtension = RuleSet._MasterAgreementSelectingEQ_OP_IN;

			SelectIndex = new _MasterAgreementSelectingEQ_OP_IN__SelectIndex(this);
			
			// Created last, after SelectIndex, and built on the _MasterAgreementSelecting_ reached
			// through the parent.
			_Tail_ = new _MasterAgreementSelectingTail_(_MasterAgreementSelecting_);
		}

		public override void Delete()
		{
			// The tail goes first, because it was made last in the constructor.
			_Tail_.Delete();
			_Tail_ = null;

			SelectIndex.Delete();
			SelectIndex = null;

			TypedExtension = null;
			// The parent step is deleted here as well, so removing this instance removes the EQ_OP
			// level too.
			_MasterAgreementSelectingEQ_OP_.Delete();
			_MasterAgreementSelectingEQ_OP_._IN_ = null;
			_MasterAgreementSelectingEQ_OP_ = null;
			base.Delete();
		}

		/// <summary>
		/// Each step reads the one built just before it from _productTypeSelecting_, so this order
		/// must be kept.
		/// </summary>
		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			new _MasterAgreementSelecting_(_productTypeSelecting_);
			new _MasterAgreementSelectingEQ_(_productTypeSelecting_._MasterAgreementSelecting_);
			new _MasterAgreementSelectingEQ_OP_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_);
			new _MasterAgreementSelectingEQ_OP_IN_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_._OP_);
		}
	}

	public class _MasterAgreementSelectingEQ_OP_IN__SelectIndex : TypedPropertyInstance_Button
	{
		public _MasterAgreementSelectingEQ_OP_IN_ _MasterAgreementSelectingEQ_OP_IN_;


		public _MasterAgreementSelectingEQ_OP_IN__SelectIndex(_MasterAgreementSelectingEQ_OP_IN_ masterAgreementSelectingEQ_OP_IN_) : base(masterAgreementSelectingEQ_OP_IN_, masterAgreementSelectingEQ_OP_IN_.TypedExtension.SelectIndex)
		{
			_MasterAgreementSelectingEQ_OP_IN_ = masterAgreementSelectingEQ_OP_IN_;
		}

		public override void Delete()
		{
			_MasterAgreementSelectingEQ_OP_IN_ = null;
			base.Delete();
		}

		public override void Click()
		{
			// The form gets the Equity value, restricts the choice to UnderlyingType.EquityIndex
			// and reads from the document's data-storage directory.
			SelectEquityForm selectEquityForm = new SelectEquityForm(Equity, UnderlyingType.EquityIndex, DocumentTypeInstance.DataStoragesDirectoryInfo);
			switch (selectEquityForm.ShowDialog())
			{
				case DialogResult.OK:
					// Only OK changes data: the chosen code goes to ReutersCode two levels up, at
					// _MasterAgreementSelectingEQ_.
					_MasterAgreementSelectingEQ_OP_IN_._MasterAgreementSelectingEQ_OP_._MasterAgreementSelectingEQ_.ReutersCode.Value = selectEquityForm.ReutersCode;
					// Jumps into the Cancel case so the form is disposed after OK as well.
					goto case DialogResult.Cancel;
				case DialogResult.Cancel:
					selectEquityForm.Dispose();
					break;
				default:
					// Any result other than OK or Cancel throws, and the form is not disposed on
					// that path.
					throw new System.Exception();
			}
		}
	}
}
