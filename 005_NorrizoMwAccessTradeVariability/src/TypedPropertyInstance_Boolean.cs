/*
 * Typed wrappers around a property instance of an extension instance: the hook-carrying base class
 * for the list-like and Boolean properties, and the Boolean variant itself. The constructor finds
 * the matching property instance through the owning extension instance's PropertyInstances and
 * registers itself as that instance's TypedPropertyInstance. Delete clears that back-link and its
 * own field before handing over to the base Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class TypedPropertyInstance_ChildExtensionManager : TypedPropertyInstance_WithValue
    {
        /// <summary>
        /// Both hooks are empty here, so calling them on a derived class that does not override
        /// them does nothing.
        /// </summary>
        public virtual void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        { }

        public virtual void SetTypedVariables()
        { }

        public TypedPropertyInstance_ChildExtensionManager(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue property_WithValue)
            : base(typedExtensionInstance, property_WithValue)
        { }
    }

    public abstract class TypedPropertyInstance_Boolean : TypedPropertyInstance_ChildExtensionManager
    {
        public IPropertyInstance_WithValue_Boolean PropertyInstance;
        public bool ValueBoolean
        {
            get
            {
                return (this.PropertyInstance.ValueBoolean);
            }
            set
            {
                this.PropertyInstance.ValueBoolean = value;
            }
        }
        public TypedPropertyInstance_Boolean(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue_Boolean property_WithValue_Boolean)
            : base(typedExtensionInstance, property_WithValue_Boolean)
        {
            this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_WithValue_Boolean);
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
