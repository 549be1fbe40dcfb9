/*
 * Abstract base for shared-info extensions that keeps two registries keyed by sub-code: the
 * mono-inheriting mode extensions that inherit from it, and the subscribings attached to it. The
 * base-class hooks for finding and enumerating inheriting modes read from the first registry.
 * Other constructors fill both dictionaries through the public properties:
 * MonoInheritingModeSharedInfoExtension adds itself to the first, and
 * SharedInfoExtensionSubscribing adds itself to the second.
 */
using System.Collections.Generic;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class BaseSharedInfoExtension
        : BaseExtension
        , ISharedInfoExtension
    {
        #region MonoInheritingModeSharedInfoExtension - beingTheInheritedExtension

        private Dictionary<string, MonoInheritingModeSharedInfoExtension> monoInheritingModeExtensions__beingTheInheritedExtension
            = new Dictionary<string, MonoInheritingModeSharedInfoExtension>();
        public BaseSharedInfoExtension(RuleSet dataStorage, string code) : base(dataStorage, code)
        {
        }

        public Dictionary<string, MonoInheritingModeSharedInfoExtension> MonoInheritingModeExtensions__beingTheInheritedExtension
            => monoInheritingModeExtensions__beingTheInheritedExtension;

        protected override MonoInheritingModeExtension findMonoInheritingModeExtension__beingTheInheritedExtension(string subCode)
        {
            // The dictionary indexer throws KeyNotFoundException when no mode was registered under
            // this sub-code.
            return monoInheritingModeExtensions__beingTheInheritedExtension[subCode];
        }
        protected override IEnumerable<MonoInheritingModeExtension> enumarateMonoInheritingModeExtensions__beingTheInheritedExtension()
        {
            // A lazy iterator in dictionary order, so adding a mode while a caller is still
            // enumerating throws InvalidOperationException.
            foreach (var extension in monoInheritingModeExtensions__beingTheInheritedExtension.Values)
                yield return extension;
        }
        #endregion

        #region SharedInfoExtensionSubscribings - beingTheSharedInfoExtension

        /// <summary>
        /// Keyed by SharedInfoExtensionSubscribing.SubCode, so two subscribings with the same
        /// sub-code on one extension make the second constructor's Add throw.
        /// </summary>
        private Dictionary<string, SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings_beingTheSharedInfoExtension
            = new Dictionary<string, SharedInfoExtensionSubscribing>();
        public Dictionary<string, SharedInfoExtensionSubscribing> SharedInfoExtensionSubscribings_beingTheSharedInfoExtension
            => sharedInfoExtensionSubscribings_beingTheSharedInfoExtension;
        #endregion
    }
}
