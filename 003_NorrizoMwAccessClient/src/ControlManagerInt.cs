/*
 * Converts 32-bit integer values between XML node text and control values. Values are written with
 * invariant-culture group separators and read back allowing those separators and a leading sign;
 * an empty string stands for null.
 */
using System;
using Norrizo.MwAccess.TradeVariability;
using System.Windows.Forms;
using System.Globalization;

namespace Norrizo.MwAccess.Client
{
    public class ControlManagerInt : ControlManager
    {
        public ControlManagerInt(TradeSetManager tradeSetManager, String xPath, PropertyIdentification propertyIdentification, 
            
            
        
        
        ControlWrapper controlWrapper)
        
        : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) { }

        protected override String convertValueToXmlNodeInnerText(Object value)
        {
            if (value != null)
            {
                // Unboxing needs a boxed Int32, and a long or decimal throws InvalidCastException;
                // 1234567 is written as "1,234,567".
                return ((Int32)value).ToString("#,###,###,###,###,###0", CultureInfo.InvariantCulture);
            }

            else
            {
                return "";
            }
        }


        protected override Object convertXmlNodeInnerTextToValue(String xmlNodeInnerText)
        {
            if (xmlNodeInnerText != "")
            {
                // "1,234,567" gives 1234567 and "-5" gives -5, but text with a decimal point such
                // as "1.0" throws FormatException.
                return Int32.Parse(xmlNodeInnerText, NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
            }

            else
            {
                return null;
            }
        }

        public Int64? ValueInt
        {
            get
            {
                if (value != null)
                {
                    // The value is unboxed to Int32 before widening, because unboxing a boxed int
                    // straight to Int64 would throw.
                    return (Int64)(Int32)value;
                }

                else
                {
                    return null;
                }
            }
        }

        public sealed override void Initialize()
        {
            base.Initialize();
        }
    }
}
