/*
 * Holds the shared logic for property instances whose value is chosen from a list of items. It
 * validates a value against the current item list, builds a lookup from item text to mode
 * extension, and switches the extension instances when the selected item changes.
 * BuildManagedPropertySelectedModeExtensions fills the lookup, and
 * ManageTheModePropertySelectedExtensionInstances then matches the property's Value against its
 * keys. Each item that drives a mode must therefore equal the projected code of one mode
 * extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    public

    static partial class PropertyInstance_WithValue_ItemList
    {
        public

        static
        void

        ValueValidating(IPropertyInstance_WithValue_ItemList propertyInstance_WithValue_ItemList, string value)
        {
            if (value == null)
            {
                // This line of code has been added to enable
                // the user to delete the spread sheet.
                return;
            }

            bool isTheValueValid = false;

            // The list is fetched on each call, so validation follows the current items.
            string[] itemsOfTheList = propertyInstance_WithValue_ItemList.GetItemList();

            // An undefined list is an error, whereas an empty array rejects every non-null value
            // in the loop below.
            if (itemsOfTheList == null)
            {

                throw new Exception("The list of selectable items is not defined for " + propertyInstance_WithValue_ItemList.Property.ToString() + ".");
            }

            // The match is exact, case-sensitive string equality, so 'yes' does not match 'Yes'.
            foreach (string itemOfTheList in itemsOfTheList)
            {
                if (itemOfTheList == value)
                {
                    isTheValueValid = true;
                    break;
                }
            }

            if (!isTheValueValid)
            {
                throw new Exception("The provided value (" + value + ") can not be found in the list of selectable items.");
            }
        }

        public

        static
        void

        BuildManagedPropertySelectedModeExtensions(IPropertyInstance_WithValue_ItemList propertyInstance_WithValue_ItemList)
        {
            // Does nothing when the property has no managed base extension. Each instantiable
            // extension of the base is keyed by its code with the base code removed, so base 'Pay'
            // and extension 'PayCard' give the key 'Card'. When the base code is empty, the full
            // code is the key.
            if (propertyInstance_WithValue_ItemList.Property.ManagedPropertySelectedBaseExtension != null)
            {
                BaseExtension managedPropertySelectedBaseExtension = (BaseExtension)propertyInstance_WithValue_ItemList.Property.ManagedPropertySelectedBaseExtension;

                List<Extension> managedPropertySelectedModeExtensions = managedPropertySelectedBaseExtension.GetInstantiableExtensions().ToList();

                foreach (Extension managedPropertySelectedModeExtension in managedPropertySelectedModeExtensions)
                {
                    string projection;

                    if (managedPropertySelectedBaseExtension.Code != "")
                    {
                        projection = managedPropertySelectedModeExtension.Code.Replace(managedPropertySelectedBaseExtension.Code, "");
                    }
                    else
                    {
                        projection = managedPropertySelectedModeExtension.Code;
                    }

                    propertyInstance_WithValue_ItemList.ManagedPropertySelectedModeExtensions.Add(
                        projection, (IPropertySelectedModeExtension)managedPropertySelectedModeExtension);
                }
            }
        }

        /// <summary>
        /// Rebuilds the extension instances for the mode that matches the current Value. It finds
        /// the next extension instance whose base extension is selected by this property, then
        /// deletes it apart from the excluded extensions. If a value is selected, it then creates a
        /// fresh instance for the new mode. The implementer must also be a PropertyInstance,
        /// because it is cast to one.
        /// </summary>
        public

        static
        void

        ManageTheModePropertySelectedExtensionInstances(IPropertyInstance_WithValue_ItemList propertyInstance_WithValue_ItemList)
        {
            // With no managed modes this property selects nothing, so there is nothing to switch.
            if (propertyInstance_WithValue_ItemList.ManagedPropertySelectedModeExtensions.Count == 0)
            {
                return; //==========>
            }

            PropertyInstance propertyInstance = (PropertyInstance)propertyInstance_WithValue_ItemList;

            IPropertySelectedModeExtension next_ModeExtension = null;

            if (propertyInstance_WithValue_ItemList.Value != null)
            {
                // A non-null value with no mode under that key is treated as a configuration
                // error.
                if (!propertyInstance_WithValue_ItemList.ManagedPropertySelectedModeExtensions.ContainsKey(propertyInstance_WithValue_ItemList.Value))
                {
                    throw new Exception("There is no definition for the [" + propertyInstance_WithValue_ItemList.Value + "] Mode Extension.");
                }

                next_ModeExtension = propertyInstance_WithValue_ItemList.ManagedPropertySelectedModeExtensions[propertyInstance_WithValue_ItemList.Value];

                if (next_ModeExtension == null)
                {
                    throw new Exception();
                }
            }

            // Stays empty when no previous mode instance is found, so the creation below then
            // excludes nothing.
            List<Extension> modeExtensionsToExclude = new List<Extension>();

            // The loop iterates a copy of the values taken before any deletion.
            List<ExtensionInstance> nextExtensionInstances = new List<ExtensionInstance>(propertyInstance.ExtensionInstance.NextExtensionInstances.Values);

            ExtensionInstance previous_modeExtensionInstance = null;

            foreach (ExtensionInstance nextExtensionInstance in nextExtensionInstances)
            {
                // Only the first instance whose selecting property is this one is handled; the
                // loop stops after deleting it.
                if (    nextExtensionInstance.Extension  is IPropertySelectedBaseExtension
                    &&((IPropertySelectedBaseExtension)nextExtensionInstance.Extension).SelectingProperty.Equals(propertyInstance.Property)
                   )
                {
                    previous_modeExtensionInstance = nextExtensionInstance;

                    ExtensionInstance previous_baseExtensionInstance = nextExtensionInstance;

                    ExtensionInstance next_baseExtensionInstance = nextExtensionInstance.GetInstantiableExtensionInstance();

                    string projection1 = previous_baseExtensionInstance.Extension.Code;

                    string projection2 = next_baseExtensionInstance.Extension.Code;

                    string projection;

                    // The projection is the instantiable code with the base code removed, matching
                    // the key computation in BuildManagedPropertySelectedModeExtensions.
                    if (projection1 == "")
                    {
                        projection = projection2;
                    }
                    else
                    {
                        projection = projection2.Replace(projection1, "");
                    }

                    // Typed variables are reset for the outgoing mode before its instances are
                    // deleted.
                    propertyInstance_WithValue_ItemList.TypedPropertyInstance.ResetTypedVariables(projection);

                    modeExtensionsToExclude
                        =                       ((ModeExtension)next_baseExtensionInstance.Extension).
                        GetBaseAndCommonCoreExtensions((ModeExtension)next_ModeExtension);

                    ExtensionInstance.AllCommands_Delete(previous_baseExtensionInstance, modeExtensionsToExclude);

                    break; //==========>
                }
            }

            // A null Value means the selection was cleared: the old mode is torn down and no new
            // one is built.
            if (propertyInstance_WithValue_ItemList.Value == null)
            {
                return; //==========>
            }

            // The new mode instance reuses the document type instance and the shared subscribings
            // of the owning extension instance.
            ExtensionInstance next_modeExtensionInstance
                =
                new ExtensionInstance(

                    propertyInstance.ExtensionInstance.DocumentTypeInstance,

                    (Extension)next_ModeExtension,

                    propertyInstance.ExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings.ToList()
                );

            // Typed variables are set after the new mode instance exists and before its commands
            // are created.
            propertyInstance_WithValue_ItemList.TypedPropertyInstance.SetTypedVariables();

            ExtensionInstance next_baseExtensionInstance2 = next_modeExtensionInstance.GetBaseExtensionInstance();

            // Creation starts from the new mode's base extension instance and reuses the exclusion
            // list computed during deletion; that instance is then marked as done.
            ExtensionInstance.AllCommands_Create(next_baseExtensionInstance2, modeExtensionsToExclude);

            next_baseExtensionInstance2.AlreadyDone = true;
        }
    }
}
