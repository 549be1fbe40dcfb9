/*
 * A shared-info extension that, when constructed, registers itself with a parent extension under
 * its own sub-code.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class ChildBaseSharedInfoExtension
        : BaseSharedInfoExtension
    {
        #region CommonParentExtension

        public readonly ICommonParentExtensionOfChildBaseSharedInfoExtension CommonParentExtension;
        #endregion

        public readonly string SubCode;

        public ChildBaseSharedInfoExtension(RuleSet dataStorage, string code, ICommonParentExtensionOfChildBaseSharedInfoExtension parentExtension, string subCode) : base(dataStorage, code)
        {
            CommonParentExtension = parentExtension;
            SubCode = subCode;
            // This runs after the base constructors and before any derived constructor body, so
            // the parent holds this object before it is fully built. A sub-code that is already
            // registered makes Add throw ArgumentException.
            CommonParentExtension.ChildBaseSharedInfoExtensions.Add(SubCode, this);
        }
    }
}
