/*
 * Builds the runtime graph of extension instances for one document type and runs ordered command
 * phases over it. The constructor registers each instance in
 * DocumentTypeInstance.ExtensionInstances and links it after its prior instances according to the
 * extension kind. It then recursively creates property instances, always-present supplements and
 * shared-info subscribers, and finally reorders its ranked items. The static create and delete
 * walks start from a base instance, follow NextExtensionInstances, and use the shared AlreadyDone
 * flags to visit each instance once per phase. Registering deletion runs last; it unlinks an
 * instance from its neighbours and clears its fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Implementing IRankedProcessingItemInstance lets an instance be returned by
    /// RankedProcessingItemInstance.Find and be ordered by MoveBefore alongside property instances.
    /// </summary>
    public class ExtensionInstance : IRankedProcessingItemInstance
    {
        /// <summary>
        /// Owning document type; XmlDocumentPackages is read through it, and DeleteRegisterings
        /// sets it to null.
        /// </summary>
        public DocumentTypeInstance DocumentTypeInstance;

        public ExtensionIdentification ExtensionIdentification;
        public Extension Extension;
        public string Key;

        public RankedProcessingItemInstanceList
        RankedProcessingItemInstanceList;

        /// <summary>
        /// Instances linked after this one. The field receives the same
        /// RankedProcessingItemInstanceList as PropertyInstances, so both kinds of item share one
        /// order.
        /// </summary>
        public NextExtensionInstances NextExtensionInstances;
        /// <summary>
        /// Keyed by extension, so it holds at most one prior per extension.
        /// getBaseExtensionInstance climbs through it, and DeleteRegisterings uses it to unlink
        /// this instance from each prior.
        /// </summary>
        public Dictionary<Extension, ExtensionInstance>
        PriorExtensionInstances = new
        Dictionary<Extension, ExtensionInstance>();
        /// <summary>
        /// Child shared-info instances whose common parent is this instance; each child's
        /// constructor adds its entry and its DeleteRegisterings removes it.
        /// </summary>
        public Dictionary<ChildBaseSharedInfoExtension, 
        ExtensionInstance>
        ChildBaseSharedInfoExtensionInstances = new
        Dictionary<ChildBaseSharedInfoExtension, 
        ExtensionInstance>();

        public PropertyInstances PropertyInstances;

        public Dictionary<TypeOfXmlDocument, XmlDocumentPackage>
        XmlDocumentPackages
        {
            get
            {
                return DocumentTypeInstance.XmlDocumentPackages;
            }
        }

        /// <summary>
        /// Descends only through instances whose flag is still true, so it touches just what the
        /// previous walk marked; an instance already false is neither changed nor descended into.
        /// </summary>
        public void ResetAlreadyDoneToFalse()
        {
            if (AlreadyDone)
            {
                AlreadyDone = false;

                foreach (ExtensionInstance extensionInstance
                in NextExtensionInstances.Values)
                {
                    extensionInstance.ResetAlreadyDoneToFalse();
                }
            }
        }

        /// <summary>
        /// Marks an instance as visited in the current walk. Every walk sets it after processing an
        /// instance, and walks started from a BaseExtension instance reset it first.
        /// </summary>
        public bool AlreadyDone;

        public ExtensionInstance(DocumentTypeInstance
        documentTypeInstance,
        Extension extension,
        List<SharedInfoExtensionSubscribing>
        sharedInfoExtensionSubscribingList)
        {
            // Document-type extensions are identified without subscribings. The caller's list
            // object itself is emptied, so the caller and every nested constructor below see it
            // empty.
            if (extension is IDocumentTypeExtension 
            &&
            sharedInfoExtensionSubscribingList.Count > 0)
            {
                sharedInfoExtensionSubscribingList.Clear();
            }

            // Created first because NextExtensionInstances and PropertyInstances both receive it
            // in their constructors.
            RankedProcessingItemInstanceList = new
            RankedProcessingItemInstanceList();

            NextExtensionInstances = new
            NextExtensionInstances(RankedProcessingItemInstanceList);
            PropertyInstances = new
            PropertyInstances(RankedProcessingItemInstanceList);

            DocumentTypeInstance = documentTypeInstance;

            // ToArray passes a snapshot, so the Insert and RemoveAt calls on the list further down
            // do not alter this identity.
            ExtensionIdentification = ExtensionIdentification
            .New(extension, sharedInfoExtensionSubscribingList
                 .ToArray());

            Key = ExtensionIdentification.ToKey();

            Extension = ExtensionIdentification.Extension;

            // The instance is added before any nested ExtensionInstance is built below, so those
            // constructors can find it as their prior through
            // DocumentTypeInstance.ExtensionInstances.
            DocumentTypeInstance.ExtensionInstances.Add
            (ExtensionIdentification, this);

            // A mode instance is linked after the instance of the extension it inherits, obtained
            // through PriorExtensionInstance_FindOrCreate with the same subscribing list.
            if (Extension is MonoInheritingModeExtension)
            {
                Extension inheritedExtension =
                ((MonoInheritingModeExtension)
                Extension).InheritedExtension;

                DocumentTypeInstance.ExtensionInstances
                .PriorExtensionInstance_FindOrCreate(
                 inheritedExtension, 
                 sharedInfoExtensionSubscribingList,
                 this);
            }

            else if (Extension
                     is MultiInheritingModeExtension)
            {
                // Each inherited mode extension is linked separately; getBaseExtensionInstance
                // later looks up the first of them in PriorExtensionInstances.
                foreach (ModeExtension inheritedExtension
                in ((MultiInheritingModeExtension) 
                Extension) .
                InheritedModeExtensions__beingTheMultiInheritingExtension)
                {
                    DocumentTypeInstance.ExtensionInstances
                    .PriorExtensionInstance_FindOrCreate(
                    inheritedExtension, 
                    sharedInfoExtensionSubscribingList,
                    this);
                }
            }

            // That is it for the mode extensions.

            else if (Extension
                     is ProductTypeSelectingExtension)
            {
                // The first Extension to be instantiated
                // are ProductTypeSelectingExtension-s.
            }

            else if (Extension is 
                     BaseMasterAgreementSelectingExtension)
            {
                // The product-type-selecting instance must already be set on the document type,
                // because it becomes this instance's prior. The instance is then recorded on the
                // document type.
                DocumentTypeInstanceExtensionInstances
                .PriorNextRegistering(
                    DocumentTypeInstance
                    .ProductTypeSelectingExtensionInstance,
                    this);

                DocumentTypeInstance.
                BaseMasterAgreementSelectingExtensionInstance =
                this;
            }

            else if (Extension is BaseDocumentTypeExtension)
            {
                // Its prior is the instance stored by the _MasterAgreementSelectingTail branch
                // below, so that shared-info instance has to be built before any base
                // document-type instance.
                DocumentTypeInstanceExtensionInstances
                .PriorNextRegistering(
                    DocumentTypeInstance
                    .MasterAgreementSelectingTailExtensionInstance,
                    this);

                DocumentTypeInstance.
                BaseDocumentTypeExtensionInstance =
                this;
            }

            else if (Extension is BaseSharedInfoExtension)
            {
                // Index 0 holds the subscribing that the subscriber's constructor pushed just
                // before creating this instance, so its SubscriberExtension is the extension this
                // one hangs under.
                Extension subscriberExtension =
                sharedInfoExtensionSubscribingList[0]
                .SubscriberExtension;

                // A copy without the first subscribing identifies the subscriber's own instance:
                // for a list [s1, s0], the subscriber is looked up with [s0]. Working on a copy
                // also keeps the caller's list out of reach of the RemoveAt calls in
                // FindCommonParentExtensionInstance.
                List<SharedInfoExtensionSubscribing>
                remainingSharedInfoExtensionSubscribings =
                sharedInfoExtensionSubscribingList
                .ToList();

                remainingSharedInfoExtensionSubscribings
                .RemoveAt(0);

                // The registering call receives the remaining list before
                // FindCommonParentExtensionInstance below shortens that same list in place.
                DocumentTypeInstance.ExtensionInstances
                .PriorExtensionInstance_Find_and_PriorNextRegistering(
                    subscriberExtension,
                    remainingSharedInfoExtensionSubscribings,
                    this);

                if (Extension is
                    ChildBaseSharedInfoExtension)
                {
                    ChildBaseSharedInfoExtension
                    childBaseSharedInfoExtension =
                    (ChildBaseSharedInfoExtension)
                    Extension;

                    ExtensionInstance
                    commonParentExtensionInstance =

                    FindCommonParentExtensionInstance(
                        DocumentTypeInstance,
                        subscriberExtension,
                        remainingSharedInfoExtensionSubscribings,
                        (Extension)
                        childBaseSharedInfoExtension
                        .CommonParentExtension);

                    // Dictionary.Add throws ArgumentException if the common parent already holds
                    // an instance of this same child extension.
                    commonParentExtensionInstance
                    .ChildBaseSharedInfoExtensionInstances.Add
                    (childBaseSharedInfoExtension, this);
                }

                // Only the shared-info extension with exactly this code becomes the prior of base
                // document-type instances.
                if (Extension.Code ==
                    "_MasterAgreementSelectingTail")
                {
                    DocumentTypeInstance
                    .MasterAgreementSelectingTailExtensionInstance =
                    this;
                }
            }

            else if (Extension is BaseSupplementExtension)
            {
                // A supplement sits under its parent extension's instance, identified with the
                // same subscribing list as this one.
                Extension parentExtension =
                ((BaseSupplementExtension) Extension)
                .ParentExtension;

                DocumentTypeInstance.ExtensionInstances
                .PriorExtensionInstance_Find_and_PriorNextRegistering(
                    parentExtension,
                    sharedInfoExtensionSubscribingList,
                    this);
            }

            else
            {
                // Any other extension kind is rejected; the branches above are the only kinds the
                // constructor can place in the graph.
                throw new Exception(
                "Unexpected type of Extension in the ctor " +
                "of ExtensionInstance");
            }

            // The created instances are not kept here; DeleteRegisterings later finds them in
            // DocumentTypeInstance.TabPageControlManagerInstances by manager name.
            foreach (TabPageControlManager tabPageControlManager
            in Extension.TabPageControlManagers.Values)
            {
                new TabPageControlManagerInstance(
                    documentTypeInstance,
                    tabPageControlManager);
            }

            // Each property gets an instance bound to this extension instance and to the current
            // subscribing list.
            foreach (Property property in Extension.Properties
                     .Values)
            {
                PropertyInstance.New(this, property, 
                sharedInfoExtensionSubscribingList);
            }

            // Only always-present supplements are built together with their parent; other
            // supplement kinds are not instantiated here.
            foreach (BaseSupplementExtension baseSupplementExtension
            in Extension.BaseSupplementExtensions
            .Values) {
                if (baseSupplementExtension is
                    SupplementExtensionAlwaysPresent)
                {
                    new ExtensionInstance(
                        documentTypeInstance,
                        baseSupplementExtension, 
                        sharedInfoExtensionSubscribingList);
                }
            }

            foreach (SharedInfoExtensionSubscribing
            subscribes_To_SharedInfoExtension in
            Extension
            .SharedInfoExtensionSubscribings_beingTheSubscriberExtension
            .Values
            ) {
                // The list works as a stack. The subscribing is pushed at index 0 so the nested
                // constructor reads it as its subscriber. It is then popped, so the next iteration
                // and the code after the loop see the list as before.
                sharedInfoExtensionSubscribingList.Insert(0,
                subscribes_To_SharedInfoExtension);

                new ExtensionInstance(
                    documentTypeInstance,
                    (Extension)
                    subscribes_To_SharedInfoExtension.
                    SharedInfoExtension,
                    sharedInfoExtensionSubscribingList);

                sharedInfoExtensionSubscribingList.RemoveAt(0);
            }

            // Runs last, once all property and next instances exist, because each definition is
            // resolved against them. Definitions apply in list order, so a later move works on the
            // order left by earlier ones.
            foreach (RankedProcessingItemDefinition
            rankedProcessingItemDefinition
            in
            Extension.RankedProcessingItemDefinitionList)
            {
                IRankedProcessingItem rankedProcessingItem_ToMove =
                rankedProcessingItemDefinition
                .RankedProcessingItem_ToMove;

                IRankedProcessingItem rankedProcessingItem_Before =
                rankedProcessingItemDefinition
                .RankedProcessingItem_Before;

                // Both items are looked up only among this instance's own property instances and
                // next extension instances.
                IRankedProcessingItemInstance
                rankedProcessingItemInstance_ToMove =
                RankedProcessingItemInstance.Find(
                rankedProcessingItem_ToMove,
                PropertyInstances,
                NextExtensionInstances);

                IRankedProcessingItemInstance
                rankedProcessingItemInstance_Before =
                RankedProcessingItemInstance.Find(
                rankedProcessingItem_Before,
                PropertyInstances,
                NextExtensionInstances);

                RankedProcessingItemInstanceList.MoveBefore(
                rankedProcessingItemInstance_ToMove,
                rankedProcessingItemInstance_Before);
            }
        }

        /// <summary>
        /// Walks upward from the subscriber extension, one step per iteration, until it reaches an
        /// extension with the common parent's code. It then looks up that extension's instance
        /// under the subscribings left over. The list argument is consumed, since every shared-info
        /// step removes its first element, so both callers pass a copy.
        /// </summary>
        private static ExtensionInstance
        FindCommonParentExtensionInstance(
            DocumentTypeInstance
            documentTypeInstance,
            Extension subscriberExtension,
            List<SharedInfoExtensionSubscribing>
            subscriberSharedInfoExtensionSubscribingList,
            Extension commonParentExtension)
        {
            Extension currentExtension = subscriberExtension;

            // A do-while always takes at least one step, so the subscriber extension itself is
            // never taken as the common parent, even when its code matches.
            do
            {
                if (currentExtension is 
                    BaseSupplementExtension)
                {
                    currentExtension =
                    ((BaseSupplementExtension)
                    currentExtension).ParentExtension;
                }

                else if (currentExtension is 
                         BaseSharedInfoExtension)
                {
                    BaseSharedInfoExtension baseSharedInfoExtension =
                    (BaseSharedInfoExtension) currentExtension;

                    // A shared-info extension's parent is the subscriber of the first remaining
                    // subscribing. Removing that entry keeps the list matching the identity of the
                    // extension now reached, the same split the constructor makes.
                    currentExtension =
                    subscriberSharedInfoExtensionSubscribingList[0]
                    .SubscriberExtension;

                    subscriberSharedInfoExtensionSubscribingList
                    .RemoveAt(0);
                }

                else if (currentExtension
                         is MonoInheritingModeExtension)
                {
                    currentExtension = ((
                    MonoInheritingModeExtension) currentExtension)
                    .InheritedExtension;
                }
                
                else if (currentExtension
                         is MultiInheritingModeExtension)
                {
                    MultiInheritingModeExtension
                    multiInheritingModeExtension =
                    (MultiInheritingModeExtension)
                    currentExtension;
                    
                    bool found = false;

                    // With a common parent code EQ_OP, an inherited code EQ_OP_SH is cut to its
                    // first five characters and chosen; the first match in iteration order wins.
                    foreach (ModeExtension inheritedExtension
                    in multiInheritingModeExtension
                    .InheritedModeExtensions__beingTheMultiInheritingExtension)
                    {
                        // Matches on code prefix; a shorter inherited code never matches.
                        string code =
                        inheritedExtension.Code.Length <
                        commonParentExtension.Code.Length
                        ? inheritedExtension.Code
                        : inheritedExtension.Code.Substring(0, 
                        commonParentExtension.Code.Length);

                        if (commonParentExtension.Code == code)
                        {
                            currentExtension =
                            inheritedExtension;

                            found = true;
                            break;
                        }
                    }

                    if (! found)
                    {
                        throw new Exception();
                    }
                }
                
                else
                {
                    throw new Exception();
                }
            }
            // Codes, not references, are compared, so any extension carrying the common parent's
            // code ends the walk.
            while (currentExtension.Code !=
                       commonParentExtension.Code);

            // The lookup key combines the common parent with whatever subscribings the shared-info
            // steps did not consume.
            ExtensionIdentification commonParentExtensionIdentification =
            ExtensionIdentification
            .New(commonParentExtension,
            subscriberSharedInfoExtensionSubscribingList
            .ToArray());

            return documentTypeInstance.ExtensionInstances
            .Find(commonParentExtensionIdentification);
        }

        public override string ToString()
        {
            return Key;
        }

        /// <summary>
        /// Generic create-phase walk. The property command runs on this instance's properties, and
        /// the extension command is called for children, which re-enters a walk through the public
        /// wrapper passed in. Per instance the order is properties, then base children, then mode
        /// children. Extensions in baseAndCommonCoreExtensionList skip their own properties and
        /// base children but still pass the phase on to their modes.
        /// </summary>
        private static void anyCommandOnExtensionInstance_Create(
            ExtensionInstance extensionInstance,

            AnyCommandOnPropertyInstance
            anyCommandOnPropertyInstance,

            AnyCommandOnExtensionInstance
            anyCommandOnExtensionInstance,

            List<Extension> baseAndCommonCoreExtensionList)
        {
            // Starting from a base instance clears the flags left by the previous phase, so each
            // phase visits the graph again.
            if (extensionInstance.Extension is
                BaseExtension)
            {
                extensionInstance.ResetAlreadyDoneToFalse();
            }

            if (! extensionInstance.AlreadyDone)
            {
                bool isABaseOrACommonCoreExtension =
                baseAndCommonCoreExtensionList.Contains(
                extensionInstance.Extension);

                if (! isABaseOrACommonCoreExtension)
                {
                    foreach (PropertyInstance propertyInstance
                    in extensionInstance.PropertyInstances
                    .Values)
                    {
                        anyCommandOnPropertyInstance
                        .Invoke(propertyInstance);
                    }
                }

                // A snapshot in the same order as NextExtensionInstances.Values, so commands that
                // change that collection do not disturb the loops below.
                List<ExtensionInstance>
                reverse_NextExtensionInstances =

                new List<ExtensionInstance>(
                    extensionInstance.NextExtensionInstances.Values);

                if (! isABaseOrACommonCoreExtension)
                {
                    foreach (ExtensionInstance nextExtensionInstance
                    in reverse_NextExtensionInstances)
                    {
                        // Base children are entered only when not yet visited. Mode children below
                        // are entered regardless and rely on the visited check at the top of the
                        // walk.
                        if (((! nextExtensionInstance.
                              AlreadyDone)
                             && (nextExtensionInstance.Extension
                                 is BaseExtension)))
                        {
                            anyCommandOnExtensionInstance
                            .Invoke(nextExtensionInstance,
                            baseAndCommonCoreExtensionList);
                        }
                    }
                }

                // Now we treat the last generated modes.
                    
                    foreach (ExtensionInstance
                    nextExtensionInstance in
                    reverse_NextExtensionInstances)
                    {
                        if (nextExtensionInstance.Extension
                            is ModeExtension)
                        {
                            anyCommandOnExtensionInstance
                            .Invoke(nextExtensionInstance,
                            baseAndCommonCoreExtensionList);
                        }
                    }

                // An instance reached again later in the same phase is skipped by the check at the
                // top.
                extensionInstance.AlreadyDone = true;
            }
        }

        // This one is a "ranked" version of
        // anyCommandOnExtensionInstance_Create.

        private static void
        anyCommandOnExtensionInstance_Create_Ranked(
            ExtensionInstance extensionInstance,

            AnyCommandOnPropertyInstance
            anyCommandOnPropertyInstance,

            AnyCommandOnExtensionInstance
            anyCommandOnExtensionInstance,

            List<Extension> baseAndCommonCoreExtensionList)
        {
            string methodName =
            anyCommandOnPropertyInstance.Method.Name;

            if (extensionInstance.Extension is
                BaseExtension)
            {
                extensionInstance.ResetAlreadyDoneToFalse();
            }

            if (! extensionInstance.AlreadyDone)
            {
                // Follows the order of RankedProcessingItemInstanceList as arranged by MoveBefore
                // in the constructor, with properties and next instances interleaved. Unlike the
                // unranked walk, it checks neither baseAndCommonCoreExtensionList nor the kind of
                // the next extension; it only passes the list on. ToList takes a snapshot, so
                // commands can alter the ranked list.
                foreach (IRankedProcessingItemInstance
                rankedProcessingItemInstance
                in
                extensionInstance
                .RankedProcessingItemInstanceList.ToList())
                {
                    if (rankedProcessingItemInstance
                        is PropertyInstance)
                    {
                        PropertyInstance
                        propertyInstance =
                        (PropertyInstance)
                        rankedProcessingItemInstance;

                        anyCommandOnPropertyInstance(
                        propertyInstance);
                    }
                    else if (rankedProcessingItemInstance
                             is ExtensionInstance)
                    {
                        ExtensionInstance
                        nextExtensionInstance =
                        (ExtensionInstance)
                        rankedProcessingItemInstance;

                        // Next instances already visited in this phase are skipped, whatever their
                        // extension kind.
                        if (!nextExtensionInstance
                            .AlreadyDone)
                        {
                            anyCommandOnExtensionInstance(
                            nextExtensionInstance,
                            baseAndCommonCoreExtensionList);
                        }
                    }
                }

           extensionInstance.AlreadyDone = true;
            }
        }

        /// <summary>
        /// Each public phase method passes itself as the recursion delegate, so every instance
        /// reached is handled by the same phase.
        /// </summary>
        public static void SetXmlAdapters(
            ExtensionInstance extensionInstance, 
            List<Extension>
            baseAndCommonCoreExtensionList) {
            
            anyCommandOnExtensionInstance_Create(
                extensionInstance,
                PropertyInstance.SetXmlAdapter,
                SetXmlAdapters,
                baseAndCommonCoreExtensionList);
        }

        public static void DesignControls(
            ExtensionInstance extensionInstance,
            List<Extension>
            baseAndCommonCoreExtensionList) {
            
            anyCommandOnExtensionInstance_Create(
                extensionInstance,
                PropertyInstance.DesignControl,
                DesignControls,
                baseAndCommonCoreExtensionList);
        }

        public static void SetXmlDocuments(
            ExtensionInstance extensionInstance, 
            List<Extension>
            baseAndCommonCoreExtensionList) {
            
            anyCommandOnExtensionInstance_Create(
                extensionInstance,
                PropertyInstance.SetXmlDocument,
                SetXmlDocuments,
                baseAndCommonCoreExtensionList);
        }

        public static void SetXmlNodes(
            ExtensionInstance extensionInstance,
            List<Extension>
            baseAndCommonCoreExtensionList) {
            
            anyCommandOnExtensionInstance_Create(
                extensionInstance,
                PropertyInstance.SetXmlNode,
                SetXmlNodes,
                baseAndCommonCoreExtensionList);
        }

        public static void InitializeItemList(
            ExtensionInstance extensionInstance, 
            List<Extension>
            baseAndCommonCoreExtensionList) {
            
            anyCommandOnExtensionInstance_Create(
                extensionInstance,
                PropertyInstance.InitializeItemList,
                InitializeItemList,
                baseAndCommonCoreExtensionList);
        }

        public static void DisplayXmlInGui(
            ExtensionInstance extensionInstance,
            List<Extension>
            baseAndCommonCoreExtensionList) {
            
            // Unlike the other create phases, this one uses the ranked walk, so property and
            // nested extension instances are handled in ranked order.
            anyCommandOnExtensionInstance_Create_Ranked(
                extensionInstance,
                PropertyInstance.DisplayXmlInGui,
                DisplayXmlInGui,
                baseAndCommonCoreExtensionList);
        }

        public static void InitializeValue(
            ExtensionInstance extensionInstance, 
            List<Extension>
            baseAndCommonCoreExtensionList) {
            
            anyCommandOnExtensionInstance_Create(
                extensionInstance,

                PropertyInstance.
                InitializeValue,

                InitializeValue, baseAndCommonCoreExtensionList);
        }

        /// <summary>
        /// Runs each phase over the whole graph before starting the next: adapters, controls,
        /// documents, item lists, nodes, then one of two value phases. A later phase reaches the
        /// graph again only because the start instance's extension, being a BaseExtension, triggers
        /// the flag reset.
        /// </summary>
        public static void AllCommands_Create(
        ExtensionInstance baseExtensionInstance,
        List<Extension> baseAndCommonCoreExtensionList)
        {
            SetXmlAdapters(
                baseExtensionInstance, baseAndCommonCoreExtensionList);

            DesignControls(
                baseExtensionInstance, baseAndCommonCoreExtensionList);
            
            SetXmlDocuments(
                baseExtensionInstance, baseAndCommonCoreExtensionList);

            InitializeItemList(
                baseExtensionInstance, baseAndCommonCoreExtensionList);

            SetXmlNodes(
                baseExtensionInstance, baseAndCommonCoreExtensionList);

            // DisplayXmlInGui runs instead of InitializeValue while the document type reports a
            // trade loading or unloading; the two never run in the same call.
            if (baseExtensionInstance.DocumentTypeInstance
                .IsTheTradeLoadingOrUnloading)
            {
                DisplayXmlInGui(
                    baseExtensionInstance,
                    baseAndCommonCoreExtensionList);
            }

            else
            {
                InitializeValue(
                    baseExtensionInstance,
                    baseAndCommonCoreExtensionList);
            }
        }

        /// <summary>
        /// With an empty list no extension counts as base or common core, so every instance's
        /// properties and children are processed.
        /// </summary>
        public static void AllCommands_Create(
        ExtensionInstance baseExtensionInstance)
        {
            List<Extension> baseAndCommonCoreExtensionList = new
            List<Extension>();

            AllCommands_Create(baseExtensionInstance,
            baseAndCommonCoreExtensionList);
        }

        /// <summary>
        /// Mirror of the create walk, running in reverse: mode children first, then base children,
        /// then this instance's own properties from last to first. Children are handled before the
        /// parent's properties, so a tearing-down phase reaches the deepest instances first.
        /// </summary>
        private static void
        anyCommandOnExtensionInstance_Delete(
            ExtensionInstance extensionInstance,
            AnyCommandOnPropertyInstance
            anyCommandOnPropertyInstance,
            AnyCommandOnExtensionInstance 
            anyCommandOnExtensionInstance,
            List<Extension> baseAndCommonCoreExtensionList)
        {
            if (extensionInstance.Extension is
                BaseExtension)
            {
                extensionInstance.ResetAlreadyDoneToFalse();
            }

            if (! extensionInstance.AlreadyDone)
            {
                // The reversed copy is built by index from the end, so children are visited newest
                // first, and the commands may change NextExtensionInstances meanwhile.
                int size = extensionInstance
                .NextExtensionInstances.Values.Count;

                List<ExtensionInstance> reverse_NextExtensionInstances =
                new List<ExtensionInstance>();

                for (int i = 0; i < size; i++)
                {
                    ExtensionInstance extensionInstanceInstance =
                    extensionInstance.NextExtensionInstances
                    .Values.ElementAt(size - 1 - i);

                    reverse_NextExtensionInstances.Add(
                    extensionInstanceInstance);
                }

                // Now we treat the last generated modes.
                foreach (ExtensionInstance
                nextExtensionInstance in
                reverse_NextExtensionInstances.ToList())
                {
                    // Mode children are followed even for extensions in
                    // baseAndCommonCoreExtensionList.
                    if (nextExtensionInstance.Extension
                        is ModeExtension)
                    {
                        anyCommandOnExtensionInstance(
                        nextExtensionInstance,
                        baseAndCommonCoreExtensionList);
                    }
                }

                bool
                isABaseOrACommonCoreExtension =
                baseAndCommonCoreExtensionList.Contains(
                extensionInstance.Extension);

                if (! isABaseOrACommonCoreExtension)
                {
                    foreach (ExtensionInstance nextExtensionInstance       
                    in reverse_NextExtensionInstances.ToList())
                    {
                        if (nextExtensionInstance.Extension
                            is BaseExtension)
                        {
                            anyCommandOnExtensionInstance(
                            nextExtensionInstance,
                            baseAndCommonCoreExtensionList);
                        }
                    }

                    // The order comes from the extension's Properties, last to first; properties
                    // without an instance in this extension instance are skipped.
                    size = extensionInstance.Extension.Properties
                    .Count;

                    List<PropertyInstance>
                    reverse_PropertyInstances =
                    new List<PropertyInstance>();

                    for (int i = 0; i < size; i++)
                    {
                        Property property =
                        extensionInstance.Extension.Properties
                        .ElementAt(size - 1 - i).Value;

                        if (extensionInstance.PropertyInstances
                            .ContainsKey(property))
                        {
                            PropertyInstance 
                            propertyInstance =
                            (PropertyInstance)
                            extensionInstance.PropertyInstances
                            [property];

                            reverse_PropertyInstances.Add(
                            propertyInstance);
                        }
                    }

                    foreach (PropertyInstance propertyInstance          
                    in reverse_PropertyInstances.ToList())
                    {
                        // A property instance whose ExtensionInstance is already null is passed
                        // over.
                        if (propertyInstance
                            .ExtensionInstance != null)
                        {
                            anyCommandOnPropertyInstance
                            .Invoke(propertyInstance);
                        }
                    }
                }

                extensionInstance.AlreadyDone = true;
            }
        }

        /// <summary>
        /// Deletion phase methods; each re-enters the delete walk with itself as the recursion
        /// delegate.
        /// </summary>
        public static void DeleteControls(
            ExtensionInstance extensionInstance,
            List<Extension> baseAndCommonCoreExtensionList)
        {
            anyCommandOnExtensionInstance_Delete(extensionInstance,
            PropertyInstance.DeleteControl,
            DeleteControls, baseAndCommonCoreExtensionList);
        }

        public static void DeleteXmlAdapters(
            ExtensionInstance extensionInstance,
            List<Extension> baseAndCommonCoreExtensionList)
        {
            anyCommandOnExtensionInstance_Delete(extensionInstance,
            PropertyInstance.DeleteXmlAdapter,
            DeleteXmlAdapters, baseAndCommonCoreExtensionList);
        }

        public static void DeleteRegisterings(
            ExtensionInstance extensionInstance,
            List<Extension> baseAndCommonCoreExtensionList)
        {
            anyCommandOnExtensionInstance_Delete(extensionInstance,
            PropertyInstance.DeleteRegistering,
            DeleteRegisterings, baseAndCommonCoreExtensionList);

            // By this point the walk has deleted this instance's property registerings and,
            // through recursion, fully torn down its mode and base children. Instances of listed
            // extensions stop here and stay in the graph.
            if (baseAndCommonCoreExtensionList.Contains(
                extensionInstance.Extension))
            {
                return;
            }

            // Tab page control manager instances are collected last to first and deleted in that
            // order, the reverse of their creation.
            int size =
            extensionInstance.Extension.TabPageControlManagers
            .Count;

            List<TabPageControlManagerInstance>
            reverse_tabPageControlManagerInstances =
            new List<TabPageControlManagerInstance>();

            for (int i = 0; i < size; i++)
            {
                TabPageControlManager tabPageControlManager =
                extensionInstance.Extension
                .TabPageControlManagers.Values.ElementAt
                (size - 1 - i);

                TabPageControlManagerInstance
                tabPageControlManagerInstance =
                extensionInstance.DocumentTypeInstance
                .TabPageControlManagerInstances
                [tabPageControlManager.Name];

                reverse_tabPageControlManagerInstances.Add(
                tabPageControlManagerInstance);
            }

            foreach (TabPageControlManagerInstance
            tabPageControlManagerInstance
            in
            reverse_tabPageControlManagerInstances)
            {
                tabPageControlManagerInstance.Delete();
            }

            // Unregistering and unlinking from each prior come before the fields below are
            // cleared, because both need Extension and PriorExtensionInstances.
            extensionInstance.DocumentTypeInstance
            .ExtensionInstances.Remove(extensionInstance);

            foreach (ExtensionInstance priorExtensionInstance
            in extensionInstance.PriorExtensionInstances.Values)
            {
                priorExtensionInstance.NextExtensionInstances
                .Remove(
                extensionInstance.Extension);
            }

            if (extensionInstance.Extension is
                ChildBaseSharedInfoExtension)
            {
                ChildBaseSharedInfoExtension
                childBaseSharedInfoExtension =
                (ChildBaseSharedInfoExtension)
                extensionInstance.Extension;

                // Rebuilds the subscriber extension and remaining list that the constructor used,
                // taken from the identification, so the same common parent is found and this child
                // is removed from it.
                SharedInfoExtensionSubscribing
                firstSharedInfoExtensionSubscribing =
                extensionInstance.ExtensionIdentification
                .SharedInfoExtensionSubscribings.First();

                List<SharedInfoExtensionSubscribing>
                remainingSharedInfoExtensionSubscribings =
                extensionInstance.ExtensionIdentification
                .SharedInfoExtensionSubscribings.ToList();

                remainingSharedInfoExtensionSubscribings
                .RemoveAt(0);

                ExtensionInstance
                commonParentExtensionInstance =

                FindCommonParentExtensionInstance(
                    extensionInstance.DocumentTypeInstance,

                    (Extension)
                    firstSharedInfoExtensionSubscribing
                    .SubscriberExtension,

                    remainingSharedInfoExtensionSubscribings,
                    (Extension)
                    childBaseSharedInfoExtension
                    .CommonParentExtension);

                commonParentExtensionInstance
                .ChildBaseSharedInfoExtensionInstances.Remove
                (childBaseSharedInfoExtension);
            }

            // These references are dropped last; the instance must not be walked or looked up
            // again afterwards.
            extensionInstance.PropertyInstances = null;

            extensionInstance.NextExtensionInstances = null;
            extensionInstance.PriorExtensionInstances = null;

            extensionInstance.Key = null;
            extensionInstance.Extension = null;
            extensionInstance.ExtensionIdentification = null;

            extensionInstance.DocumentTypeInstance = null;
        }

        /// <summary>
        /// Controls, then XML adapters, then registerings; registerings comes last because it
        /// removes instances from the graph and clears their fields.
        /// </summary>
        public static void AllCommands_Delete(
            ExtensionInstance baseExtensionInstance,
            List<Extension> baseAndCommonCoreExtensionList)
        {
            DeleteControls(baseExtensionInstance, 
            baseAndCommonCoreExtensionList);
            
            DeleteXmlAdapters(baseExtensionInstance, 
            baseAndCommonCoreExtensionList);
            
            DeleteRegisterings(baseExtensionInstance, 
            baseAndCommonCoreExtensionList);
        }

        /// <summary>
        /// An empty list means no instance is kept back, so base and common-core instances are
        /// fully deleted too.
        /// </summary>
        public static void AllCommands_Delete(
        ExtensionInstance baseExtensionInstance)
        {
            List<Extension> baseAndCommonCoreExtensionList = new
            List<Extension>();

            AllCommands_Delete(baseExtensionInstance,
            baseAndCommonCoreExtensionList);
        }

        /// <summary>
        /// Removes the controls of this instance's control-bearing properties, then of every
        /// unvisited instance below it. It neither checks nor resets its own flag, so AlreadyDone
        /// must be cleared beforehand for a repeated switch to reach the whole graph.
        /// </summary>
        public void SwitchToWithoutControlMode()
        {
            foreach (PropertyInstance propertyInstance
            in PropertyInstances.Values)
            {
                if (propertyInstance is
                    PropertyInstance_WithControl)
                {
                    PropertyInstance_WithControl
                    propertyInstance_WithControl =
                    (PropertyInstance_WithControl)
                    propertyInstance;

                    propertyInstance_WithControl
                    .RemoveControl();
                }
            }

            foreach (ExtensionInstance extensionInstance
            in NextExtensionInstances)
            {
                if (! extensionInstance.AlreadyDone)
                {
                    extensionInstance
                    .SwitchToWithoutControlMode();
                }
            }

            AlreadyDone = true;
        }

        /// <summary>
        /// Counterpart of SwitchToWithoutControlMode that restores the controls, with the same flag
        /// handling.
        /// </summary>
        public void SwitchToWithControlMode()
        {
            foreach (PropertyInstance propertyInstance
            in PropertyInstances.Values)
            {
                if (propertyInstance is
                    PropertyInstance_WithControl)
                {
                    ((PropertyInstance_WithControl)
                    propertyInstance).RestoreControl();
                }
            }

            foreach (ExtensionInstance extensionInstance
            in NextExtensionInstances)
            {
                if (!extensionInstance.AlreadyDone)
                {
                    extensionInstance
                    .SwitchToWithControlMode();
                }
            }

            AlreadyDone = true;
        }

        public ExtensionInstance
        GetInstantiableExtensionInstance()
        {
            return getInstantiableExtensionInstance(
            this);
        }

        /// <summary>
        /// Descends through inheriting-mode children until none is left and returns the deepest. If
        /// an instance has several, the last one in NextExtensionInstances.Values is followed. With
        /// none, the instance itself is returned.
        /// </summary>
        private static ExtensionInstance
        getInstantiableExtensionInstance(
        ExtensionInstance inheritedExtensionInstance)
        {
            ExtensionInstance
            inheritingExtensionInstance = null;

            foreach (ExtensionInstance inheritingExtensionInstanceInstance
            in
            inheritedExtensionInstance
            .NextExtensionInstances.Values)
            {
                if (inheritingExtensionInstanceInstance
                    .Extension
                    is MonoInheritingModeExtension
                    ||
                    inheritingExtensionInstanceInstance
                    .Extension
                    is MultiInheritingModeExtension)
                {
                    inheritingExtensionInstance =
                    inheritingExtensionInstanceInstance;
                }
            }

            if (inheritingExtensionInstance != null)
            {
                return getInstantiableExtensionInstance(
                inheritingExtensionInstance);
            }

            return inheritedExtensionInstance;
        }

        public ExtensionInstance GetBaseExtensionInstance() {
            return getBaseExtensionInstance(this);
        }

        /// <summary>
        /// Climbs prior links from a mode instance to its base instance; a base instance returns
        /// itself. Any other extension kind, such as a supplement or shared-info extension, throws.
        /// </summary>
        private static ExtensionInstance
        getBaseExtensionInstance(
        ExtensionInstance inheritingExtensionInstance)
        {
            Extension extension =
            inheritingExtensionInstance.Extension;

            if (extension is BaseExtension)
            {
                return inheritingExtensionInstance;
            }

            if (extension is MonoInheritingModeExtension)
            {
                Extension inheritedExtension =
                ((MonoInheritingModeExtension)
                extension).InheritedExtension;

                // The Dictionary indexer throws KeyNotFoundException if no prior was linked for
                // the inherited extension.
                return getBaseExtensionInstance(
                inheritingExtensionInstance.
                PriorExtensionInstances[
                inheritedExtension]);
            }

            if (extension is MultiInheritingModeExtension)
            {
                MultiInheritingModeExtension
                multiInheritingModeExtension =
                (MultiInheritingModeExtension)
                extension;

                Extension inheritedExtension = null;

                // Only the first inherited mode, in iteration order, is followed.
                foreach (ModeExtension pickedInheritedModeExtension
                         in
                         multiInheritingModeExtension
                         .InheritedModeExtensions__beingTheMultiInheritingExtension)
                {
                    inheritedExtension =
                    pickedInheritedModeExtension;
                    break;
                }

                return getBaseExtensionInstance(
                inheritingExtensionInstance.
                PriorExtensionInstances[
                inheritedExtension]);
            }

            throw new Exception("");
        }
    }
}
