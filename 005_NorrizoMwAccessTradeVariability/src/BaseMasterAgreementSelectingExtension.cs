
/*
 * Builds the root master-agreement-selecting extension under the fixed code
 * "MasterAgreementSelecting" and links itself both ways with the extension registered as
 * "ProductTypeSelecting". It then registers as the extension selected by that extension's
 * "MasterAgreementSelectingModeCode" property. Modes inheriting directly from it add themselves to
 * its mono-inheriting dictionary, and the lookup and enumeration overrides read that dictionary.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using System.Collections.Generic;

    public class BaseMasterAgreementSelectingExtension : BaseExtension, IMasterAgreementSelectingExtension, IPropertySelectedBaseExtension
    {
        public ProductTypeSelectingExtension ProductTypeSelectingExtension;
        private Property selectingProperty;
        public Property SelectingProperty { get { return selectingProperty; } }

        public const string UniqueCode = "MasterAgreementSelecting";
        /// <summary>
        /// Filled by MonoInheritingModeMasterAgreementSelectingExtension's constructor under each
        /// mode's SubCode. A second mode with the same sub-code throws ArgumentException.
        /// </summary>
        private Dictionary<string, MonoInheritingModeMasterAgreementSelectingExtension> monoInheritingModeExtensions__beingTheInheritedExtension = new Dictionary<string, MonoInheritingModeMasterAgreementSelectingExtension>();
        private Dictionary<string, ChildBaseSharedInfoExtension> childBaseSharedInfoExtensions = new Dictionary<string, ChildBaseSharedInfoExtension>();

        public BaseMasterAgreementSelectingExtension(RuleSet dataStorage)
            : base(dataStorage, BaseMasterAgreementSelectingExtension.UniqueCode)
        {
            // Must already be in RuleSet.Extensions under this key, because its Properties supply
            // the selecting property two lines below.
            this.ProductTypeSelectingExtension = (ProductTypeSelectingExtension)RuleSet.Extensions["ProductTypeSelecting"];
            ProductTypeSelectingExtension.BaseMasterAgreementSelectingExtension = this;
            selectingProperty=ProductTypeSelectingExtension.Properties["MasterAgreementSelectingModeCode"];
            PropertySelectedBaseExtension.RegisterInTheSelectingProperty(selectingProperty, this);


        }

        public Dictionary<string, MonoInheritingModeMasterAgreementSelectingExtension> MonoInheritingModeExtensions__beingTheInheritedExtension
        {
            get { return this.monoInheritingModeExtensions__beingTheInheritedExtension; }
        }

        protected override MonoInheritingModeExtension findMonoInheritingModeExtension__beingTheInheritedExtension(string subCode)
        {
            // An unregistered sub-code raises KeyNotFoundException.
            return monoInheritingModeExtensions__beingTheInheritedExtension[subCode];
        }

        /// <summary>
        /// Lazy: the dictionary is read only as the caller iterates, so adding a mode during that
        /// iteration throws InvalidOperationException.
        /// </summary>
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
