using System;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;



namespace Norrizo.MwAccess.TradeVariability
{
	/*
	 * The _MasterAgreementSelecting object
	 */
	public class _MasterAgreementSelecting : BaseMasterAgreementSelectingExtension
	{
		/*
		 * The _MasterAgreementSelecting object references other objects
		 */
		public _ProductTypeSelecting _ProductTypeSelecting;

		/*
		 * The _MasterAgreementSelecting object declares its properties
		 */
		public Property_TextEdit_String Uti;

		/*
		 * The _MasterAgreementSelecting object declares its extension hierarchies
		 */
		public _MasterAgreementSelectingEQ _EQ;



		/*
		 * The _MasterAgreementSelecting object declares its control placement
		 */
		public TabPageControlManager _tab__UnderlyingAndAgreement;
		/// <summary>
		/// The number passed with each tab is handed to TabPageControlManager along with its key
		/// and caption; this one uses 10 where the underlying tab uses 3.
		/// </summary>
		public TabPageControlManager _tab__RegulatoryReporting;
		public __MasterAgreementSelectingCFTC _CFTC;
		public __MasterAgreementSelectingMIFID _MIFID;
		public __MasterAgreementSelectingReportableProduct _ReportableProduct;

		/*
		 * The _MasterAgreementSelecting object declares its XML mapping
		 */
		public Property_WithoutControl_WithoutValue swbTradeEventReportingDetails;
		/// <summary>
		/// These three check boxes share the swbTradeEventReportingDetails node as their parent, so
		/// that property must be built before any of them.
		/// </summary>
		public Property_CheckBox HasCFTCSwbReportingRegimeInformation;
		public Property_CheckBox HasMIFIDSwbReportingRegimeInformation;
		public Property_CheckBox HasSwbReportableProduct;



		/// <summary>Constructor</summary>
		/// <param name="datastorage">Instance of the RuleSet</param>
		public _MasterAgreementSelecting(RuleSet datastorage) : base(datastorage)
		{
			/*
			 * Initialize reference decalartions
			 */
			_ProductTypeSelecting = RuleSet._ProductTypeSelecting;

			/*
			 * Initialize a back reference to the Extension higher up in the hierarchy
			 */
			_ProductTypeSelecting._MasterAgreementSelecting = this;

			/*
			 * Initialize tab instances
			 */
			_tab__UnderlyingAndAgreement = new TabPageControlManager(this, "UnderlyingAndAgreement", "UL && Agreement", 3);
			// The caption "Regulatory Reporting" is what the user sees; the key
			// "RegulatoryReporting" is separate from it.
			_tab__RegulatoryReporting = new TabPageControlManager(this, "RegulatoryReporting", "Regulatory Reporting", 10);

			/*
			 * Initialize property declarations
			 */
			swbTradeEventReportingDetails = new Property_WithoutControl_WithoutValue
				(
					this,
					"swbTradeEventReportingDetails",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbTradeEventReportingDetails")
					)
				);

			// Uti is read from the optional swbTradeId child of swbUniqueTransactionId, which is
			// appended as the last child of the reporting details node.
			Uti = new Property_TextEdit_String
				(this,
				"swbTradeId",
				"UTI",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, swbTradeEventReportingDetails, "swbUniqueTransactionId",
						new XmlValueExtractor_OptionalNodeValue("swbTradeId"))
				),
				new PropertyControlLayout_TopLeft(_tab__RegulatoryReporting),
				null,
				false,
				IsValuePropagatedToTradeSetLegs.False
				);
			// The UTI may stay blank; a trade without one must still pass.
			Uti.IsMandatory = false;

			// Checked means a swbReportingRegimeInformation element with swbJurisdiction
			// "DoddFrank" is present; unchecked means it is absent.
			HasCFTCSwbReportingRegimeInformation = new Property_CheckBox
				(
					this,
					"HasCFTCSwbReportingRegimeInformation",
					"CFTC Reporting Info",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, swbTradeEventReportingDetails, "swbReportingRegimeInformation",
							new XmlValueExtractor_ThereNotThere_WithFixedChildElement("swbJurisdiction", "DoddFrank"))
						),
					new PropertyControlLayout_RelativeToUp(Uti),
					IsValuePropagatedToTradeSetLegs.False
				);

			// Same element name as the CFTC box, told apart only by the fixed swbJurisdiction
			// value "MIFID"; both are inserted first, so the one added last ends up first.
			HasMIFIDSwbReportingRegimeInformation = new Property_CheckBox
				(
					this,
					"HasMIFIDSwbReportingRegimeInformation",
					"MIFID Reporting Info",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, swbTradeEventReportingDetails, "swbReportingRegimeInformation",
							new XmlValueExtractor_ThereNotThere_WithFixedChildElement("swbJurisdiction", "MIFID"))
						),
					new PropertyControlLayout_RelativeToLeft(HasCFTCSwbReportingRegimeInformation, HasCFTCSwbReportingRegimeInformation),
					IsValuePropagatedToTradeSetLegs.False
				);

			// Checked means a swbReportableProduct element is present, appended last; there is no
			// fixed child.
			HasSwbReportableProduct = new Property_CheckBox
				(
					this,
					"HasSwbReportableProduct",
					"Product Info",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, swbTradeEventReportingDetails, "swbReportableProduct",
							new XmlValueExtractor_ThereNotThere())
						),
					new PropertyControlLayout_RelativeToLeft(HasMIFIDSwbReportingRegimeInformation, HasMIFIDSwbReportingRegimeInformation),
					IsValuePropagatedToTradeSetLegs.False
				);
		}
	}



	/// <summary>
	/// The instance object that goes with the _MasterAgreementSelecting object
	/// </summary>
	public class _MasterAgreementSelecting_ : TypedExtensionInstance
	{
		/*
		 * The _MasterAgreementSelecting_ object references other objects
		 */
		public _ProductTypeSelecting_ _ProductTypeSelecting_;

		/*
		 * The _MasterAgreementSelecting_ object has a reference back to its object declaration
		 */
		public _MasterAgreementSelecting TypedExtension;

		/*
		 * The _MasterAgreementSelecting_ object declares its typed property instances
		 */
		public _MasterAgreementSelecting__HasCFTCSwbReportingRegimeInformation HasCFTCSwbReportingRegimeInformation;
		public _MasterAgreementSelecting__HasMIFIDSwbReportingRegimeInformation HasMIFIDSwbReportingRegimeInformation;
		public _MasterAgreementSelecting__HasSwbReportableProduct HasSwbReportableProduct;
		public _MasterAgreementSelecting__Uti Uti;

		/*
		 * The _MasterAgreementSelecting_ object declares its extension instance hierarchies
		 */
		public __MasterAgreementSelectingCFTC_ _CFTC_;
		public __MasterAgreementSelectingMIFID_ _MIFID_;
		public __MasterAgreementSelectingReportableProduct_ _ReportableProduct_;
		public _MasterAgreementSelectingEQ_ _EQ_;
		public _MasterAgreementSelectingTail_ _Tail_;
		/// <summary>
		/// Only the EQ branch can supply the tail contributor; with no EQ instance this getter
		/// throws.
		/// </summary>
		public I_ContributorOfMasterAgreementSelectingTail_ _ContributorOfMasterAgreementSelectingTail_
		{
			get
			{
				if (_EQ_ != null) { return _EQ_._ContributorOfMasterAgreementSelectingTail_; }
				throw new Exception();
			}
		}

		/*
		 * The _MasterAgreementSelecting_ object declares the variables for derived values
		 */
		public ___ ___;
		public string ProductTypeCode;
		public string DerivativeTypeCode;



		/// <summary>Constructor</summary>
		/// <param name="_productTypeSelecting">Parent instance object</param>
		public _MasterAgreementSelecting_(_ProductTypeSelecting_ _productTypeSelecting) : base(_productTypeSelecting, _productTypeSelecting.TypedExtension._MasterAgreementSelecting)
		{
			/*
			 * Initialize reference pointers in parents and in myself
			 */
			_ProductTypeSelecting_ = _productTypeSelecting;
			// The parent and the document both point back here; Delete clears only the parent's
			// link.
			_ProductTypeSelecting_._MasterAgreementSelecting_ = this;
			DocumentTypeInstance._MasterAgreementSelecting_ = this;

			/*
			 * Get my strong typed extension object
			 */
			TypedExtension = RuleSet._MasterAgreementSelecting;

			/*
			 * Generate my typed properties
			 */
			Uti = new _MasterAgreementSelecting__Uti(this);

			HasCFTCSwbReportingRegimeInformation = new _MasterAgreementSelecting__HasCFTCSwbReportingRegimeInformation(this);
			HasMIFIDSwbReportingRegimeInformation = new _MasterAgreementSelecting__HasMIFIDSwbReportingRegimeInformation(this);
			HasSwbReportableProduct = new _MasterAgreementSelecting__HasSwbReportableProduct(this);
		}



		/// <summary>
		/// Delete all back references so that .Net can clean this object with its garbage collector
		/// </summary>
		public override void Delete()
		{
			// The back references are cleared before base.Delete so that the parent no longer
			// reaches this instance.
			TypedExtension = null;
			_ProductTypeSelecting_._MasterAgreementSelecting_ = null;
			_ProductTypeSelecting_ = null;

			base.Delete();
		}
	}
}
