/*
 * Identifies a product-type-selecting extension held as its concrete class. It has no
 * subscribings, so Equals and ToKey depend only on that one extension and its Code.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class ExtensionIdentificationProductTypeSelecting
        : ExtensionIdentification
    {
        #region ProductTypeSelectingExtension

        public readonly ProductTypeSelectingExtension ProductTypeSelectingExtension;
        #endregion

        public ExtensionIdentificationProductTypeSelecting(ProductTypeSelectingExtension productTypeSelectingExtension)
        {
            ProductTypeSelectingExtension = productTypeSelectingExtension;
        }

        /// <summary>
        /// No cast is needed, because the field's type already derives from Extension.
        /// </summary>
        protected override Extension getExtension() => ProductTypeSelectingExtension;
        protected override SharedInfoExtensionSubscribing[] getSharedInfoExtensionSubscribings() => new SharedInfoExtensionSubscribing[] { };

        /// <summary>
        /// Reads Code directly from the field, which gives the same result as Extension.Code.
        /// </summary>
        public override string ToKey() => ProductTypeSelectingExtension.Code;

        public override ExtensionIdentification Clone()
        {
            // The clone wraps the same extension instance.
            return new ExtensionIdentificationProductTypeSelecting(ProductTypeSelectingExtension);
        }
    }
}
