/*
 * An optional-supplement mode with several parents. Each definition names a parent mode and the
 * sub-code under which this mode goes into that parent's Optional-named multi-inheriting
 * dictionary. The parents are kept, in argument order, for the base class to read as
 * ModeExtensions. Both its child dictionaries are published under two property names each, so
 * other mode classes can reach them through either name.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using System.Collections.Generic;

    public class MultiInheritingModeSupplementExtensionOptional : MultiInheritingModeExtension, IModeSupplementExtensionOptional
    {
        /// <summary>
        /// Registers this mode under the given sub-code of each mode extension it inherits from.
        /// </summary>
        public MultiInheritingModeSupplementExtensionOptional(RuleSet dataStorage, string code, params MultiInheritedSupplementExtensionOptionalDefinition[] multiInheritedExtensionIdentifications)
            : base(dataStorage, code, multiInheritedExtensionIdentifications)
        {
            // The dictionary fields have no initializers and are null during the base constructor.
            // ??= creates each one here only if it is still null.
            monoInheritingModeExtensions__beingTheInheritedExtension ??= new();
            multiInheritingModeExtensionsOptional__beingTheInheritedModeExtension ??= new();
            childBaseSharedInfoExtensions ??= new();
            // Parents in argument order. Definitions (M, "p") and (N, "q") give [M, N], and an
            // empty list gives an empty array and no registration.
            inheritedModeExtensions__beingTheMultiInheritingModeExtension = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(multiInheritedExtensionIdentifications, multiInheritedExtensionIdentification => multiInheritedExtensionIdentification.InheritedModeExtension));
            // Uses each parent's Optional-named dictionary. In the example, M gains "p" and N
            // gains "q". A sub-code already used in one parent throws ArgumentException, with
            // earlier parents already updated.
            foreach (var multiInheritedExtensionIdentification in multiInheritedExtensionIdentifications)
                multiInheritedExtensionIdentification.InheritedModeExtension.MultiInheritingModeExtensionsOptional__beingTheInheritedModeExtensionOptional.Add(multiInheritedExtensionIdentification.SubCode_fromInheritedModeExtension, this);
        }
        private Dictionary<string, MonoInheritingModeSupplementExtensionOptional> monoInheritingModeExtensions__beingTheInheritedExtension;
        /// <summary>
        /// This and the next property return the same dictionary, so a mode added through either
        /// name is seen through both.
        /// </summary>
        public Dictionary<string, MonoInheritingModeSupplementExtensionOptional> MonoInheritingModeExtensions__beingTheInheritedExtension
        {
            get { return this.monoInheritingModeExtensions__beingTheInheritedExtension; }
        }
        public Dictionary<string, MonoInheritingModeSupplementExtensionOptional> MonoInheritingModeExtensionsOptional__beingTheInheritedExtensionOptional
        {
            get { return this.monoInheritingModeExtensions__beingTheInheritedExtension; }
        }


        protected override MonoInheritingModeExtension findMonoInheritingModeExtension__beingTheInheritedExtension(string subCode)
        {
            // An unregistered sub-code throws KeyNotFoundException.
            return monoInheritingModeExtensions__beingTheInheritedExtension[subCode];
        }

        protected override IEnumerable<MonoInheritingModeExtension> enumarateMonoInheritingModeExtensions__beingTheInheritedExtension()
        {
            // Lazy iteration over the live dictionary; additions during the loop throw
            // InvalidOperationException.
            foreach (var e in monoInheritingModeExtensions__beingTheInheritedExtension.Values)
            {
                yield return e;
            }
        }

        private Dictionary<string, MultiInheritingModeSupplementExtensionOptional> multiInheritingModeExtensionsOptional__beingTheInheritedModeExtension;
        public Dictionary<string, MultiInheritingModeSupplementExtensionOptional> MultiInheritingModeExtensions__beingTheInheritedModeExtension
        {
            get { return this.multiInheritingModeExtensionsOptional__beingTheInheritedModeExtension; }
        }
        public Dictionary<string, MultiInheritingModeSupplementExtensionOptional> MultiInheritingModeExtensionsOptional__beingTheInheritedModeExtensionOptional
        {
            get { return this.multiInheritingModeExtensionsOptional__beingTheInheritedModeExtension; }
        }

        protected override MultiInheritingModeExtension findMultiInheritingModeExtension__beingTheInheritedModeExtension(string subCode)
        {
            // Unknown sub-codes throw rather than return null.
            return multiInheritingModeExtensionsOptional__beingTheInheritedModeExtension[subCode];
        }

        protected override IEnumerable<MultiInheritingModeExtension> enumerateMultiInheritingModeExtensions__beingTheInheritedModeExtension()
        {
            foreach (var e in multiInheritingModeExtensionsOptional__beingTheInheritedModeExtension.Values)
            {
                yield return e;
            }
        }

        /// <summary>
        /// Returns the array from the constructor directly as an IEnumerable.
        /// </summary>
        public IEnumerable<IModeSupplementExtensionOptional> InheritedModeExtensions__beingTheMultiInheritingModeExtension { get { return this
            .inheritedModeExtensions__beingTheMultiInheritingModeExtension; } }
        private IModeSupplementExtensionOptional[] inheritedModeExtensions__beingTheMultiInheritingModeExtension;

        /// <summary>
        /// Each parent is cast through object to ModeExtension as the caller iterates. A parent
        /// that is not a ModeExtension throws InvalidCastException at that element.
        /// </summary>
        protected override IEnumerable<ModeExtension> inheritedModeExtensions__beingTheMultiInheritingModeExtension_()
        {
            foreach (var e in inheritedModeExtensions__beingTheMultiInheritingModeExtension)
            {
                yield return (ModeExtension)(object)e;
            }
        }

        private Dictionary<string, ChildBaseSharedInfoExtension> childBaseSharedInfoExtensions;
        /// <summary>
        /// Empty after construction; this class only exposes it.
        /// </summary>
        public Dictionary<string, ChildBaseSharedInfoExtension> ChildBaseSharedInfoExtensions
        {
            get { return this.childBaseSharedInfoExtensions; }
        }

    }
}
