/*
 * Defines the 2008 extension beneath __EQ_DS_IN_JP. The constructor registers it with parent code
 * "2008", stores it in the parent's _2008 field and declares an initialized boolean that is not
 * propagated to trade set legs.
 */
namespace Norrizo.MwAccess.TradeVariability
{
      
    public class __EQ_DS_IN_JP_2008 : MonoInheritingModeDocumentTypeExtension
    {
        public __EQ_DS_IN_JP __EQ_DS_IN_JP;
        public Property_WithoutControl_Boolean initialized;
        
        public __EQ_DS_IN_JP_2008(RuleSet dataStorage) : base(dataStorage, "EQ_DS_IN_JP_2008", dataStorage.__EQ_DS_IN_JP, "2008")
        {
            __EQ_DS_IN_JP = dataStorage.__EQ_DS_IN_JP;
            __EQ_DS_IN_JP._2008 = this;
            initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
        }
    }
}
