/*
 * Defines an optional MIFID extension of _MasterAgreementSelecting and a matching instance class.
 * The first class, built from a RuleSet, declares two Swbml properties under
 * HasMIFIDSwbReportingRegimeInformation: a check box appended as swbObligatoryReporting, and a
 * combo box read from the href attribute of swbReportingCounterpartyReference. The second class
 * links itself to a _MasterAgreementSelecting_ instance, takes its definition from
 * RuleSet.__MasterAgreementSelectingMIFID, creates one value object per property and tears them
 * down in Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{ 
	public class __MasterAgreementSelectingMIFID : BaseSupplementExtensionOptional
	{
		public _MasterAgreementSelecting _MasterAgreementSelecting;

		public Property_WithoutControl_WithoutValue swbJurisdiction;

		public Property_CheckBox SwbObligatoryReporting;

		public Property_ComboBox_WithDisplayedItems_Constant SwbReportingCounterpartyReference;

		public __MasterAgreementSelectingMIFID(RuleSet dataStorage) : base(
			dataStorage,
			"MasterAgreementSelectingMIFID",
			dataStorage._MasterAgreementSelecting,
			"MIFID",
			dataStorage._MasterAgreementSelecting.HasMIFIDSwbReportingRegimeInformation)
		{
			// Back-links this definition onto the parent as _MIFID.
			_MasterAgreementSelecting = dataStorage._MasterAgreementSelecting;
			_MasterAgreementSelecting._MIFID = this;

			// Neither property propagates its value to trade set legs.
			SwbObligatoryReporting = new Property_CheckBox(this, "SwbObligatoryReporting", "Within Jurisdiction"
				, new PropertyXmlAdapter(
					new XmlAdaptingInfo[] {
						new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, _MasterAgreementSelecting.HasMIFIDSwbReportingRegimeInformation, "swbObligatoryReporting"
							, new XmlValueExtractor_NodeValue())
					}
				)
				, new PropertyControlLayout_RelativeToUp(_MasterAgreementSelecting.HasMIFIDSwbReportingRegimeInformation)
				, IsValuePropagatedToTradeSetLegs.False
			);

			// Must be created after SwbObligatoryReporting, because its layout is placed relative
			// to that property. The stored values broker, partyA and partyB are shown as Venue,
			// Party A and Party B.
			SwbReportingCounterpartyReference = new Property_ComboBox_WithDisplayedItems_Constant(this, "SwbReportingCounterpartyReference", "Reporting Counterparty"
				, new PropertyXmlAdapter(
					new XmlAdaptingInfo[] {
						new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, _MasterAgreementSelecting.HasMIFIDSwbReportingRegimeInformation, "swbReportingCounterpartyReference", new XmlAttributeDefinition_Unique("href")
							, new XmlValueExtractor_AttributeValue())
					}
				)
				, new PropertyControlLayout_RelativeToUp(SwbObligatoryReporting)
				, new string[] { "broker", "partyA", "partyB" }
				, new string[] { "Venue", "Party A", "Party B" }
				, "partyB"
				, IsValuePropagatedToTradeSetLegs.False
			);

			}
	}

	public class __MasterAgreementSelectingMIFID_ : TypedExtensionInstance
	{
		public _MasterAgreementSelecting_ _MasterAgreementSelecting_;

		public __MasterAgreementSelectingMIFID TypedExtension;

		public _MasterAgreementSelectingMIFID__SwbObligatoryReporting SwbObligatoryReporting;

		public _MasterAgreementSelectingMIFID__SwbReportingCounterpartyReference SwbReportingCounterpartyReference;

		public __MasterAgreementSelectingMIFID_(_MasterAgreementSelecting_ _masterAgreementSelecting_) : base(
			_masterAgreementSelecting_,
			_masterAgreementSelecting_.RuleSet.__MasterAgreementSelectingMIFID)
		{
			// Back-links onto the parent instance as _MIFID_ before the property values are built.
			_MasterAgreementSelecting_ = _masterAgreementSelecting_;
			_MasterAgreementSelecting_._MIFID_ = this;

			TypedExtension = RuleSet.__MasterAgreementSelectingMIFID;

			SwbObligatoryReporting = new _MasterAgreementSelectingMIFID__SwbObligatoryReporting(this);
			SwbReportingCounterpartyReference = new _MasterAgreementSelectingMIFID__SwbReportingCounterpartyReference(this);

					}
		/// <summary>
		/// Deletes each property value and nulls its field, clears TypedExtension, then lets the
		/// base class finish. The fields are dereferenced without a null check, so Delete expects
		/// both property values to exist.
		/// </summary>
		public override void Delete()
		{
			SwbObligatoryReporting.Delete();
			SwbObligatoryReporting = null;

			SwbReportingCounterpartyReference.Delete();
			SwbReportingCounterpartyReference = null;

			TypedExtension = null;

			base.Delete();
		}
	}
}
