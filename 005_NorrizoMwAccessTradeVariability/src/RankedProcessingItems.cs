/*
 * An ordered list of ranked processing item instances is shared by two keyed registries, one for
 * property instances and one for extension instances. Each registry pairs its dictionary with that
 * list, so every Add or Remove updates both in one call. Items therefore hold one common order,
 * which MoveBefore can rearrange. RankedProcessingItemDefinition pairs an item to move with the
 * item it should precede.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability;
public class RankedProcessingItemInstanceList : IEnumerable<IRankedProcessingItemInstance>
{
  private List<IRankedProcessingItemInstance> list = new();

  public RankedProcessingItemInstanceList() { }

  public void Add(IRankedProcessingItemInstance rankedProcessingItem)
  {
    list.Add(rankedProcessingItem);
  }

  public void Remove(IRankedProcessingItemInstance rankedProcessingItem)
  {
    list.Remove(rankedProcessingItem);
  }

  public void MoveBefore(IRankedProcessingItemInstance rankedProcessingItem_ToMove, IRankedProcessingItemInstance rankedProcessingItem_Before)
  {
    int index_ToMove = this.list.IndexOf(rankedProcessingItem_ToMove);
    int index_Before = this.list.IndexOf(rankedProcessingItem_Before);
    // Throws when the item already sits at or before the target, or when it is absent (its index
    // of -1 is never greater than the target's). An absent target with a present item passes this
    // check, and Insert at -1 then throws ArgumentOutOfRangeException.
    if (index_ToMove <= index_Before) throw new Exception();
    this.list.Remove(rankedProcessingItem_ToMove);
    // The removed item lay after the target, so the target's index is unchanged. Example:
    // [A,B,C,D] with MoveBefore(D,B) gives indices 3 and 1, becomes [A,B,C] after removal, then
    // [A,D,B,C].
    this.list.Insert(index_Before, rankedProcessingItem_ToMove);
  }

  public IEnumerator<IRankedProcessingItemInstance> GetEnumerator()
  {
    // Walks the live list, so adding or removing during enumeration makes List's enumerator throw
    // InvalidOperationException; iterate over ToList() when the list may change.
    foreach (IRankedProcessingItemInstance rankedProcessingItem in list)
    {
      yield return rankedProcessingItem;
    }
  }

  public List<IRankedProcessingItemInstance> ToList()
  {
    // A shallow copy: reordering it does not affect the shared order, but the item objects are the
    // same.
    return new List<IRankedProcessingItemInstance>(this.list);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
  {
    foreach (IRankedProcessingItemInstance rankedProcessingItem in list)
    {
      yield return rankedProcessingItem;
    }
  }
}

public class PropertyInstances
{
  public Dictionary<Property, PropertyInstance> dico;
  /// <summary>
  /// This list is owned by the caller and may be shared with other registries, so only instances
  /// added here are removed from it here.
  /// </summary>
  private RankedProcessingItemInstanceList rankedProcessingItemInstanceList;

  public PropertyInstances(RankedProcessingItemInstanceList rankedProcessingItemInstanceList)
  {
    dico = new();
    this.rankedProcessingItemInstanceList = rankedProcessingItemInstanceList;
  }

  public bool ContainsKey(Property property)
  {
    return dico.ContainsKey(property);
  }

  public PropertyInstance this[Property property] => dico[property];

  public void Add(Property property, PropertyInstance propertyInstance)
  {
    // Goes first so a duplicate key throws ArgumentException before the shared list is touched,
    // which keeps the two collections in step.
    dico.Add(property, propertyInstance);
    this.rankedProcessingItemInstanceList.Add(propertyInstance);
  }

  public void Remove(Property property)
  {
    // A missing key throws KeyNotFoundException here, before either collection changes.
    // List.Remove takes out only the first matching occurrence.
    PropertyInstance propertyInstance = dico[property];
    this.rankedProcessingItemInstanceList.Remove(propertyInstance);
    dico.Remove(property);
  }

  public Dictionary<Property, PropertyInstance>.ValueCollection Values => dico.Values;

  /// <summary>
  /// Overload resolution uses the argument's static interface type. Each overload casts the key to
  /// Property (InvalidCastException if it is not one), looks it up (KeyNotFoundException if absent)
  /// and casts the stored instance to the requested interface.
  /// </summary>
  public IPropertyInstance_WithValue Find(IProperty_WithValue property_WithValue)
  {
    Property property = (Property)property_WithValue;
    return (IPropertyInstance_WithValue)dico[property];
  }

  public IPropertyInstance_WithValue_String Find(IProperty_WithValue_String property_WithValue)
  {
    Property property = (Property)property_WithValue;
    return (IPropertyInstance_WithValue_String)dico[property];
  }

  public IPropertyInstance_WithValue_Integer Find(IProperty_WithValue_Integer property_WithValue)
  {
    Property property = (Property)property_WithValue;
    return (IPropertyInstance_WithValue_Integer)dico[property];
  }

  public IPropertyInstance_WithValue_Decimal Find(IProperty_WithValue_Decimal property_WithValue)
  {
    Property property = (Property)property_WithValue;
    return (IPropertyInstance_WithValue_Decimal)dico[property];
  }

  public IPropertyInstance_WithValue_Date Find(IProperty_WithValue_Date property_WithValue)
  {
    Property property = (Property)property_WithValue;
    return (IPropertyInstance_WithValue_Date)dico[property];
  }

  public IPropertyInstance_WithValue_Time Find(IProperty_WithValue_Time property_WithValue)
  {
    Property property = (Property)property_WithValue;
    return (IPropertyInstance_WithValue_Time)dico[property];
  }

  public IPropertyInstance_WithValue_Boolean Find(IProperty_WithValue_Boolean property_WithValue)
  {
    Property property = (Property)property_WithValue;
    return (IPropertyInstance_WithValue_Boolean)dico[property];
  }

  public IPropertyInstance_WithValue_ItemList Find(IProperty_WithValue_ItemList property_WithValue)
  {
    Property property = (Property)property_WithValue;
    return (IPropertyInstance_WithValue_ItemList)dico[property];
  }

  public IPropertyInstance_WithValue_ItemList_Constant Find(IProperty_WithValue_ItemList_Constant property_WithValue)
  {
    Property property = (Property)property_WithValue;
    return (IPropertyInstance_WithValue_ItemList_Constant)dico[property];
  }

  public IPropertyInstance_WithValue_ItemList_Variable Find(IProperty_WithValue_ItemList_Variable property_WithValue)
  {
    Property property = (Property)property_WithValue;
    return (IPropertyInstance_WithValue_ItemList_Variable)dico[property];
  }

  public IPropertyInstance_WithValue_ItemList_Variable_WithoutDisplayedItems Find(IProperty_WithValue_ItemList_Variable_WithoutDisplayedItems property_WithValue)
  {
    Property property = (Property)property_WithValue;
    return (IPropertyInstance_WithValue_ItemList_Variable_WithoutDisplayedItems)dico[property];
  }

  /// <summary>
  /// These overloads take concrete property types, so they index the dictionary directly without
  /// the key cast.
  /// </summary>
  public PropertyInstance_ComboBox_WithDisplayedItems_Variable Find(Property_ComboBox_WithDisplayedItems_Variable property_WithValue)
  {
    return (PropertyInstance_ComboBox_WithDisplayedItems_Variable)dico[property_WithValue];
  }

  public PropertyInstance_Button Find(Property_Button property)
  {
    return (PropertyInstance_Button)dico[property];
  }

  public PropertyInstance_DropDownButton Find(Property_DropDownButton property)
  {
    return (PropertyInstance_DropDownButton)dico[property];
  }

  public PropertyInstance_Grid Find(Property_Grid property)
  {
    return (PropertyInstance_Grid)dico[property];
  }

  public IPropertyInstance_WithValue_CheckedItemList Find(IProperty_WithValue_CheckedItemList property_WithValue)
  {
    Property property = (Property)property_WithValue;
    return (IPropertyInstance_WithValue_CheckedItemList)dico[property];
  }
}

public class NextExtensionInstances : IEnumerable<ExtensionInstance>
{
  private Dictionary<Extension, ExtensionInstance> dico;
  private RankedProcessingItemInstanceList rankedProcessingItemList;

  public NextExtensionInstances(RankedProcessingItemInstanceList rankedProcessingItemInstanceList)
  {
    dico = new();
    rankedProcessingItemList = rankedProcessingItemInstanceList;
  }

  public bool ContainsKey(Extension extension)
  {
    return dico.ContainsKey(extension);
  }

  public ExtensionInstance this[Extension extension] => dico[extension];

  public void Add(Extension extension, ExtensionInstance extensionInstance)
  {
    dico.Add(extension, extensionInstance);
    rankedProcessingItemList.Add(extensionInstance);
  }

  public void Remove(Extension extension)
  {
    ExtensionInstance extensionInstance = dico[extension];
    rankedProcessingItemList.Remove(extensionInstance);
    dico.Remove(extension);
  }

  /// <summary>
  /// Removing one entry per step keeps i equal to the current Count minus one, so ElementAt(i)
  /// stays in range. ElementAt scans from the start each time, so clearing n entries costs O(n²).
  /// Entries of the shared list that were not added here stay in it.
  /// </summary>
  public void Clear()
  {
    for (int i = dico.Count - 1; i >= 0; i--)
    {
      KeyValuePair<Extension, ExtensionInstance> pair = dico.ElementAt(i);
      Extension extension = pair.Key;
      ExtensionInstance extensionInstance = pair.Value;
      rankedProcessingItemList.Remove(extensionInstance);
      dico.Remove(extension);
    }
  }

  /// <summary>
  /// A live view, and enumeration follows dictionary order rather than the ranked order held in the
  /// shared list.
  /// </summary>
  public Dictionary<Extension, ExtensionInstance>.ValueCollection Values => dico.Values;

  public Dictionary<Extension, ExtensionInstance> ToDictionary()
  {
    // A shallow copy, so callers can call Remove or Clear while iterating over it.
    return new Dictionary<Extension, ExtensionInstance>(this.dico);
  }

  public IEnumerator<ExtensionInstance> GetEnumerator()
  {
    foreach (ExtensionInstance extensionInstance in dico.Values)
    {
      yield return extensionInstance;
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
  {
    return GetEnumerator();
  }
}

/// <summary>
/// Holds only data. The two fields take the same roles as the parameters of
/// RankedProcessingItemInstanceList.MoveBefore, but typed as IRankedProcessingItem.
/// </summary>
public class RankedProcessingItemDefinition
{
  public IRankedProcessingItem RankedProcessingItem_ToMove;
  public IRankedProcessingItem RankedProcessingItem_Before;

  public RankedProcessingItemDefinition(IRankedProcessingItem rankedProcessingItem_ToMove, IRankedProcessingItem rankedProcessingItem_Before)
  {
    this.RankedProcessingItem_ToMove = rankedProcessingItem_ToMove;
    this.RankedProcessingItem_Before = rankedProcessingItem_Before;
  }
}
