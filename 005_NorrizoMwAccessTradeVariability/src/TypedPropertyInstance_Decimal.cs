/*
 * Typed wrapper that exposes a property instance's nullable decimal as ValueDecimal. It uses the
 * same constructor link and Delete unlink as the other wrappers.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class TypedPropertyInstance_Decimal : TypedPropertyInstance_WithValue
    {
        public IPropertyInstance_WithValue_Decimal PropertyInstance;
        /// <summary>
        /// Reads and writes go straight to the property instance, null included. After Delete the
        /// field is null, and both the getter and the setter throw NullReferenceException.
        /// </summary>
        public Decimal? ValueDecimal
        {
            get
            {
                return (this.PropertyInstance.ValueDecimal);
            }
            set
            {
                this.PropertyInstance.ValueDecimal = value;
            }
        }

        public TypedPropertyInstance_Decimal(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue_Decimal property_WithValue_Decimal)
            : base(typedExtensionInstance, property_WithValue_Decimal)
        {
            this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_WithValue_Decimal);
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
