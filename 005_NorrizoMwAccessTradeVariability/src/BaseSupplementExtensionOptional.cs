
/*
 * An optional supplement extension whose presence is driven by a selecting property, which must be
 * either an item-list or a Boolean property. The constructor hands itself to that property through
 * the matching interface, and otherwise throws. Optional-supplement modes register in its
 * mono-inheriting dictionary through the Optional-named property, which the lookup and enumeration
 * overrides read.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using System.Collections.Generic;

    public class BaseSupplementExtensionOptional : BaseSupplementExtension, ISupplementExtensionOptionalInheritable, IPropertySelectedBaseExtension
    {
        private Property selectingProperty;
        public Property SelectingProperty { get { return selectingProperty; } }

        private Dictionary<string, MonoInheritingModeSupplementExtensionOptional> monoInheritingModeExtensions__beingTheInheritedExtension = new Dictionary<string, MonoInheritingModeSupplementExtensionOptional>();

        public BaseSupplementExtensionOptional(RuleSet dataStorage, string code, Extension parentExtension, string subCode, Property selectingProperty) : base(dataStorage, code, parentExtension, subCode)
        {
            this.selectingProperty=selectingProperty;
            // Item-list is tested first, so a property implementing both interfaces is linked only
            // through ManagedPropertySelectedBaseExtension. When neither test matches, the
            // exception is thrown after the base constructor has already added this object to the
            // parent's supplement list.
            if (this.SelectingProperty is IProperty_WithValue_ItemList)
            {
                ((IProperty_WithValue_ItemList)this.SelectingProperty).ManagedPropertySelectedBaseExtension = this;
            }
            else if (this.SelectingProperty is IProperty_WithValue_Boolean)
            {
                ((IProperty_WithValue_Boolean)this.SelectingProperty).ManagedBaseSupplementExtensionOptional = this;
            }
            else
            {   throw new System.Exception("The selecting Property (" + this.SelectingProperty.Code+") of the BaseSupplementExtensionOptional (" + this.Code + ") is not either an Boolean nor an ItemList Property, which is not allowed.");} 
        }

        /// <summary>
        /// MonoInheritingModeSupplementExtensionOptional's constructor adds itself here under its
        /// SubCode, and a duplicate sub-code throws ArgumentException.
        /// </summary>
        public Dictionary<string, MonoInheritingModeSupplementExtensionOptional> MonoInheritingModeExtensionsOptional__beingTheInheritedExtensionOptional
        {
            get { return this.monoInheritingModeExtensions__beingTheInheritedExtension; }
        }


        protected override MonoInheritingModeExtension findMonoInheritingModeExtension__beingTheInheritedExtension(string subCode)
        {
            // A sub-code no mode registered throws KeyNotFoundException.
            return monoInheritingModeExtensions__beingTheInheritedExtension[subCode];
        }

        protected override IEnumerable<MonoInheritingModeExtension> enumarateMonoInheritingModeExtensions__beingTheInheritedExtension()
        {
            foreach (var s in monoInheritingModeExtensions__beingTheInheritedExtension.Values)
            {
                yield return s;
            }
        }

    }
}
