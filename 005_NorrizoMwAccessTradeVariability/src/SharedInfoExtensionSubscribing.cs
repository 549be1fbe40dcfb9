/*
 * Links a subscriber extension to a shared-info extension under a sub-code; the constructor
 * registers the link with both sides. An optional complement carries tags, a control layout,
 * property labels, XML placement property identifications and data-row column names. Each static
 * FirstAvailable helper scans subscribings in array order and returns the first non-null value of
 * one complement member, or null. The complement constructors chain from the fullest to the
 * simplest.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    public class SharedInfoExtensionSubscribing
    {
        #region SubscriberExtension

        /// <summary>
        /// The extension that subscribes; its registry is keyed by the shared-info extension.
        /// </summary>
        public readonly Extension SubscriberExtension;
        #endregion //region SubscriberExtension

        #region SharedInfoExtension

        public readonly ISharedInfoExtension SharedInfoExtension;
        #endregion //region SharedInfoExtension

        /// <summary>
        /// Null means SubCode falls back to the subscriber's Code.
        /// </summary>
        public readonly string SubCode_fromSharedInfoExtension;
        /// <summary>
        /// Example: with no as_property and a subscriber coded "Fee", SubCode is "Fee"; with
        /// as_property "Payer", it is "Payer".
        /// </summary>
        public string SubCode => SubCode_fromSharedInfoExtension ?? SubscriberExtension.Code;

        #region Complement

        /// <summary>
        /// Public and mutable, and may be null; the FirstAvailable helpers skip subscribings whose
        /// complement is null.
        /// </summary>
        public SharedInfoExtensionSubscribingComplement Complement;

        #endregion

        public SharedInfoExtensionSubscribing(Extension subscriberExtension, ISharedInfoExtension to, string as_property, SharedInfoExtensionSubscribingComplement complement = null)
        {
            SubscriberExtension = subscriberExtension;
            SharedInfoExtension = to;
            SubCode_fromSharedInfoExtension = as_property;
            Complement = complement;

            // Keyed by the shared-info extension, so a subscriber can subscribe to a given
            // shared-info extension only once; a second time throws ArgumentException.
            SubscriberExtension.SharedInfoExtensionSubscribings_beingTheSubscriberExtension.Add(SharedInfoExtension, this);
            // Runs after the subscriber-side Add, so a duplicate SubCode here throws while the
            // subscriber keeps its entry. The SubCode used is the resolved one, so two subscribers
            // with equal codes and no as_property collide.
            SharedInfoExtension.SharedInfoExtensionSubscribings_beingTheSharedInfoExtension.Add(SubCode, this);
        }
    }

    /// <confluence>463442029#ParentXmlNode</confluence>
    public class SharedInfoExtensionSubscribingComplement
    {
        #region Tags

        public string[] Tags;

        /// <summary>
        /// A non-null empty array counts as available. Example: [no complement, Tags null, Tags
        /// ["a"]] gives ["a"]. The input array must not be null.
        /// </summary>
        public static string[] FirstAvailableTags(SharedInfoExtensionSubscribing[] sharedInfoExtensionSubscribings)
        {
            foreach (var subscribing in sharedInfoExtensionSubscribings)
                if (subscribing.Complement != null && subscribing.Complement.Tags != null)
                    return subscribing.Complement.Tags;
            return null;
        }
        #endregion

        #region PropertyControlLayoutToBeUsedToReplicateTheComponentForEachProduct

        /// <summary>
        /// <confluence>463442029#PropertyControlLayoutToBeUsedToReplicateTheComponentForEachProduct</confluence>
        /// </summary>
        public PropertyControlLayout PropertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension;

        /// <summary>
        /// Same scan: the first subscribing whose complement has a layout wins, and null comes back
        /// when none does.
        /// </summary>
        public static PropertyControlLayout FirstAvailablePropertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension(SharedInfoExtensionSubscribing[] sharedInfoExtensionSubscribings)
        {
            foreach (var subscribing in sharedInfoExtensionSubscribings)
                if (subscribing.Complement != null && subscribing.Complement.PropertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension != null)
                    return subscribing.Complement.PropertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension;
            return null;
        }
        #endregion

        #region SharedInfoPropertyLabels

        public SharedInfoPropertyLabel[] SharedInfoPropertyLabels;

        /// <summary>
        /// The first non-null label array wins, even if it is empty.
        /// </summary>
        public static SharedInfoPropertyLabel[] FirstAvailableSharedInfoPropertyLabels(SharedInfoExtensionSubscribing[] sharedInfoExtensionSubscribings)
        {
            foreach (var subscribing in sharedInfoExtensionSubscribings)
                if (subscribing.Complement != null && subscribing.Complement.SharedInfoPropertyLabels != null)
                    return subscribing.Complement.SharedInfoPropertyLabels;
            return null;
        }
        #endregion

        /// <summary>
        /// <confluence>463442029#ParentXmlNode</confluence>
        /// </summary>
        public PropertyIdentification PropertyIdentification_ParentXmlNode;
        /// <summary>
        /// Set only by the constructor that takes the sibling identifyings; no FirstAvailable
        /// helper reads this or the field below.
        /// </summary>
        public PropertyIdentification PropertyIdentification_AfterSiblingXmlNode;
        public PropertyIdentification PropertyIdentification_BeforeSiblingXmlNode;

        /// <summary>
        /// Returns the parent-node identification from the first subscribing whose complement sets
        /// one.
        /// </summary>
        public static PropertyIdentification FirstAvailablePropertyIdentification_ParentXmlNode(SharedInfoExtensionSubscribing[] sharedInfoExtensionSubscribings)
        {
            foreach (var subscribing in sharedInfoExtensionSubscribings)
                if (subscribing.Complement != null && subscribing.Complement.PropertyIdentification_ParentXmlNode != null)
                    return subscribing.Complement.PropertyIdentification_ParentXmlNode;
            return null;
        }

        /// <summary>
        /// For injecting into the data row of the 'Base Data Row Extension' the value of the column with this name.
        /// </summary>
        /// <confluence>463442029#value-of-DataRowColumnOfBaseDataRowExtensionWith_DataRowColumnName</confluence>
        /// Key: <see cref="PropertyCode"/>;
        /// Value: PropertyCode of the 'New' (created/derived) property of the new extension (<see cref="InheritingModeSharedInfoExtension"/>) inheriting from <see cref="SharedInfoPropertyDefinition.SourcedProperty"/>
        public Dictionary<string, string> DataRowColumnNames;

        #region SharedInfoExtensionSubscribingComplement constructors

        /// <summary>
        /// Every other member stays null, including DataRowColumnNames.
        /// </summary>
        public SharedInfoExtensionSubscribingComplement(string[] tags, PropertyControlLayout propertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension)
        {
            Tags = tags;
            PropertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension = propertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension;
        }
        public SharedInfoExtensionSubscribingComplement(string[] tags, PropertyControlLayout propertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension, SharedInfoPropertyLabel[] sharedInfoPropertyLabels)
            : this(tags, propertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension)
        {
            SharedInfoPropertyLabels = sharedInfoPropertyLabels;
        }
        /// <summary>
        /// Parameters map by position to tags, layout, labels, and the parent, after-sibling and
        /// before-sibling identifyings.
        /// </summary>
        public SharedInfoExtensionSubscribingComplement(string[] usings, PropertyControlLayout propertyControlLayout, SharedInfoPropertyLabel[] label, IPropertyIdentifying publishingApp, IPropertyIdentifying publishingSibling, IPropertyIdentifying publishingGraveSibling)
            : this(usings, propertyControlLayout, label)
        {
            // Each identifying goes through PropertyIdentifying.ConvertToPropertyIdentification
            // before it is stored.
            PropertyIdentification_ParentXmlNode = PropertyIdentifying.ConvertToPropertyIdentification(publishingApp);
            PropertyIdentification_AfterSiblingXmlNode = PropertyIdentifying.ConvertToPropertyIdentification(publishingSibling);
            PropertyIdentification_BeforeSiblingXmlNode = PropertyIdentifying.ConvertToPropertyIdentification(publishingGraveSibling);
        }
        /// <summary>
        /// Passes null tags and a null layout, so every member stays null.
        /// </summary>
        public SharedInfoExtensionSubscribingComplement()
            : this(null, null)
        {
        }
        /// <summary>
        /// Passes null for both sibling identifyings.
        /// </summary>
        public SharedInfoExtensionSubscribingComplement(string[] tags, PropertyControlLayout propertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension, SharedInfoPropertyLabel[] sharedInfoPropertyLabels, IPropertyIdentifying propertyIdentifying_ParentXmlNode)
            : this(tags, propertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension, sharedInfoPropertyLabels, propertyIdentifying_ParentXmlNode, null, null)
        {
        }
        /// <summary>
        /// The only constructor that creates DataRowColumnNames; it adds a single entry.
        /// </summary>
        public SharedInfoExtensionSubscribingComplement(string[] tags, PropertyControlLayout propertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension, SharedInfoPropertyLabel[] sharedInfoPropertyLabels, IPropertyIdentifying propertyIdentifying_ParentXmlNode, IPropertyIdentifying propertyIdentifying_AfterSiblingXmlNode, IPropertyIdentifying propertyIdentifying_BeforeSiblingXmlNode, string dataRowColumnNamePropertyCode, string dataRowColumnName)
            : this(tags, propertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension, sharedInfoPropertyLabels, propertyIdentifying_ParentXmlNode, propertyIdentifying_AfterSiblingXmlNode, propertyIdentifying_BeforeSiblingXmlNode)
        {
            DataRowColumnNames = new Dictionary<string, string>();
            // Indexer assignment: a null property code throws ArgumentNullException.
            DataRowColumnNames[dataRowColumnNamePropertyCode] = dataRowColumnName;
        }
        #endregion
    }
    /// <summary>
    /// Pairs a Property with label text; complements carry arrays of these as
    /// SharedInfoPropertyLabels.
    /// </summary>
    public class SharedInfoPropertyLabel
    {
        public Property Property;
        public string Label;
        public SharedInfoPropertyLabel(Property property, string label)
        {
            this.Property = property;
            Label = label;
        }
    }
}
