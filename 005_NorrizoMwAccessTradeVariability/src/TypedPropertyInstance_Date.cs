/*
 * Typed wrapper that exposes a property instance's nullable date as ValueDate. It is linked in the
 * constructor and unlinked in Delete like the other wrappers.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class TypedPropertyInstance_Date : TypedPropertyInstance_WithValue
    {
        public IPropertyInstance_WithValue_Date PropertyInstance;
        /// <summary>
        /// The getter and setter pass straight through to the property instance, so null reaches it
        /// unchanged. Both throw NullReferenceException once Delete has cleared the field.
        /// </summary>
        public DateTime? ValueDate
        {
            get
            {
                return (this.PropertyInstance.ValueDate);
            }
            set
            {
                this.PropertyInstance.ValueDate = value;
            }
        }

        public TypedPropertyInstance_Date(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue_Date property_WithValue_Date)
            : base(typedExtensionInstance, property_WithValue_Date)
        {
            this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_WithValue_Date);
            this.PropertyInstance.TypedPropertyInstance = this;
        }

        public override void Delete()
        {
            this.PropertyInstance.TypedPropertyInstance = null;
            this.PropertyInstance = null;
            base.Delete();
        }
    }
}
