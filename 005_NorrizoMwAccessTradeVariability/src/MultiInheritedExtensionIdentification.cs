/*
 * Pairs an inherited mode extension with the sub-code a multi-inheriting mode should use when it
 * registers with that parent. Each subclass narrows the parent's type by declaring its own
 * InheritedModeExtension field, which hides the base field. Both fields hold the same object: a
 * reference typed as the base class sees the ModeExtension field, while a subclass reference sees
 * the interface-typed one. The base constructor casts the interface to ModeExtension, so every
 * inherited mode must derive from it.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class MultiInheritedExtensionIdentification
    {
        /// <summary>
        /// Doesn't have to be directly a multi-inherited related extension.
        /// </summary>
        public readonly ModeExtension InheritedModeExtension;
        /// <summary>
        /// The key under which the inheriting mode is added to the parent's registry; a sub-code
        /// already used under that parent makes the registration throw.
        /// </summary>
        public readonly string SubCode_fromInheritedModeExtension;

        public MultiInheritedExtensionIdentification(ModeExtension inheritedModeExtension, string subCode_fromInheritedModeExtension)
        {
            InheritedModeExtension = inheritedModeExtension;
            SubCode_fromInheritedModeExtension = subCode_fromInheritedModeExtension;
        }
    }
    public class MultiInheritedMasterAgreementSelectingExtensionIdentification
        : MultiInheritedExtensionIdentification
    {
        /// <summary>
        /// Hides the base field with a narrower type; which field is read depends on the static
        /// type of the reference.
        /// </summary>
        public readonly IMasterAgreementSelectingModeExtension InheritedModeExtension;
        /// <summary>
        /// The cast throws InvalidCastException if the implementation does not derive from
        /// ModeExtension.
        /// </summary>
        public MultiInheritedMasterAgreementSelectingExtensionIdentification(IMasterAgreementSelectingModeExtension inheritedModeExtension, string subCode_fromInheritedModeExtension) : base((ModeExtension)inheritedModeExtension, subCode_fromInheritedModeExtension)
        {
            InheritedModeExtension = inheritedModeExtension;
        }
    }
    public class MultiInheritedDocumentTypeExtensionIdentification
        : MultiInheritedExtensionIdentification
    {
        /// <summary>
        /// Hides the base field; same value, narrower interface type.
        /// </summary>
        public readonly IModeDocumentTypeExtension InheritedModeExtension;
        public MultiInheritedDocumentTypeExtensionIdentification(IModeDocumentTypeExtension inheritedModeExtension, string subCode_fromInheritedModeExtension) 
            : base((ModeExtension)inheritedModeExtension, subCode_fromInheritedModeExtension)
        {
            InheritedModeExtension = inheritedModeExtension;
        }
    }
    public class MultiInheritedSupplementExtensionOptionalDefinition
        : MultiInheritedExtensionIdentification
    {
        /// <summary>
        /// Hides the base field for optional supplement modes; the constructor stores the same
        /// object in both.
        /// </summary>
        public readonly IModeSupplementExtensionOptional InheritedModeExtension;
        public MultiInheritedSupplementExtensionOptionalDefinition(IModeSupplementExtensionOptional inheritedModeExtensionOptional, string subCode_fromInheritedModeExtensionOptional)
            : base((ModeExtension)inheritedModeExtensionOptional, subCode_fromInheritedModeExtensionOptional)
        {
            InheritedModeExtension = inheritedModeExtensionOptional;
        }
    }
    public class MultiInheritedSharedInfoExtensionIdentification
        : MultiInheritedExtensionIdentification
    {
        /// <summary>
        /// MultiInheritingModeSharedInfoExtension's constructor reads this interface-typed field to
        /// register with each parent.
        /// </summary>
        public readonly IModeSharedInfoExtension InheritedModeExtension;
        public MultiInheritedSharedInfoExtensionIdentification(IModeSharedInfoExtension inheritedModeExtension, string subCode_fromInheritedModeExtension) 
            : base((ModeExtension)inheritedModeExtension, subCode_fromInheritedModeExtension)
        {
            InheritedModeExtension = inheritedModeExtension;
        }
    }
}
