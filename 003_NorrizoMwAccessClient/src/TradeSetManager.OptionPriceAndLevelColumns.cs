/*
 * Keeps the strike, price-per-option, sub-type, currency, basis and related columns of equity
 * trade-option rows in step with the nested trade document and with sibling rows. For a column, a
 * static AdaptValue method turns the row's nullable cell into a plain value. A TradeAdapting
 * method writes that value into whichever document branch exists. A ValueChanging method returns
 * an error message, or null to accept the edit, and a valueChanged BusinessLogic method recomputes
 * dependent values or copies the edit to other rows. Each document write is bracketed by setting
 * TradeSetUpdater.UpdatedPropertyIdentification to the matching rule-set entry and clearing it
 * afterwards. The shared flags EQ_TradeOption__PerformingBusinessLogic and
 * EQ_TradeOption__PerformingBusinessLogic_Horizontal are raised around the code's own row writes,
 * and several handlers here return early while the first flag is set.
 */
using System;
using Norrizo.MwAccess;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
	public partial class TradeSetManager : IDisposable
	{
		/// <summary>
		/// Copies the row's OTC_or_XCH value into the document and picks one target. The AEJ branch
		/// wins if present; otherwise the JP branch's index input is used, then its share input.
		/// With none of these present, nothing is written.
		/// </summary>
		private void EQ_TradeOption_Column_OTC_or_XCH__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			// Without a document root there is nothing to update, so the edit stays in the row
			// only.
			if (tradeManager.DocumentTypeInstance.__ == null)
			{
				return;
			}
			if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_ != null)
			{
				// The tag must be in place before the assignment so the updater attributes the
				// write to this rule-set property; clearing it straight after keeps later,
				// unrelated writes from carrying the same tag.
				this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(this.tradeVariabilityRuleSet.__EQ_AEJ_OP.OTC_or_XCH);
				tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_.OTC_or_XCH.Value = tradeOption.OTC_or_XCH;
				this.TradeSetUpdater.UpdatedPropertyIdentification = null;
				return;
			}
			if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._JP_ != null)
			{
				// Each level of the path is tested in turn, since the index node, its percent
				// input or its OTC_or_XCH property may each be absent; the index path is tried
				// before the share path.
				if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._JP_._IN_ != null && tradeManager.DocumentTypeInstance.__._EQ_._OP_._JP_._IN_._EquityOptionPercentInput_ != null && tradeManager.DocumentTypeInstance.__._EQ_._OP_._JP_._IN_._EquityOptionPercentInput_.OTC_or_XCH != null)
				{
					this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(this.tradeVariabilityRuleSet.__EQ_OP_IN_JP_EquityOptionPercentInput.OTC_or_XCH);
					tradeManager.DocumentTypeInstance.__._EQ_._OP_._JP_._IN_._EquityOptionPercentInput_.OTC_or_XCH.Value = tradeOption.OTC_or_XCH;
					this.TradeSetUpdater.UpdatedPropertyIdentification = null;
					return;
				}
				if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._JP_._SH_ != null && tradeManager.DocumentTypeInstance.__._EQ_._OP_._JP_._SH_._EquityOptionPercentInput_ != null && tradeManager.DocumentTypeInstance.__._EQ_._OP_._JP_._SH_._EquityOptionPercentInput_.OTC_or_XCH != null)
				{
					// The share branch is tagged with the share rule-set entry.
					this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(this.tradeVariabilityRuleSet.__EQ_OP_SH_JP_EquityOptionPercentInput.OTC_or_XCH);
					tradeManager.DocumentTypeInstance.__._EQ_._OP_._JP_._SH_._EquityOptionPercentInput_.OTC_or_XCH.Value = tradeOption.OTC_or_XCH;
					this.TradeSetUpdater.UpdatedPropertyIdentification = null;
					return;
				}
			}
		}
		
		/// <summary>
		/// Returns the SubType cell unchanged, or null when the cell is DB-null; the capitalised
		/// form used for XML is produced separately in the business-logic handler.
		/// </summary>
		public static string EQ_TradeOption_Column_SubType__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			if (!tradeOption.IsSubTypeNull())
			{
				return tradeOption.SubType;
			}
			return null;
		}

		/// <summary>
		/// Writes the sub-type only under the AEJ branch, trying the index input first and then the
		/// share input; other document shapes receive nothing.
		/// </summary>
		private void EQ_TradeOption_Column_SubType__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			if (tradeManager.DocumentTypeInstance.__ == null)
			{
				return;
			}
			string value = EQ_TradeOption_Column_SubType__AdaptValueToCorrespondingValueInTheTrade(tradeOption);
			if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_ != null)
			{
				if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_._IN_ != null && tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_._IN_._OptionSubType_ != null)
				{
					this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(this.tradeVariabilityRuleSet.__EQ_OP_IN_AEJ_OptionSubType.OptionSubType);
					tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_._IN_._OptionSubType_.OptionSubType.Value = value;
					this.TradeSetUpdater.UpdatedPropertyIdentification = null;
					return;
				}
				if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_._SH_ != null && tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_._SH_._OptionSubType_ != null)
				{
					this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(this.tradeVariabilityRuleSet.__EQ_OP_SH_AEJ_OptionSubType.OptionSubType);
					tradeManager.DocumentTypeInstance.__._EQ_._OP_._AEJ_._SH_._OptionSubType_.OptionSubType.Value = value;
					this.TradeSetUpdater.UpdatedPropertyIdentification = null;
					return;
				}
			}
		}

		public string EQ_TradeOption_Column_SubType__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object fxObject)
		{
			if (this.EQ_TradeOption__PerformingBusinessLogic)
			{
				return (null);
			}
			return (null);
		}

		private void EQ_TradeOption_Column_SubType__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption)
		{
			if (this.EQ_TradeOption__PerformingBusinessLogic)
			{
				return;
			}
			string subType_forXml;
			if (!thisTradeOption.IsSubTypeNull())
			{
				// Maps the row's lowercase codes to the form sent through EQ_TradeOption_SubType,
				// so crossCurrency becomes Cross-Currency. Any other non-null code throws, while a
				// null cell propagates null.
				switch (thisTradeOption.SubType)
				{
					case "vanilla":
						subType_forXml = "Vanilla";
						break;
					case "crossCurrency":
						subType_forXml = "Cross-Currency";
						break;
					case "quanto":
						subType_forXml = "Quanto";
						break;
					case "composite":
						subType_forXml = "Composite";
						break;
					default:
						throw (new Exception());
				}
			}
			else
			{
				subType_forXml = (null);
			}
			// Set_Xml_Propagate_BusinessLogic_Gui receives the mapped text, not the raw cell, so
			// the row and the XML side use different spellings.
			this.EQ_TradeOption_SubType.Set_Xml_Propagate_BusinessLogic_Gui(subType_forXml);
		}

		/// <summary>
		/// Fills in whichever member of each pair (Strike/StrikePercentage,
		/// PricePerOption/PricePerOptionPercentage) can be derived from the other, using the level
		/// from EQ_TradeOption_Formula_CasePercentage___Level. A set percentage takes precedence
		/// and drives the absolute value. The percentage is recomputed from the absolute value only
		/// when the percentage is null. A null or zero level cannot convert, so the dependent value
		/// is cleared instead.
		/// </summary>
		public void EQ_TradeOptionXCH_Column__StrikeAndPricePerOptionInPercentageOrNot(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			decimal? fromPercentageCase = EQ_TradeOption_Formula_CasePercentage___Level(tradeOption);
			decimal strikePercentage_percentage;
			if (!tradeOption.IsStrikePercentageNull())
			{
				strikePercentage_percentage = tradeOption.StrikePercentage;
				// Zero is excluded as well as null, so the conversion formulas never receive a
				// zero level. Example: StrikePercentage is set, the level is null and Strike holds
				// a value, so the else branch clears Strike rather than leaving it out of step.
				if ((fromPercentageCase != null) && (fromPercentageCase != (decimal)0.0))
				{
					decimal new_Strike = EQ_TradeOption_Formula_FromPercentage__Compute(fromPercentageCase.Value, strikePercentage_percentage);
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = true;
					tradeOption.Strike = new_Strike;
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = false;
				}
				else if (!tradeOption.IsStrikeNull())
				{
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = true;
					tradeOption.SetStrikeNull();
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = false;
				}
			}
			else
			{
				// When both strike cells are null nothing happens, so that state is left as it is.
				if (!tradeOption.IsStrikeNull())
				{
					decimal Strike_perCentage = tradeOption.Strike;
					if ((fromPercentageCase != null) && (fromPercentageCase != (decimal)0.0))
					{
						decimal new_StrikePercentage = EQ_TradeOption_Formula_ToPercentage__Compute(fromPercentageCase.Value, Strike_perCentage);
						this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = true;
						tradeOption.StrikePercentage = new_StrikePercentage;
						this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = false;
					}
					else
					{
						this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = true;
						tradeOption.SetStrikePercentageNull();
						this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = false;
					}
				}
			}
			// The price pair is handled like the strike pair. Each branch returns right after
			// writing, and since nothing follows in the method, the return only ends it early.
			decimal pricePerOptionPercentage_percentage;
			if (!tradeOption.IsPricePerOptionPercentageNull())
			{
				pricePerOptionPercentage_percentage = tradeOption.PricePerOptionPercentage;
				if ((fromPercentageCase != null) && (fromPercentageCase != (decimal)0.0))
				{
					decimal new_PricePerOption = EQ_TradeOption_Formula_FromPercentage__Compute(fromPercentageCase.Value, pricePerOptionPercentage_percentage);
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = true;
					tradeOption.PricePerOption = new_PricePerOption;
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = false;
					return;
				}
				if (!tradeOption.IsPricePerOptionNull())
				{
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = true;
					tradeOption.SetPricePerOptionNull();
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = false;
					return;
				}
			}
			else
			{
				if (!tradeOption.IsPricePerOptionNull())
				{
					decimal PricePerOption_perCentage = tradeOption.PricePerOption;
					if ((fromPercentageCase != null) && (fromPercentageCase != (decimal)0.0))
					{
						decimal new_PricePerOptionPercentage = EQ_TradeOption_Formula_ToPercentage__Compute(fromPercentageCase.Value, PricePerOption_perCentage);
						this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = true;
						tradeOption.PricePerOptionPercentage = new_PricePerOptionPercentage;
						this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = false;
						return;
					}
					// Reached when PricePerOption is set but the level is null or zero, so the
					// percentage is cleared instead of converted.
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = true;
					tradeOption.SetPricePerOptionPercentageNull();
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = false;
				}
			}
		}
		
		private void EQ_TradeOption_Column_PaymentAmount__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption)
		{
			// Payment amount is recomputed through EQ_TradeOption_PaymentAmount only for rows
			// outside the delta-cross synthetic; for synthetic legs the call is skipped.
			if (!thisTradeOption.BelongsToDeltaCrossSynthetic)
            {
				EQ_TradeOption_PaymentAmount.Compute();
			}
		}

		public static string EQ_TradeOption_Column_PricePerOptionCurrency__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			throw new Exception();
		}

		private static void EQ_TradeOption_Column_PricePerOptionCurrency__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			throw new Exception();
		}

		public string EQ_TradeOption_Column_PricePerOptionCurrency__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object pricePerOptionObject)
		{
			throw new Exception();
		}

		private void EQ_TradeOption_Column_PricePerOptionCurrency__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption)
		{
			string priceCurrency_forXml;
			// A DB-null currency cell is passed on as null; otherwise the code string goes through
			// unchanged.
			if (!thisTradeOption.IsPricePerOptionCurrencyNull())
            {
				priceCurrency_forXml = thisTradeOption.PricePerOptionCurrency;
            }
			else
            {
				priceCurrency_forXml = (null);
            }
			this.EQ_TradeOption_PriceCurrency.Set_Xml_Propagate_BusinessLogic_Gui(priceCurrency_forXml);
		}

		/// <summary>
		/// Uses the same null-to-null mapping as the other AdaptValue helpers; the percentage is
		/// passed as-is, with no scaling.
		/// </summary>
		public static decimal? EQ_TradeOption_Column_PricePerOptionPercentage__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			decimal? value;
			if (tradeOption.IsPricePerOptionPercentageNull())
			{
				value = (null);
			}
			else
			{
				value = tradeOption.PricePerOptionPercentage;
			}
			return value;
		}
		
		/// <summary>
		/// Writes the percentage into the share branch's percent input if the share node exists,
		/// otherwise into the index branch's; with neither node it throws. If the relevant percent
		/// input is not found, the method returns without writing.
		/// </summary>
		public void EQ_TradeOption_Column_PricePerOptionPercentage__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			if (tradeManager.DocumentTypeInstance.__ == null)
			{
				return;
			}
			decimal? value = EQ_TradeOption_Column_PricePerOptionPercentage__AdaptValueToCorrespondingValueInTheTrade(tradeOption);
			if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_ != null)
			{
				__EQ_OP_SH_EquityOptionPercentInput_ shareEquityPercentInput = EQ_TradeOption__Find__EQ_OP_SH_EquityOptionPercentInput_(tradeManager);
				if (shareEquityPercentInput != null)
				{
					// The property tag combines the contributor's SharedInfoExtensionSubscribing,
					// wrapped in a one-element array, with the rule-set entry, so the write is
					// attributed to that contributor's extension as well as to the property.
					this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] { shareEquityPercentInput._Contributor_.SharedInfoExtensionSubscribing }),this.tradeVariabilityRuleSet.__EQ_OP_SH_EquityOptionPercentInput.PricePerOptionPercentage);
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = true;
					shareEquityPercentInput.PricePerOptionPercentage.ValueDecimal = value;
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = false;
					this.TradeSetUpdater.UpdatedPropertyIdentification = null;
					return;
				}
			}
			else if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._IN_ != null)
			{
                __EQ_OP_IN_EquityOptionPercentInput_ indexEquityPercentInput = EQ_TradeOption__Find__EQ_OP_IN_EquityOptionPercentInput_(tradeManager);
				if (indexEquityPercentInput != null)
				{
					this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] { indexEquityPercentInput._Contributor_.SharedInfoExtensionSubscribing }),this.tradeVariabilityRuleSet.__EQ_OP_IN_EquityOptionPercentInput.PricePerOptionPercentage);
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = true;
					indexEquityPercentInput.PricePerOptionPercentage.ValueDecimal = value;
					this.EQ_TradeOption__PerformingBusinessLogic_Horizontal = false;
					this.TradeSetUpdater.UpdatedPropertyIdentification = null;
					return;
				}
			}
			else
			{
				throw (new Exception());
			}
		}

		/// <summary>
		/// Returns an error message to reject the edit or null to accept it; while business logic
		/// is writing rows itself, every value is accepted without checks.
		/// </summary>
		public string EQ_TradeOption_Column_PricePerOptionPercentage__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object pricePerOptionPercentageObject)
		{
			if (this.EQ_TradeOption__PerformingBusinessLogic)
			{
				return (null);
			}
			if (pricePerOptionPercentageObject != null)
			{
				// The object must box a decimal, because unboxing to decimal fails for any other
				// type. Zero passes; only negatives are rejected.
				if ((decimal)pricePerOptionPercentageObject < (decimal)0.0)
				{
					return ("The PricePerOptionPercentage must be a POSITIVE value.");
				}
				// CheckConsequenceOnTheLastLeg decides whether the last leg can absorb the change;
				// the message ties a refusal to a last-leg multiplier of zero.
				if (!this.EQ_TradeOption_PricePercentage.CheckConsequenceOnTheLastLeg(tradeOption))
				{
					return ("This 'PricePerOption (%)' value cannot be accepted because it would trigger the computing of a new value for the 'PricePerOption (%)' of the last leg, which is not possible since the multiplier of the last leg is 0.00.");
				}
				return (null);
			}
			return (null);
		}

		private void EQ_TradeOption_Column_PricePerOptionPercentage__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption)
		{
			if (this.EQ_TradeOption__PerformingBusinessLogic)
			{
				return;
			}
			// An ordinary leg recomputes the percentages and then the prices from them, using the
			// cash hedge level. A delta-cross synthetic leg instead mirrors its percentage onto
			// the other synthetic legs.
			if (!thisTradeOption.BelongsToDeltaCrossSynthetic)
			{
				this.EQ_TradeOption_PricePercentage.Compute(thisTradeOption.Id);
				this.EQ_TradeOption_Price.ComputeFromPricePercentage(EQ_TradeOption_GetHedgeLevelCash(thisTradeOption));
			}
			else
            {
				// Other synthetic legs are recognised by a different
				// BrokerSpecificIntradayTradeId. The guard flag is set around each copy so that,
				// if the copy triggers this handler for the other row, it returns at its first
				// check instead of copying back.
				foreach (Norrizo.MwAccess.DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow otherTradeOption in this.EQ_Trades_DataSet.TradeOption)
				{
					if (otherTradeOption.BelongsToDeltaCrossSynthetic && (otherTradeOption.BrokerSpecificIntradayTradeId != thisTradeOption.BrokerSpecificIntradayTradeId))
					{
						this.EQ_TradeOption__PerformingBusinessLogic = true;
						if (!thisTradeOption.IsPricePerOptionPercentageNull())
                        {
							otherTradeOption.PricePerOptionPercentage = thisTradeOption.PricePerOptionPercentage;
                        }
						else
                        {
							otherTradeOption.SetPricePerOptionPercentageNull();
                        }
						this.EQ_TradeOption__PerformingBusinessLogic = false;
					}
				}	
            }
		}

		public static decimal? EQ_TradeOption_Column_StrikePercentage__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			decimal? value;
			if (tradeOption.IsStrikePercentageNull())
			{
				value = (null);
			}
			else
			{
				value = tradeOption.StrikePercentage;
			}
			return (value);
		}

		/// <summary>
		/// Mirrors the price-percentage writer but for StrikePercentage and without raising the
		/// horizontal flag. It tries the share node first, then the index node, and throws when
		/// neither exists.
		/// </summary>
		private void EQ_TradeOption_Column_StrikePercentage__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
			if (tradeManager.DocumentTypeInstance.__ == null)
			{
				return;
			}
			decimal? value = EQ_TradeOption_Column_StrikePercentage__AdaptValueToCorrespondingValueInTheTrade(tradeOption);
			if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_ != null)
			{
				__EQ_OP_SH_EquityOptionPercentInput_ shareEquityPercentInput = EQ_TradeOption__Find__EQ_OP_SH_EquityOptionPercentInput_(tradeManager);
				if (shareEquityPercentInput != null)
				{
					this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] { shareEquityPercentInput._Contributor_.SharedInfoExtensionSubscribing }), this.tradeVariabilityRuleSet.__EQ_OP_SH_EquityOptionPercentInput.StrikePercentage);
					shareEquityPercentInput.StrikePercentage.ValueDecimal = value;
					this.TradeSetUpdater.UpdatedPropertyIdentification = null;
					return;
				}
			}
			else if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._IN_ != null)
			{
				__EQ_OP_IN_EquityOptionPercentInput_ indexEquityPercentInput = EQ_TradeOption__Find__EQ_OP_IN_EquityOptionPercentInput_(tradeManager);
				if (indexEquityPercentInput != null)
				{
					this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] { indexEquityPercentInput._Contributor_.SharedInfoExtensionSubscribing }), this.tradeVariabilityRuleSet.__EQ_OP_IN_EquityOptionPercentInput.StrikePercentage);
					indexEquityPercentInput.StrikePercentage.ValueDecimal = value;
					this.TradeSetUpdater.UpdatedPropertyIdentification = null;
					return;
				}
			}
			else
			{
				throw (new Exception());
			}
        }

		public string EQ_TradeOption_Column_StrikePercentage__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object strikePercentageObject)
		{
			if (this.EQ_TradeOption__PerformingBusinessLogic == true)
			{
				return (null);				
			}
			// For a synthetic leg, the first other synthetic leg found decides. If that leg is
			// editable, the loop breaks and the sign check follows. If it is read-only, the edit
			// is refused, because the value would be copied onto it.
			if (tradeOption.BelongsToDeltaCrossSynthetic)
            {
				foreach (Norrizo.MwAccess.DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow otherTradeOption in this.EQ_Trades_DataSet.TradeOption)
				{
					if (otherTradeOption.BelongsToDeltaCrossSynthetic && otherTradeOption.Id != tradeOption.Id)
					{
						if (!EQ_TradeOption__isReadOnly(otherTradeOption))
						{
							break;
						}
						return ("This 'StrikePercentage' cannot be modified because it belongs to a Delta-Cross Synthetic Leg and the other Delta-Cross Synthetic Leg is in the Read-Only. Indeed the modified 'StrikePercentage' would have been transfered to this Read-Only Leg.");
					}
				}				
			}
			// A null value, which clears the cell, is always accepted; a boxed non-decimal would
			// fail the unboxing cast.
			if (strikePercentageObject != null)
			{
				if ((decimal)strikePercentageObject < (decimal)0.0)
				{
					return ("The StrikePercentage must be a positive decimal value.");
				}
				return (null);
			}
			return (null);
		}

		private void EQ_TradeOption_Column_StrikePercentage__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			// Unlike the price-percentage handler, this one does not raise the guard flag while
			// copying. It writes to the other synthetic leg only when the values differ or the
			// other cell is null. So if the other leg's handler copies back, it finds equal values
			// and writes nothing. Example: leg A is set to 102 while leg B holds 100, so B becomes
			// 102; B's pass then sees A already at 102 and stops.
			if (this.EQ_TradeOption__PerformingBusinessLogic == false)
			{
				if (tradeOption.BelongsToDeltaCrossSynthetic)
				{
					foreach (Norrizo.MwAccess.DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow otherTradeOption in this.EQ_Trades_DataSet.TradeOption)
					{
						if (otherTradeOption.BelongsToDeltaCrossSynthetic && otherTradeOption.Id != tradeOption.Id)
						{
							if (!tradeOption.IsStrikePercentageNull())
							{
								if (otherTradeOption.IsStrikePercentageNull() || (otherTradeOption.StrikePercentage != tradeOption.StrikePercentage))
                                {
									otherTradeOption.StrikePercentage = tradeOption.StrikePercentage;
								}
							}
							else if (!otherTradeOption.IsStrikePercentageNull())
							{
								otherTradeOption.SetStrikePercentageNull();
							}
						}
					}
				}
			}
		}

		private void EQ_TradeOption_Column_ImpliedLevel__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
			// Applies only when the underlying is an index (false, not null) in Asia; a share or
			// undefined underlying leaves prices alone. A null ImpliedLevel is passed to the
			// calculators as null.
			if ((this.Underlying_TrueForShare_FalseForIndex_NullForNotDefined == false) && (this.IsUnderlyingInAsia))
            {
				decimal? impliedLevel;
				if (!tradeOption.IsImpliedLevelNull())
				{
					impliedLevel = tradeOption.ImpliedLevel;
				}
				else
				{
					impliedLevel = null;
				}
				// The direction depends on the derivative type: OTC derives prices from
				// percentages, otherwise percentages are derived from prices.
				if (this.IsDerivativeTypeOTC)
				{
					this.EQ_TradeOption_Price.ComputeFromPricePercentage(impliedLevel);
				}
				else
				{
					this.EQ_TradeOption_PricePercentage.ComputeFromPrice(impliedLevel);
				}
			}
		}

		public static decimal? EQ_TradeOption_Column_BasisIfAny__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			decimal? value;
			if (tradeOption.IsBasisIfAnyNull())
			{
				value = (null);
			}
			else
			{
				value = tradeOption.BasisIfAny;
			}
			return (value);
		}

        private void EQ_TradeOption_Column_BasisIfAny__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
			if (tradeManager.DocumentTypeInstance.__ == null)
			{
				return;
			}
			// Basis is written only to the index branch's percent input, and only when no share
			// node exists.
			decimal? value = EQ_TradeOption_Column_BasisIfAny__AdaptValueToCorrespondingValueInTheTrade(tradeOption);
			if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_ == null)
			{
				if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._IN_ != null)
				{
					__EQ_OP_IN_EquityOptionPercentInput_ indexEquityPercentInput = EQ_TradeOption__Find__EQ_OP_IN_EquityOptionPercentInput_(tradeManager);
					if (indexEquityPercentInput != null)
					{
						this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] { indexEquityPercentInput._Contributor_.SharedInfoExtensionSubscribing }), this.tradeVariabilityRuleSet.__EQ_OP_IN_EquityOptionPercentInput.Basis);
						indexEquityPercentInput.Basis.ValueDecimal = value;
						this.TradeSetUpdater.UpdatedPropertyIdentification = null;
						return;
					}
				}
				else
				{
					throw (new Exception());
				}
			}
		}

		public string EQ_TradeOption_Column_BasisIfAny__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object basisIfAnyObject)
		{
			if (this.EQ_TradeOption__PerformingBusinessLogic)
			{
				return (null);
			}
			// The new value is not examined, so for a share underlying every basis edit is
			// refused, including clearing it.
			if (this.IsUnderlyingShare)
			{
				return ("The selected Underlying (" + UnderlyingReutersCode + ") is a Share, and so it is not possible to input any 'Basis'.");
			}
			return (null);
		}

		private void EQ_TradeOption_Column_BasisIfAny__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			// The strike and price pairs are re-derived before the guard check, so this runs on
			// every basis change, including one copied in from another row.
			this.EQ_TradeOptionXCH_Column__StrikeAndPricePerOptionInPercentageOrNot(tradeOption);
			if (this.EQ_TradeOption__PerformingBusinessLogic)
			{
				return;
			}
			// Without an underlying row the basis is not shared. Otherwise it is copied to every
			// other row, not only synthetic legs, and the guard is held over the whole loop so the
			// receiving rows do not redistribute it.
			if (UnderlyingRow != null)
			{
				this.EQ_TradeOption__PerformingBusinessLogic = true;
				foreach (Norrizo.MwAccess.DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow otherTradeOption in this.EQ_Trades_DataSet.TradeOption)
				{
					{
						if (otherTradeOption.Id != tradeOption.Id)
						{
							if (!tradeOption.IsBasisIfAnyNull())
							{
								otherTradeOption.BasisIfAny = tradeOption.BasisIfAny;
							}
							else
							{
								otherTradeOption.SetBasisIfAnyNull();
							}
						}
					}
				}
				this.EQ_TradeOption__PerformingBusinessLogic = false;
			}
		}

		/// <summary>
		/// Maps a DB-null HedgeLevel to null, matching the other AdaptValue helpers.
		/// </summary>
		public static decimal? EQ_TradeOption_Column_HedgeLevel__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
		{
			decimal? value;
			if (tradeOption.IsHedgeLevelNull())
			{
				value = (null);
			}
			else 
			{
				value = tradeOption.HedgeLevel;
			}
			return (value);
		}
	}
}
