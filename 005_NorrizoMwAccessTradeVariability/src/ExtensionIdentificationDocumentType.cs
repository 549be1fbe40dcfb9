/*
 * Identifies a document-type extension. It carries no subscribings, and its key is just the
 * extension's Code.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class ExtensionIdentificationDocumentType
        : ExtensionIdentification
    {
        public readonly IDocumentTypeExtension DocumentTypeExtension;
        public ExtensionIdentificationDocumentType(IDocumentTypeExtension documentTypeExtension)
        {
            DocumentTypeExtension = documentTypeExtension;
        }
        /// <summary>
        /// Throws InvalidCastException if the implementation is not an Extension.
        /// </summary>
        protected override Extension getExtension() => (Extension)DocumentTypeExtension;
        protected override SharedInfoExtensionSubscribing[] getSharedInfoExtensionSubscribings() => new SharedInfoExtensionSubscribing[] { };
        /// <summary>
        /// Two document-type identifications for the same extension have the same key, matching
        /// Equals.
        /// </summary>
        public override string ToKey() => Extension.Code;

        public override ExtensionIdentification Clone()
        {
            // The copy shares the same extension reference.
            return new ExtensionIdentificationDocumentType(DocumentTypeExtension);
        }
    }
}
