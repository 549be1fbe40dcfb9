using System;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
	public partial class TradeSetManager : IDisposable
	{
		/// <summary>
		/// After legs left the set: the count, the set's info and the legs' ids from the legs that remain.
		/// </summary>
		internal void EQ_DataSet__LegsRemoved()
		{
			TotalNumberOfTrades__Set_Gui_Trades(EQ_Trades_DataSet.Trade.Count);
			EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml();
			UpdateBrokerTradeIdsAndLegIds();
		}

		/// <summary>
		/// A value changed in one leg (BrokerSpecificIntradayTradeId) that the trade set itself
		/// does not hold is given to the same property of the set's other legs, where the property's
		/// definition propagates it (IsValuePropagatedToTradeSetLegs). The change is
		/// marked as coming from the set (UpdatedPropertyIdentification), so the legs do not send
		/// it back.
		/// </summary>
		internal void UpdatePropertyInstanceValuesOfChildTrades(PropertyIdentification propertyIdentification, object propertyInstanceValue, bool isTheSourceLegUpdatedToo)
		{
			if (TradeManagers == null || !isTheSourceLegUpdatedToo && (propertyIdentification.Property as Property_LabelAndControl)?.IsValuePropagatedToTradeSetLegs != IsValuePropagatedToTradeSetLegs.True)
				return;
			foreach (TradeManager tradeManager in TradeManagers.Values)
			{
				if (!isTheSourceLegUpdatedToo && tradeManager.Info__BrokerSpecificIntradayTradeId == BrokerSpecificIntradayTradeId)
					continue;
				ExtensionInstance rootExtensionInstance = tradeManager.DocumentTypeInstance?._ProductTypeSelecting_?.ExtensionInstance;
				if (rootExtensionInstance == null)
					continue;
				ExtensionInstance extensionInstance = DocumentTypeInstanceExtensionInstances.FindExtensionInstance_ReferencedInTheContextOfReferencing(
					propertyIdentification.ExtensionIdentification, rootExtensionInstance, FindingFailureMode.ReturnNull);
				if (extensionInstance == null)
					continue;
				PropertyInstance propertyInstance = extensionInstance.PropertyInstances[propertyIdentification.Property];
				TradeSetUpdater.UpdatedPropertyIdentification = propertyIdentification;
				try
				{
					if (propertyInstance is IPropertyInstance_WithValue_Boolean booleanInstance)
						booleanInstance.ValueBoolean = propertyInstanceValue is bool && (bool)propertyInstanceValue;
					else if (propertyInstance is IPropertyInstance_WithValue_Date dateInstance)
						dateInstance.ValueDate = (DateTime?)propertyInstanceValue;
					else if (propertyInstance is IPropertyInstance_WithValue_Time timeInstance)
						timeInstance.ValueTime = (DateTime?)propertyInstanceValue;
					else if (propertyInstance is IPropertyInstance_WithValue_Decimal decimalInstance)
						decimalInstance.ValueDecimal = propertyInstanceValue == null ? (decimal?)null : Convert.ToDecimal(propertyInstanceValue);
					else if (propertyInstance is IPropertyInstance_WithValue_Integer integerInstance)
						integerInstance.ValueInteger = propertyInstanceValue == null ? (long?)null : Convert.ToInt64(propertyInstanceValue);
					else if (propertyInstance is IPropertyInstance_WithValue withValueInstance)
						withValueInstance.Value = propertyInstanceValue == null ? null : Convert.ToString(propertyInstanceValue, System.Globalization.CultureInfo.InvariantCulture);
				}
				finally
				{
					TradeSetUpdater.UpdatedPropertyIdentification = null;
				}
			}
		}
	}
}
