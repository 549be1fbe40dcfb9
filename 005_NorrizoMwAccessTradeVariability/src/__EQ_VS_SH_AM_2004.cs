/*
 * Rule-set definition of the "2004" version under EQ_VS_SH_AM. The constructor registers it in the
 * parent's _2004 slot and adds a hidden initialized Boolean that is not propagated to trade set
 * legs.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_VS_SH_AM_2004
    : MonoInheritingModeDocumentTypeExtension
    {
        public __EQ_VS_SH_AM __EQ_VS_SH_AM;

        public Property_WithoutControl_Boolean initialized;

        public __EQ_VS_SH_AM_2004(RuleSet dataStorage)
        : base(dataStorage, "EQ_VS_SH_AM_2004", dataStorage.__EQ_VS_SH_AM, "2004")
        {
            this.__EQ_VS_SH_AM = dataStorage.__EQ_VS_SH_AM;
            this.__EQ_VS_SH_AM._2004 = this;

            initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
        }
    }
}
