/*
 * A shared-info mode extension with one or more parent modes. Each parent comes as an
 * identification that names it and the sub-code to register under. The constructor stores the
 * parents in the given order and adds this mode to each parent's multi-inheriting dictionary. Like
 * the mono-inheriting variant, it keeps its own three registries of child mono modes, child multi
 * modes and subscribings, and serves the base class's hooks from them. The base class also gets
 * the parents, as ModeExtension, through an enumeration hook.
 */
using System.Collections.Generic;

namespace Norrizo.MwAccess.TradeVariability
{
    public class MultiInheritingModeSharedInfoExtension
        : MultiInheritingModeExtension
        , IModeSharedInfoExtension
    {
        /// <summary>
        /// Registers this mode under the given sub-code of each mode extension it inherits from.
        /// </summary>
        public MultiInheritingModeSharedInfoExtension(RuleSet dataStorage, string code, params MultiInheritedSharedInfoExtensionIdentification[] multiInheritedExtensionIdentifications)
            : base(dataStorage, code, multiInheritedExtensionIdentifications)
        {
            // Each ??= assigns only when the field is null; the declaration initializers have
            // already run before the base constructor.
            monoInheritingModeExtensions__beingTheInheritedExtension ??= new();
            multiInheritingModeExtensions__beingTheInheritedModeExtension ??= new();
            sharedInfoExtensionSubscribings_beingTheSharedInfoExtension ??= new();
            // This is assigned only after the base constructor returns, so the hook that
            // enumerates this array sees null until then. Order is kept: element 0 is the first
            // identification passed.
            inheritedModeExtensions__beingTheMultiInheritingExtension = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(multiInheritedExtensionIdentifications, multiInheritedExtensionIdentification => multiInheritedExtensionIdentification.InheritedModeExtension));
            // Parents are registered one at a time. If a duplicate sub-code makes Add throw
            // partway, the parents already visited keep their entries; for example, the same
            // parent listed twice with the same sub-code throws on the second Add.
            foreach (var multiInheritedExtensionIdentification in multiInheritedExtensionIdentifications)
                multiInheritedExtensionIdentification.InheritedModeExtension.MultiInheritingModeExtensions__beingTheInheritedModeExtension.Add(multiInheritedExtensionIdentification.SubCode_fromInheritedModeExtension, this);
        }
        #region MonoInheritingModeSharedInfoExtension - beingTheInheritedExtension

        private Dictionary<string, MonoInheritingModeSharedInfoExtension> monoInheritingModeExtensions__beingTheInheritedExtension
            = new Dictionary<string, MonoInheritingModeSharedInfoExtension>();
        public Dictionary<string, MonoInheritingModeSharedInfoExtension> MonoInheritingModeExtensions__beingTheInheritedExtension
            => monoInheritingModeExtensions__beingTheInheritedExtension;

        protected override MonoInheritingModeExtension findMonoInheritingModeExtension__beingTheInheritedExtension(string subCode)
        {
            // Throws KeyNotFoundException for an unregistered sub-code.
            return monoInheritingModeExtensions__beingTheInheritedExtension[subCode];
        }
        protected override IEnumerable<MonoInheritingModeExtension> enumarateMonoInheritingModeExtensions__beingTheInheritedExtension()
        {
            // Lazy; adding a mode while a caller is enumerating throws InvalidOperationException.
            foreach (var extension in monoInheritingModeExtensions__beingTheInheritedExtension.Values)
                yield return extension;
        }
        #endregion

        #region MultiInheritingModeSharedInfoExtension - beingTheInheritedModeExtension

        /// <summary>
        /// Child multi-inheriting modes that list this mode as a parent are added here by their
        /// constructors.
        /// </summary>
        private Dictionary<string, MultiInheritingModeSharedInfoExtension> multiInheritingModeExtensions__beingTheInheritedModeExtension
            = new Dictionary<string, MultiInheritingModeSharedInfoExtension>();
        public Dictionary<string, MultiInheritingModeSharedInfoExtension> MultiInheritingModeExtensions__beingTheInheritedModeExtension
            => multiInheritingModeExtensions__beingTheInheritedModeExtension;

        protected override MultiInheritingModeExtension findMultiInheritingModeExtension__beingTheInheritedModeExtension
            (string subCode)
        {
            // Throws KeyNotFoundException for an unregistered sub-code.
            return multiInheritingModeExtensions__beingTheInheritedModeExtension[subCode];
        }
        protected override IEnumerable<MultiInheritingModeExtension> enumerateMultiInheritingModeExtensions__beingTheInheritedModeExtension()
        {
            foreach (var extension in multiInheritingModeExtensions__beingTheInheritedModeExtension.Values)
                yield return extension;
        }
        #endregion

        #region SharedInfoExtensionSubscribings - beingTheSharedInfoExtension

        /// <summary>
        /// Filled by SharedInfoExtensionSubscribing's constructor, keyed by its SubCode.
        /// </summary>
        private Dictionary<string, SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings_beingTheSharedInfoExtension
            = new Dictionary<string, SharedInfoExtensionSubscribing>();
        public Dictionary<string, SharedInfoExtensionSubscribing> SharedInfoExtensionSubscribings_beingTheSharedInfoExtension
            => sharedInfoExtensionSubscribings_beingTheSharedInfoExtension;
        #endregion

        /// <summary>
        /// Set once by the constructor from the identifications, in their order.
        /// </summary>
        IModeSharedInfoExtension[] inheritedModeExtensions__beingTheMultiInheritingExtension;
        public IEnumerable<IModeSharedInfoExtension> InheritedModeExtensions__beingTheMultiInheritingExtension
            => inheritedModeExtensions__beingTheMultiInheritingExtension;
        /// <summary>
        /// Lazy, casting each parent to ModeExtension as it is reached.
        /// </summary>
        protected override IEnumerable<ModeExtension> inheritedModeExtensions__beingTheMultiInheritingModeExtension_()
        {
            foreach (var modeExtension in inheritedModeExtensions__beingTheMultiInheritingExtension)
                yield return (ModeExtension)modeExtension;
        }
    }
}
