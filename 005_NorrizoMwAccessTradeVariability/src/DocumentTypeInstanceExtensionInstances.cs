/*
 * Keeps the extension instances of one DocumentTypeInstance in a dictionary keyed by the string
 * ExtensionIdentification.ToKey() builds from an extension plus its shared-info subscribings. Add
 * and Remove throw on a duplicate or missing key and the indexers throw on a missing key, while
 * Find expects ContainsKey to have been checked first. The Prior* methods find or create a prior
 * instance and link it to a next instance through PriorNextRegistering, which writes the link in
 * both directions. The static lookup resolves a reference in the context of the instance that
 * references it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    public class DocumentTypeInstanceExtensionInstances
    {
        /// <summary>
        /// The owner handed to every ExtensionInstance that the Prior* methods create.
        /// </summary>
        DocumentTypeInstance documentTypeInstance;

        // <Key, Extension instance>
        // Key = extensionDefinition.ToKey()
        Dictionary<string, ExtensionInstance> extensionInstances = new Dictionary<string, ExtensionInstance>();

        public DocumentTypeInstanceExtensionInstances(DocumentTypeInstance documentTypeInstance)
        {
            this.documentTypeInstance = documentTypeInstance;
        }

        /// <summary>
        /// The duplicate check keeps one instance per key and gives a readable message instead of
        /// the dictionary's own exception.
        /// </summary>
        public void Add(ExtensionIdentification extensionDefinition, ExtensionInstance extensionInstance)
        {
            string key = extensionDefinition.ToKey();
            if (extensionInstances.ContainsKey(key))
                throw new Exception($"While trying to add it, the ExtensionInstance identified by: '{key}' is already existing.");
            extensionInstances.Add(key, extensionInstance);
        }

        /// <summary>
        /// The key comes from the instance's own identification, so the instance must still carry
        /// the identification it was added under.
        /// </summary>
        public void Remove(ExtensionInstance extensionInstance)
        {
            string key = extensionInstance.ExtensionIdentification.ToKey();
            if (!extensionInstances.ContainsKey(key))
                throw new Exception($"While trying to remove it, unable to find the ExtensionInstance identified by: '{key}'.");
            extensionInstances.Remove(key);
        }

        public bool ContainsKey(ExtensionIdentification extensionDefinition)
        {
            string key = extensionDefinition.ToKey();
            return extensionInstances.ContainsKey(key);
        }

        public ExtensionInstance this[ExtensionIdentification extensionDefinition]
        {
            get
            {
                string key = extensionDefinition.ToKey();
                if (!extensionInstances.ContainsKey(key))
                    throw new Exception($"Unable to find the ExtensionInstance identified by: '{key}'.");
                return extensionInstances[key];
            }
        }

        /// <summary>
        /// The key combines the extension with the subscribing array, so the same extension with
        /// different subscribings is a different instance.
        /// </summary>
        private ExtensionInstance this[
                Extension extension,
                SharedInfoExtensionSubscribing[] sharedInfoExtensionSubscribings
                ]
        {
            get
            {
                string key = ExtensionIdentification.New(extension, sharedInfoExtensionSubscribings).ToKey();

                if (!extensionInstances.ContainsKey(key))
                    throw new Exception($"Unable to find the ExtensionInstance identified by: '{key}'.");
                return extensionInstances[key];
            }
        }

        /// <summary>
        /// Uses the plain dictionary indexer, so a key not checked first with ContainsKey throws
        /// KeyNotFoundException.
        /// </summary>
        public ExtensionInstance Find(ExtensionIdentification extensionDefinitionThatHasBeenValidatedAsExistingByContainsKeyCalling)
        {
            string key = extensionDefinitionThatHasBeenValidatedAsExistingByContainsKeyCalling.ToKey();
            ExtensionInstance extensionInstance = extensionInstances[key];
            return extensionInstance;
        }

        // To use during the processing of the SHARED INFO provided by a common extension.
        public void PriorExtensionInstance_Find_and_PriorNextRegistering(
            Extension priorExtension,
            List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribingList,
            ExtensionInstance nextExtensionInstance)
        {
            // The private indexer throws if no prior instance exists for this extension and
            // subscribing list.
            PriorNextRegistering(
    this[priorExtension, sharedInfoExtensionSubscribingList.ToArray()],
            nextExtensionInstance);
        }

        // To use during the processing of the SHARED INFO provided by a common extension.
        public void PriorExtensionInstance_CreateNecessarilyMissingOne(
            Extension priorExtension,
            List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribingList,
            ExtensionInstance nextExtensionInstance)
        {
            // Builds a fresh prior instance without looking for an existing one, then links it to
            // the next instance.
            PriorNextRegistering(
                new ExtensionInstance(
                    this.documentTypeInstance,
                    priorExtension,
                    sharedInfoExtensionSubscribingList),
                nextExtensionInstance);
        }

        // To use during the processing of a SCAFFOLDING relationship; the prior extension may not have been instantiated yet, so it hs to be searched.
        public void PriorExtensionInstance_FindOrCreate(
            Extension priorExtension,
            List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribingList,
            ExtensionInstance nextExtensionInstance)
        {
            // The same key is built twice, once to test and once to read. When no instance is
            // found, a new one is built with the same subscribing list.
            ExtensionInstance priorExtensionInstance;
            if (extensionInstances.ContainsKey(
                ExtensionIdentification.New(
                    priorExtension,
                    sharedInfoExtensionSubscribingList.ToArray()).ToKey()))
                priorExtensionInstance = extensionInstances[
                    ExtensionIdentification.New(priorExtension, sharedInfoExtensionSubscribingList.ToArray()).ToKey()];
            else
                priorExtensionInstance = new ExtensionInstance(
                    this.documentTypeInstance,
                    priorExtension,
                    sharedInfoExtensionSubscribingList);

            PriorNextRegistering(priorExtensionInstance, nextExtensionInstance);
        }

        /// <summary>
        /// A reference with non-null subscribings is looked up as given. Otherwise it takes the
        /// subscribings of the referencing instance: extension E referenced from an instance
        /// subscribed to [A] is looked up under the key of (E, [A]). The search uses the
        /// referencing instance's own document. A miss throws with the key, returns null, or for
        /// any other failure mode throws a plain Exception.
        /// </summary>
        public static ExtensionInstance FindExtensionInstance_ReferencedInTheContextOfReferencing(
            ExtensionIdentification referencedExtensionIdentification,
            ExtensionInstance referencingExtensionInstance,
            FindingFailureMode findingFailureMode)
        {
            ExtensionIdentification referencedExtensionIdentification_in_the_context_of_referencing;
            if (referencedExtensionIdentification.SharedInfoExtensionSubscribings != null)
                referencedExtensionIdentification_in_the_context_of_referencing = referencedExtensionIdentification;
            else
                referencedExtensionIdentification_in_the_context_of_referencing
                    = ExtensionIdentification.New(
                        referencedExtensionIdentification.Extension,
                        referencingExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings);

            if (
                        referencingExtensionInstance.DocumentTypeInstance.ExtensionInstances.ContainsKey(
                            referencedExtensionIdentification_in_the_context_of_referencing))
            {
                ExtensionInstance referencedExtensionInstance =
                    referencingExtensionInstance.DocumentTypeInstance.ExtensionInstances.Find(
                        referencedExtensionIdentification_in_the_context_of_referencing);

                return referencedExtensionInstance;
            }
            else
                if (findingFailureMode == FindingFailureMode.ThrowException)
                throw new Exception(
                    $"Unable to find the ReferencedExtensionIdentification ({referencedExtensionIdentification_in_the_context_of_referencing.ToKey()}).");
            else if (findingFailureMode == FindingFailureMode.ReturnNull)
                return null;

            else
                throw new Exception();
        }


        /// <summary>
        /// Always adds the back link from next to prior. A next BaseSupplementExtension is placed
        /// in the order of the prior extension's BaseSupplementExtensions, and other entries
        /// follow. Example: supplements S1, S2 and existing next entries {X, S2}; registering S1
        /// gives S1, S2, X. If the prior already had an entry for that supplement, the new instance
        /// replaces it.
        /// </summary>
        public static void PriorNextRegistering(ExtensionInstance priorExtensionInstance, ExtensionInstance nextExtensionInstance)
        {
            // When a BaseExtension is 'next', it can provide a SECOND MODE.
            // We expect it's the second, then we include existing NextExtensionInstances in this other mode.
            if (nextExtensionInstance.Extension is BaseSupplementExtension)
            {
                // A copy is taken before clearing, so existing entries can be put back in the new
                // order.
                Dictionary<Extension, ExtensionInstance> priorExtensionInstance_nextExtensionInstances
                    = priorExtensionInstance.NextExtensionInstances.ToDictionary();
                priorExtensionInstance.NextExtensionInstances.Clear();
                foreach (BaseSupplementExtension BaseSupplementExtension in
                    priorExtensionInstance.Extension.BaseSupplementExtensions.Values)
                {
                    if (BaseSupplementExtension == nextExtensionInstance.Extension)
                        priorExtensionInstance.NextExtensionInstances.Add(
                            nextExtensionInstance.Extension,
                            nextExtensionInstance);
                    else if (priorExtensionInstance_nextExtensionInstances.ContainsKey(BaseSupplementExtension))
                        priorExtensionInstance.NextExtensionInstances.Add(
                            BaseSupplementExtension,
                            priorExtensionInstance_nextExtensionInstances[BaseSupplementExtension]);
                }
                // Puts back entries that are not among the prior's supplements after the ordered
                // ones.
                foreach (var priorExtensionInstance_nextExtensionInstance in priorExtensionInstance_nextExtensionInstances)
                    if (!priorExtensionInstance.NextExtensionInstances.ContainsKey(priorExtensionInstance_nextExtensionInstance.Key))
                        priorExtensionInstance.NextExtensionInstances.Add(priorExtensionInstance_nextExtensionInstance.Key, priorExtensionInstance_nextExtensionInstance.Value);
            }
            else
                priorExtensionInstance.NextExtensionInstances.Add(nextExtensionInstance.Extension, nextExtensionInstance);

            // The prior is keyed by its extension in the next instance's PriorExtensionInstances.
            nextExtensionInstance.PriorExtensionInstances.Add(priorExtensionInstance.Extension, priorExtensionInstance);
        }
    }
}
