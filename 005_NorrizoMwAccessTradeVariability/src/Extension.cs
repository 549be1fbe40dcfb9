/*
 * Defines the rule extension hierarchy of a RuleSet. Every extension registers itself under its
 * Code when it is constructed, and it holds its properties and processing items. Base extensions
 * are roots; mode extensions inherit either one extension (mono) or several mode extensions
 * (multi). The inheritance links are supplied by abstract members that subclasses override, and
 * public wrappers expose them. GetInstantiableExtensions walks down these links to the leaves, and
 * GetBaseAndCommonCoreExtensions walks up them to find shared ancestors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// A rule extension registers itself in its RuleSet under its Code when constructed, so codes
    /// must be unique within a RuleSet.
    /// </summary>
    public abstract class Extension : IRankedProcessingItem
    {
        public readonly RuleSet RuleSet;
        public readonly string Code;
        /// <summary>
        /// Enumerates the mono-inheriting extensions that inherit from this one. An implementation
        /// may yield null entries, and the tree walk below skips them.
        /// </summary>
        protected abstract IEnumerable<MonoInheritingModeExtension> enumarateMonoInheritingModeExtensions__beingTheInheritedExtension();
        public IEnumerable<MonoInheritingModeExtension> EnumarateMonoInheritingModeExtensions__beingTheInheritedExtension()
        {
            return enumarateMonoInheritingModeExtensions__beingTheInheritedExtension();
        }

        protected abstract MonoInheritingModeExtension findMonoInheritingModeExtension__beingTheInheritedExtension(string subCode);
        public MonoInheritingModeExtension FindMonoInheritingModeExtension__beingTheInheritedExtension(string subCode)
        {
            return findMonoInheritingModeExtension__beingTheInheritedExtension(subCode);
        }

        /// <summary>
        /// Keyed by the shared-info extension this one subscribes to.
        /// </summary>
        public readonly Dictionary<ISharedInfoExtension, SharedInfoExtensionSubscribing> SharedInfoExtensionSubscribings_beingTheSubscriberExtension = new Dictionary<ISharedInfoExtension, SharedInfoExtensionSubscribing>();
        public readonly Dictionary<string, BaseSupplementExtension> BaseSupplementExtensions = new Dictionary<string, BaseSupplementExtension>();

        public Dictionary<string, TabPageControlManager> TabPageControlManagers = new Dictionary<string, TabPageControlManager>();
        /// <summary>
        /// Keyed by property code; getProperty and the typed getters look properties up here.
        /// </summary>
        public Dictionary<string, Property> Properties = new Dictionary<string, Property>();
        public List<RankedProcessingItemDefinition> RankedProcessingItemDefinitionList = new List<RankedProcessingItemDefinition>();

        public Extension(RuleSet dataStorage, string code)
        {
            RuleSet = dataStorage;
            // Registration runs inside the base constructor, before the body of any subclass
            // constructor, so the RuleSet holds this object before the subclass finishes setting
            // its fields.
            Code = code;
            // Dictionary.Add throws when a second extension uses the same Code in the same
            // RuleSet.
            RuleSet.Extensions.Add(Code, this);
        }

        /// <summary>
        /// Each typed getter below casts the result, so a wrong property kind throws
        /// InvalidCastException.
        /// </summary>
        private Property getProperty(string propertyCode)
        {
            // A missing code throws an exception that names both the property code and this
            // extension's code.
            if (!Properties.ContainsKey(propertyCode))
                throw new Exception($"There is no Property with the '{propertyCode}' Code in the '{Code}' Extension.");

            return Properties[propertyCode];
        }

        public Property_WithoutControl_String GetProperty_WithoutControl_String(string propertyCode)
        {
            return (Property_WithoutControl_String)getProperty(propertyCode);
        }

        public Property_WithoutControl_Integer GetProperty_WithoutControl_Integer(string propertyCode)
        {
            return (Property_WithoutControl_Integer)getProperty(propertyCode);
        }

        public Property_WithoutControl_Decimal GetProperty_WithoutControl_Decimal(string propertyCode)
        {
            return (Property_WithoutControl_Decimal)getProperty(propertyCode);
        }

        public Property_WithoutControl_Date GetProperty_WithoutControl_Date(string propertyCode)
        {
            return (Property_WithoutControl_Date)getProperty(propertyCode);
        }

        public Property_WithoutControl_Time GetProperty_WithoutControl_Time(string propertyCode)
        {
            return (Property_WithoutControl_Time)getProperty(propertyCode);
        }

        public Property_WithoutControl_Boolean GetProperty_WithoutControl_Boolean(string propertyCode)
        {
            return (Property_WithoutControl_Boolean)getProperty(propertyCode);
        }

        /// <summary>
        /// Despite the StringList name, the result is cast to Property_WithoutControl_ItemList.
        /// </summary>
        public Property_WithoutControl_ItemList GetProperty_WithoutControl_StringList(string propertyCode)
        {
            return (Property_WithoutControl_ItemList)getProperty(propertyCode);
        }

        public Property_TextEdit_String GetProperty_TextEdit_String(string propertyCode)
        {
            return (Property_TextEdit_String)getProperty(propertyCode);
        }

        public Property_TextEdit_Integer GetProperty_TextEdit_Integer(string propertyCode)
        {
            return (Property_TextEdit_Integer)getProperty(propertyCode);
        }

        public Property_TextEdit_Decimal GetProperty_TextEdit_Decimal(string propertyCode)
        {
            return (Property_TextEdit_Decimal)getProperty(propertyCode);
        }

        public Property_DateEdit GetProperty_DateEdit(string propertyCode)
        {
            return (Property_DateEdit)getProperty(propertyCode);
        }

        public Property_TimeEdit GetProperty_TimeEdit(string propertyCode)
        {
            return (Property_TimeEdit)getProperty(propertyCode);
        }

        public Property_CheckBox GetProperty_CheckBox(string propertyCode)
        {
            return (Property_CheckBox)getProperty(propertyCode);
        }

        public Property_ComboBox_WithoutDisplayedItems GetProperty_ComboBox_Constant(string propertyCode)
        {
            return (Property_ComboBox_WithoutDisplayedItems)getProperty(propertyCode);
        }

        public Property_ComboBox_WithDisplayedItems GetProperty_ComboBox_Variable(string propertyCode)
        {
            return (Property_ComboBox_WithDisplayedItems)getProperty(propertyCode);
        }

        /// <summary>
        /// Returns the leaves of the inheritance tree below this extension, that is, the extensions
        /// that nothing else inherits from.
        /// </summary>
        public Extension[] GetInstantiableExtensions()
        {
            // We consider the MonoInheriting relationship.
            List<Extension> alreadyProcessedExtensions = new List<Extension>();

            List<Extension> instantiableExtensions = new List<Extension>();

            List<Extension> extensions = new List<Extension>();
            // The walk starts from this extension alone. If nothing inherits from it, the result
            // is just this extension.
            extensions.Add(this);

            buildInstantiableModeExtensions(alreadyProcessedExtensions, extensions, instantiableExtensions);

            return instantiableExtensions.ToArray();

        }

        /// <summary>
        /// The processed list keeps shared descendants from being visited twice, which also stops
        /// endless recursion on cycles.
        /// </summary>
        public static void buildInstantiableModeExtensions(List<Extension> alreadyProcessedExtensions, List<Extension> extensions, List<Extension> instantiableExtensions)
        {
            // For example, if B and C inherit from A and D inherits from C, starting at A yields
            // B, then D.
            foreach (Extension extension in extensions)
            {
                if (!alreadyProcessedExtensions.Contains(extension))
                {
                    List<Extension> subsidingExtension = new List<Extension>();

                    // We consider the MonoInheriting relationship.
                    foreach (MonoInheritingModeExtension MonoInheritingModeExtension in extension.EnumarateMonoInheritingModeExtensions__beingTheInheritedExtension())
                        if (MonoInheritingModeExtension != null)
                            subsidingExtension.Add(MonoInheritingModeExtension);

                    // We consider the MultiInheriting relationship.
                    if (extension is ModeExtension)
                        foreach (MultiInheritingModeExtension MultiInheritingModeExtension in ((ModeExtension)extension).EnumerateMultiInheritingModeExtensions__beingTheInheritedModeExtension())
                            subsidingExtension.Add(MultiInheritingModeExtension);

                    // The extension is marked before recursing, so a multi-inheriting extension
                    // reached through two parents is added only once.
                    alreadyProcessedExtensions.Add(extension);

                    // An extension with no inheriting extensions is a leaf and counts as
                    // instantiable.
                    if (subsidingExtension.Count == 0)
                        instantiableExtensions.Add(extension);
                    else
                        buildInstantiableModeExtensions(alreadyProcessedExtensions, subsidingExtension, instantiableExtensions);
                }
            }
        }

        public override string ToString()
        {
            // Displays the extension by its code.
            return Code;
        }
    }

    public abstract class BaseExtension : Extension
    {
        public BaseExtension(RuleSet dataStorage, string code) : base(dataStorage, code)
        {
        }
    }

    public abstract class ModeExtension : Extension
    {
        protected abstract MultiInheritingModeExtension findMultiInheritingModeExtension__beingTheInheritedModeExtension(string subCode);
        public MultiInheritingModeExtension FindMultiInheritingModeExtension__beingTheInheritedModeExtension(string subCode)
        {
            return findMultiInheritingModeExtension__beingTheInheritedModeExtension(subCode);
        }

        protected abstract IEnumerable<MultiInheritingModeExtension> enumerateMultiInheritingModeExtensions__beingTheInheritedModeExtension();
        public IEnumerable<MultiInheritingModeExtension> EnumerateMultiInheritingModeExtensions__beingTheInheritedModeExtension()
        {
            return enumerateMultiInheritingModeExtensions__beingTheInheritedModeExtension();
        }

        public ModeExtension(RuleSet dataStorage, string code) : base(dataStorage, code)
        {
        }

        /// <summary>
        /// Returns the core (inherited) extensions shared by both mode extensions, in the order of
        /// the other one; an empty list when the other is null.
        /// </summary>
        public List<Extension> GetBaseAndCommonCoreExtensions(ModeExtension theOtherModeExtension)
        {
            List<Extension> baseAndCommonCoreExtensions = new List<Extension>();

            if (theOtherModeExtension != null)
            {
                List<Extension> coreExtensions = new List<Extension>();
                // Both ancestor lists are gathered the same way. This extension's own list is used
                // only for membership tests.
                getCoreExtensions(this, ref coreExtensions);

                List<Extension> otherModeExtension_coreExtensions = new List<Extension>();
                getCoreExtensions(theOtherModeExtension, ref otherModeExtension_coreExtensions);

                // Keeps the other extension's order. For example, if this one's ancestors are [C,
                // A] and the other's are [A, B], the result is [A].
                foreach (Extension coreExtension in otherModeExtension_coreExtensions)
                {
                    if (coreExtensions.Contains(coreExtension))
                        baseAndCommonCoreExtensions.Add(coreExtension);
                }
            }

            return baseAndCommonCoreExtensions;
        }

        /// <summary>
        /// Walks up the inheritance chain, skipping extensions already collected; any other subtype
        /// throws.
        /// </summary>
        private static void getCoreExtensions(ModeExtension modeExtension, ref List<Extension> coreExtensions)
        {
            if (modeExtension is MonoInheritingModeExtension)
            {
                // Climbing stops at an inherited extension that is not a mode extension, such as a
                // base extension, because it has no further ancestors to walk.
                Extension inheritedExtension = ((MonoInheritingModeExtension)modeExtension).InheritedExtension;
                if (!coreExtensions.Contains(inheritedExtension))
                {
                    coreExtensions.Add(inheritedExtension);
                    if (inheritedExtension is ModeExtension)
                        getCoreExtensions((ModeExtension)inheritedExtension, ref coreExtensions);
                }
            }

            else if (modeExtension is MultiInheritingModeExtension)
            {
                // Every inherited mode extension is collected and then walked in turn; the
                // Contains check keeps a shared ancestor from being walked twice.
                foreach (ModeExtension ModeExtension in ((MultiInheritingModeExtension)modeExtension).InheritedModeExtensions__beingTheMultiInheritingExtension)
                {
                    if (!coreExtensions.Contains(ModeExtension))
                    {
                        coreExtensions.Add(ModeExtension);
                        getCoreExtensions(ModeExtension, ref coreExtensions);
                    }
                }
            }
            else
                throw new Exception();
        }
    }

    public abstract class MonoInheritingModeExtension : ModeExtension
    {
        /// <summary>
        /// Set only in the constructor, and used to identify this extension among those that
        /// inherit the same parent.
        /// </summary>
        public readonly string SubCode;

        protected abstract Extension inheritedExtension_();
        public Extension InheritedExtension
        {
            get
            {
                return inheritedExtension_();
            }
        }

        /// <summary>
        /// The inheritedExtension argument is not stored; InheritedExtension comes from the
        /// subclass override.
        /// </summary>
        public MonoInheritingModeExtension(RuleSet dataStorage, string code, Extension inheritedExtension, string subCode)
            : base(dataStorage, code)
        {
            SubCode = subCode;
        }
    }

    public abstract class MultiInheritingModeExtension : ModeExtension
    {
        protected abstract IEnumerable<ModeExtension> inheritedModeExtensions__beingTheMultiInheritingModeExtension_();
        public IEnumerable<ModeExtension> InheritedModeExtensions__beingTheMultiInheritingExtension
        {
            get
            {
                return inheritedModeExtensions__beingTheMultiInheritingModeExtension_();
            }
        }

        public MultiInheritingModeExtension(RuleSet dataStorage, string code, params MultiInheritedExtensionIdentification[] multiInheritedExtensionIdentifications)
            : base(dataStorage, code)
        {
        }
    }

    public static class PropertySelectedBaseExtension
    {
        /// <summary>
        /// Only properties that hold an item list can select a base extension; anything else
        /// throws.
        /// </summary>
        public static void RegisterInTheSelectingProperty(Property selectingProperty, IPropertySelectedBaseExtension propertySelectedBaseExtension)
        {
            if (!(selectingProperty is IProperty_WithValue_ItemList))
                throw new Exception();
            ((IProperty_WithValue_ItemList)selectingProperty).ManagedPropertySelectedBaseExtension = propertySelectedBaseExtension;
        }
    }

    #region ProductTypeSelectingExtension.

    public class ProductTypeSelectingExtension : BaseExtension
    {
        public BaseMasterAgreementSelectingExtension BaseMasterAgreementSelectingExtension;
        /// <summary>
        /// Used as this extension's Code, so only one such extension can exist per RuleSet.
        /// </summary>
        public const string UniqueCode = "ProductTypeSelecting";
        public const string SelectingPropertyCode = "MasterAgreementSelectingModeCode";

        public ProductTypeSelectingExtension(RuleSet dataStorage)
            : base(dataStorage, UniqueCode)
        { }

        protected override MonoInheritingModeExtension findMonoInheritingModeExtension__beingTheInheritedExtension(string subCode)
        {
            // Always returns null, whatever subCode is passed.
            return null;
        }

        protected override IEnumerable<MonoInheritingModeExtension> enumarateMonoInheritingModeExtensions__beingTheInheritedExtension()
        {
            // Yields one null item rather than an empty sequence, so callers that enumerate it
            // must handle a null entry.
            yield return null;
        }
    }


    #endregion ProductTypeSelectingExtension.
}
