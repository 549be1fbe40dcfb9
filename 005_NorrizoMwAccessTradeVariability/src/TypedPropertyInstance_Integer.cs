/*
 * Typed wrapper that exposes a property instance's nullable 64-bit integer as ValueInteger. It
 * uses the same constructor link and Delete unlink as the other wrappers.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class TypedPropertyInstance_Integer : TypedPropertyInstance_WithValue
    {
        public IPropertyInstance_WithValue_Integer PropertyInstance;
        /// <summary>
        /// Reads and writes go straight to the property instance, null included. After Delete the
        /// field is null, and both the getter and the setter throw NullReferenceException.
        /// </summary>
        public Int64? ValueInteger
        {
            get
            {
                return (this.PropertyInstance.ValueInteger);
            }
            set
            {
                this.PropertyInstance.ValueInteger = value;
            }
        }

        public TypedPropertyInstance_Integer(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue_Integer property_WithValue_Integer)
            : base(typedExtensionInstance, property_WithValue_Integer)
        {
            this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_WithValue_Integer);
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
