/*
 * Maps a three-state boolean between XML node text and the control value: "true" and "false"
 * become true and false, an empty string becomes null, and any other text throws. The reverse
 * conversion writes the same three strings, so a round trip keeps null apart from false.
 */
using System;

using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
    public class ControlManagerBoolean : ControlManager
    {
        public ControlManagerBoolean(TradeSetManager tradeSetManager, String xPath, 
        PropertyIdentification propertyIdentification, 
   
        ControlWrapper controlWrapper)
        
        : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }


        protected override Object convertXmlNodeInnerTextToValue(String xmlNodeInnerText)
        {
            if (xmlNodeInnerText == "true")
            {
                return true;
            }

            else if (xmlNodeInnerText == "false")
            {
                return false;
            }

            else if (xmlNodeInnerText == "")
            {
                return null;
            }

            else
            {
                // The comparisons are exact and case-sensitive, so text such as "True" or "1" ends
                // up here.
                throw new Exception();
            }
        }


        protected override String convertValueToXmlNodeInnerText(Object value)
        {
            // The cast accepts a boxed bool or null; a value of any other type throws
            // InvalidCastException.
            Boolean? valueBoolean = (Boolean?)value;

            if (valueBoolean.HasValue)
            {
                if (valueBoolean.Value == true)
                {
                    return "true";
                }
   
               else 
                {
                    return "false";
                }
            }

            else
            {
                return "";
            }            
        }

        public Boolean ValueBoolean
        {
            get
            {
                 // Unboxing to a non-nullable Boolean throws when the stored value is null, which
                 // is what empty node text produces.
                 return (Boolean)value;
            }
        }


        public sealed override void Initialize()
        {
            base.Initialize();
        }
    }
}
