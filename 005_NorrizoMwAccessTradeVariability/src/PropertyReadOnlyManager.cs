/*
 * Base for objects that tell whether a property is read-only. New builds the always-read-only
 * variant only for a label-and-control instance whose Property is always read-only. Every other
 * instance, including other control kinds, gets the variant that follows trade state. Delete
 * resets the flag to false.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class PropertyReadOnlyManager
    {
        protected bool isReadOnly;

        public bool IsReadOnly {
            get {
                return isReadOnly;
            }
        }

        public static
        PropertyReadOnlyManager New(
            PropertyInstance_WithControl
            propertyInstance_WithControl)
        {
            if (propertyInstance_WithControl
                is PropertyInstance_LabelAndControl propertyInstance_LabelAndControl
                &&
                propertyInstance_LabelAndControl
                    .Property.IsAlwaysReadOnly)
            {
                return new
                PropertyReadOnlyManager_AlwaysReadOnly();
            }

            return
            new PropertyReadOnlyManager_TradeStateDependant(
                propertyInstance_WithControl);
        }

        public virtual void Delete() {
            isReadOnly = false;
        }
    }
}
