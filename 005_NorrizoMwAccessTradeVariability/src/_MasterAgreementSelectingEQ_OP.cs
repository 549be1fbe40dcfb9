using System;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;



namespace Norrizo.MwAccess.TradeVariability
{
	/*
	 * The _MasterAgreementSelectingEQ_OP object
	 */
	public class _MasterAgreementSelectingEQ_OP : MonoInheritingModeMasterAgreementSelectingExtension
	{
		/*
		 * The _MasterAgreement_EQ_OP object references other objects
		 */
		public _MasterAgreementSelectingEQ _MasterAgreementSelectingEQ;

		/*
		 * Its extension hierarchies
		 */
		public _MasterAgreementSelectingEQ_OP_SH _SH;
		/// <summary>
		/// Only one of SH and IN is used for a given trade; the instance getter checks SH first.
		/// </summary>
		public _MasterAgreementSelectingEQ_OP_IN _IN;

		/*
		 * References with special names
		 */
		public Property_WithoutControl_WithoutValue equityOptionTransactionSupplement;
		public Property_WithoutControl_WithoutValue swbEquityOptionDetails;



		/// <summary>Constructor</summary>
		/// <param name="dataStorage">Instance of the RuleSet</param>
		public _MasterAgreementSelectingEQ_OP(RuleSet dataStorage) : 
			base(dataStorage, "MasterAgreementSelectingEQ_OP", dataStorage._MasterAgreementSelectingEQ, "OP")
		{
			/*
			 * Initialize reference decalartions
			 */
			_MasterAgreementSelectingEQ = RuleSet._MasterAgreementSelectingEQ;

			/*
			 * Initialize a back reference to the Extension higher up in the hierarchy
			 */
			_MasterAgreementSelectingEQ._OP = this;

			/*
			 * Initialize transaction supplement property 
			 */
			equityOptionTransactionSupplement = new Property_WithoutControl_WithoutValue
				(
					this,
					"equityOptionTransactionSupplement",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._ProductTypeSelecting.trade, "equityOptionTransactionSupplement",
							RuleSet._ProductTypeSelecting.tradeHeader)
						)
				);

			// swbEquityOptionDetails is placed after the MessageText sibling in
			// swbExtendedTradeDetails.
			swbEquityOptionDetails = new Property_WithoutControl_WithoutValue
				(
					this,
					"swbEquityOptionDetails",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._ProductTypeSelecting.swbExtendedTradeDetails, "swbEquityOptionDetails",
							RuleSet._ProductTypeSelecting.MessageText)
					)
			);
		}
	}



	/*
	 * The _MasterAgreement_EQ_OP object
	 */
	public class _MasterAgreementSelectingEQ_OP_ : TypedExtensionInstance
	{
		public _MasterAgreementSelecting_ _MasterAgreementSelecting_
		{
			get
			{
				return _MasterAgreementSelectingEQ_._MasterAgreementSelecting_;
			}
		}

		/*
		 * Its extension hierarchies
		 */
		public _MasterAgreementSelectingEQ_OP_SH_ _SH_;
		public _MasterAgreementSelectingEQ_OP_IN_ _IN_;
		public I_ContributorOfMasterAgreementSelectingTail_ _ContributorOfMasterAgreementSelectingTail_
		{
			get
			{
				// SH is checked before IN; if neither has been built, the getter throws.
				if (_SH_ != null) { return _SH_; }
				if (_IN_ != null) { return _IN_; }
				throw new Exception();
			}
		}



		/// <summary>
		/// The _MasterAgreement_EQ_OP object references other objects
		/// </summary>
		public _MasterAgreementSelectingEQ_ _MasterAgreementSelectingEQ_;

		/// <summary>
		/// The _MasterAgreement_EQ_OP object has a strongly typed reference back to its object declaration
		/// </summary>
		public _MasterAgreementSelectingEQ_OP TypedExtension;



		/// <summary>Constructor</summary>
		/// <param name="_masterAgreementSelectingEQ_">Parent instance object</param>
		public _MasterAgreementSelectingEQ_OP_(_MasterAgreementSelectingEQ_ _masterAgreementSelectingEQ_) : 
			base(_masterAgreementSelectingEQ_, _masterAgreementSelectingEQ_.TypedExtension._OP)
		{
			/*
			 * Initialize reference pointers in parents and in myself
			 */
			_MasterAgreementSelectingEQ_ = _masterAgreementSelectingEQ_;
			_MasterAgreementSelectingEQ_._OP_ = this;

			/*
			 * Get my strong typed extension object
			 */
			TypedExtension = RuleSet._MasterAgreementSelectingEQ_OP;
		}



		/// <summary>
		/// Delete all back references so that .Net can clean this object with its garbage collector
		/// </summary>
		public override void Delete()
		{
			/*
			 * Release my back reference to the extension for automatic garbage collection
			 */
			TypedExtension = null;

			/*
			 * Release my back reference to the instance higher up for automatic garbage collection
			 */
			_MasterAgreementSelectingEQ_.Delete();
			// The parent is deleted first, then its _OP_ link is cleared.
			_MasterAgreementSelectingEQ_._OP_ = null;
			_MasterAgreementSelectingEQ_ = null;

			/*
			 * Call my base (must be called last!)
			 */
			base.Delete();
		}
	}
}
