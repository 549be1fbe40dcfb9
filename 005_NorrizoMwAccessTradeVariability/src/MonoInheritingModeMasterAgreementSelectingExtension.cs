/*
 * A master-agreement-selecting mode that inherits from exactly one master-agreement-selecting
 * extension, such as the root BaseMasterAgreementSelectingExtension. Creating it adds it to the
 * parent's mono-inheriting dictionary under its SubCode. Parents must be built first, because each
 * one has to be passed in. It holds its own dictionaries for single-parent child modes and for
 * multi-parent modes that name it as one inheritance source, and it exposes both to the base class
 * through the overrides.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using System.Collections.Generic;

    public class MonoInheritingModeMasterAgreementSelectingExtension : MonoInheritingModeExtension, IMasterAgreementSelectingModeExtension
    {
        private IMasterAgreementSelectingExtension inheritedExtension;
        public IMasterAgreementSelectingExtension InheritedExtension { get { return inheritedExtension; } }
        /// <summary>
        /// Returns the stored parent typed as Extension for the shared base logic.
        /// </summary>
        protected override Extension inheritedExtension_()
        {
            return (Extension)inheritedExtension;
        }

        private Dictionary<string, MonoInheritingModeMasterAgreementSelectingExtension> monoInheritingModeExtensions__beingTheInheritedExtension = new Dictionary<string, MonoInheritingModeMasterAgreementSelectingExtension>();
        /// <summary>
        /// Multi-inheriting master-agreement-selecting modes add themselves here from their
        /// constructors, under the sub-code chosen for this parent. A clash throws
        /// ArgumentException.
        /// </summary>
        private Dictionary<string, MultiInheritingModeMasterAgreementSelectingExtension> multiInheritingModeExtensions__beingTheInheritedModeExtension = new Dictionary<string, MultiInheritingModeMasterAgreementSelectingExtension>();
        private Dictionary<string, ChildBaseSharedInfoExtension> childBaseSharedInfoExtensions = new Dictionary<string, ChildBaseSharedInfoExtension>();

        /// <summary>
        /// The base receives the parent cast to Extension, which throws InvalidCastException if the
        /// implementation is not an Extension.
        /// </summary>
        public MonoInheritingModeMasterAgreementSelectingExtension(RuleSet dataStorage, string code, IMasterAgreementSelectingExtension inheritedExtension, string subCode) : base(dataStorage, code, (Extension)inheritedExtension, subCode)
        {
            // Stored before the Add below, which reaches the parent's dictionary through this
            // field.
            this.inheritedExtension = inheritedExtension;

            // On the root, this lands in the dictionary that
            // BaseMasterAgreementSelectingExtension's lookup reads. A repeated SubCode under one
            // parent throws ArgumentException.
            this.inheritedExtension.MonoInheritingModeExtensions__beingTheInheritedExtension.Add(this.SubCode, this);
        }

        public Dictionary<string, MonoInheritingModeMasterAgreementSelectingExtension> MonoInheritingModeExtensions__beingTheInheritedExtension
        {
            get { return this.monoInheritingModeExtensions__beingTheInheritedExtension; }
        }

        protected override MonoInheritingModeExtension findMonoInheritingModeExtension__beingTheInheritedExtension(string subCode)
        {
            // Missing sub-codes raise KeyNotFoundException.
            return monoInheritingModeExtensions__beingTheInheritedExtension[subCode];
        }

        protected override IEnumerable<MonoInheritingModeExtension> enumarateMonoInheritingModeExtensions__beingTheInheritedExtension()
        {
            // Read lazily, so modes created during a caller's iteration make it throw
            // InvalidOperationException.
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
            // Throws KeyNotFoundException when no multi-inheriting mode used this sub-code for
            // this parent.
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

    }
}
