namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Passes trade property checks and changes on to whoever subscribed to the two events.
	/// </summary>
	public class TradeSetUpdater
	{
        public PropertyIdentification UpdatedPropertyIdentification;


		/// <summary>
        /// Event to check if an assignment on a Leg's load component is acceptable
        /// 
        /// Initiated with :
        /// * Forex front-end's grid EditValueChanging event
        /// * Equity Option front-end's grid EditValueChanging event
        /// </summary>
        public event ChangingEventDelegateTradeSetUpdater TradeValueChangingEvent;

        public event ChangedEventDelegateTradeSetUpdater TradeValueChangedEvent;


        /// <summary>
        /// Check value of property. Properties from data table are a special case
        /// </summary>
        public void CheckTradePropertyValue(long brokerSpecificIntradayTradeId, PropertyIdentification propertyIdentification, PropertyIdentificationComplement propertyIdentificationComplement, object propertyValue, out string errorMessage)
		{
			// With no subscriber every value is accepted (a null error message). With several
			// subscribers only the last one's out value is kept.
			if (TradeValueChangingEvent != null)
			{
				TradeValueChangingEvent(brokerSpecificIntradayTradeId, propertyIdentification, propertyIdentificationComplement, propertyValue, out errorMessage);
			}
			else
			{
				errorMessage = null;
			}
		}

		/// <summary>
		/// Check value of property. Property must not be from a data table
		/// </summary>
        public void CheckTradePropertyValue(long brokerSpecificIntradayTradeId, PropertyIdentification propertyIdentification, object proposedValue, out string errorMessage)
        {
			if (TradeValueChangingEvent != null)
			{
				// A null complement marks a property that does not come from a data table.
				TradeValueChangingEvent(brokerSpecificIntradayTradeId, propertyIdentification, null, proposedValue, out errorMessage);
			}
			else
			{
				errorMessage = null;
			}
        }

        /// <summary>
        /// Set value of property to required value. Properties from data table are a special case
        /// </summary>
        public void SetTradePropertyValue(long brokerSpecificIntradayTradeId, PropertyIdentification propertyIdentification, PropertyIdentificationComplement propertyIdentificationComplement, object propertyValue)
        {
            // With no subscriber the change is dropped silently; nothing is stored here.
            if (TradeValueChangedEvent != null)
            {
                TradeValueChangedEvent(brokerSpecificIntradayTradeId, propertyIdentification, propertyIdentificationComplement, propertyValue);
            }
        }
        /// <summary>
        /// Set value of a property to required value. Property must not be from a data table
        /// </summary>
        public void SetTradePropertyValue(long brokerSpecificIntradayTradeId, PropertyIdentification propertyIdentification, object propertyValue)
		{
			if (TradeValueChangedEvent != null)
			{
				TradeValueChangedEvent(brokerSpecificIntradayTradeId, propertyIdentification, null, propertyValue);
			}
		}
	}
}
