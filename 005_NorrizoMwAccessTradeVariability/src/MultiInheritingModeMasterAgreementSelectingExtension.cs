/*
 * A master-agreement-selecting mode with several parents. Each identification names a parent mode
 * and the sub-code under which this mode goes into that parent's multi-inheriting dictionary. The
 * parents are also kept, in the order given, for the base class to read as ModeExtensions. It also
 * holds dictionaries for its own single-parent and multi-parent children, which the find and
 * enumerate overrides hand to the base class.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using System.Collections.Generic;

    public class MultiInheritingModeMasterAgreementSelectingExtension : MultiInheritingModeExtension, IMasterAgreementSelectingModeExtension
    {
        /// <summary>
        /// Registers this mode under the given sub-code of each mode extension it inherits from.
        /// </summary>
        public MultiInheritingModeMasterAgreementSelectingExtension(RuleSet dataStorage, string code, params MultiInheritedMasterAgreementSelectingExtensionIdentification[] multiInheritedExtensionIdentifications)
            : base(dataStorage, code, multiInheritedExtensionIdentifications)
        {
            // Without initializers these fields are null throughout the base constructor. ??=
            // creates each dictionary here only if it is still null.
            monoInheritingModeExtensions__beingTheInheritedExtension ??= new();
            multiInheritingModeExtensions__beingTheInheritedModeExtension ??= new();
            childBaseSharedInfoExtensions ??= new();
            // Parents in argument order. Identifications (P, "a") and (Q, "b") produce [P, Q], and
            // no identifications produce an empty array.
            inheritedModeExtensions__beingTheMultiInheritingModeExtension = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(multiInheritedExtensionIdentifications, multiInheritedExtensionIdentification => multiInheritedExtensionIdentification.InheritedModeExtension));
            // In the example, P's multi-inheriting dictionary gets "a" and Q's gets "b", both
            // mapping to this mode. A duplicate sub-code in one parent throws ArgumentException
            // once earlier parents have already been updated.
            foreach (var multiInheritedExtensionIdentification in multiInheritedExtensionIdentifications)
                multiInheritedExtensionIdentification.InheritedModeExtension.MultiInheritingModeExtensions__beingTheInheritedModeExtension.Add(multiInheritedExtensionIdentification.SubCode_fromInheritedModeExtension, this);
        }
        private Dictionary<string, MonoInheritingModeMasterAgreementSelectingExtension> monoInheritingModeExtensions__beingTheInheritedExtension;
        private Dictionary<string, MultiInheritingModeMasterAgreementSelectingExtension> multiInheritingModeExtensions__beingTheInheritedModeExtension;
        private Dictionary<string, ChildBaseSharedInfoExtension> childBaseSharedInfoExtensions;

        public Dictionary<string, MonoInheritingModeMasterAgreementSelectingExtension> MonoInheritingModeExtensions__beingTheInheritedExtension
        {
            get { return this.monoInheritingModeExtensions__beingTheInheritedExtension; }
        }

        protected override MonoInheritingModeExtension findMonoInheritingModeExtension__beingTheInheritedExtension(string subCode)
        {
            // KeyNotFoundException for an unregistered sub-code.
            return monoInheritingModeExtensions__beingTheInheritedExtension[subCode];
        }

        protected override IEnumerable<MonoInheritingModeExtension> enumarateMonoInheritingModeExtensions__beingTheInheritedExtension()
        {
            // Evaluated lazily over the live dictionary, so registering a child mid-iteration
            // throws InvalidOperationException.
            foreach (var e in monoInheritingModeExtensions__beingTheInheritedExtension.Values)
            {
                yield return e;
            }
        }

        public Dictionary<string, MultiInheritingModeMasterAgreementSelectingExtension> MultiInheritingModeExtensions__beingTheInheritedModeExtension
        {
            get { return this.multiInheritingModeExtensions__beingTheInheritedModeExtension; }
        }

        protected override MultiInheritingModeExtension findMultiInheritingModeExtension__beingTheInheritedModeExtension(string subCode)
        {
            // Unknown sub-codes throw rather than return null.
            return multiInheritingModeExtensions__beingTheInheritedModeExtension[subCode];
        }

        protected override IEnumerable<MultiInheritingModeExtension> enumerateMultiInheritingModeExtensions__beingTheInheritedModeExtension()
        {
            foreach (var e in multiInheritingModeExtensions__beingTheInheritedModeExtension.Values)
            {
                yield return e;
            }
        }
        public Dictionary<string, ChildBaseSharedInfoExtension> ChildBaseSharedInfoExtensions
        {
            get { return this.childBaseSharedInfoExtensions; }
        }

        private IMasterAgreementSelectingModeExtension[] inheritedModeExtensions__beingTheMultiInheritingModeExtension;
        /// <summary>
        /// Exposes the stored array directly as an IEnumerable.
        /// </summary>
        public IEnumerable<IMasterAgreementSelectingModeExtension> InheritedModeExtensions__beingTheMultiInheritingModeExtension { get { return this
            .inheritedModeExtensions__beingTheMultiInheritingModeExtension; } }
        /// <summary>
        /// The cast via object to ModeExtension happens per element during iteration, so a parent
        /// that is not a ModeExtension fails with InvalidCastException only when that element is
        /// reached.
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
