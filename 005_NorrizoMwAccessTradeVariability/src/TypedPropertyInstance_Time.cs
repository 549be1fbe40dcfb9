/*
 * Typed wrapper that exposes a property instance's nullable DateTime as ValueTime. It is linked in
 * the constructor and unlinked in Delete like the other wrappers.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class TypedPropertyInstance_Time : TypedPropertyInstance_WithValue
    {
        public IPropertyInstance_WithValue_Time PropertyInstance;
        /// <summary>
        /// The getter and setter forward to the property instance unchanged, null included. Both
        /// throw NullReferenceException once Delete has cleared the field.
        /// </summary>
        public DateTime? ValueTime
        {
            get
            {
                return (this.PropertyInstance.ValueTime);
            }
            set
            {
                this.PropertyInstance.ValueTime = value;
            }
        }

        public TypedPropertyInstance_Time(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue_Time property_WithValue_Time)
            : base(typedExtensionInstance, property_WithValue_Time)
        {
            this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_WithValue_Time);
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
