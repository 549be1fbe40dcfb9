/*
 * Identifies a master-agreement-selecting extension, held through its interface. There are no
 * subscribings, so equality depends only on the wrapped extension and the key is its Code.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class ExtensionIdentificationMasterAgreementSelecting
        : ExtensionIdentification
    {
        public readonly IMasterAgreementSelectingExtension MasterAgreementSelectingExtension;
        public ExtensionIdentificationMasterAgreementSelecting(IMasterAgreementSelectingExtension masterAgreementSelectingExtension)
        {
            MasterAgreementSelectingExtension = masterAgreementSelectingExtension;
        }
        /// <summary>
        /// Throws InvalidCastException if the interface implementation does not derive from
        /// Extension.
        /// </summary>
        protected override Extension getExtension() => (Extension)MasterAgreementSelectingExtension;
        protected override SharedInfoExtensionSubscribing[] getSharedInfoExtensionSubscribings() => new SharedInfoExtensionSubscribing[] { };
        public override string ToKey() => Extension.Code;

        public override ExtensionIdentification Clone()
        {
            // Only the reference is copied; the extension itself is shared with the original.
            return new ExtensionIdentificationMasterAgreementSelecting(MasterAgreementSelectingExtension);
        }
    }
}
