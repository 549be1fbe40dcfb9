/*
 * Declares the "2006" extension of __EQ_DS_IN_EU and registers it in that parent's _2006 slot; its
 * one property is a Boolean named initialized, with no control, that is not passed on to trade set
 * legs.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  public class __EQ_DS_IN_EU_2006
    : MonoInheritingModeDocumentTypeExtension
  {
    public __EQ_DS_IN_EU __EQ_DS_IN_EU;

    public __EQ_DS_IN_EU_2006(RuleSet dataStorage)
      : base(dataStorage, "EQ_DS_IN_EU_2006", dataStorage.__EQ_DS_IN_EU, "2006")
    {
      __EQ_DS_IN_EU = dataStorage.__EQ_DS_IN_EU;
      __EQ_DS_IN_EU._2006 = this;

      initialized = new Property_WithoutControl_Boolean(
        this,
        "initialized",
        null,
        IsValuePropagatedToTradeSetLegs.False
        );

    }

    public Property_WithoutControl_Boolean initialized;

  }
}
