/*
 * Declares the contracts through which the framework handles definitions and per-trade instances
 * without knowing their concrete classes. These cover extension kinds and the mode extensions tied
 * to them, property definitions by value type, property instances by value type, and tab-index
 * layouts. A definition interface states what all trades share, such as the code or the column
 * descriptions. An instance interface holds one trade's value as text in Value and, per type,
 * through a typed accessor. Each typed instance interface re-declares Property and
 * TypedPropertyInstance with new and a narrower type, so a holder of the typed interface needs no
 * cast. PropertyInstance_Grid follows this pattern by implementing Property explicitly.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Norrizo.MwAccess.TradeVariability
{
	#region Ranking and identification

	/// <summary>A definition (extension or property) that has a rank in the processing order.</summary>
	public interface IRankedProcessingItem
	{
	}

	/// <summary>An instance (extension or property instance) that has a rank in the processing order.</summary>
	public interface IRankedProcessingItemInstance
	{
	}

	/// <summary>Anything that identifies a property: a Property itself or a PropertyIdentification.</summary>
	public interface IPropertyIdentifying
	{
	}

	public interface IExtensionIdentificationWithSharedInfoExtensionSubscribings
	{
		/// <summary>
		/// Receives the subscribings as an array through a method, unlike the dictionary getters
		/// below.
		/// </summary>
		void SetSharedInfoExtensionSubscribings(SharedInfoExtensionSubscribing[] sharedInfoExtensionSubscribings);
	}

	#endregion

	#region Extensions

	/// <summary>A base extension created when its selecting property takes a value.</summary>
	public interface IPropertySelectedBaseExtension
	{
		Property SelectingProperty { get; }
	}

	/// <summary>A mode extension chosen by the value of a selecting item-list property.</summary>
	public interface IPropertySelectedModeExtension
	{
	}

	/// <summary>An extension under which child shared-info extensions hang.</summary>
	public interface ICommonParentExtensionOfChildBaseSharedInfoExtension
	{
		/// <summary>
		/// Getter only: callers can change the children through the dictionary but cannot replace
		/// it.
		/// </summary>
		Dictionary<string, ChildBaseSharedInfoExtension> ChildBaseSharedInfoExtensions { get; }
	}

	/// <summary>The document type extension or one of its modes.</summary>
	public interface IDocumentTypeExtension : ICommonParentExtensionOfChildBaseSharedInfoExtension
	{
		/// <summary>
		/// The document-type, master-agreement, shared-info and optional supplement families share
		/// one shape. The base interface lists its MonoInheritingMode extensions, and the matching
		/// mode interface adds its MultiInheritingMode ones, each keyed by string.
		/// </summary>
		Dictionary<string, MonoInheritingModeDocumentTypeExtension> MonoInheritingModeExtensions__beingTheInheritedExtension { get; }
	}

	/// <summary>The master agreement selecting extension or one of its modes.</summary>
	public interface IMasterAgreementSelectingExtension : ICommonParentExtensionOfChildBaseSharedInfoExtension
	{
		Dictionary<string, MonoInheritingModeMasterAgreementSelectingExtension> MonoInheritingModeExtensions__beingTheInheritedExtension { get; }
	}

	/// <summary>A shared-info extension or one of its modes.</summary>
	public interface ISharedInfoExtension
	{
		Dictionary<string, MonoInheritingModeSharedInfoExtension> MonoInheritingModeExtensions__beingTheInheritedExtension { get; }
		/// <summary>
		/// Keyed by string. SharedInfoExtensionSubscribing is also the type that the percent-input
		/// contributor interfaces expose.
		/// </summary>
		Dictionary<string, SharedInfoExtensionSubscribing> SharedInfoExtensionSubscribings_beingTheSharedInfoExtension { get; }
	}

	public interface ISupplementExtension : ICommonParentExtensionOfChildBaseSharedInfoExtension
	{
	}

	/// <summary>An optional supplement (or one of its modes) that mode supplements can inherit.</summary>
	public interface ISupplementExtensionOptionalInheritable : ISupplementExtension
	{
		Dictionary<string, MonoInheritingModeSupplementExtensionOptional> MonoInheritingModeExtensionsOptional__beingTheInheritedExtensionOptional { get; }
	}

	public interface IModeDocumentTypeExtension : IDocumentTypeExtension, IPropertySelectedModeExtension
	{
		Dictionary<string, MultiInheritingModeDocumentTypeExtension> MultiInheritingModeExtensions__beingTheInheritedModeExtension { get; }
	}

	public interface IMasterAgreementSelectingModeExtension : IMasterAgreementSelectingExtension, IPropertySelectedModeExtension
	{
		Dictionary<string, MultiInheritingModeMasterAgreementSelectingExtension> MultiInheritingModeExtensions__beingTheInheritedModeExtension { get; }
	}

	public interface IModeSharedInfoExtension : ISharedInfoExtension
	{
		Dictionary<string, MultiInheritingModeSharedInfoExtension> MultiInheritingModeExtensions__beingTheInheritedModeExtension { get; }
	}

	public interface IModeSupplementExtensionOptional : ISupplementExtensionOptionalInheritable, IPropertySelectedModeExtension, ICommonParentExtensionOfChildBaseSharedInfoExtension
	{
		Dictionary<string, MultiInheritingModeSupplementExtensionOptional> MultiInheritingModeExtensionsOptional__beingTheInheritedModeExtensionOptional { get; }
	}

	#endregion

	#region Property definitions with a value

	public interface IProperty_WithValue
	{
		/// <summary>
		/// Code identifies the property; PropertyInstance_Grid also uses it as the name of its
		/// DataTable.
		/// </summary>
		string Code { get; }
		/// <summary>
		/// Both DataTable property kinds pass IsValuePropagatedToTradeSetLegs.False to their base.
		/// </summary>
		IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs { get; }
	}

	public interface IProperty_WithValue_String : IProperty_WithValue
	{
	}

	public interface IProperty_WithValue_Integer : IProperty_WithValue
	{
		bool HasThousandGroupSeparator { get; }
	}

	public interface IProperty_WithValue_Decimal : IProperty_WithValue
	{
	}

	public interface IProperty_WithValue_Date : IProperty_WithValue
	{
	}

	public interface IProperty_WithValue_Time : IProperty_WithValue
	{
	}

	public interface IProperty_WithValue_Boolean : IProperty_WithValue
	{
		/// <summary>
		/// Unlike the other definition members, this link is settable, so an implementer must
		/// accept a new extension after construction.
		/// </summary>
		BaseSupplementExtensionOptional ManagedBaseSupplementExtensionOptional { get; set; }
	}

	public interface IProperty_WithValue_ItemList : IProperty_WithValue
	{
		/// <summary>
		/// Settable in the same way as ManagedBaseSupplementExtensionOptional.
		/// </summary>
		IPropertySelectedBaseExtension ManagedPropertySelectedBaseExtension { get; set; }
	}

	public interface IProperty_WithValue_ItemList_Constant : IProperty_WithValue_ItemList
	{
		string[] Items { get; }
		/// <summary>The item a new trade starts with (null: none).</summary>
		string SelectedItem { get; }
	}

	public interface IProperty_WithValue_ItemList_Variable : IProperty_WithValue_ItemList
	{
	}

	public interface IProperty_WithValue_ItemList_Variable_WithoutDisplayedItems : IProperty_WithValue_ItemList_Variable
	{
	}

	public interface IProperty_WithValue_CheckedItemList : IProperty_WithValue
	{
		Dictionary<string, string> Tokens_XmlNodeNames { get; }
	}

	public interface IProperty_WithValue_DataTable : IProperty_WithValue
	{
		/// <summary>
		/// Property_DataTable returns its own descriptions here, and Property_Grid returns its
		/// GridColumnDescriptions. A grid instance builds its columns in this order, with the first
		/// column as the key.
		/// </summary>
		DataTableColumnDescription[] DataTableColumnDescriptions { get; }
	}

	#endregion

	#region Property instances with a value

	public interface IPropertyInstance_WithValue
	{
		IProperty_WithValue Property { get; }
		/// <summary>
		/// The text form is common to every kind; the typed interfaces below add a typed accessor
		/// beside it, such as ValueInteger.
		/// </summary>
		string Value { get; set; }
		void SetValue(string value);
		bool IsDirectUserAction { get; }
		TypedPropertyInstance_WithValue TypedPropertyInstance { get; }
		bool HasValueBeenInitializedFromXml { get; set; }
	}

	/// <summary>A property instance that reads and writes XML nodes through its adapter.</summary>
	public interface IPropertyInstance_WithPropertyXmlAdapterInstance
	{
		/// <summary>
		/// May be null; PropertyInstance_Grid then treats the property as having no XML adapters.
		/// </summary>
		PropertyXmlAdapterInstance PropertyXmlAdapterInstance { get; }
	}

	public interface IPropertyInstance_WithErrorMessage
	{
		string ErrorMessage { get; set; }
	}

	public interface IPropertyInstance_WithValue_String : IPropertyInstance_WithValue
	{
		/// <summary>
		/// Re-declared with new and a setter, so an implementer provides this typed member as well
		/// as the base get-only one, as two members or through an explicit implementation.
		/// </summary>
		new TypedPropertyInstance_String TypedPropertyInstance { get; set; }
	}

	public interface IPropertyInstance_WithValue_Integer : IPropertyInstance_WithValue
	{
		/// <summary>
		/// Null means there is no value.
		/// </summary>
		long? ValueInteger { get; set; }
		new TypedPropertyInstance_Integer TypedPropertyInstance { get; set; }
	}

	public interface IPropertyInstance_WithValue_Decimal : IPropertyInstance_WithValue
	{
		decimal? ValueDecimal { get; set; }
		new TypedPropertyInstance_Decimal TypedPropertyInstance { get; set; }
	}

	public interface IPropertyInstance_WithValue_Date : IPropertyInstance_WithValue
	{
		DateTime? ValueDate { get; set; }
		new TypedPropertyInstance_Date TypedPropertyInstance { get; set; }
	}

	public interface IPropertyInstance_WithValue_Time : IPropertyInstance_WithValue
	{
		DateTime? ValueTime { get; set; }
		new TypedPropertyInstance_Time TypedPropertyInstance { get; set; }
	}

	public interface IPropertyInstance_WithValue_Boolean : IPropertyInstance_WithValue
	{
		/// <summary>
		/// Narrows Property so that ManagedBaseSupplementExtensionOptional is reachable without a
		/// cast.
		/// </summary>
		new IProperty_WithValue_Boolean Property { get; }
		bool ValueBoolean { get; set; }
		new TypedPropertyInstance_Boolean TypedPropertyInstance { get; set; }
	}

	public interface IPropertyInstance_WithValue_ItemList : IPropertyInstance_WithValue
	{
		new IProperty_WithValue_ItemList Property { get; }
		string[] GetItemList();
		void InitializeItemList();
		/// <summary>
		/// Settable, so the whole dictionary of mode extensions can be replaced, not only its
		/// content.
		/// </summary>
		Dictionary<string, IPropertySelectedModeExtension> ManagedPropertySelectedModeExtensions { get; set; }
		/// <summary>
		/// Get-only here; the constant and the variable-without-displayed-items interfaces add a
		/// setter, while the plain variable one keeps it get-only.
		/// </summary>
		new TypedPropertyInstance_ItemList TypedPropertyInstance { get; }
	}

	public interface IPropertyInstance_WithValue_ItemList_Constant : IPropertyInstance_WithValue_ItemList
	{
		new IProperty_WithValue_ItemList_Constant Property { get; }
		new TypedPropertyInstance_ItemList_Constant TypedPropertyInstance { get; set; }
	}

	public interface IPropertyInstance_WithValue_ItemList_Constant_WithoutDisplayedItems : IPropertyInstance_WithValue_ItemList_Constant
	{
		/// <summary>
		/// Among the item-list kinds, only the without-displayed-items ones let callers replace the
		/// items.
		/// </summary>
		void SetItemList(string[] items);
	}

	public interface IPropertyInstance_WithValue_ItemList_Variable : IPropertyInstance_WithValue_ItemList
	{
		new IProperty_WithValue_ItemList_Variable Property { get; }
		new TypedPropertyInstance_ItemList_Variable TypedPropertyInstance { get; }
	}

	public interface IPropertyInstance_WithValue_ItemList_Variable_WithoutDisplayedItems : IPropertyInstance_WithValue_ItemList_Variable
	{
		new IProperty_WithValue_ItemList_Variable_WithoutDisplayedItems Property { get; }
		new TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems TypedPropertyInstance { get; set; }
		void SetItemList(string[] items);
	}

	public interface IPropertyInstance_WithValue_CheckedItemList : IPropertyInstance_WithValue
	{
		new IProperty_WithValue_CheckedItemList Property { get; }
		new TypedPropertyInstance_CheckedItemList TypedPropertyInstance { get; set; }
		/// <summary>
		/// Takes PropertyInstance_CheckedComboBoxEditItem objects rather than strings.
		/// </summary>
		void SetItemList(PropertyInstance_CheckedComboBoxEditItem[] items);
	}

	public interface IPropertyInstance_WithValue_DataTable : IPropertyInstance_WithValue
	{
		/// <summary>
		/// Implemented by PropertyInstance_Grid. DataTable is the table bound to its grid, and
		/// AppendNewRowWithReadXmlValues adds a row read from XML without writing it back.
		/// DeleteAllRows deletes every row, and each deletion reaches the XML adapters.
		/// </summary>
		new IProperty_WithValue_DataTable Property { get; }
		DataTable DataTable { get; }
		new TypedPropertyInstance_DataTable TypedPropertyInstance { get; set; }
		void AppendNewRowWithReadXmlValues(List<string> columnNames, List<string> xmlNodeInnerTexts);
		void DeleteAllRows();
	}

	#endregion

	#region Layout

	public interface IPropertyControlLayout_Several_TabIndex
	{
		PropertyIdentification[] PropertyIdentifications_TabIndex { get; }
	}

	/// <summary>
	/// Pairs a layout with the property instance and layout instance that hold the tab index.
	/// PropertyInstance_TabIndex is settable, while the layout instance is get-only.
	/// </summary>
	public interface IPropertyControlLayoutInstance_Several_TabIndex
	{
		IPropertyControlLayout_Several_TabIndex PropertyControlLayout { get; }
		PropertyInstance_WithControlLayout PropertyInstance_TabIndex { get; set; }
		PropertyControlLayoutInstance PropertyControlLayoutInstance_TabIndex { get; }
		void SwitchFromPriorToFirstOtherExisting_TabIndex(List<PropertyControlLayoutInstance> theCurrentlyRemovedPropertyControlLayoutInstances_TabIndex);
		void SwitchFromCurrentToNew_TabIndex(PropertyControlLayoutInstance theNewPropertyControlLayoutInstance);
	}

	#endregion
}
