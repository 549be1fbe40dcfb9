using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using DevExpress.XtraEditors;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
	/// <summary>
	/// The broker's own id of the trade set (XML/BrokerTradeSetId); every leg takes it as its
	/// broker trade id.
	/// </summary>
	public class BrokerTradeSetId : ControlManagerString
	{
		public BrokerTradeSetId(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

		/// <summary>
		/// A new id in the form the trades' broker trade id generator gives (user, date, number).
		/// </summary>
		public static string GetDefaultCode()
		{
			return _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable__BrokerTradeIdGenerator.NewBrokerTradeId();
		}

		public void GenerateBrokerTradeSetId()
		{
			Set_Xml_Propagate_BusinessLogic_Gui(GetDefaultCode());
		}

		protected override void businessLogic_after()
		{
			if (TradeSetManager.Initializing || TradeSetManager.TradeManagers == null)
				return;
			foreach (TradeManager tradeManager in TradeSetManager.TradeManagers.Values)
			{
				_ProductTypeSelecting_TradeSetAndTradeStateYes_ yes = tradeManager.DocumentTypeInstance?._ProductTypeSelecting_?._TradeSetAndTradeState_?._Yes_;
				if (yes == null)
					continue;
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet._ProductTypeSelecting_TradeSetAndTradeStateYes.BrokerTradeId);
				yes.BrokerTradeId.Value = ValueString;
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			}
			TradeSetManager.RefreshDescriptionRow();
			TradeSetManager.TradeSetState__Update();
			if (mainForm.IsTheProvidedTradeSetManagerTheCurrentlyFocusedOne(TradeSetManager))
				mainForm.TradeSetGeneralRefreshState();
		}
	}

	/// <summary>
	/// The broker of a party, written into the party of every leg.
	/// </summary>
	public abstract class PartyX_BrokerName : ControlManagerString
	{
		protected PartyX_BrokerName(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

		protected abstract _ProductTypeSelecting_Party__Party_ partyOf(TradeManager tradeManager);

		protected override void businessLogic_after()
		{
			if (TradeSetManager.Initializing)
				return;
			if (TradeSetManager.TradeManagers != null)
			{
				foreach (TradeManager tradeManager in TradeSetManager.TradeManagers.Values)
				{
					_ProductTypeSelecting_Party__Party_ party = tradeManager.DocumentTypeInstance?._ProductTypeSelecting_ == null ? null : partyOf(tradeManager);
					if (party == null)
						continue;
					TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = PropertyIdentification;
					party.BrokerName.Value = ValueString;
					TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
				}
			}
			TradeSetManager.TradeSetState__Update();
			mainForm.TradeSetPartiesRefreshState();
		}
	}

	public class PartyA_BrokerName : PartyX_BrokerName
	{
		public PartyA_BrokerName(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

		protected override _ProductTypeSelecting_Party__Party_ partyOf(TradeManager tradeManager)
		{
			return tradeManager.DocumentTypeInstance._ProductTypeSelecting_._PartyA_?._Party_;
		}
	}

	public class PartyB_BrokerName : PartyX_BrokerName
	{
		public PartyB_BrokerName(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

		protected override _ProductTypeSelecting_Party__Party_ partyOf(TradeManager tradeManager)
		{
			return tradeManager.DocumentTypeInstance._ProductTypeSelecting_._PartyB_?._Party_;
		}
	}

	/// <summary>
	/// The RIC of the trade set's underlying (XML/EQ/UnderlyingReutersCode); UnderlyingRow is its
	/// row of the Equity reference data, null when none or unknown.
	/// </summary>
	public class EQ_Underlying_ReutersCode : ControlManagerString
	{
		public EQ_Underlying_ReutersCode(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		public Equity.UnderlyingRow UnderlyingRow
		{
			get
			{
				string reutersCode = ValueString;
				if (string.IsNullOrEmpty(reutersCode) || TradeSetManager.Equity == null)
					return null;
				return TradeSetManager.Equity.Underlying.FindByReutersCode(reutersCode);
			}
		}

		protected override void businessLogic_after()
		{
			if (TradeSetManager.Initializing)
				return;
			if (mainForm.IsTheProvidedTradeSetManagerTheCurrentlyFocusedOne(TradeSetManager))
				mainForm.TextEdit_TradeSet_EQ_Underlying_ReutersCode__BusinessLogic_After();
			if (TradeSetManager.TradeManagers != null)
			{
				foreach (TradeManager tradeManager in TradeSetManager.TradeManagers.Values)
				{
					var masterAgreementSelectingEQ = tradeManager.DocumentTypeInstance?._MasterAgreementSelecting_?._EQ_;
					if (masterAgreementSelectingEQ == null)
						continue;
					TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet._MasterAgreementSelectingEQ.ReutersCode);
					masterAgreementSelectingEQ.ReutersCode.Value = UnderlyingRow?.ReutersCode ?? "";
					TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
				}
			}
			TradeSetManager.DataRow_UnderlyingDescription__Refresh();
			TradeSetManager.EQ_TradeOption_MasterAgreement.Items_Compute_Gui();
			TradeSetManager.TradeSetState__Update();
		}
	}

	/// <summary>
	/// A filter of the Selecting tab: the value is the name shown ("(all)" for none), the XML
	/// holds the code of the filter's table (the legs filter has no table: its value is the
	/// number of legs, "+" for five and more). A change recomputes the selectable strategies.
	/// </summary>
	public class EQ_Selecting_StrategyFilterName : ControlManagerString
	{
		public const string All = "(all)";

		private readonly DataTable codesAndNames;
		private readonly Dictionary<string, string> namesToCodes;

		public EQ_Selecting_StrategyFilterName(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper,
			DataTable codesAndNames, Dictionary<string, string> namesToCodes)
			: base(tradeSetManager, xPath, null, controlWrapper)
		{
			this.codesAndNames = codesAndNames;
			this.namesToCodes = namesToCodes;
		}

		/// <summary>
		/// The code of the chosen name, null for "(all)".
		/// </summary>
		public string Code
		{
			get
			{
				string name = ValueString;
				if (string.IsNullOrEmpty(name) || name == All)
					return null;
				if (namesToCodes != null && namesToCodes.TryGetValue(name, out string code))
					return code;
				return name;
			}
		}

		protected override string convertValueToXmlNodeInnerText(object value)
		{
			string name = value as string;
			if (string.IsNullOrEmpty(name) || name == All)
				return "";
			if (namesToCodes != null && namesToCodes.TryGetValue(name, out string code))
				return code;
			return name;
		}

		protected override object convertXmlNodeInnerTextToValue(string xmlNodeInnerText)
		{
			if (string.IsNullOrEmpty(xmlNodeInnerText))
				return All;
			if (codesAndNames != null)
			{
				DataRow row = codesAndNames.Select().FirstOrDefault(r => (string)r["Code"] == xmlNodeInnerText);
				if (row != null)
					return (string)row["Name"];
			}
			return xmlNodeInnerText;
		}

		/// <summary>
		/// True when derivativeType passes this filter.
		/// </summary>
		public bool Accepts(TradeSet_EQ.DerivativeTypeRow derivativeType)
		{
			string code = Code;
			if (code == null)
				return true;
			if (codesAndNames == null)
			{
				int numberOfLegs = derivativeType.GetDerivativeTypeLegRows().Length;
				return code == "+" ? numberOfLegs >= 5 : numberOfLegs.ToString(CultureInfo.InvariantCulture) == code;
			}
			string column = codesAndNames.TableName + "Code";
			return derivativeType.Table.Columns.Contains(column) && derivativeType[column] as string == code;
		}

		protected override void businessLogic_after()
		{
			if (TradeSetManager.Initializing || TradeSetManager.EQ_Selecting_StrategyName == null)
				return;
			TradeSetManager.EQ_Selecting_StrategyName.Items_Compute_Gui();
			if (mainForm.IsTheProvidedTradeSetManagerTheCurrentlyFocusedOne(TradeSetManager))
				mainForm.LabelControl_TradeSet_EQ_NumberOfSelectableStrategies__SetValue(TradeSetManager.EQ_Selecting_StrategyName.Items.Length - 1);
		}
	}

	/// <summary>
	/// The strategy of the trade set (XML/StrategyCode holds the derivative type code; the value
	/// is its name, marked " (OTC-like)" when the price is typed as a percentage). Choosing a
	/// strategy takes the former strategy's legs out of the set and creates its option legs from
	/// the strategy's legs, before the legs added on the swap pages.
	/// </summary>
	public class EQ_Selecting_StrategyName : ControlManagerStringWithList
	{
		public const string NoSelection = "(no selection)";
		private const string OtcLikeSuffix = " (OTC-like)";

		public EQ_Selecting_StrategyName(TradeSetManager tradeSetManager, string xPath, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, null, controlWrapper) { }

		public static string DisplayName(TradeSet_EQ.DerivativeTypeRow derivativeType)
		{
			return derivativeType.Name + (derivativeType.PercentInputCode == "OTC" ? OtcLikeSuffix : "");
		}

		/// <summary>
		/// The chosen derivative type, null when none.
		/// </summary>
		public TradeSet_EQ.DerivativeTypeRow DerivativeType
		{
			get
			{
				string name = ValueString;
				if (string.IsNullOrEmpty(name) || name == NoSelection)
					return null;
				return TradeSetManager.TradeSet_EQ.DerivativeType.FirstOrDefault(d => DisplayName(d) == name || d.Name == name);
			}
		}

		protected override string convertValueToXmlNodeInnerText(object value)
		{
			string name = value as string;
			if (string.IsNullOrEmpty(name) || name == NoSelection)
				return "";
			TradeSet_EQ.DerivativeTypeRow derivativeType = TradeSetManager.TradeSet_EQ.DerivativeType.FirstOrDefault(d => DisplayName(d) == name || d.Name == name);
			return derivativeType?.Code ?? name;
		}

		protected override object convertXmlNodeInnerTextToValue(string xmlNodeInnerText)
		{
			if (string.IsNullOrEmpty(xmlNodeInnerText))
				return null;
			TradeSet_EQ.DerivativeTypeRow derivativeType = TradeSetManager.TradeSet_EQ.DerivativeType.FindByCode(xmlNodeInnerText);
			return derivativeType == null ? xmlNodeInnerText : DisplayName(derivativeType);
		}

		protected override void items_compute()
		{
			List<string> names = new List<string> { NoSelection };
			IEnumerable<EQ_Selecting_StrategyFilterName> filters = new[] {
				TradeSetManager.EQ_Selecting_DerivativeClassName, TradeSetManager.EQ_Selecting_FilterName,
				TradeSetManager.EQ_Selecting_ContainsName, TradeSetManager.EQ_Selecting_LegsName }.Where(f => f != null);
			foreach (TradeSet_EQ.DerivativeTypeRow derivativeType in TradeSetManager.TradeSet_EQ.DerivativeType)
			{
				if (filters.All(f => f.Accepts(derivativeType)))
					names.Add(DisplayName(derivativeType));
			}
			items = names.ToArray();
		}

		/// <summary>
		/// Shows the list of strategies in comboBoxEdit and chooses derivativeType (none for null).
		/// </summary>
		public void SetValue(ComboBoxEdit comboBoxEdit, TradeSet_EQ.DerivativeTypeRow derivativeType)
		{
			Items_Compute_Gui();
			string name = derivativeType == null ? null : DisplayName(derivativeType);
			if (name != null && !items.Contains(name))
				items = items.Concat(new[] { name }).ToArray();
			Set_Xml_Propagate_BusinessLogic_Gui(name);
			comboBoxEdit.EditValue = name ?? NoSelection;
		}

		protected override void businessLogic_after()
		{
			if (TradeSetManager.Initializing)
				return;
			TradeSet_EQ.DerivativeTypeRow derivativeType = DerivativeType;
			int numberOfLegs = TradeSetManager.TradeManagers?.Count ?? 0;
			// The former strategy's legs leave the set, as removed legs do.
			TradeSetManager.EQ_TradeOption__DeleteTrades(true, false);
			if (derivativeType != null && TradeSetManager.TradeManagers != null)
				createTheLegsOfTheStrategy(derivativeType);
			if (TradeSetManager.TradeManagers != null && TradeSetManager.TradeManagers.Count != numberOfLegs)
				TradeSetManager.EQ_DataSet__LegsRemoved();
			TradeSetManager.RefreshDescriptionRow();
			TradeSetManager.TradeSetState__Update();
			if (mainForm.IsTheProvidedTradeSetManagerTheCurrentlyFocusedOne(TradeSetManager))
			{
				mainForm.TradeSetSelectingRefreshState();
				TradeSetManager.EQ_ConfigureTradeOptionTabGui();
			}
		}

		/// <summary>
		/// One option leg per leg of the strategy, with the leg's items "Multiplier" and
		/// "DerivativeType" (the strategy's code when absent).
		/// </summary>
		private void createTheLegsOfTheStrategy(TradeSet_EQ.DerivativeTypeRow derivativeType)
		{
			TradeSet_EQ.DerivativeTypeLegRow[] legs = derivativeType.GetDerivativeTypeLegRows().OrderBy(l => l.Id).ToArray();
			if (legs.Length == 0)
				return;
			int totalNumberOfLegs = legs.Length + TradeSetManager.TradeManagers.Count;
			TradeSetManager.TotalNumberOfTrades__Set_Gui_Trades(totalNumberOfLegs);
			foreach (TradeSet_EQ.DerivativeTypeLegRow leg in legs)
			{
				// The strategy's legs come first: the legs added on the swap pages move up.
				TradeSetManager.ShiftLegIdsStartingFrom_Up(leg.Id);
				decimal multiplier = 1m;
				string legDerivativeType = derivativeType.Code;
				foreach (TradeSet_EQ.DerivativeTypeLegItemRow item in leg.GetDerivativeTypeLegItemRows())
				{
					if (item.DerivativeTypeLegItemTypeCode == "Multiplier" && decimal.TryParse(item.DefaultValue, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal parsed))
						multiplier = parsed;
					else if (item.DerivativeTypeLegItemTypeCode == "DerivativeType" && !string.IsNullOrEmpty(item.DefaultValue))
						legDerivativeType = item.DefaultValue;
				}
				TradeSetManager.EQ_TradeOption__CreateTrade(totalNumberOfLegs, leg.Id, legDerivativeType, derivativeType.Name, "Leg " + leg.Id,
					multiplier, TradeSetManager.EQ_TradeOption_Quantity.ValueLong, false, true, false, TradeSetManager.BrokerTradeSetId.ValueString);
			}
			mainForm.CheckEdit_TradeSet_EQ_Selecting_Includes____Refresh();
			TradeSetManager.EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml();
			TradeSetManager.UpdateBrokerTradeIdsAndLegIds();
		}
	}
}
