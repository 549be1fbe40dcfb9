/*
 * A concrete shared-info extension that adds no members, so BaseSharedInfoExtension can be created
 * directly.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class BaseSharedInfoExtensionExNihilo
        : BaseSharedInfoExtension
    {
        public BaseSharedInfoExtensionExNihilo(RuleSet dataStorage, string code) : base(dataStorage, code)
        {
        }
    }
}
