using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using log4net;
using Norrizo.MwAccess.DataSetFactory;
using DevExpress.XtraGrid.Columns;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
	public partial class TradeSetManager : IDisposable
	{
		/// <summary>
		/// Handles one changed property of one leg. The value arrives boxed, and each branch casts
		/// it to the exact type its target column or field needs. The method returns nothing: its
		/// effects are row writes, field propagation and, for unconsumed changes, forwarding to
		/// child trades.
		/// </summary>
		private void TradeSetUpdater_TradeValueChangedEvent(long brokerSpecificIntradayTradeId, PropertyIdentification propertyIdentification, PropertyIdentificationComplement propertyIdentificationComplement, object propertyInstanceValue)
		{
			// Writes a debug trace with the leg id, the property code and the raw value, prefixed
			// by the current tab indent. The brace in the message and the indent increase below
			// mark the start of a nested block in the log.
			log.Debug(PropertyInstance_WithValue.TabsBeforeLog + "{ TradeSetUpdater_TradeValueChangedEvent Leg=" + brokerSpecificIntradayTradeId + " " + propertyIdentification.Property.Code + "=" + propertyInstanceValue);
			// Raised before the try so that the decrease in the finally block is paired with it on
			// every exit, including the exceptions thrown by branches below.
			PropertyInstance_WithValue.IncreaseTabsIndentForLog();
			try
			{
				// Read once from the main form. Every extension and property compared below is
				// built from this rule set, so it decides which branch a property reaches.
				var TradeVaribilityRuleSet = TradeSetListTableManager.MainForm.TradeVariabilityRuleSet;

				ExtensionIdentification propertyExtensionIdentification = null;

				// Set on the instance for the length of the dispatch, so the parameterless row
				// lookups and the trade-set state call below run while it holds this leg's id. The
				// reset to null at the end of the try block runs only on normal completion; when a
				// branch throws, the value remains set.
				this.BrokerSpecificIntradayTradeId = brokerSpecificIntradayTradeId;
				// True means the change was consumed here, including branches that set it without
				// writing anything because another handler owns the property. False sends the
				// change on to UpdatePropertyInstanceValuesOfChildTrades at the end.
				bool bAlreadyProcessed = false;
				// Each else-if test checks whether the property's extension identification equals
				// one built from the rule set, passing propertyExtensionIdentification by ref;
				// each branch then builds its candidate PropertyIdentification values from that
				// variable. The first matching extension wins, so the order of the branches
				// decides which handler sees a property.
				if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationProductTypeSelecting(TradeVaribilityRuleSet._ProductTypeSelecting)))
				{
					// A trade-state change is stored on the trade row in its displayed form.
					// TradeSetState__TradeUpdating then runs even when no row was found.
					if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._ProductTypeSelecting.TradeState)))
					{
						var row = EQ_Trade__searchByBrokerSpecificIntradayTradeId();
						if (row != null)
						{
							// The value is cast to string, so a non-string value throws
							// InvalidCastException. It is mapped through
							// TradeStates.ConvertHiddenToDisplayed before the row stores it.
							row.TradeState = TradeStates.ConvertHiddenToDisplayed((string)propertyInstanceValue);
						}

						TradeSetState__TradeUpdating();

						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._ProductTypeSelecting.TradeSetAndTradeState)))
					{
						// managed by ProductTypeSelecting_ProductType_Property_TradeSetAndTradeState_AdditionalBusinessLogic.Set_XmlOnly_Propagate_BusinessLogic_Gui;
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._ProductTypeSelecting.BrokerTradeId_PartyA)))
					{
						// managed by TradeSet_ProductTypeSelecting_Generic_BusinessLogic.Set_XmlOnly_Propagate_BusinessLogic_Gui;
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._ProductTypeSelecting.BrokerTradeId_PartyB)))
					{
						// managed by TradeSet_ProductTypeSelecting_Generic_BusinessLogic.Set_XmlOnly_Propagate_BusinessLogic_Gui;
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._ProductTypeSelecting.MasterAgreementSelectingModeCode)))
					{
						// managed by TradeSet_ProductTypeSelecting_Generic_BusinessLogic.Set_XmlOnly_Propagate_BusinessLogic_Gui;
						bAlreadyProcessed = true;
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSupplement(TradeVaribilityRuleSet._ProductTypeSelecting_TradeState_RegisteredInMwAccess)))
				{
					// Within this supplement only MwAccessTradeModificationId is accepted, and it
					// is consumed with no write. Any other property of the extension reaches the
					// throw below.
					if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._ProductTypeSelecting_TradeState_RegisteredInMwAccess.MwAccessTradeModificationId)))
					{
						bAlreadyProcessed = true;
					}
					else
					{
						// A bare Exception with no message ends the handler. The finally block
						// still restores the log indent, but the trade id set earlier is not
						// cleared.
						throw new Exception();
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet._ProductTypeSelecting_PartyA.__subscribing__Party)))
				{
					// This is the shared party info subscribed by party A. The property
					// identifications are built from the generic _Party members, so party A and
					// party B use one property set and are told apart only by which subscribing
					// extension matched.
					if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.BankCode)))
					{
						// Each party A property goes to the matching PartyA_ field object, whose
						// Set_Xml_Propagate_BusinessLogic_Gui receives the boxed value unchanged.
						// Nine properties are mapped, and any other property of this extension
						// throws.
						PartyA_BankCode.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.BankName)))
					{
						PartyA_BankName.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.TraderName)))
					{
						PartyA_TraderName.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.LegalEntityBIC)))
					{
						PartyA_LegalEntityBIC.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.LegalEntityName)))
					{
						PartyA_LegalEntityName.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.RecipientNames)))
					{
						PartyA_RecipientNames.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.BrokerName)))
					{
						PartyA_BrokerName.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.FeeAmount)))
					{
						PartyA_FeeAmount.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.FeeCurrency)))
					{
						PartyA_FeeCurrency.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else
					{
						// Reached for a party A property outside the nine mapped above.
						throw new Exception();
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet._ProductTypeSelecting_PartyB.__subscribing__Party)))
				{
					// Mirrors the party A branch for the party B subscription and feeds the
					// PartyB_ field objects with the same nine properties. Anything else throws.
					if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.BankCode)))
					{
						PartyB_BankCode.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.BankName)))
					{
						PartyB_BankName.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.TraderName)))
					{
						PartyB_TraderName.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.LegalEntityBIC)))
					{
						PartyB_LegalEntityBIC.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.LegalEntityName)))
					{
						PartyB_LegalEntityName.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.RecipientNames)))
					{
						PartyB_RecipientNames.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.BrokerName)))
					{
						PartyB_BrokerName.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.FeeAmount)))
					{
						PartyB_FeeAmount.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._Party.FeeCurrency)))
					{
						PartyB_FeeCurrency.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					else
					{
						throw new Exception();
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationMasterAgreementSelecting(TradeVaribilityRuleSet._MasterAgreementSelectingEQ)))
				{
					// Any property of the EQ master agreement selecting extension is consumed here
					// with no action.
					bAlreadyProcessed = true;
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet._MasterAgreementSelectingEQ_OP_IN.__subscribing__MasterAgreementSelectingTail)))
				{
					// May need refresh when sharing other properties, not necessarily Master Agreement
					if (EQ_TradeOption__findByBrokerSpecificIntradayTradeId() != null && propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._MasterAgreementSelectingTail.MasterAgreement__Displayed_Version__Value_Code)))
					{
						// Only the displayed master agreement code is pushed to
						// EQ_TradeOption_MasterAgreement, and only when this leg has an option
						// row.
						EQ_TradeOption_MasterAgreement.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
					}
					// Set outside the inner if, so other properties of this shared tail, and
					// changes on a leg without an option row, are also consumed and never
					// forwarded.
					bAlreadyProcessed = true;
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet._MasterAgreementSelectingEQ_OP_SH.__subscribing__MasterAgreementSelectingTail)))
				{
					// May need refresh when sharing other properties, not necessarily Master Agreement
					bAlreadyProcessed = true;
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet._MasterAgreementSelectingEQ_VS_IN.__subscribing__MasterAgreementSelectingTail)))
				{
					// May need refresh when sharing other properties, not necessarily Master Agreement
					bAlreadyProcessed = true;
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet._MasterAgreementSelectingEQ_VS_SH.__subscribing__MasterAgreementSelectingTail)))
				{
					// May need refresh when sharing other properties, not necessarily Master Agreement
					bAlreadyProcessed = true;
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet._MasterAgreementSelectingEQ_VS_IN.__subscribing__MasterAgreementSelectingTail)))
				{
					// May need refresh when sharing other properties, not necessarily Master Agreement
					bAlreadyProcessed = true;
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet._MasterAgreementSelectingEQ_DS_SH.__subscribing__MasterAgreementSelectingTail)))
				{
					// May need refresh when sharing other properties, not necessarily Master Agreement
					bAlreadyProcessed = true;
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet._MasterAgreementSelectingEQ_SW_IN.__subscribing__MasterAgreementSelectingTail)))
				{
					// May need refresh when sharing other properties, not necessarily Master Agreement
					bAlreadyProcessed = true;
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet._MasterAgreementSelectingEQ_SW_SH.__subscribing__MasterAgreementSelectingTail)))
				{
					// May need refresh when sharing other properties, not necessarily Master Agreement
					bAlreadyProcessed = true;
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet._MasterAgreementSelectingEQ_OP_IN.__subscribing__MasterAgreementSelectingTail)))
				{
					if (EQ_TradeOption__findByBrokerSpecificIntradayTradeId() != null && propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._MasterAgreementSelectingTail.MasterAgreement__Displayed_Version__Value_Code)))
					{
						// May need refresh when sharing other properties, not necessarily Master Agreement
						EQ_TradeOption_MasterAgreement.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
					bAlreadyProcessed = true;
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationDocumentType(TradeVaribilityRuleSet.__EQ_OP)))
				{
					// The option document branch works on this leg's option row. When there is no
					// such row, no property is handled, the flag stays false, and the change is
					// forwarded to child trades.
					var EQ_TradeOptionRow = EQ_TradeOption__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeOptionRow != null)
					{
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.LegalEntityBuyingTheOptions)))
						{
							// The string cast lets null through, so a cleared value reaches the
							// converter as null.
							var legalEntityADirection = EQ_TradeOption_Column_LegalEntityADirection__ConvertBuyingTheOptionToDirection((string)propertyInstanceValue);
							if (legalEntityADirection != null)
							{
								// The column is written only when it is null or differs from the
								// converted direction, so an unchanged direction causes no row
								// write. A null from the converter leaves the row untouched,
								// unlike the var swap, div swap and equity swap branches, which
								// null the column in that case.
								if ((EQ_TradeOptionRow.IsLegalEntityADirectionNull()) || (legalEntityADirection != EQ_TradeOptionRow.LegalEntityADirection))
								{
									EQ_TradeOptionRow.LegalEntityADirection = legalEntityADirection;
								}
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.LegalEntitySellingTheOptions)))
						{
							// managed in LegalEntityBuyingTheOptions branch as we are in Buy/Sell switch

							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.NumberOfOptions)))
						{
							// The value is unboxed with a long cast, so the sender must box a
							// long; a boxed int or decimal here raises InvalidCastException.
							if (propertyInstanceValue != null)
							{
								EQ_TradeOptionRow.NumberOfOptions = (long)propertyInstanceValue;
							}
							else
							{
								// A cleared value uses the typed row's null setter, because the
								// long column cannot be assigned null.
								EQ_TradeOptionRow.SetNumberOfOptionsNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.EconomicalQuantity)))
						{
							// computed in each leg from its own number of options
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.OptionType)))
						{
							if (propertyInstanceValue != null)
							{
								// The option type name is converted to its code, which becomes the
								// part of DerivativeType after the exercise character.
								var optionTypeCode = EQ_TradeOption_Column_DerivativeType__ConvertOptionTypeNameToOptionTypeCode((string)propertyInstanceValue);
								// The leg's trade manager is found by the option row's Id, and the
								// current ExerciceType value is read from its document, because
								// the OptionType change does not carry it.
								var exerciceTypeCode = TradeManagers[EQ_TradeOptionRow.Id].DocumentTypeInstance.__._EQ_._OP_.ExerciceType.Value;
								string derivativeType;
								if (exerciceTypeCode != null)
								{
									// The first character of the exercise type value starts
									// DerivativeType. An empty value would make Substring(0, 1)
									// throw ArgumentOutOfRangeException.
									derivativeType = exerciceTypeCode.Substring(0, 1); // CALL or PUT
								}
								else
								{
									// This enforces the order of changes: ExerciceType must
									// already have a value on this leg's document before
									// OptionType can be set.
									throw new Exception("Attempt to modify DerivativeType (Call or Put) while ExerciceType is not defined yet.");
								}
								// Worked example: an exercise value starting with "X" and an
								// option type code "Y" give a DerivativeType of "XY".
								EQ_TradeOptionRow.DerivativeType = derivativeType + optionTypeCode;
							}
							else
							{
								// A null option type clears the whole DerivativeType, which drops
								// the exercise character as well.
								EQ_TradeOptionRow.SetDerivativeTypeNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.ExerciceType)))
						{
							if (propertyInstanceValue != null)
							{
								// Only the first character is replaced and the second, from the
								// option type, is kept. When DerivativeType holds no option type
								// part yet, only the exercise type code is written.
								var exerciceTypeCode = EQ_TradeOption_Column_DerivativeType__ConvertExerciceTypeNameToExerciceTypeCode((string)propertyInstanceValue);
								// Worked example: a stored DerivativeType of "XY" and a new
								// exercise code "Z" give "ZY". A null or one-character stored
								// value gives just "Z".
								EQ_TradeOptionRow.DerivativeType = exerciceTypeCode + ((!EQ_TradeOptionRow.IsDerivativeTypeNull() && EQ_TradeOptionRow.DerivativeType.Length > 1) ? EQ_TradeOptionRow.DerivativeType.Substring(1, 1) : ""); // PUT or CALL
							}
							else
							{
								// A null exercise type also clears the whole column, which drops
								// the option type character.
								EQ_TradeOptionRow.SetDerivativeTypeNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.StrikePrice)))
						{
							if (propertyInstanceValue != null)
							{
								// The decimal columns follow the pattern of NumberOfOptions. The
								// value is unboxed with an exact decimal cast when present, and
								// the typed null setter is used when it is cleared.
								EQ_TradeOptionRow.Strike = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetStrikeNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.PricePerOptionValue)))
						{
							if (propertyInstanceValue != null)
							{
								EQ_TradeOptionRow.PricePerOption = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetPricePerOptionNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.PricePerOptionCurrency)))
						{
							if (propertyInstanceValue != null)
							{
								// String columns take the value directly; the cast fails only for
								// non-string values.
								EQ_TradeOptionRow.PricePerOptionCurrency = (string)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetPricePerOptionCurrencyNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.TradeDirectionDiagram)))
						{
							// CombinationType and diagram are inter-related : processed in LegalEntityBuyingTheOptions and NumberOfOptions
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.PayerPartyReference)))
						{
							// Ignored by Xml-RaiseParentDependentWidgetToModifyPropertyValueEvent : "Party references are not implemented in GUI because BuyerPartyReference and SellerPartyReference are always static constant (equivalent Broker and Commcenter"
							// Processed when LegalEntityBuyingTheOptions is raised, from party A and B
							// In order to prepare in Xml and GUI the day side-car trade is taken into account, and thus ParyA and PartyB have different values, force it to LEX and LEY:
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.ReceiverPartyReference)))
						{
							// Processed when LegalEntityBuyingTheOptions is raised, from party A and B
							// Ignored by Xml-RaiseParentDependentWidgetToModifyPropertyValueEvent : "Party references are not implemented in GUI because BuyerPartyReference and SellerPartyReference are always static constant (equivalent Broker and Commcenter"
							// In order to prepare in Xml and GUI the day side-car trade is taken into account, and thus ParyA and PartyB have different values, force it to LEX and LEY:
							// cf. corresponding ParentDependentWidgetToModifyPropertyValueEventPattern and getter of BrokerTradeId

							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.PaymentAmountValue)))
						{
							if (propertyInstanceValue != null)
							{
								// PaymentAmount follows the same decimal pattern: unboxed when
								// present, typed null setter when cleared.
								EQ_TradeOptionRow.PaymentAmount = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetPaymentAmountNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP.SettlementType)))
						{
							if (propertyInstanceValue != null)
							{
								// SettlementType stores the string as received, with no
								// conversion.
								EQ_TradeOptionRow.SettlementType = (string)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetSettlementTypeNull();
							}
							bAlreadyProcessed = true;
						}
						else
						{
							// Any option document property not listed above reaches this else and
							// is forwarded to child trades.
							bAlreadyProcessed = false; // Note : many properties could be processed here, but it's not necessary as soon as there is only one document
						}
					}
				}
				else if (tradeSetUpdater_TradeValueChangedEvent__ListedExpiryDateSelector__ExpiryYearAndMonth(propertyIdentification, new ExtensionIdentificationSupplement(TradeVaribilityRuleSet.__EQ_OP_ListedExpiryDateEntry), propertyInstanceValue))
				{
					// This helper takes the extension and the value directly instead of using the
					// ref variable. It is called only when every earlier extension test failed,
					// and when it returns true the change counts as handled.
					bAlreadyProcessed = true;
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSupplement(TradeVaribilityRuleSet.__EQ_OP_ExerciceType)))
				{
					// Only ExpiryDate_GuiOnly is handled in this supplement. Any other property
					// leaves the flag false and is forwarded.
					if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_ExerciceType.ExpiryDate_GuiOnly)))
					{
						if (propertyInstanceValue != null)
						{
							// A non-null expiry date goes through
							// EQ_TradeOption_Column_ExpiryDate__UpdateDueToAssociatedTradeUpdating
							// rather than a direct column write, and it must be a boxed DateTime.
							EQ_TradeOption_Column_ExpiryDate__UpdateDueToAssociatedTradeUpdating((DateTime)propertyInstanceValue);
						}
						else
						{
							// The null-conditional call makes a leg without an option row a no-op
							// instead of a NullReferenceException.
							EQ_TradeOption__findByBrokerSpecificIntradayTradeId()?.SetExpiryDateNull();
						}

						bAlreadyProcessed = true;
					}
				}
				else if (
					propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet.__EQ_OP_SH_AEJ.__subscribing__EQ_OP_SH_EquityOptionPercentInput))
						|| propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet.__EQ_OP_SH_JP_EquityOptionPercentInput.__subscribing__EQ_OP_SH_EquityOptionPercentInput))
					)
				{
					// Either of the two subscribers to the share percent input matches this
					// branch. The || stops at the first match, so the ref variable holds that
					// subscriber's extension, and the properties are then compared against the
					// shared __EQ_OP_SH_EquityOptionPercentInput members.
					var EQ_TradeOptionRow = EQ_TradeOption__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeOptionRow != null)
					{
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH_EquityOptionPercentInput.HedgeLevel)))
						{
							if (propertyInstanceValue != null)
							{
								// In this share-based input one HedgeLevel value feeds both
								// HedgeLevel and ImpliedLevel, and a null clears both. The
								// index-based branch below keeps them as separate properties.
								EQ_TradeOptionRow.HedgeLevel = (decimal)propertyInstanceValue;
								EQ_TradeOptionRow.ImpliedLevel = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetHedgeLevelNull();
								EQ_TradeOptionRow.SetImpliedLevelNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH_EquityOptionPercentInput.PricePerOptionPercentage)))
						{
							if (propertyInstanceValue != null)
							{
								// EQ_TradeOption__PerformingBusinessLogic_Horizontal is true only
								// while PricePerOptionPercentage is assigned, so any code that
								// reads the flag during that column write sees true. It is set
								// back to false right after the write.
								EQ_TradeOption__PerformingBusinessLogic_Horizontal = true;
								EQ_TradeOptionRow.PricePerOptionPercentage = (decimal)propertyInstanceValue;
								EQ_TradeOption__PerformingBusinessLogic_Horizontal = false;
							}
							else
							{
								// The null path clears the percentage without raising the
								// horizontal flag.
								EQ_TradeOptionRow.SetPricePerOptionPercentageNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH_EquityOptionPercentInput.StrikePercentage)))
						{
							if (propertyInstanceValue != null)
							{
								EQ_TradeOptionRow.StrikePercentage = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetStrikePercentageNull();
							}
							bAlreadyProcessed = true;
						}
						else
						{
							bAlreadyProcessed = false;
						}
					}
				}
				else if (
					propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet.__EQ_OP_IN_AEJ.__subscribing__EQ_OP_IN_EquityOptionPercentInput))
						|| propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet.__EQ_OP_IN_JP_EquityOptionPercentInput.__subscribing__EQ_OP_IN_EquityOptionPercentInput))
					)
				{
					// This is the index counterpart of the share percent input branch and is
					// matched by either subscriber of the index percent input. Properties outside
					// the five listed, or a leg with no option row, are forwarded.
					var EQ_TradeOptionRow = EQ_TradeOption__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeOptionRow != null)
					{
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_EquityOptionPercentInput.HedgeLevel)))
						{
							if (propertyInstanceValue != null)
							{
								// Here HedgeLevel is written on its own, because ImpliedLevel has
								// its own property below.
								EQ_TradeOptionRow.HedgeLevel = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetHedgeLevelNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_EquityOptionPercentInput.Basis)))
						{
							if (propertyInstanceValue != null)
							{
								// The basis value is stored in the BasisIfAny column.
								EQ_TradeOptionRow.BasisIfAny = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetBasisIfAnyNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_EquityOptionPercentInput.ImpliedLevel)))
						{
							if (propertyInstanceValue != null)
							{
								EQ_TradeOptionRow.ImpliedLevel = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetImpliedLevelNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_EquityOptionPercentInput.PricePerOptionPercentage)))
						{
							if (propertyInstanceValue != null)
							{
								EQ_TradeOptionRow.PricePerOptionPercentage = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetPricePerOptionPercentageNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_EquityOptionPercentInput.StrikePercentage)))
						{
							if (propertyInstanceValue != null)
							{
								EQ_TradeOptionRow.StrikePercentage = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetStrikePercentageNull();
							}
							bAlreadyProcessed = true;
						}
						else
						{
							bAlreadyProcessed = false;
						}
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSupplement(TradeVaribilityRuleSet.__EQ_OP_IN_AEJ_FxFeature)))
				{
					// The index FX feature writes only the FX column of the option row. Every
					// outcome leaves the flag false, so the change is always forwarded as well.
					var EQ_TradeOptionRow = EQ_TradeOption__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeOptionRow != null)
					{
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_AEJ_FxFeature.ReferenceFxRate)))
						{
							if (propertyInstanceValue != null)
							{
								// The FX column is written here, but the flag stays false, so the
								// same value also reaches
								// UpdatePropertyInstanceValuesOfChildTrades at the end of the
								// method.
								EQ_TradeOptionRow.FX = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetFXNull();
							}
							// Need business logic (see hierarchy)
							bAlreadyProcessed = false;
						}
						else
						{
							// GucomcenterBusinessLogic processed in another layer (upper)
							bAlreadyProcessed = false;
						}
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSupplement(TradeVaribilityRuleSet.__EQ_OP_SH_AEJ_FxFeature)))
				{
					// This is the share counterpart of the FX feature branch. It writes the same
					// FX column and still forwards the change.
					var EQ_TradeOptionRow = EQ_TradeOption__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeOptionRow != null)
					{
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH_AEJ_FxFeature.ReferenceFxRate)))
						{
							if (propertyInstanceValue != null)
							{
								EQ_TradeOptionRow.FX = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeOptionRow.SetFXNull();
							}
							// Need business logic (see hierarchy)
							bAlreadyProcessed = false;
						}
						else
						{
							// GucomcenterBusinessLogic processed in another layer (upper)
							bAlreadyProcessed = false;
						}
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSupplement(TradeVaribilityRuleSet.__EQ_OP_IN_AEJ_OptionSubType)))
				{
					// The index option sub type is stored on the option row. The flag stays false
					// whatever happens, so the change is also forwarded to child trades.
					var EQ_TradeOptionRow = EQ_TradeOption__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeOptionRow != null)
					{
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_AEJ_OptionSubType.OptionSubType)))
						{
							if (propertyInstanceValue != null)
							{
								// SubType stores the string as given, and an empty string is a
								// valid value. A null value throws the bare Exception below.
								EQ_TradeOptionRow.SubType = (string)propertyInstanceValue;
							}
							else
							{
								// Cannot be, "" must be set if finally nothing had been selected by trader.
								throw new Exception();
							}
							// Need business logic (see hierarchy)
							bAlreadyProcessed = false;
						}
						else
						{
							// GucomcenterBusinessLogic processed in another layer (upper)
							bAlreadyProcessed = false;
						}
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSupplement(TradeVaribilityRuleSet.__EQ_OP_SH_AEJ_OptionSubType)))
				{
					var EQ_TradeOptionRow = EQ_TradeOption__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeOptionRow != null)
					{
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH_AEJ_OptionSubType.OptionSubType)))
						{
							if (propertyInstanceValue != null)
							{
								// This works like the index sub type: the string is stored, a null
								// throws, and the change is forwarded afterwards.
								EQ_TradeOptionRow.SubType = (string)propertyInstanceValue;
							}
							else
							{
								// Not finished to be completed by transaction, no able to set "" currently ("null" impossible)
								throw new Exception();
							}
							// Need business logic (see hierarchy)
							bAlreadyProcessed = false;
						}
						else
						{
							// GucomcenterBusinessLogic processed in another layer (upper)
							bAlreadyProcessed = false;
						}
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSharedInfo(TradeVaribilityRuleSet.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation.__subscribing__AdjustableDate_XmlOnly_ComboAndLocation)))
				{
					// Only the unadjusted date of the European expiry shared info is consumed, and
					// it causes no write, because the expiry column is updated through the
					// ExpiryDate_GuiOnly branch. Other properties of this extension are forwarded.
					if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet._AdjustableDate_XmlOnly_ComboAndLocation.UnadjustedDate)))
					{
						// This case arises only when I exercice style is changed, that is managed in another layer
						// ExtensionIdentificationSupplement(TradeVaribilityRuleSet.__EQ_OP_ExerciceType))
						// propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_ExerciceType.ExpiryDate_GuiOnly)) => EQ_TradeOption_Column_ExpiryDate__UpdateDueToAssociatedTradeUpdating
						bAlreadyProcessed = true;
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationDocumentType(TradeVaribilityRuleSet.__EQ_OP_IN)))
				{
					if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN.DeltaCross)))
					{
						// Propagate to DeltaCross
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN.DeltaCross)))
						{
							// The index document's DeltaCross value is propagated to
							// DeltaIndex_DeltaCross on this manager, and no option row is needed.
							this.DeltaIndex_DeltaCross.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
					}
					else
					{
						// For the other index document properties, only StrikeCurrency is written,
						// and only when the leg has an option row. Everything else is forwarded.
						var EQ_TradeOptionRow = EQ_TradeOption__findByBrokerSpecificIntradayTradeId();
						if (EQ_TradeOptionRow != null && propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN.StrikeCurrency)))
						{
							if (propertyInstanceValue != null)
							{
								EQ_TradeOptionRow.StrikeCurrency = (string)propertyInstanceValue; // Non unicity (currently EQ_TradeOption_Column_Style__ComputeAndSetStrikeCurrency)
							}
							else
							{
								EQ_TradeOptionRow.SetStrikeCurrencyNull();
							}
							bAlreadyProcessed = true;
						}
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationDocumentType(TradeVaribilityRuleSet.__EQ_OP_SH)))
				{
					if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH.DeltaCross)))
					{
						// Propagate to DeltaCross
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH.DeltaCross)))
						{
							// This is the share counterpart: DeltaCross feeds
							// DeltaShare_DeltaCross, and StrikeCurrency is handled as in the index
							// branch.
							this.DeltaShare_DeltaCross.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
					}
					else
					{
						var EQ_TradeOptionRow = EQ_TradeOption__findByBrokerSpecificIntradayTradeId();
						if (EQ_TradeOptionRow != null && propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH.StrikeCurrency)))
						{
							if (propertyInstanceValue != null)
							{
								EQ_TradeOptionRow.StrikeCurrency = (string)propertyInstanceValue; // Non unicity (currently EQ_TradeOption_Column_Style__ComputeAndSetStrikeCurrency)
							}
							else
							{
								EQ_TradeOptionRow.SetStrikeCurrencyNull();
							}
							bAlreadyProcessed = true;
						}
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationDocumentType(TradeVaribilityRuleSet.__EQ_VS)))
				{
					// The var swap document branch writes three properties to this leg's var swap
					// row. A missing row, or any other property, leaves the flag false.
					var EQ_TradeVarSwapRow = EQ_TradeVarSwap__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeVarSwapRow != null)
					{
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_VS.LegalEntityBuyingTheVarSwaps)))
						{
							var legalEntityADirection = EQ_TradeVarSwap_Column_LegalEntityADirection__ConvertBuyingTheVarSwapToDirection((string)propertyInstanceValue);
							if (legalEntityADirection != null)
							{
								// Unlike the option branch, the direction is written without
								// comparing it to the stored value, and a null from the converter
								// clears the column.
								EQ_TradeVarSwapRow.LegalEntityADirection = legalEntityADirection;
							}
							else
							{
								EQ_TradeVarSwapRow.SetLegalEntityADirectionNull();
							}
							bAlreadyProcessed = true;
						}
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_VS.VolatilityStrike)))
						{
							if (propertyInstanceValue != null)
							{
								// VolatilityStrike and VegaNotional are unboxed decimals, and the
								// typed null setter is used when they are cleared.
								EQ_TradeVarSwapRow.VolatilityStrike = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeVarSwapRow.SetVolatilityStrikeNull();
							}
							bAlreadyProcessed = true;
						}
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_VS.VegaNotionalAmount)))
						{
							if (propertyInstanceValue != null)
							{
								EQ_TradeVarSwapRow.VegaNotional = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeVarSwapRow.SetVegaNotionalNull();
							}
							bAlreadyProcessed = true;
						}
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSupplement(TradeVaribilityRuleSet.__EQ_VS_ValuationDate_GuiOnly)))
				{
					// Only Date_GuiOnly of the valuation date supplement is handled, and only when
					// the leg has a var swap row.
					var EQ_TradeVarSwapRow = EQ_TradeVarSwap__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeVarSwapRow != null && propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_VS_ValuationDate_GuiOnly.Date_GuiOnly)))
					{
						if (propertyInstanceValue != null)
						{
							// The GUI-only valuation date is stored in the var swap row's
							// ExpiryDate column as a boxed DateTime.
							EQ_TradeVarSwapRow.ExpiryDate = (DateTime)propertyInstanceValue;
						}
						else
						{
							EQ_TradeVarSwapRow.SetExpiryDateNull();
						}
						bAlreadyProcessed = true;
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationDocumentType(TradeVaribilityRuleSet.__EQ_DS)))
				{
					var EQ_TradeDivSwapRow = EQ_TradeDivSwap__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeDivSwapRow != null)
					{
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_DS.LEPayingVariableUpcomingDividends)))
						{
							// The div swap direction comes from the LE paying variable upcoming
							// dividends property, and a null conversion clears the column.
							var legalEntityADirection = EQ_TradeDivSwap_Column_LegalEntityADirection__ConvertBuyingTheDivSwapToDirection((string)propertyInstanceValue);
							if (legalEntityADirection != null)
							{
								EQ_TradeDivSwapRow.LegalEntityADirection = legalEntityADirection;
							}
							else
							{
								EQ_TradeDivSwapRow.SetLegalEntityADirectionNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_DS.NumberOfYears)))
						{
							if (propertyInstanceValue != null)
							{
								// NumberOfYears must arrive as a boxed long.
								EQ_TradeDivSwapRow.NumberOfYears = (long)propertyInstanceValue;
							}
							else
							{
								EQ_TradeDivSwapRow.SetNumberOfYearsNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_DS.StartOn)))
						{
							if (propertyInstanceValue != null)
							{
								// StartOn and EndOn both take boxed DateTime values and are
								// cleared independently.
								EQ_TradeDivSwapRow.StartOn = (DateTime)propertyInstanceValue;
							}
							else
							{
								EQ_TradeDivSwapRow.SetStartOnNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_DS.EndOn)))
						{
							if (propertyInstanceValue != null)
							{
								EQ_TradeDivSwapRow.EndOn = (DateTime)propertyInstanceValue;
							}
							else
							{
								EQ_TradeDivSwapRow.SetEndOnNull();
							}
							bAlreadyProcessed = true;
						}
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationDocumentType(TradeVaribilityRuleSet.__EQ_DS_IN)))
				{
					var EQ_TradeDivSwapRow = EQ_TradeDivSwap__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeDivSwapRow != null && propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_DS_IN.NumberOfBaskets_GuiOnly)))
					{
						if (propertyInstanceValue != null)
						{
							// Baskets for the index div swap here and shares for the share div
							// swap below both go to the single NumberOfUnits column. The matched
							// extension only decides which property is accepted.
							EQ_TradeDivSwapRow.NumberOfUnits = (long)propertyInstanceValue;
						}
						else
						{
							EQ_TradeDivSwapRow.SetNumberOfUnitsNull();
						}
						bAlreadyProcessed = true;
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationDocumentType(TradeVaribilityRuleSet.__EQ_DS_SH)))
				{
					var EQ_TradeDivSwapRow = EQ_TradeDivSwap__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeDivSwapRow != null && propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_DS_SH.NumberOfShares_GuiOnly)))
					{
						if (propertyInstanceValue != null)
						{
							// The share count is written to the same NumberOfUnits column as the
							// basket count above.
							EQ_TradeDivSwapRow.NumberOfUnits = (long)propertyInstanceValue;
						}
						else
						{
							EQ_TradeDivSwapRow.SetNumberOfUnitsNull();
						}
						bAlreadyProcessed = true;
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationDocumentType(TradeVaribilityRuleSet.__EQ_SW)))
				{
					// The equity swap document branch writes direction, tenor and initial price to
					// this leg's equity swap row. A missing row or any other property is
					// forwarded.
					var EQ_TradeEquitySwapRow = EQ_TradeEquitySwap__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeEquitySwapRow != null)
					{
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_SW.LEReceivingEquityLegPerformance)))
						{
							var legalEntityADirection = EQ_TradeEquitySwap_Column_LegalEntityADirection__ConvertBuyingTheEquitySwapToDirection((string)propertyInstanceValue);
							if (legalEntityADirection != null)
							{
								EQ_TradeEquitySwapRow.LegalEntityADirection = legalEntityADirection;
							}
							else
							{
								EQ_TradeEquitySwapRow.SetLegalEntityADirectionNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_SW.Tenor)))
						{
							if (propertyInstanceValue != null)
							{
								// The tenor string is stored as received, with no parsing.
								EQ_TradeEquitySwapRow.Tenor = (string)propertyInstanceValue;
							}
							else
							{
								EQ_TradeEquitySwapRow.SetTenorNull();
							}
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_SW.returnLeg_rateOfReturn_initialPrice_netPrice_Amount)))
						{
							if (propertyInstanceValue != null)
							{
								// The initial net price amount of the return leg is stored in
								// InitialPrice.
								EQ_TradeEquitySwapRow.InitialPrice = (decimal)propertyInstanceValue;
							}
							else
							{
								EQ_TradeEquitySwapRow.SetInitialPriceNull();
							}
							bAlreadyProcessed = true;
						}
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationDocumentType(TradeVaribilityRuleSet.__EQ_SW_IN)))
				{
					var EQ_TradeEquitySwapRow = EQ_TradeEquitySwap__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeEquitySwapRow != null && propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_SW_IN.NumberOfBaskets)))
					{
						if (propertyInstanceValue != null)
						{
							// Index baskets here and shares in the next branch both write
							// NumberOfUnits on the equity swap row, as the div swap branches do.
							EQ_TradeEquitySwapRow.NumberOfUnits = (long)propertyInstanceValue;
						}
						else
						{
							EQ_TradeEquitySwapRow.SetNumberOfUnitsNull();
						}
						bAlreadyProcessed = true;
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationDocumentType(TradeVaribilityRuleSet.__EQ_SW_SH)))
				{
					var EQ_TradeEquitySwapRow = EQ_TradeEquitySwap__findByBrokerSpecificIntradayTradeId();
					if (EQ_TradeEquitySwapRow != null && propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_SW_SH.NumberOfShares)))
					{
						if (propertyInstanceValue != null)
						{
							EQ_TradeEquitySwapRow.NumberOfUnits = (long)propertyInstanceValue;
						}
						else
						{
							EQ_TradeEquitySwapRow.SetNumberOfUnitsNull();
						}
						bAlreadyProcessed = true;
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSupplement(TradeVaribilityRuleSet.__EQ_OP_SH_DeltaCross)))
				{
					// Only a leg whose trade manager reports Info__TradeSetLegId "1" drives the
					// share delta-cross fields. For any other leg, or when no manager is found for
					// the id, the flag stays false and the change is forwarded to child trades.
					var tradeManager = FindTradeFromIntradayTradeId(brokerSpecificIntradayTradeId);
					if (tradeManager != null && tradeManager.Info__TradeSetLegId == "1")
					{
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH_DeltaCross.BuyerPartyReference)))
						{
							// The buyer and seller party references are passed on unchanged to
							// DeltaShare_Buyer and DeltaShare_Seller.
							this.DeltaShare_Buyer.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH_DeltaCross.SellerPartyReference)))
						{
							this.DeltaShare_Seller.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH_DeltaCross.InstrumentId)))
						{
							// The instrument id feeds DeltaShare_RIC, and the remaining properties
							// feed their DeltaShare_ fields. Six properties are mapped in all.
							this.DeltaShare_RIC.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH_DeltaCross.DeltaInPercent)))
						{
							this.DeltaShare_DeltaPercent.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH_DeltaCross.Quantity)))
						{
							this.DeltaShare_Quantity.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH_DeltaCross.PriceAmount)))
						{
							this.DeltaShare_Price.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
					}
				}
				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSupplement(TradeVaribilityRuleSet.__EQ_OP_SH_AEJ_DeltaCross)))
				{
					if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_SH_AEJ_DeltaCross.OffshoreCross)))
					{
						// Unlike the share and index delta-cross branches, the offshore cross flag
						// is accepted from any leg, with no leg-id check.
						this.DeltaShare_OffshoreCross.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
						bAlreadyProcessed = true;
					}
				}

				else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref propertyExtensionIdentification, new ExtensionIdentificationSupplement(TradeVaribilityRuleSet.__EQ_OP_IN_DeltaCross)))
				{
					// This is the index counterpart of the share delta-cross branch, with the same
					// leg "1" rule. It maps eight properties to DeltaIndex_ fields.
					var tradeManager = FindTradeFromIntradayTradeId(brokerSpecificIntradayTradeId);
					if (tradeManager != null && tradeManager.Info__TradeSetLegId == "1")
					{
						if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_DeltaCross.BuyerPartyReference)))
						{
							this.DeltaIndex_Buyer.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_DeltaCross.SellerPartyReference)))
						{
							this.DeltaIndex_Seller.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_DeltaCross.InstrumentId)))
						{
							// The instrument id goes to DeltaIndex_Future, and the description in
							// the next branch goes to DeltaIndex_Index.
							this.DeltaIndex_Future.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_DeltaCross.Description)))
						{
							this.DeltaIndex_Index.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_DeltaCross.Maturity)))
						{
							this.DeltaIndex_FutureMaturity.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_DeltaCross.DeltaInPercent)))
						{
							this.DeltaIndex_DeltaPercent.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_DeltaCross.Quantity)))
						{
							this.DeltaIndex_Quantity.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
						else if (propertyIdentification.Equals(new PropertyIdentification(propertyExtensionIdentification, TradeVaribilityRuleSet.__EQ_OP_IN_DeltaCross.PriceAmount)))
						{
							this.DeltaIndex_Price.Set_Xml_Propagate_BusinessLogic_Gui(propertyInstanceValue);
							bAlreadyProcessed = true;
						}
					}
				}

				// The flag is false for unmatched properties, for extensions with no branch, for
				// several branches whose row lookup found nothing, and for the FX and sub type
				// branches, which write the row and still want the change passed on.
				if (bAlreadyProcessed == false)
				{
					// Forwards the unconsumed change, with its identification and boxed value, to
					// the child trades. The third argument is false.
					UpdatePropertyInstanceValuesOfChildTrades(propertyIdentification, propertyInstanceValue, false);
				}

				// Clears the leg id so that no later call sees it. This reset is reached only when
				// no branch threw.
				this.BrokerSpecificIntradayTradeId = null;
			}
			finally
			{
				// Restores the log indent raised before the try, both on normal exit and when a
				// branch throws.
				PropertyInstance_WithValue.DecreaseTabsIndentForLog();
			}
		}
	}
}
