/*
 * A mode extension that inherits from exactly one shared-info extension and registers itself in
 * that extension's mono-inheriting dictionary under its sub-code. It keeps three registries of its
 * own, which other extensions fill: mono-inheriting modes that inherit from it, multi-inheriting
 * modes that list it as a parent, and subscribings attached to it. The base class's find and
 * enumerate hooks read from the first two. C# runs field initializers before the base constructor,
 * so all three dictionaries exist even while the base constructor is still running.
 */
using System.Collections.Generic;

namespace Norrizo.MwAccess.TradeVariability
{
    public class MonoInheritingModeSharedInfoExtension
        : MonoInheritingModeExtension
        , IModeSharedInfoExtension
    {
        #region InheritedExtension

        /// <summary>
        /// Holds the same object the base constructor receives as an Extension, typed here as
        /// ISharedInfoExtension.
        /// </summary>
        private ISharedInfoExtension inheritedExtension;

        public ISharedInfoExtension InheritedExtension => inheritedExtension;

        /// <summary>
        /// Gives the base class the inherited extension as an Extension.
        /// </summary>
        protected override Extension inheritedExtension_() => (Extension)inheritedExtension;
        #endregion

        public MonoInheritingModeSharedInfoExtension(RuleSet dataStorage, string code, ISharedInfoExtension inheritedExtension, string subCode) 
            : base(dataStorage, code, (Extension)inheritedExtension, subCode)
        {
            // Must be assigned before the next line, which registers through this field.
            this.inheritedExtension = inheritedExtension;
            // SubCode comes from the base class. If the inherited extension already has this
            // sub-code, Add throws ArgumentException and construction fails.
            this.inheritedExtension.MonoInheritingModeExtensions__beingTheInheritedExtension.Add(SubCode, this);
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
            // Lazy; the dictionary must not change while a caller is enumerating.
            foreach (var extension in monoInheritingModeExtensions__beingTheInheritedExtension.Values)
                yield return extension;
        }
        #endregion

        #region MultiInheritingModeSharedInfoExtension - beingTheInheritedModeExtension

        /// <summary>
        /// MultiInheritingModeSharedInfoExtension adds itself here, under the sub-code its caller
        /// chose for this parent.
        /// </summary>
        private Dictionary<string, MultiInheritingModeSharedInfoExtension> multiInheritingModeExtensions__beingTheInheritedModeExtension
            = new Dictionary<string, MultiInheritingModeSharedInfoExtension>();
        public Dictionary<string, MultiInheritingModeSharedInfoExtension> MultiInheritingModeExtensions__beingTheInheritedModeExtension
            => multiInheritingModeExtensions__beingTheInheritedModeExtension;

        protected override MultiInheritingModeExtension findMultiInheritingModeExtension__beingTheInheritedModeExtension(string subCode)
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
    }
}
