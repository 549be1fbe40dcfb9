/*
 * An optional-supplement mode that inherits from one optional supplement, such as a
 * BaseSupplementExtensionOptional or any other ISupplementExtensionOptionalInheritable. Its
 * constructor stores the parent and adds itself to the parent's Optional-named mono-inheriting
 * dictionary under its SubCode. Like the other single-parent modes, it keeps separate dictionaries
 * for its own single-parent children and for multi-parent modes that list it, and its overrides
 * pass both to the base class.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using System.Collections.Generic;

    public class MonoInheritingModeSupplementExtensionOptional : MonoInheritingModeExtension, IModeSupplementExtensionOptional
    {
        private ISupplementExtensionOptionalInheritable inheritedExtensionOptional;
        public ISupplementExtensionOptionalInheritable InheritedExtensionOptional { get { return inheritedExtensionOptional; } }
        /// <summary>
        /// Returns the stored parent as an Extension for the base class.
        /// </summary>
        protected override Extension inheritedExtension_()
        {
            return (Extension)inheritedExtensionOptional;
        }

        private Dictionary<string, MonoInheritingModeSupplementExtensionOptional> monoInheritingModeExtensionsOptional__beingTheInheritedExtensionOptional = new Dictionary<string, MonoInheritingModeSupplementExtensionOptional>();
        /// <summary>
        /// MultiInheritingModeSupplementExtensionOptional adds itself here, through the
        /// Optional-named property below, under the sub-code its definition gives for this parent.
        /// </summary>
        private Dictionary<string, MultiInheritingModeSupplementExtensionOptional> multiInheritingModeExtensionsOptional__beingTheInheritedModeExtensionOptional = new Dictionary<string, MultiInheritingModeSupplementExtensionOptional>();
        private Dictionary<string, ChildBaseSharedInfoExtension> childBaseSharedInfoExtensions = new Dictionary<string, ChildBaseSharedInfoExtension>();

        /// <summary>
        /// The cast to Extension in the base call throws InvalidCastException for a parent that is
        /// not an Extension, before the field below is set.
        /// </summary>
        public MonoInheritingModeSupplementExtensionOptional(RuleSet dataStorage, string code, ISupplementExtensionOptionalInheritable inheritedExtensionOptional, string subCode) : base(dataStorage, code, (Extension)inheritedExtensionOptional, subCode)
        {
            this.inheritedExtensionOptional = inheritedExtensionOptional;

            // This is the only step that links the mode into the tree. A duplicate SubCode under
            // the same parent throws ArgumentException, and the mode then stays out of that
            // parent's dictionary.
            this.inheritedExtensionOptional.MonoInheritingModeExtensionsOptional__beingTheInheritedExtensionOptional.Add(this.SubCode, this);
        }

        /// <summary>
        /// The name other optional-supplement modes use to register single-parent children here.
        /// </summary>
        public Dictionary<string, MonoInheritingModeSupplementExtensionOptional> MonoInheritingModeExtensionsOptional__beingTheInheritedExtensionOptional
        {
            get { return this.monoInheritingModeExtensionsOptional__beingTheInheritedExtensionOptional; }
        }

        protected override MonoInheritingModeExtension findMonoInheritingModeExtension__beingTheInheritedExtension(string subCode)
        {
            // An unregistered sub-code throws KeyNotFoundException.
            return monoInheritingModeExtensionsOptional__beingTheInheritedExtensionOptional[subCode];
        }

        protected override IEnumerable<MonoInheritingModeExtension> enumarateMonoInheritingModeExtensions__beingTheInheritedExtension()
        {
            // Enumerates lazily over the live dictionary, so adding a child mid-iteration throws
            // InvalidOperationException.
            foreach (var e in monoInheritingModeExtensionsOptional__beingTheInheritedExtensionOptional.Values)
            {
                yield return e;
            }
        }

        public Dictionary<string, MultiInheritingModeSupplementExtensionOptional> MultiInheritingModeExtensionsOptional__beingTheInheritedModeExtensionOptional
        {
            get { return this.multiInheritingModeExtensionsOptional__beingTheInheritedModeExtensionOptional; }
        }

        protected override MultiInheritingModeExtension findMultiInheritingModeExtension__beingTheInheritedModeExtension(string subCode)
        {
            // Same lookup rule for multi-parent children: unknown sub-codes throw.
            return multiInheritingModeExtensionsOptional__beingTheInheritedModeExtensionOptional[subCode];
        }

        protected override IEnumerable<MultiInheritingModeExtension> enumerateMultiInheritingModeExtensions__beingTheInheritedModeExtension()
        {
            foreach (var e in multiInheritingModeExtensionsOptional__beingTheInheritedModeExtensionOptional.Values)
            {
                yield return e;
            }
        }
        /// <summary>
        /// Starts empty; this class only exposes it for callers to fill.
        /// </summary>
        public Dictionary<string, ChildBaseSharedInfoExtension> ChildBaseSharedInfoExtensions
        {
            get { return this.childBaseSharedInfoExtensions; }
        }

    }
}
