/*
 * Rule-set definition of the option premium's payment date, always present under the option
 * definition. It places a valueless paymentDate node after paymentAmount inside equityPremium. It
 * also subscribes to the shared unadjusted-date information, so the date itself is handled through
 * that shared block.
 */
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_PaymentDate : SupplementExtensionAlwaysPresent
    {
        public __EQ_OP __EQ_OP;
        public Property_WithoutControl_WithoutValue paymentDate;
        public SharedInfoExtensionSubscribing __subscribing__AdjustedDate;

        public __EQ_OP_PaymentDate(RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_PaymentDate", dataStorage.__EQ_OP, "PaymentDate")
        {
            this.__EQ_OP = dataStorage.__EQ_OP;
            this.__EQ_OP._PaymentDate = this;

            paymentDate = new Property_WithoutControl_WithoutValue(this, "paymentDate", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_OP.equityPremium, "paymentDate", this.__EQ_OP.paymentAmount)));
            // The subscription labels the shared UnadjustedDate field "Payment Date" and lays its
            // control out relative to the premium currency. It identifies the field by this
            // extension plus paymentDate. ToArray copies the current subscriber list, so
            // subscribers added later are not in the copy.
            this.__subscribing__AdjustedDate = new SharedInfoExtensionSubscribing(
                 this,
                 RuleSet._UnadjustedDate,
                 this.Code,
                 new SharedInfoExtensionSubscribingComplement(
                     new string[] { "equityPremium/paymentDate" },                    
                     new PropertyControlLayout_RelativeToUp(this.RuleSet.__EQ_OP.PaymentAmountCurrency),
                     new SharedInfoPropertyLabel[] { 
                            new SharedInfoPropertyLabel(RuleSet._UnadjustedDate.UnadjustedDate, "Payment Date")
                     },                     
                     new PropertyIdentification(
                         new ExtensionIdentificationSupplement(
                             this,
                             this.__EQ_OP.__EQ.__.SharedInfoExtensionSubscribings_beingTheSubscriberExtension.Values.ToArray()), paymentDate)));
            
        }
    }
}
