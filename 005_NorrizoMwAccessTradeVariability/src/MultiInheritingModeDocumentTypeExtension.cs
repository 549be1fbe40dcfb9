/*
 * A document-type mode with several parents. Each identification passed to the constructor names
 * one parent mode and the sub-code under which this mode is stored in that parent's
 * multi-inheriting dictionary. The parents are also kept, in argument order, as the array the base
 * class reads through inheritedModeExtensions__beingTheMultiInheritingModeExtension_. Like the
 * single-parent modes, it keeps dictionaries for its own single-parent and multi-parent children
 * and exposes them through the find and enumerate overrides.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using System.Collections.Generic;

    public class MultiInheritingModeDocumentTypeExtension : MultiInheritingModeExtension, IModeDocumentTypeExtension
    {
        /// <summary>
        /// Registers this mode under the given sub-code of each mode extension it inherits from.
        /// </summary>
        public MultiInheritingModeDocumentTypeExtension(RuleSet dataStorage, string extensionCodeSuffix, params MultiInheritedDocumentTypeExtensionIdentification[] multiInheritedDocumentTypeExtensionIdentifications)
            : base(dataStorage, extensionCodeSuffix, multiInheritedDocumentTypeExtensionIdentifications)
        {
            // The fields below have no initializers, so they stay null for the whole base
            // constructor and are only created here. ??= creates a dictionary only if the field is
            // still null.
            monoInheritingModeExtensions__beingTheInheritedExtension ??= new();
            multiInheritingModeExtensions__beingTheInheritedModeExtension ??= new();
            childBaseSharedInfoExtensions ??= new();
            // Snapshot in argument order. For example, identifications (A, "x") and (B, "y") give
            // [A, B], and an empty params list gives an empty array with no registrations.
            inheritedModeExtensions__beingTheMultiInheritingModeExtension = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(multiInheritedDocumentTypeExtensionIdentifications, multiInheritedExtensionIdentification => multiInheritedExtensionIdentification.InheritedModeExtension));
            // Continuing the example, A's dictionary gains "x" and B's gains "y", both mapping to
            // this mode. A sub-code already taken in one parent throws ArgumentException after the
            // earlier parents were already updated.
            foreach (var multiInheritedExtensionIdentification in multiInheritedDocumentTypeExtensionIdentifications)
                multiInheritedExtensionIdentification.InheritedModeExtension.MultiInheritingModeExtensions__beingTheInheritedModeExtension.Add(multiInheritedExtensionIdentification.SubCode_fromInheritedModeExtension, this);
        }
        private Dictionary<string, MonoInheritingModeDocumentTypeExtension> monoInheritingModeExtensions__beingTheInheritedExtension;
        private Dictionary<string, MultiInheritingModeDocumentTypeExtension> multiInheritingModeExtensions__beingTheInheritedModeExtension;
        private Dictionary<string, ChildBaseSharedInfoExtension> childBaseSharedInfoExtensions;

        public Dictionary<string, MonoInheritingModeDocumentTypeExtension> MonoInheritingModeExtensions__beingTheInheritedExtension
        {
            get { return this.monoInheritingModeExtensions__beingTheInheritedExtension; }
        }

        protected override MonoInheritingModeExtension findMonoInheritingModeExtension__beingTheInheritedExtension(string subCode)
        {
            // Throws KeyNotFoundException for an unregistered sub-code.
            return monoInheritingModeExtensions__beingTheInheritedExtension[subCode];
        }

        protected override IEnumerable<MonoInheritingModeExtension> enumarateMonoInheritingModeExtensions__beingTheInheritedExtension()
        {
            foreach (var e in monoInheritingModeExtensions__beingTheInheritedExtension.Values)
            {
                yield return e;
            }
        }

        public Dictionary<string, MultiInheritingModeDocumentTypeExtension> MultiInheritingModeExtensions__beingTheInheritedModeExtension
        {
            get { return this.multiInheritingModeExtensions__beingTheInheritedModeExtension; }
        }

        protected override MultiInheritingModeExtension findMultiInheritingModeExtension__beingTheInheritedModeExtension(string subCode)
        {
            // Missing sub-codes throw instead of returning null.
            return multiInheritingModeExtensions__beingTheInheritedModeExtension[subCode];
        }

        protected override IEnumerable<MultiInheritingModeExtension> enumerateMultiInheritingModeExtensions__beingTheInheritedModeExtension()
        {
            // Lazy, so a child registered during iteration makes the caller's loop throw
            // InvalidOperationException.
            foreach (var e in multiInheritingModeExtensions__beingTheInheritedModeExtension.Values)
            {
                yield return e;
            }
        }
        public Dictionary<string, ChildBaseSharedInfoExtension> ChildBaseSharedInfoExtensions
        {
            get { return this.childBaseSharedInfoExtensions; }
        }

        private IModeDocumentTypeExtension[] inheritedModeExtensions__beingTheMultiInheritingModeExtension;
        /// <summary>
        /// Returns the array itself, typed as IEnumerable.
        /// </summary>
        public IEnumerable<IModeDocumentTypeExtension> InheritedModeExtensions__beingTheMultiInheritingModeExtension { get { return this
            .inheritedModeExtensions__beingTheMultiInheritingModeExtension; } }
        /// <summary>
        /// Each parent goes through object to ModeExtension. A parent that is not a ModeExtension
        /// throws InvalidCastException when the caller reaches it, not when this method is called.
        /// </summary>
        protected override IEnumerable<ModeExtension> inheritedModeExtensions__beingTheMultiInheritingModeExtension_()
        {
            foreach (var e in inheritedModeExtensions__beingTheMultiInheritingModeExtension)
            {
                yield return (ModeExtension)(object)e;
            }
        }
    }
}
