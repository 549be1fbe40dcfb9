/*
 * Converts decimal values between XML node text and control values. When writing, it accepts
 * either a decimal or a string that Tools.TryParse turns into one, and it formats the result in
 * the invariant culture. When reading, it parses invariant-culture text, and an empty string means
 * null. ValueDecimal and ConvertToDecimal expose the stored value as a nullable decimal.
 */
using System;
using System.Globalization;
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.Client
{
    public class ControlManagerDecimal : ControlManager
    {
        /// <summary>
        /// Unlike ValueDecimal, this does not accept strings; a string value throws
        /// NotImplementedException here.
        /// </summary>
        public static Decimal? ConvertToDecimal(Object value)
        {
            if (value == null)
            {
                return null;
            }

            else if (value is Decimal)
            {
                return (Decimal)value;
            }

            else
            {
                throw new NotImplementedException(value.GetType().Name);
            }
        }

        public ControlManagerDecimal(TradeSetManager tradeSetManager, String xPath, PropertyIdentification propertyIdentification,


        ControlWrapper controlWrapper)

: base(tradeSetManager, xPath, propertyIdentification, controlWrapper){ }


        protected override String convertValueToXmlNodeInnerText(Object value)
        {
            if (value != null)
            {
                if (value is String)
                {
                    Decimal? valueDecimal = Tools.TryParse((String)value);

                    // A string that TryParse gives no value for is written as empty node text, the
                    // same as null, so the text is not kept.
                    if(  ! valueDecimal.HasValue)
                    {
                        return "";
                    }

                    else
                    {
                        // The format adds group separators, keeps at least one integer digit, and
                        // gives two to six decimals: 1234.5 becomes "1,234.50" and 0.1234567
                        // becomes "0.123457".
                        return  valueDecimal.Value.ToString("#,###,###,###,###,###0.00####",  CultureInfo.InvariantCulture);
                    }
                }

                else if (value is Decimal)
                {
                    return ((Decimal)value).ToString("#,###,###,###,###,###0.00####",  CultureInfo.InvariantCulture);
                }

                else
                {
                    throw new NotImplementedException(value.GetType().Name);
                }
            }
     
            return "";
        }


        protected override Object convertXmlNodeInnerTextToValue(String xmlNodeInnerText)
        {
            if (xmlNodeInnerText != "")
            {
                // Decimal.Parse uses NumberStyles.Number by default, which allows group
                // separators, so text written above such as "1,234.50" reads back as 1234.50.
                return Decimal.Parse(xmlNodeInnerText, CultureInfo.InvariantCulture);
            }

            else
            {
                return null;
            }
        }

        public Decimal? ValueDecimal
        {
            get
            {
                // The stored value may still be raw text, which is parsed again on every read.
                if (value is String)
                {
                    return Tools.TryParse((String)value);
                }

                else if (value is Decimal)
                {
                    return (Decimal)value;
                }

                else if (value == null)
                {
                    return null;
                }
                
                else
                {
                    throw new NotImplementedException(value.GetType().Name);
                }
            }
        }

        public sealed override void Initialize()
        {
            base.Initialize();
        }
    }
}
