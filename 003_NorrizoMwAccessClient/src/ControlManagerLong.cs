/*
 * Converts 64-bit integer values between XML node text and control values. ConvertToLong turns a
 * stored long, int, decimal or string into a nullable long. Writing formats that result with
 * invariant-culture group separators, and reading parses such text back, with empty text meaning
 * null.
 */
using System;
using Norrizo.MwAccess.TradeVariability;
using System.Windows.Forms;
using System.Globalization;

namespace Norrizo.MwAccess.Client
{
    public class ControlManagerLong : ControlManager
    {
        /// <summary>
        /// Each boxed type is unboxed to its own type before it is converted, because unboxing
        /// straight to Int64 only works for a boxed long.
        /// </summary>
        public static Int64? ConvertToLong(Object value)
        {
            if (value == null)
            {
                return null;
            }

            else if (value is Int64)
            {
                return (Int64)value;
            }

            else if (value is Int32)
            {
                return (Int64)(Int32)value;
            }
                
            else if (value is Decimal)
            {
                // The decimal cast truncates toward zero, so 12.9 gives 12 and -12.9 gives -12;
                // values outside the long range throw OverflowException.
                return (Int64)(Decimal)value;
            }    

            else if (value is String)
            {
                String valueAsString = (String)value;

                if (valueAsString == "")
                {
                    return null;
                }

                else
                {
                    // The default integer style refuses group separators here, so "1,234" throws
                    // FormatException, unlike the node-text parse below.
                    return Int64.Parse((String)value, CultureInfo.InvariantCulture);
                }
            }

            else
            {
                throw new NotImplementedException(value.GetType().Name);
            }        
        }

        public ControlManagerLong(TradeSetManager tradeSetManager, String xPath, PropertyIdentification propertyIdentification, 
            
            
        
        ControlWrapper controlWrapper)
        
        : base(tradeSetManager, xPath, propertyIdentification, controlWrapper){ }


        protected override String convertValueToXmlNodeInnerText(Object value)
        {
            if (value != null)
            {
                // An empty string value makes ConvertToLong return null, and .Value then throws
                // InvalidOperationException; 1234567890 is written as "1,234,567,890".
                return ConvertToLong(value).Value.ToString("#,###,###,###,###,###0", CultureInfo.InvariantCulture);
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
                // Group separators and a sign are allowed here, so "-1,000" reads as -1000.
                return Int64.Parse(xmlNodeInnerText, NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
            }

            else
            {
                return null;
            }
        }

        public Int64? ValueLong
        {
            get
            {
                if (value != null)
                {
                    return ConvertToLong(value);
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
