/*
 * Subclasses ControlManagerString and only passes constructor arguments to it; the second
 * constructor also hands an extra Boolean flag to the base. Initialize is sealed here, so no
 * further subclass can override it.
 */
using System;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
    public class ControlManagerStringWithoutList : ControlManagerString
    {
        public ControlManagerStringWithoutList(TradeSetManager tradeSetManager, String xPath, PropertyIdentification propertyIdentification, 

        
        ControlWrapper controlWrapper) 
        
        : base(tradeSetManager, xPath, propertyIdentification, controlWrapper){ } 


        public ControlManagerStringWithoutList(TradeSetManager tradeSetManager, String xPath, PropertyIdentification propertyIdentification, 

        
        ControlWrapper controlWrapper,
        Boolean isEmptyStringXmlNodeInnerTextConvertedToNullValue)

        : base(tradeSetManager, xPath, propertyIdentification, controlWrapper, isEmptyStringXmlNodeInnerTextConvertedToNullValue) {  }



        public sealed override void Initialize()
        {
            base.Initialize();
        }
    }
}
