/*
 * A document-type mode that inherits from one document-type extension and forms a node in a tree
 * of modes. Its constructor registers it by sub-code in the inherited extension's mono-inheriting
 * dictionary. It keeps its own dictionaries for modes that inherit from it alone and for
 * multi-inheriting modes that list it as one of several parents. The find and enumerate overrides
 * give the base class those dictionaries in their general types.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using System.Collections.Generic;

    public class MonoInheritingModeDocumentTypeExtension : MonoInheritingModeExtension, IModeDocumentTypeExtension
    {
        private IDocumentTypeExtension inheritedExtension;
        public IDocumentTypeExtension InheritedExtension { get { return inheritedExtension; } }
        /// <summary>
        /// Gives the base class the stored parent as an Extension; the cast in the constructor's
        /// base call has already checked it is one.
        /// </summary>
        protected override Extension inheritedExtension_()
        {
            return (Extension)inheritedExtension;
        }

        private Dictionary<string, MonoInheritingModeDocumentTypeExtension> monoInheritingModeExtensions__beingTheInheritedExtension = new Dictionary<string, MonoInheritingModeDocumentTypeExtension>();
        /// <summary>
        /// Filled by MultiInheritingModeDocumentTypeExtension's constructor, keyed by the sub-code
        /// that multi-inheriting mode was given for this parent.
        /// </summary>
        private Dictionary<string, MultiInheritingModeDocumentTypeExtension> multiInheritingModeExtensions__beingTheInheritedModeExtension = new Dictionary<string, MultiInheritingModeDocumentTypeExtension>();
        private Dictionary<string, ChildBaseSharedInfoExtension> childBaseSharedInfoExtensions = new Dictionary<string, ChildBaseSharedInfoExtension>();

        /// <summary>
        /// The parent is cast to Extension for the base call, so a parent that is not an Extension
        /// throws InvalidCastException before this body runs.
        /// </summary>
        public MonoInheritingModeDocumentTypeExtension(RuleSet dataStorage, string code, IDocumentTypeExtension inheritedExtension, string subCode) : base(dataStorage, code, (Extension)inheritedExtension, subCode)
        {
            this.inheritedExtension = inheritedExtension;

            // A second mode with the same sub-code under one parent makes this Add throw
            // ArgumentException. The parent must therefore exist, fully built, before any child.
            this.inheritedExtension.MonoInheritingModeExtensions__beingTheInheritedExtension.Add(this.SubCode, this);
        }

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
            // Lazy, so a mode created while a caller is still iterating makes the iteration throw
            // InvalidOperationException.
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
            // Same contract as the mono lookup: a missing sub-code throws rather than yielding
            // null.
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
