
/*
 * Builds the root document-type extension on top of the extension registered as
 * "_MasterAgreementSelectingTail", links the two both ways, and registers itself with that
 * extension's "DocumentTypeCode" property as the extension the property selects. Document-type
 * modes that inherit directly from this root add themselves to its mono-inheriting dictionary by
 * sub-code. The overridden lookup and enumeration methods read that same dictionary. The tail
 * extension must already be in RuleSet.Extensions when this constructor runs.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using System.Collections.Generic;
    using System.Linq;

    public class BaseDocumentTypeExtension : BaseExtension, IDocumentTypeExtension, IPropertySelectedBaseExtension
    {
        public MasterAgreementSelectingTailExtension MasterAgreementSelectingTailExtension;
        private Property selectingProperty;
        public Property SelectingProperty { get { return selectingProperty; } }
        
        /// <summary>
        /// Keyed by mode sub-code. MonoInheritingModeDocumentTypeExtension's constructor adds each
        /// mode here, so a repeated sub-code throws ArgumentException at that Add.
        /// </summary>
        private Dictionary<string, MonoInheritingModeDocumentTypeExtension> monoInheritingModeExtensions__beingTheInheritedExtension = new Dictionary<string, MonoInheritingModeDocumentTypeExtension>();
        private Dictionary<string, ChildBaseSharedInfoExtension> childBaseSharedInfoExtensions = new Dictionary<string, ChildBaseSharedInfoExtension>();

        public BaseDocumentTypeExtension(RuleSet dataStorage)
            : base(dataStorage, "")
        {
            // Fetched first because the back link, the shared-info loop and the selecting property
            // below all read it. A registered extension of another type fails this cast with
            // InvalidCastException.
            this.MasterAgreementSelectingTailExtension = (MasterAgreementSelectingTailExtension)RuleSet.Extensions["_MasterAgreementSelectingTail"];
            MasterAgreementSelectingTailExtension.BaseDocumentTypeExtension = this;
            var sharedInfoExtensions=MasterAgreementSelectingTailExtension.SharedInfoExtensionSubscribings_beingTheSharedInfoExtension.Values.ToArray();
            // One ExtensionIdentificationSharedInfo is built per subscribing entry, each wrapping
            // a one-element array, and the objects are not kept here.
            foreach (var sharedInfoExtensionSubscribing in MasterAgreementSelectingTailExtension.SharedInfoExtensionSubscribings_beingTheSharedInfoExtension.Values) 
            {
                new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] { sharedInfoExtensionSubscribing });
            }
            // The selecting property comes from the tail extension's own Properties, so the
            // registration below ties this root to that extension's "DocumentTypeCode".
            selectingProperty=MasterAgreementSelectingTailExtension.Properties["DocumentTypeCode"];
            PropertySelectedBaseExtension.RegisterInTheSelectingProperty(selectingProperty, this);
        }

        public Dictionary<string, MonoInheritingModeDocumentTypeExtension> MonoInheritingModeExtensions__beingTheInheritedExtension
        {
            get { return this.monoInheritingModeExtensions__beingTheInheritedExtension; }
        }

        protected override MonoInheritingModeExtension findMonoInheritingModeExtension__beingTheInheritedExtension(string subCode)
        {
            // A sub-code no mode registered throws KeyNotFoundException instead of returning null.
            return monoInheritingModeExtensions__beingTheInheritedExtension[subCode];
        }

        protected override IEnumerable<MonoInheritingModeExtension> enumarateMonoInheritingModeExtensions__beingTheInheritedExtension()
        {
            foreach (var e in monoInheritingModeExtensions__beingTheInheritedExtension.Values)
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
