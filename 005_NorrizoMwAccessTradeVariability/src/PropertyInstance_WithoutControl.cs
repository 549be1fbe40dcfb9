/*
 * Serves as the base for property instances without a control. It hides the inherited Property
 * field with a Property_WithoutControl field and reports that no change comes from a direct user
 * action.
 */
using System.Collections.Generic;

namespace Norrizo.MwAccess.TradeVariability
{
    public

    abstract
    class

    PropertyInstance_WithoutControl
    :
    PropertyInstance
    {
        public Property_WithoutControl Property;

        public
        PropertyInstance_WithoutControl(ExtensionInstance extensionInstance, Property_WithoutControl property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings)
        :
        base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            this.Property = property;
        }

        public
        override
        void

        DeleteRegistering()
        {
            // This level's field is cleared first; the base keeps its own Property field so it can
            // unregister.
            Property = null;

            base.DeleteRegistering();
        }

        public

        bool
        
        IsDirectUserAction
        {
            get
            {
                return false;
            }
        }
    }
}
