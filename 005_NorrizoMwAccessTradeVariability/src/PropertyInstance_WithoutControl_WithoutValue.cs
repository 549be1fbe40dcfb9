/*
 * Concrete property instance with neither control nor value: it only narrows the Property field
 * type and clears that field before the base unregistration runs.
 */
using System.Collections.Generic;

namespace Norrizo.MwAccess.TradeVariability
{
    public

    class

    PropertyInstance_WithoutControl_WithoutValue
    :
    PropertyInstance_WithoutControl
    {
        public Property_WithoutControl_WithoutValue Property;

        public
        PropertyInstance_WithoutControl_WithoutValue(ExtensionInstance extensionInstance, Property_WithoutControl_WithoutValue property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings)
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
            // Cleared first; the base levels still hold their own Property fields, which they use
            // to unregister.
            Property = null;

            base.DeleteRegistering();
        }
    }
}
