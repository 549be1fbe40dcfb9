/*
 * Defines the shared, per-rule-set part of the product-type-selecting extension. A fee-amount
 * guard refuses edits on later legs of a trade set, and a fee-currency list is filled from the
 * currency table. The extension constructor declares each property's XML path, label and screen
 * position. A per-party lookup holds one entry for A and one for B. The constructor builds the two
 * tab managers first because the first layout refers to one of them. Each later control is laid
 * out relative to a property built just before it, so creation order matters. Both fee classes
 * keep a back-reference to their party instance and clear it in Delete before calling the base
 * Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Norrizo.MwAccess.DataSetFactory;
	using Norrizo.MwAccess.MwAccessCommon;

	/// <summary>
	/// Fee-amount property of one party that refuses changes on any trade-set leg other than the
	/// first once a non-zero fee is already stored.
	/// </summary>
	public class _ProductTypeSelecting_Party__Party__FeeAmount : TypedPropertyInstance_Decimal
	{
		public _ProductTypeSelecting_Party__Party_ _ProductTypeSelecting_Party__Party_;

		/// <summary>
		/// The base constructor receives the property definition through the owner's
		/// TypedExtension, so that must already be set on the owner.
		/// </summary>
		public _ProductTypeSelecting_Party__Party__FeeAmount(_ProductTypeSelecting_Party__Party_ _productTypeSelecting_Party__Party_)
		: base(_productTypeSelecting_Party__Party_, _productTypeSelecting_Party__Party_.TypedExtension.FeeAmount)
		{
			this._ProductTypeSelecting_Party__Party_ = _productTypeSelecting_Party__Party_;
		}

		public override void Delete()
		{
			// Drops the back-reference before the base cleanup so this instance no longer points
			// at its owner.
			this._ProductTypeSelecting_Party__Party_ = null;

			base.Delete();
		}

		/// <summary>
		/// Returns true only on the refused path, after showing the message; every other path
		/// returns false. The check uses the fee already stored (FeeAmount.ValueDecimal), not
		/// newValue. Example: BelongsToTradeSet "Yes", BrokerLegId 2, stored fee 150 gives the
		/// message and true. BrokerLegId 1, or a stored fee of 0, gives false.
		/// </summary>
		public override bool BeforeChanging(object oldValue, object newValue)
		{
			// Stays null when BelongsToTradeSet is null or empty, so an unset flag takes the same
			// path as "No".
			bool? isATradeSet = null;

			if (!string.IsNullOrEmpty(this._ProductTypeSelecting_Party__Party_._ProductTypeSelecting_Party_._ProductTypeSelecting_.BelongsToTradeSet.Value))
			{
				isATradeSet = this._ProductTypeSelecting_Party__Party_._ProductTypeSelecting_Party_._ProductTypeSelecting_.BelongsToTradeSet.Value == "Yes";
			}

			if (!isATradeSet.HasValue || !isATradeSet.Value)
			{
				return false;
			}
			else if (isATradeSet.Value == true)
			{
				// The leg id is nullable; a missing id is handled like the first leg.
				long? brokerLegId = this._ProductTypeSelecting_Party__Party_._ProductTypeSelecting_Party_._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.BrokerLegId.ValueInteger;

				if (!brokerLegId.HasValue || brokerLegId.Value == 1)
				{
					return false;
				}
				else if (this._ProductTypeSelecting_Party__Party_.FeeAmount.ValueDecimal == 0)
				{
					return false;
				}
				else
				{
					MessageBox.Show("It is not possible to modify the 'Fee Amount' of a 'Trade' that is not the 1st 'Trade' of a 'Trade Set'.");

					return true;
				}
			}
			else
			{
				return false;
			}
		}
	}

	/// <summary>
	/// Fee-currency property whose selectable items are currency codes read from Equity.Currency.
	/// </summary>
	public class _ProductTypeSelecting_Party__Party__FeeCurrency : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
	{
		public _ProductTypeSelecting_Party__Party_ _ProductTypeSelecting_Party__Party_;

		public _ProductTypeSelecting_Party__Party__FeeCurrency(_ProductTypeSelecting_Party__Party_ _productTypeSelecting_Party__Party_)
		: base(_productTypeSelecting_Party__Party_, _productTypeSelecting_Party__Party_.TypedExtension.FeeCurrency)
		{
			this._ProductTypeSelecting_Party__Party_ = _productTypeSelecting_Party__Party_;
		}

		public override void Delete()
		{
			this._ProductTypeSelecting_Party__Party_ = null;

			base.Delete();
		}

		/// <summary>
		/// Keeps table order and skips any code equal to "undefined" in any letter case, since the
		/// comparison lower-cases the code first.
		/// </summary>
		public override void InitializeItemList()
		{
			List<string> codes = new List<string>();

			foreach (var equityRow in Equity.Currency)
			{
				if (equityRow.Code.ToLower() == "undefined")
				{
					continue;
				}

				codes.Add(equityRow.Code);
			}

			this.SetItemList(codes.ToArray());
		}
	}

	/// <summary>
	/// Definition side of the extension: one object per rule set holding the property descriptors.
	/// Instances bound to a document refer to it through their TypedExtension field.
	/// </summary>
	public class _ProductTypeSelecting : ProductTypeSelectingExtension
	{
		public TabPageControlManager _tab__IdentifiersAndProductType;
		public TabPageControlManager _tab__PartiesAndFees;
		public Property_WithoutControl_WithoutValue infoRoot;
		public Property_TextEdit_String BrokerName;
		public Property_TextEdit_String MessageText;
		public Property_WithoutControl_String CreationDateYear;
		public Property_WithoutControl_String CreationDateMonth;
		public Property_WithoutControl_String CreationDateDay;
		public Property_DateEdit CreationDate;
		public Property_TextEdit_Integer BrokerSpecificIntradayTradeId;
		public Property_ComboBox_WithoutDisplayedItems_Constant BelongsToTradeSet;
		public Property_WithoutControl_String OptionSubType;
		public Property_WithoutControl_WithoutValue swbHeader;
		public Property_DateEdit TradeDate;
		public Property_WithoutControl_String BrokerTradeId_PartyA;
		public Property_WithoutControl_String BrokerTradeId_PartyB;
		public Property_WithoutControl_String BrokerTradeVersionId;
		public Property_ComboBox_WithDisplayedItems_Constant TradeState;
		public Property_WithoutControl_WithoutValue swbExtendedTradeDetails;
		public Property_WithoutControl_WithoutValue trade;
		public Property_WithoutControl_WithoutValue tradeHeader;
		public Property_ComboBox_WithoutDisplayedItems_Constant ProductTypeName;
		public Property_WithoutControl_ItemList_Constant MasterAgreementSelectingModeCode;
		public Property_WithoutControl_ItemList_Constant TradeSetAndTradeState;
		public _ProductTypeSelecting_Party_s _Party_s;
		public _ProductTypeSelecting_TradeSetAndTradeState _TradeSetAndTradeState;
		public _ProductTypeSelecting_TradeState _TradeState;
		public _MasterAgreementSelecting _MasterAgreementSelecting;

		public _ProductTypeSelecting(RuleSet ruleSet)
		: base(ruleSet)
		{
			// Tabs get indexes 0 and 1; the properties below are placed on them through their
			// layouts.
			this._tab__IdentifiersAndProductType = new TabPageControlManager(this, "IdentifiersAndProductType", "Identifiers && Product Type", 0);
			this._tab__PartiesAndFees = new TabPageControlManager(this, "PartiesAndFees", "Parties && Fees", 1);

			// The properties without a control and without a value only name XML nodes: the Info
			// root and SWBML header, extended-details, trade and trade-header nodes.
			this.infoRoot = new Property_WithoutControl_WithoutValue(
					this,
					"infoRoot",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML")
					));

			this.swbHeader = new Property_WithoutControl_WithoutValue(
					this,
					"swbHeader",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbHeader")
					));

			this.swbExtendedTradeDetails = new Property_WithoutControl_WithoutValue(
					this,
					"swbExtendedTradeDetails",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/swbExtendedTradeDetails")
					));

			this.trade = new Property_WithoutControl_WithoutValue(
					this,
					"trade",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/FpML/trade")
					));

			this.tradeHeader = new Property_WithoutControl_WithoutValue(
					this,
					"tradeHeader",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/FpML/trade/tradeHeader")
					));

			// Anchors the first column: BrokerName sits top-left on the first tab, and
			// MessageText, CreationDate, BrokerSpecificIntradayTradeId and BelongsToTradeSet each
			// stack under the one built before it.
			this.BrokerName = new Property_TextEdit_String(
					this,
					"BrokerName",
					"Broker Name",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/BrokerName")
					),
					new PropertyControlLayout_TopLeft(this._tab__IdentifiersAndProductType),
					null,
					true,
					IsValuePropagatedToTradeSetLegs.False);

			this.MessageText = new Property_TextEdit_String(
					this,
					"MessageText",
					"Deal Description",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/swbExtendedTradeDetails/swbMessageText")
					),
					new PropertyControlLayout_RelativeToUp(this.BrokerName),
					null,
					false,
					IsValuePropagatedToTradeSetLegs.False);

			// Year, month and day are kept as separate Info strings without controls. CreationDate
			// below has no XML adapter of its own.
			this.CreationDateYear = new Property_WithoutControl_String(
					this,
					"CreationDateYear",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/CreationDateYear")
					),
					IsValuePropagatedToTradeSetLegs.False);

			this.CreationDateMonth = new Property_WithoutControl_String(
					this,
					"CreationDateMonth",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/CreationDateMonth")
					),
					IsValuePropagatedToTradeSetLegs.False);

			this.CreationDateDay = new Property_WithoutControl_String(
					this,
					"CreationDateDay",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/CreationDateDay")
					),
					IsValuePropagatedToTradeSetLegs.False);

			// The layout refers to MessageText, so MessageText must be constructed first.
			this.CreationDate = new Property_DateEdit(
					this,
					"CreationDate",
					"Creation Date",
					null,
					new PropertyControlLayout_RelativeToUp(this.MessageText),
					null,
					true,
					IsValuePropagatedToTradeSetLegs.False);

			this.BrokerSpecificIntradayTradeId = new Property_TextEdit_Integer(
					this,
					"BrokerSpecificIntradayTradeId",
					"Brok-specific Intrad. Tr. Id",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/BrokerSpecificIntradayTradeId")
					),
					new PropertyControlLayout_RelativeToUp(this.CreationDate),
					null,
					true,
					IsValuePropagatedToTradeSetLegs.False);

			// Hidden and displayed item lists come from TradeStates. The rule set supplies the
			// column name used for this property.
			this.TradeState = new Property_ComboBox_WithDisplayedItems_Constant(
					this,
					"TradeState",
					"Trade State",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/TradeState")
					),
					new PropertyControlLayout_RelativeToSeveralUps(),
					TradeStates.GetItems_Hidden(),
					TradeStates.GetItems_Displayed(),
					null,
					ruleSet.ColumnName_TradeState,
					true,
					IsValuePropagatedToTradeSetLegs.False);

			// Restricted to "Yes" or "No", with "No" passed after the item list. Other classes
			// compare this value against the literal "Yes".
			this.BelongsToTradeSet = new Property_ComboBox_WithoutDisplayedItems_Constant(
					this,
					"BelongsToTradeSet",
					"Belongs to a Trade Set",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/BelongsToTradeSet")
					),
					new PropertyControlLayout_RelativeToUp(this.BrokerSpecificIntradayTradeId),
					new string[] { "Yes", "No" },
					"No",
					null,
					true,
					IsValuePropagatedToTradeSetLegs.False);

			// The XPath picks the partyTradeIdentifier whose partyReference has href 'partyA',
			// then steps up to read its tradeId sibling; PartyB below does the same for 'partyB'.
			this.BrokerTradeId_PartyA = new Property_WithoutControl_String(
					this,
					"BrokerTradeId_PartyA",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/FpML/trade/tradeHeader/partyTradeIdentifier/partyReference[@href='partyA']/../tradeId")
					),
					IsValuePropagatedToTradeSetLegs.False);

			this.BrokerTradeId_PartyB = new Property_WithoutControl_String(
					this,
					"BrokerTradeId_PartyB",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/FpML/trade/tradeHeader/partyTradeIdentifier/partyReference[@href='partyB']/../tradeId")
					),
					IsValuePropagatedToTradeSetLegs.False);

			this.BrokerTradeVersionId = new Property_WithoutControl_String(
					this,
					"BrokerTradeVersionId",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbHeader/swbBrokerTradeVersionId")
					),
					IsValuePropagatedToTradeSetLegs.False);

			this.TradeDate = new Property_DateEdit(
					this,
					"TradeDate",
					"Trade Date",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/FpML/trade/tradeHeader/tradeDate")
					),
					new PropertyControlLayout_RelativeToSeveralUps(),
					IsValuePropagatedToTradeSetLegs.False);

			// Items are the rule set's product type names and are placed at the top of the third
			// column.
			this.ProductTypeName = new Property_ComboBox_WithoutDisplayedItems_Constant(
					this,
					"ProductTypeName",
					"Product Type Name",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/swbProductType")
					),
					new PropertyControlLayout_TopOfThe3rdColumn(),
					this.RuleSet.ProductTypeList.Names,
					null,
					IsValuePropagatedToTradeSetLegs.False);

			// Keeps the names in the order the rule set lists them instead of sorting them for
			// display.
			this.ProductTypeName.AreTheDisplayedItemsSorted = false;

			// Named by the inherited SelectingPropertyCode rather than a literal, with items taken
			// from the rule set's master-agreement selecting modes.
			this.MasterAgreementSelectingModeCode = new Property_WithoutControl_ItemList_Constant(
					this,
					SelectingPropertyCode,
					null,
					this.RuleSet.MasterAgreementSelectingModeList.Codes,
					null,
					IsValuePropagatedToTradeSetLegs.False);

			// Only three codes are allowed, and "NoEditable" is passed after the list.
			this.TradeSetAndTradeState = new Property_WithoutControl_ItemList_Constant(
					this,
					"TradeSetAndTradeState",
					null,
					new string[] { "NoEditable", "NoReadOnly", "Yes" },
					"NoEditable",
					IsValuePropagatedToTradeSetLegs.False);

			// Starts with no entries; reading A or B through its indexer throws
			// KeyNotFoundException until that party has been set.
			this._Party_s = new _ProductTypeSelecting_Party_s();
		}
	}

	/// <summary>
	/// Maps Party A and Party B to their definition objects. The getter and setter both reject any
	/// other Party value with NotSupportedException.
	/// </summary>
	public class _ProductTypeSelecting_Party_s
	{
		Dictionary<Party, _ProductTypeSelecting_Party_> dico = new Dictionary<Party, _ProductTypeSelecting_Party_>();

		public _ProductTypeSelecting_Party_ this[Party party]
		{
			get
			{
				switch (party)
				{
					case Party.A:
						return this.dico[Party.A];

					case Party.B:
						return this.dico[Party.B];

					default:
						throw new NotSupportedException("Unexpected type of Party.");
				}
			}

			set
			{
				switch (party)
				{
					case Party.A:
						this.dico[Party.A] = value;
						break;

					case Party.B:
						this.dico[Party.B] = value;
						break;

					default:
						throw new NotSupportedException("Unexpected type of Party.");
				}
			}
		}
	}
} // End of namespace
