/*
 * A child shared-info extension with a fixed code, registered under sub-code "_Tail" with the rule
 * set's "MasterAgreementSelecting" extension.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class MasterAgreementSelectingTailExtension
        : ChildBaseSharedInfoExtension
    {
        #region BaseDocumentTypeExtension

        /// <summary>
        /// Public and mutable; the constructor does not set it.
        /// </summary>
        public BaseDocumentTypeExtension BaseDocumentTypeExtension;
        #endregion //region BaseDocumentTypeExtension

        #region UniqueCode

        public const string UniqueCode = "_MasterAgreementSelectingTail";
        #endregion

        public const string SelectingPropertyCode = "DocumentTypeCode";

        /// <summary>
        /// The lookup by string must find an entry that implements the parent interface, or the
        /// cast throws InvalidCastException. A second instance for the same rule set makes the
        /// parent's Add throw, because of the duplicate "_Tail".
        /// </summary>
        public MasterAgreementSelectingTailExtension(RuleSet dataStorage) 
            : base(dataStorage, UniqueCode, (ICommonParentExtensionOfChildBaseSharedInfoExtension)(object)dataStorage.Extensions["MasterAgreementSelecting"], "_Tail")
        {
        }
    }
}
