/*
 * Identifies an extension with a subclass per extension kind; supplement and shared-info
 * identifications also carry an ordered array of subscribings. The two New factories pick the
 * subclass by testing the extension against the kinds in a fixed order. Equals compares exact
 * runtime type, then the wrapped extension with ==, and for the two subscribing kinds the arrays
 * element by element. GetHashCode is constant, so hash containers still find equal items but put
 * every item in one bucket. Subclasses supply ToKey and Clone.
 */
using System;
using System.Diagnostics;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class ExtensionIdentification
    {
        /// <summary>
        /// Each subclass returns its wrapped extension, cast to Extension where it is held as an
        /// interface.
        /// </summary>
        protected abstract Extension getExtension();
        public Extension Extension => getExtension();

        /// <summary>
        /// The product-type, master-agreement and document-type subclasses return a new empty array
        /// on each call.
        /// </summary>
        protected abstract SharedInfoExtensionSubscribing[] getSharedInfoExtensionSubscribings();
        public SharedInfoExtensionSubscribing[] SharedInfoExtensionSubscribings => getSharedInfoExtensionSubscribings();

        /// <summary>
        /// On equality the ref target is replaced with the compared instance, not with this one,
        /// and true is returned; otherwise the target is left as it was.
        /// </summary>
        public bool EqualsAndSetIfTrue(ref ExtensionIdentification extensionIdentificationToSet, ExtensionIdentification extensionIdentificationToBeCompared)
        {
            if (Equals(extensionIdentificationToBeCompared))
            {
                extensionIdentificationToSet = extensionIdentificationToBeCompared;
                return true;
            }
            return false;
        }
        /// <summary>
        /// The first matching test wins, so an extension that implements, say, both
        /// ISupplementExtension and ISharedInfoExtension gets a supplement identification. A
        /// supplement goes through the one-argument constructor, which works out a null or empty
        /// subscribing array from its parents. A null or unmatched extension throws
        /// NotSupportedException.
        /// </summary>
        public static ExtensionIdentification New(Extension extension)
        {
            if (extension is ProductTypeSelectingExtension)
                return new ExtensionIdentificationProductTypeSelecting((ProductTypeSelectingExtension)extension);
            else
            if (extension is IMasterAgreementSelectingExtension)
                return new ExtensionIdentificationMasterAgreementSelecting((IMasterAgreementSelectingExtension)extension);
            else
            if (extension is IDocumentTypeExtension)
                return new ExtensionIdentificationDocumentType((IDocumentTypeExtension)extension);
            else
            if (extension is ISupplementExtension)
                return new ExtensionIdentificationSupplement((ISupplementExtension)extension);
            else
            if (extension is ISharedInfoExtension)
                return new ExtensionIdentificationSharedInfo((ISharedInfoExtension)extension);
            else
                throw new NotSupportedException("Unexpected type of Extension in PropertyIdentification.");
        }
        /// <summary>
        /// The tests run in the same order as the other overload. The given array is kept by
        /// reference for supplement and shared-info kinds and ignored for the others. Unmatched
        /// kinds throw NotImplementedException with the extension's ToString in the message.
        /// </summary>
        public static ExtensionIdentification New(Extension extension, SharedInfoExtensionSubscribing[] sharedInfoExtensionSubscribings)
        {
            if (extension is ProductTypeSelectingExtension)
                return new ExtensionIdentificationProductTypeSelecting((ProductTypeSelectingExtension)extension);
            else
            if (extension is IMasterAgreementSelectingExtension)
                return new ExtensionIdentificationMasterAgreementSelecting((IMasterAgreementSelectingExtension)extension);
            else
            if (extension is IDocumentTypeExtension)
                return new ExtensionIdentificationDocumentType((IDocumentTypeExtension)extension);
            else
            if (extension is ISupplementExtension)
                return new ExtensionIdentificationSupplement((ISupplementExtension)extension, sharedInfoExtensionSubscribings);
            else
            if (extension is ISharedInfoExtension)
                return new ExtensionIdentificationSharedInfo((ISharedInfoExtension)extension) { sharedInfoExtensionSubscribings = sharedInfoExtensionSubscribings };
            else
                throw new NotImplementedException($"Unexpected type of extension ({extension.ToString()}).");
        }
        [DebuggerStepThrough]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Exact type equality: instances of two different subclasses are never equal, even if
            // they wrap the same extension.
            if (GetType() != obj.GetType()) return false;

            // Branches are tried in the same order as in New; after the type check, both casts are
            // of the same type.
            if (this is ExtensionIdentificationProductTypeSelecting)
            {
                var extensionIdentification_left = (ExtensionIdentificationProductTypeSelecting)this;
                var extensionIdentification_right = (ExtensionIdentificationProductTypeSelecting)obj;
                return extensionIdentification_left.ProductTypeSelectingExtension == extensionIdentification_right.ProductTypeSelectingExtension;
            }
            else
            if (this is ExtensionIdentificationMasterAgreementSelecting)
            {
                var extensionIdentification_left = (ExtensionIdentificationMasterAgreementSelecting)this;
                var extensionIdentification_right = (ExtensionIdentificationMasterAgreementSelecting)obj;
                return extensionIdentification_left.MasterAgreementSelectingExtension == extensionIdentification_right.MasterAgreementSelectingExtension;
            }
            else
            if (this is ExtensionIdentificationDocumentType)
            {
                var extensionIdentification_left = (ExtensionIdentificationDocumentType)this;
                var extensionIdentification_right = (ExtensionIdentificationDocumentType)obj;
                return extensionIdentification_left.DocumentTypeExtension == extensionIdentification_right.DocumentTypeExtension;
            }
            else
            if (this is ExtensionIdentificationSupplement)
            {
                var extensionIdentification_left = (ExtensionIdentificationSupplement)this;
                var extensionIdentification_right = (ExtensionIdentificationSupplement)obj;

                // Both subscribing arrays are then read directly, so they must be non-null here.
                if (extensionIdentification_left.SupplementExtension != extensionIdentification_right.SupplementExtension) return false;

                if (extensionIdentification_left.SharedInfoExtensionSubscribings.Length != extensionIdentification_right.SharedInfoExtensionSubscribings.Length)
                    return false;
                // The comparison depends on order: [a, b] and [b, a] are not equal, even with the
                // same members.
                for (int sharedInfoExtensionSubscribing_i = 0; sharedInfoExtensionSubscribing_i < extensionIdentification_left.SharedInfoExtensionSubscribings.Length; sharedInfoExtensionSubscribing_i++)
                {
                    var sharedInfoExtensionSubscribing_left = extensionIdentification_left.SharedInfoExtensionSubscribings[sharedInfoExtensionSubscribing_i];
                    var sharedInfoExtensionSubscribing_right = extensionIdentification_right.SharedInfoExtensionSubscribings[sharedInfoExtensionSubscribing_i];

                    // SharedInfoExtensionSubscribing defines no == operator, so this compares
                    // references.
                    if (sharedInfoExtensionSubscribing_left != sharedInfoExtensionSubscribing_right)
                        return false;
                }

                return true;
            }
            else
            if (this is ExtensionIdentificationSharedInfo)
            {
                var extensionIdentification_left = (ExtensionIdentificationSharedInfo)this;
                var extensionIdentification_right = (ExtensionIdentificationSharedInfo)obj;

                // Same rules as the supplement branch: same extension, same length, and the same
                // subscribing instance at each index.
                if (extensionIdentification_left.SharedInfoExtension != extensionIdentification_right.SharedInfoExtension) return false;

                if (extensionIdentification_left.SharedInfoExtensionSubscribings.Length != extensionIdentification_right.SharedInfoExtensionSubscribings.Length)
                    return false;
                for (int sharedInfoExtensionSubscribing_i = 0; sharedInfoExtensionSubscribing_i < extensionIdentification_left.SharedInfoExtensionSubscribings.Length; sharedInfoExtensionSubscribing_i++)
                {
                    var sharedInfoExtensionSubscribing_left = extensionIdentification_left.SharedInfoExtensionSubscribings[sharedInfoExtensionSubscribing_i];
                    var sharedInfoExtensionSubscribing_right = extensionIdentification_right.SharedInfoExtensionSubscribings[sharedInfoExtensionSubscribing_i];

                    if (sharedInfoExtensionSubscribing_left != sharedInfoExtensionSubscribing_right)
                        return false;
                }

                return true;
            }
            else
                throw new NotSupportedException("Unexpected type of ExtensionIdentification.");
        }
        [DebuggerStepThrough]
        public override int GetHashCode()
        {
            // A constant keeps the rule that equal objects hash alike, whatever their
            // subscribings. The cost is that Dictionary and HashSet lookups compare against every
            // stored key.
            return 0;
        }
        public abstract string ToKey();
        public abstract ExtensionIdentification Clone();
    }
}
