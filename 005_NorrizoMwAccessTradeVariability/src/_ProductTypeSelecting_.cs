/*
 * Binds the product-type-selecting extension to one document. Each typed property instance is
 * paired with its definition from RuleSet._ProductTypeSelecting. Party legal-entity BICs are
 * translated between the XML tokens "partyA"/"partyB" and the values shown in the GUI. Buyer and
 * seller legal-entity references are kept in step when a party's BIC changes, and the selected
 * product type's codes are exposed. The constructor sets TypedExtension before creating any
 * property, because each property's constructor reads its definition from it. Delete first resets
 * typed variables derived from current values, then deletes and nulls every property, then calls
 * the base Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	using System.Collections.Generic;

	public class _ProductTypeSelecting_ : TypedExtensionInstance
	{
		public _ProductTypeSelecting TypedExtension;
		public _ProductTypeSelecting__BrokerName BrokerName;
		public _ProductTypeSelecting__MessageText MessageText;
		public _ProductTypeSelecting__CreationDateYear CreationDateYear;
		public _ProductTypeSelecting__CreationDateMonth CreationDateMonth;
		public _ProductTypeSelecting__CreationDateDay CreationDateDay;
		public _ProductTypeSelecting__CreationDate CreationDate;
		public _ProductTypeSelecting__BrokerSpecificIntradayTradeId BrokerSpecificIntradayTradeId;
		public _ProductTypeSelecting__TradeDate TradeDate;
		public _ProductTypeSelecting__BrokerTradeId_PartyA BrokerTradeId_PartyA;
		public _ProductTypeSelecting__BrokerTradeId_PartyB BrokerTradeId_PartyB;
		public _ProductTypeSelecting__BrokerTradeVersionId BrokerTradeVersionId;
		public _ProductTypeSelecting__TradeState TradeState;
		public _ProductTypeSelecting__ProductTypeName ProductTypeName;
		public _ProductTypeSelecting__MasterAgreementSelectingModeCode MasterAgreementSelectingModeCode;
		public _ProductTypeSelecting__BelongsToTradeSet BelongsToTradeSet;
		public _ProductTypeSelecting__OptionSubType OptionSubType;
		public _ProductTypeSelecting__TradeSetAndTradeState TradeSetAndTradeState;
		public _ProductTypeSelecting_Party__s _Party__s;
		public _ProductTypeSelecting_TradeSetAndTradeState_ _TradeSetAndTradeState_;
		public _ProductTypeSelecting_TradeState_ _TradeState_;

		public _MasterAgreementSelecting_ _MasterAgreementSelecting_;

		public _ProductTypeSelecting_Party__ _PartyA_ { get { return this._Party__s[Party.A]; } }
		public _ProductTypeSelecting_Party__ _PartyB_ { get { return this._Party__s[Party.B]; } }

		public _ProductTypeSelecting_(DocumentTypeInstance documentTypeInstance)
		: base(documentTypeInstance)
		{
			// Must run before any property below is created: each property constructor reads its
			// definition from this field.
			this.TypedExtension = this.RuleSet._ProductTypeSelecting;

			this.BrokerName = new _ProductTypeSelecting__BrokerName(this);
			this.MessageText = new _ProductTypeSelecting__MessageText(this);
			this.CreationDateYear = new _ProductTypeSelecting__CreationDateYear(this);
			this.CreationDateMonth = new _ProductTypeSelecting__CreationDateMonth(this);
			this.CreationDateDay = new _ProductTypeSelecting__CreationDateDay(this);
			this.CreationDate = new _ProductTypeSelecting__CreationDate(this);
			this.BrokerSpecificIntradayTradeId = new _ProductTypeSelecting__BrokerSpecificIntradayTradeId(this);
			this.TradeDate = new _ProductTypeSelecting__TradeDate(this);
			this.BrokerTradeId_PartyA = new _ProductTypeSelecting__BrokerTradeId_PartyA(this);
			this.BrokerTradeId_PartyB = new _ProductTypeSelecting__BrokerTradeId_PartyB(this);
			this.BrokerTradeVersionId = new _ProductTypeSelecting__BrokerTradeVersionId(this);
			this.TradeState = new _ProductTypeSelecting__TradeState(this);
			this.ProductTypeName = new _ProductTypeSelecting__ProductTypeName(this);
			this.MasterAgreementSelectingModeCode = new _ProductTypeSelecting__MasterAgreementSelectingModeCode(this);
			this.BelongsToTradeSet = new _ProductTypeSelecting__BelongsToTradeSet(this);
			this.TradeSetAndTradeState = new _ProductTypeSelecting__TradeSetAndTradeState(this);
			this._Party__s = new _ProductTypeSelecting_Party__s(this);

			// Typed variables are set only when a value is present and the typed object is not yet
			// there, so an already-populated instance is not rebuilt.
			if (this.TradeSetAndTradeState.Value != null && this._TradeSetAndTradeState_ == null)
			{
				this.TradeSetAndTradeState.SetTypedVariables();
			}

			if (this._TradeState_ == null && this.TradeState.Value != null)
			{
				this.TradeState.SetTypedVariables();
			}
		}

		public override void Delete()
		{
			// Resets use the properties' current values, so they run before those properties are
			// deleted. The TradeState and TradeSetAndTradeState resets are skipped when their
			// typed objects were never created.
			if (this.TradeState.Value != null && this._TradeState_ != null)
			{
				this.TradeState.ResetTypedVariables(this.TradeState.Value);
			}

			if (this.TradeSetAndTradeState.Value != null && this._TradeSetAndTradeState_ != null)
			{
				this.TradeSetAndTradeState.ResetTypedVariables(this.TradeSetAndTradeState.Value);
			}

			this.MasterAgreementSelectingModeCode.ResetTypedVariables(this.MasterAgreementSelectingModeCode.Value);

			// Each property is deleted and then nulled so nothing keeps referring to a deleted
			// instance.
			this._Party__s.Delete();
			this._Party__s = null;
			this.TradeSetAndTradeState.Delete();
			this.TradeSetAndTradeState = null;
			this.BrokerName.Delete();
			this.BrokerName = null;
			this.MessageText.Delete();
			this.MessageText = null;
			this.CreationDateYear.Delete();
			this.CreationDateYear = null;
			this.CreationDateMonth.Delete();
			this.CreationDateMonth = null;
			this.CreationDateDay.Delete();
			this.CreationDateDay = null;
			this.CreationDate.Delete();
			this.CreationDate = null;
			this.BrokerSpecificIntradayTradeId.Delete();
			this.BrokerSpecificIntradayTradeId = null;
			this.TradeDate.Delete();
			this.TradeDate = null;
			this.BrokerTradeId_PartyB.Delete();
			this.BrokerTradeId_PartyB = null;
			this.BrokerTradeId_PartyA.Delete();
			this.BrokerTradeId_PartyA = null;
			this.BrokerTradeVersionId.Delete();
			this.BrokerTradeVersionId = null;
			this.TradeState.Delete();
			this.TradeState = null;
			this.ProductTypeName.Delete();
			this.ProductTypeName = null;
			this.MasterAgreementSelectingModeCode.Delete();
			this.MasterAgreementSelectingModeCode = null;
			this.BelongsToTradeSet.Delete();
			this.BelongsToTradeSet = null;

			this.TypedExtension = null;

			base.Delete();
		}

		/// <summary>
		/// Any Party other than A or B throws through the party indexer.
		/// </summary>
		public string GetTheLegalEntityBicOfParty(Party party)
		{
			return this._Party__s[party]._Party_.LegalEntityBIC.Value;
		}
		
		public string GetTheLegalEntityNameOfParty(Party party)
		{
			return this._Party__s[party]._Party_.LegalEntityName.Value;
		}

		/// <summary>
		/// Turns an XML party reference into a BIC: null or "" becomes null, and "partyA" or
		/// "partyB" becomes that party's current legal-entity BIC. Any other token throws
		/// NotSupportedException.
		/// </summary>
		public void ProcessXmlValueCorrespondingToLegalEntity(ref string xmlValue)
		{
			switch (xmlValue)
			{
				case null:
				case "":
					xmlValue = null;
					break;

				case "partyA":
					xmlValue = this._PartyA_._Party_.LegalEntityBIC.Value;
					break;

				case "partyB":
					xmlValue = this._PartyB_._Party_.LegalEntityBIC.Value;
					break;

				default:
					throw new System.NotSupportedException("Unexpected xmlValue (" + xmlValue + ").");
			}
		}

		/// <summary>
		/// Reverse of the XML mapping: null becomes "", and "" is kept. A value equal to party A's
		/// BIC becomes "partyA", checked before party B, so if both parties share a BIC the result
		/// is "partyA". An unknown BIC becomes "" when the trade belongs to a trade set and throws
		/// otherwise.
		/// </summary>
		public void ProcessGuiValueCorrespondingToLegalEntity(ref string guiValue)
		{
			switch (guiValue)
			{
				case null:
					guiValue = "";
					break;

				case "":
					break;

				default:
					if (guiValue == this._PartyA_._Party_.LegalEntityBIC.Value)
					{
						guiValue = "partyA";
					}
					else if (guiValue == this._PartyB_._Party_.LegalEntityBIC.Value)
					{
						guiValue = "partyB";
					}
					else
					{
						if (this.BelongsToTradeSet != null && this.BelongsToTradeSet.Value == "Yes")
						{
							guiValue = "";
						}
						else
						{
							throw new System.NotSupportedException("Unexpected guiValue (" + guiValue + ").");
						}
					}

					break;
			}
		}

		/// <summary>
		/// Last known BIC per party, read by the two Adapt methods as the "old" value. A missing
		/// entry counts as "".
		/// </summary>
		public System.Collections.Generic.Dictionary<Party, string> PriorParty_LegalEntityBIC = new System.Collections.Generic.Dictionary<Party, string>();

		/// <summary>
		/// After a party BIC edit, moves buyer and seller references from the party's old BIC to
		/// its new one, then rebuilds the buyer item list. The modified party is A when A's BIC
		/// differs from its prior value, otherwise B. Example: prior A "AAA", new A "CCC", buyer
		/// "AAA" sets buyer to "CCC". With prior A "" and seller "BBB", the empty buyer equals the
		/// old "" and is set to "CCC". When neither reference holds the old or new BIC, non-empty
		/// references are cleared.
		/// </summary>
		public void AdaptLegalEntityBICsAfterPartyAOrPartyBValueHasChanged(TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems buyerLegalEntity, TypedPropertyInstance_String sellerLegalEntity)
		{
			string buyerLegalEntityReferenceValue = buyerLegalEntity.Value ?? "";
			string sellerLegalEntityReferenceValue = sellerLegalEntity.Value ?? "";
			string NewPartyA = this.GetTheLegalEntityBicOfParty(Party.A);
			string NewPartyB = this.GetTheLegalEntityBicOfParty(Party.B);

			// When both references are empty there is nothing to move, and only the item list is
			// rebuilt.
			if (buyerLegalEntityReferenceValue != "" || sellerLegalEntityReferenceValue != "")
			{
				string OldPartyA_Value = (this.PriorParty_LegalEntityBIC.ContainsKey(Party.A) ? this.PriorParty_LegalEntityBIC[Party.A] : null) ?? "";
				string OldPartyB_Value = (this.PriorParty_LegalEntityBIC.ContainsKey(Party.B) ? this.PriorParty_LegalEntityBIC[Party.B] : null) ?? "";

				string oldValueOfTheModifiedParty;
				string newValueOfThisModifiedParty;

				if (NewPartyA != OldPartyA_Value)
				{
					oldValueOfTheModifiedParty = OldPartyA_Value;
					newValueOfThisModifiedParty = NewPartyA;
				}
				else
				{
					oldValueOfTheModifiedParty = OldPartyB_Value;
					newValueOfThisModifiedParty = NewPartyB;
				}

				// With an empty old BIC, nothing moves if a reference already holds the new BIC.
				// Otherwise an empty reference would match the empty old value and be overwritten.
				if ((oldValueOfTheModifiedParty != "") || ((buyerLegalEntityReferenceValue != newValueOfThisModifiedParty) && (sellerLegalEntityReferenceValue != newValueOfThisModifiedParty)))
				{
					if (buyerLegalEntityReferenceValue == oldValueOfTheModifiedParty)
					{
						buyerLegalEntity.Value = newValueOfThisModifiedParty;
					}
					else if (sellerLegalEntityReferenceValue == oldValueOfTheModifiedParty)
					{
						sellerLegalEntity.Value = newValueOfThisModifiedParty ?? "";
					}
					else if ((buyerLegalEntity.Value != newValueOfThisModifiedParty) && (sellerLegalEntity.Value != newValueOfThisModifiedParty))
					{
						if (buyerLegalEntityReferenceValue != "")
						{
							buyerLegalEntity.Value = null;
						}

						if (sellerLegalEntityReferenceValue != "")
						{
							sellerLegalEntity.Value = "";
						}
					}
				}
			}

			// Items are the non-empty BICs, party A first, so one or both may be missing.
			List<string> _BuyerLegalEntityBICs = new List<string>();

			if (!string.IsNullOrEmpty(NewPartyA))
			{
				_BuyerLegalEntityBICs.Add(NewPartyA);
			}

			if (!string.IsNullOrEmpty(NewPartyB))
			{
				_BuyerLegalEntityBICs.Add(NewPartyB);
			}

			buyerLegalEntity.SetItemListIfNecessary(_BuyerLegalEntityBICs.ToArray());
		}

		/// <summary>
		/// Same logic as the overload above, for a buyer held as a string plus a separate buyer
		/// name list. When the buyer follows the modified party, the name is set to that party's
		/// legal-entity name before the BIC. The item list is built from party names rather than
		/// BICs.
		/// </summary>
		public void AdaptLegalEntityBICsAfterPartyAOrPartyBValueHasChanged(TypedPropertyInstance_String buyerLegalEntity, TypedPropertyInstance_String sellerLegalEntity, TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems buyerLegalEntityName)
		{
			string buyerLegalEntityReferenceValue = buyerLegalEntity.Value ?? "";
			string sellerLegalEntityReferenceValue = sellerLegalEntity.Value ?? "";
			string NewPartyA_Bic = this.GetTheLegalEntityBicOfParty(Party.A);
			string NewPartyB_Bic = this.GetTheLegalEntityBicOfParty(Party.B);
			string NewPartyA_Name = this.GetTheLegalEntityNameOfParty(Party.A);
			string NewPartyB_Name = this.GetTheLegalEntityNameOfParty(Party.B);

			if (buyerLegalEntityReferenceValue != "" || sellerLegalEntityReferenceValue != "")
			{
				string OldPartyA_BicValue = (this.PriorParty_LegalEntityBIC.ContainsKey(Party.A) ? this.PriorParty_LegalEntityBIC[Party.A] : null) ?? "";
				string OldPartyB_BicValue = (this.PriorParty_LegalEntityBIC.ContainsKey(Party.B) ? this.PriorParty_LegalEntityBIC[Party.B] : null) ?? "";

				string oldValueOfTheModifiedParty;
				string newValueOfThisModifiedParty;
				string newValueOfLegalEntityName;

				if (NewPartyA_Bic != OldPartyA_BicValue)
				{
					oldValueOfTheModifiedParty = OldPartyA_BicValue;
					newValueOfThisModifiedParty = NewPartyA_Bic;
					newValueOfLegalEntityName = NewPartyA_Name;
				}
				else
				{
					oldValueOfTheModifiedParty = OldPartyB_BicValue;
					newValueOfThisModifiedParty = NewPartyB_Bic;
					newValueOfLegalEntityName = NewPartyB_Name;
				}

				if ((oldValueOfTheModifiedParty != "") || ((buyerLegalEntityReferenceValue != newValueOfThisModifiedParty) && (sellerLegalEntityReferenceValue != newValueOfThisModifiedParty)))
				{
					if (buyerLegalEntityReferenceValue == oldValueOfTheModifiedParty)
					{
						buyerLegalEntityName.Value = newValueOfLegalEntityName;
						buyerLegalEntity.Value = newValueOfThisModifiedParty;
					}
					else if (sellerLegalEntityReferenceValue == oldValueOfTheModifiedParty)
					{
						sellerLegalEntity.Value = newValueOfThisModifiedParty ?? "";
					}
					else if ((buyerLegalEntity.Value != newValueOfThisModifiedParty) && (sellerLegalEntity.Value != newValueOfThisModifiedParty))
					{
						if (buyerLegalEntityReferenceValue != "")
						{
							buyerLegalEntity.Value = null;
						}

						if (sellerLegalEntityReferenceValue != "")
						{
							sellerLegalEntity.Value = "";
						}
					}
				}
			}

			List<string> _BuyerLegalEntityNames = new List<string>();

			if (!string.IsNullOrEmpty(NewPartyA_Name))
			{
				_BuyerLegalEntityNames.Add(NewPartyA_Name);
			}

			if (!string.IsNullOrEmpty(NewPartyB_Name))
			{
				_BuyerLegalEntityNames.Add(NewPartyB_Name);
			}

			buyerLegalEntityName.SetItemListIfNecessary(_BuyerLegalEntityNames.ToArray());
		}

		/// <summary>
		/// Sets the other side of a buyer/seller pair to the other party's BIC. Example: A "AAA", B
		/// "BBB", provided "BBB" sets the opposite to "AAA". An empty provided value clears a
		/// non-empty opposite only when both party BICs are empty. A value matching neither party
		/// throws.
		/// </summary>
		public void UpdateTheOppositeLegalEntityBICPropertyWithTheOppositeValueOfTheProvidedValue(string theProvidedValue, IPropertyInstance_WithValue theOppositeLegalEntityBIC)
		{
			string theOppositeLegalEntityBIC_value = theOppositeLegalEntityBIC.Value;
			string PartyA_LegalEntityBIC_value = this._PartyA_._Party_.LegalEntityBIC.Value;
			string PartyB_LegalEntityBIC_value = this._PartyB_._Party_.LegalEntityBIC.Value;

			if (string.IsNullOrEmpty(theProvidedValue))
			{
				if ((string.IsNullOrEmpty(PartyA_LegalEntityBIC_value)) && (string.IsNullOrEmpty(PartyB_LegalEntityBIC_value)))
				{
					if (!string.IsNullOrEmpty(theOppositeLegalEntityBIC_value))
					{
						theOppositeLegalEntityBIC.Value = "";
					}
				}
			}
			else
			{
				if (theProvidedValue == PartyA_LegalEntityBIC_value)
				{
					theOppositeLegalEntityBIC.Value = PartyB_LegalEntityBIC_value ?? "";
				}
				else if (theProvidedValue == PartyB_LegalEntityBIC_value)
				{
					theOppositeLegalEntityBIC.Value = PartyA_LegalEntityBIC_value ?? "";
				}
				else
				{
					throw new System.NotSupportedException();
				}
			}
		}
		
		/// <summary>
		/// Returns party A then party B BICs, skipping nulls but keeping empty strings. For product
		/// codes "EISW" and "ESSW", party A is left out.
		/// </summary>
		public string[] AlreadyExistingLegalEntityBICs()
		{
			List<string> _BuyerLegalEntityBICs = new List<string>();

			string partyA_LegalEntityBIC_Value = this._PartyA_._Party_.LegalEntityBIC.Value;
			string partyB_LegalEntityBIC_Value = this._PartyB_._Party_.LegalEntityBIC.Value;

			if (this.ProductType != null && (this.ProductType.Code == "EISW" || this.ProductType.Code == "ESSW"))
			{
				partyA_LegalEntityBIC_Value = null;
			}

			if (partyA_LegalEntityBIC_Value != null)
			{
				_BuyerLegalEntityBICs.Add(partyA_LegalEntityBIC_Value);
			}
		
			if (partyB_LegalEntityBIC_Value != null)
			{
				_BuyerLegalEntityBICs.Add(partyB_LegalEntityBIC_Value);
			}

			return _BuyerLegalEntityBICs.ToArray();
		}

		/// <summary>
		/// Same rule as the BIC list, applied to the parties' legal-entity names.
		/// </summary>
		public string[] AlreadyExistingLegalEntityNames()
		{
			List<string> _BuyerLegalEntityNames = new List<string>();

			string partyA_LegalEntityName_Value = this._PartyA_._Party_.LegalEntityName.Value;
			string partyB_LegalEntityName_Value = this._PartyB_._Party_.LegalEntityName.Value;
			if (this.ProductType != null && (this.ProductType.Code == "EISW" || this.ProductType.Code == "ESSW"))
			{
				partyA_LegalEntityName_Value = null;
			}

			if (partyA_LegalEntityName_Value != null)
			{
				_BuyerLegalEntityNames.Add(partyA_LegalEntityName_Value);
			}
		
			if (partyB_LegalEntityName_Value != null)
			{
				_BuyerLegalEntityNames.Add(partyB_LegalEntityName_Value);
			}

			return _BuyerLegalEntityNames.ToArray();
		}

		/// <summary>
		/// Can be null; the three properties below then return null. The Already... methods then
		/// keep party A in their lists.
		/// </summary>
		public Norrizo.MwAccess.DataSetFactory.LegalEntityAgreement.ProductTypeRow ProductType;

		public string ProductTypeDerivativeCode
		{
			get
			{
				return this.ProductType != null ? this.ProductType.DerivativeCode : null;
			}
		}

		public string ProductTypeUnderlyingTypeCode
		{
			get
			{
				return this.ProductType != null ? this.ProductType.UnderlyingTypeCode : null;
			}
		}

		public string ProductTypeMasterAgreementSelectingModeCode
		{
			get
			{
				return this.ProductType != null ? this.ProductType.MasterAgreementSelectingModeCode : null;
			}
		}
	}
} // End of namespace
