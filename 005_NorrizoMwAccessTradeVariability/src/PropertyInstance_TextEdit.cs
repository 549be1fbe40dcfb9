/*
 * Provides a labelled DevExpress TextEdit for a property, plus three variants holding a string, a
 * nullable long and a nullable decimal. The shared buildControl creates the edit, opens a
 * BeginInit bracket, names and places it through the base class, and wires validation. Each
 * variant's buildControl then sets its mask and closes the bracket with EndInit. Before a typed
 * value is accepted, Validating asks both the typed instance and PropertyInstance_WithValue
 * whether to cancel. Writes into the edit happen inside beginEdit, so IsDirectUserAction is false
 * while they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Data.Helpers;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using log4net;

namespace Norrizo.MwAccess.TradeVariability {
//============================================================================================================
public abstract class PropertyInstance_TextEdit : PropertyInstance_LabelAndControl {
//-------------------------------------------------------------------------------------------------------------------
public Property_TextEdit Property;

//-------------------------------------------------------------------------------------------------------------------
protected override Control getControlWithValue() {
  // This field holds the value while the control exists; when it is null, the base Value property
  // falls back to its stored string field.
  return textEdit;
}

public DevExpress.XtraEditors.TextEdit textEdit; // Not created => null

//-------------------------------------------------------------------------------------------------------------------
public PropertyInstance_TextEdit(ExtensionInstance extensionInstance, Property_TextEdit property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings) {
  Property = property;
}
//-------------------------------------------------------------------------------------------------------------------
protected override void buildControl(bool isRestoring) {
  // The base call builds the label and sets its colour before the edit box exists.
  base.buildControl(isRestoring);

  textEdit = new DevExpress.XtraEditors.TextEdit();
  // The bracket opened here is closed only in each subclass's buildControl, after its mask is set,
  // so this method must be reached through those overrides.
  textEdit.Properties.BeginInit(); // No more notifications of changes from the control

  // textEdit must be assigned before this call, because the helper reads it back through
  // getControlWithValue to set its name, size, location and tab index.
  controlNaming_drawing_addingToTabPage("textEdit", isRestoring);
  textEdit.ToolTipController = TabPageControlManagerInstance.GetToolTipController();

  textEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
  // WinForms raises Validating before Validated and skips Validated when Validating cancels, so
  // controlValueChanged only sees values that passed controlValueChanging.
  textEdit.Validated += controlValueChanged;
  textEdit.Validating += controlValueChanging;
}
//-------------------------------------------------------------------------------------------------------------------
protected override void removeControl(bool justRemovingTheControlNotThePropertyInstance) {
  base.removeControl(justRemovingTheControlNotThePropertyInstance);

  // A control that was never built has no handlers to detach and nothing to dispose.
  if (textEdit == null) return;
  textEdit.Properties.BeginInit();
  // The handlers are detached before the control leaves the tab page, so validation during removal
  // no longer reaches this instance.
  textEdit.Validated -= controlValueChanged;
  textEdit.Validating -= controlValueChanging;
  controlRemovingFromTabPage(justRemovingTheControlNotThePropertyInstance);
  textEdit.Properties.EndInit(); // When to do it: See annotation at ComboBox_Edit class

  performLayoutOfTabPage();
  // Once textEdit is null, getTheControlValue returns "". The public RemoveControl in the base
  // class copies the text into the stored field before this runs, so the value survives.
  textEdit.Dispose(); textEdit = null;
}

//-------------------------------------------------------------------------------------------------------------------
public override void DeleteRegistering() { // Retrieve references to all other objects so that the GC can destroy the current property instance
  // Each level declares its own Property field hiding the base one, so each level clears its own
  // before passing the call up.
  Property = null;

  base.DeleteRegistering();
}

#region GETTERS & SETTERS
protected override void modifyReadOnlyStateOfTheControl(bool isReadOnly) {
  // Without a control there is nothing to set; RestoreControl applies the read-only state again
  // after rebuilding.
  if (textEdit == null) return;
  textEdit.Properties.ReadOnly = isReadOnly;
}

protected override string getTheControlValue() {
  // "" rather than null, so the empty checks in resetErrorState and setLabelForeColor treat a
  // missing control as an undefined value.
  if (textEdit == null) return "";
  return textEdit.Text;
}

protected override void setTheControlValue(string value) {
  // The token raises controlActionDepth for the assignment, and the using block lowers it again
  // even if the assignment throws.
  using(beginEdit()) {
    textEdit.Text = value;
  }
}
#endregion
//-------------------------------------------------------------------------------------------------------------------
#region EVENT MANAGEMENT
private void controlValueChanging(object sender, System.ComponentModel.CancelEventArgs e) {
  // Leaving the field without changing the text skips both checks.
  if (PriorValue == textEdit.Text) return;

  // RestoreControl clears this flag while it writes the stored value back, which turns these
  // checks off.
  if (IsValueChangingActivated) {
    bool isCancelTypedValue;

    // The typed instance sees the raw text first; if it cancels, focus stays in the box and the
    // shared check is not run.
    isCancelTypedValue = TypedPropertyInstance.BeforeChanging(PriorValue, textEdit.Text);
    if (isCancelTypedValue) {
      e.Cancel = isCancelTypedValue;
      return;
    }

    object convertedValue;
    // The value is converted according to the concrete subclass, so the shared check receives a
    // long, a decimal or the raw string rather than display text.
    if (this is PropertyInstance_TextEdit_Integer) convertedValue = PropertyInstance_WithValue_Integer.ConvertGuiValueToNullableLong(textEdit.Text, ((IProperty_WithValue_Integer)Property).HasThousandGroupSeparator);
    else if (this is PropertyInstance_TextEdit_Decimal) convertedValue = PropertyInstance_WithValue_Decimal.ConvertGuiValueToNullableDecimal(textEdit.Text);
    else convertedValue = textEdit.Text;
    // The out parameter overwrites the earlier false, so this check alone decides the final
    // cancel.
    PropertyInstance_WithValue.ControlValueChanging(this, convertedValue, out isCancelTypedValue); // The new and converted value is requested to check it
    e.Cancel = isCancelTypedValue;
  }
}
#endregion // (EVENT MANAGEMENT)

  protected override void setErrorState() {
    base.setErrorState();
    // The base call turns the label red and registers the error; this line also turns the typed
    // text red.
    if (textEdit != null) textEdit.ForeColor = Color.Red;
  }

  protected override void resetErrorState() {
    base.resetErrorState();
    // The text returns to black, while the base call decides between a blue or black label from
    // the remaining value.
    if (textEdit != null) textEdit.ForeColor = Color.Black;
  }
//-------------------------------------------------------------------------------------------------------------------
  /// <summary>
  /// When the extension is updated, the price currency can change size => Need to change box size
  /// </summary>
  public void ResizeBoxDueToCurrency() {
    // The layout data is refreshed even when the control is hidden, so the next build uses the new
    // box size.
    PropertyControlLayoutData_ForControlSetup = PropertyControlLayoutInstance.GetData_ForControlSetup();
    if (IsControlDisplayed) {
      // Layout is suspended during the resize and resumed by performLayoutOfTabPage below.
      suspendLayoutOfTabPage();

      textEdit.Size = new System.Drawing.Size(PropertyControlLayoutData_ForControlSetup.Box_Width, PropertyControlLayoutData_ForControlSetup.Box_Height);
      performLayoutOfTabPage();
    }
  }
} // (End of class PropertyInstance_TextEdit)
//============================================================================================================
public class PropertyInstance_TextEdit_String: PropertyInstance_TextEdit, IPropertyInstance_WithValue_String {
//------------------------------------------------------------------------------------------------------------
public Property_TextEdit_String Property;

//------------------------------------------------------------------------------------------------------------
public TypedPropertyInstance_String TypedPropertyInstance {
  get { return typedPropertyInstance; }
  set { typedPropertyInstance = value; }
} TypedPropertyInstance_String typedPropertyInstance;

/// <summary>
/// Both the base TypedPropertyInstance and controlValueChanging reach the typed instance through
/// this method; it stays null until the setter is used.
/// </summary>
protected override TypedPropertyInstance_WithValue getTypedPropertyInstance_WithValue() {
  return typedPropertyInstance;
}
//-------------------------------------------------------------------------------------------------------------------
public PropertyInstance_TextEdit_String(ExtensionInstance extensionInstance, Property_TextEdit_String property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings) {
  Property = property;
}
//-------------------------------------------------------------------------------------------------------------------
protected override void buildControl(bool isRestoring) {
  base.buildControl(isRestoring);
  // A string edit has no mask, so the bracket opened in PropertyInstance_TextEdit.buildControl is
  // closed straight away.
  textEdit.Properties.EndInit();
  performLayoutOfTabPage();
}
//-------------------------------------------------------------------------------------------------------------------
public override void DeleteRegistering() { // Retrieve references to all other objects so that the GC can destroy the current property instance
  Property = null;

  base.DeleteRegistering();
}
//-------------------------------------------------------------------------------------------------------------------
}
//============================================================================================================
public class PropertyInstance_TextEdit_Integer: PropertyInstance_TextEdit, IPropertyInstance_WithValue_Integer {
//------------------------------------------------------------------------------------------------------------
public Property_TextEdit_Integer Property;

//------------------------------------------------------------------------------------------------------------
public System.Nullable<long> ValueInteger {
  // Reading and writing go through the shared integer helpers, which work from the string Value.
  get { return PropertyInstance_WithValue_Integer.GetValue(this); }
  set { PropertyInstance_WithValue_Integer.SetValue(this, value); }
}

protected override void setTheControlValue(string guiValue) {
  using(beginEdit()) {
    // EditValue takes the converted number so the mask formats it. The separator flag is passed as
    // true here, whereas controlValueChanging passes the property's own setting.
    textEdit.EditValue = PropertyInstance_WithValue_Integer.ConvertGuiValueToNullableLong(guiValue, true);
  }
}

public TypedPropertyInstance_Integer TypedPropertyInstance {
  get { return typedPropertyInstance; }
  set { typedPropertyInstance = value; }
} TypedPropertyInstance_Integer typedPropertyInstance;

protected override TypedPropertyInstance_WithValue getTypedPropertyInstance_WithValue() {
  return typedPropertyInstance;
}
//-------------------------------------------------------------------------------------------------------------------
public PropertyInstance_TextEdit_Integer(ExtensionInstance extensionInstance, Property_TextEdit_Integer property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings) {
  Property = property;
}
//-------------------------------------------------------------------------------------------------------------------
protected override void buildControl(bool isRestoring) {
  base.buildControl(isRestoring);

  // An explicit DevExpress mask takes priority. Next, "n0" gives grouped digits with no decimals,
  // kept as the display format when the box is unfocused. Otherwise the box stays unmasked.
  if (Property.DevExpressEditMask != null) {
    textEdit.Properties.Mask.MaskType = MaskType.Numeric;
    textEdit.Properties.Mask.EditMask = Property.DevExpressEditMask;
  } else if (Property.HasThousandGroupSeparator == true) {
    textEdit.Properties.Mask.MaskType = MaskType.Numeric;
    textEdit.Properties.Mask.EditMask = "n0";
    textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
  }
  // else no mask set

  textEdit.Properties.EndInit(); // When to do it: See annotation at ComboBox_Edit class
  performLayoutOfTabPage();
}
//-------------------------------------------------------------------------------------------------------------------
public override void DeleteRegistering() { // Retrieve references to all other objects so that the GC can destroy the current property instance
  Property = null;

  base.DeleteRegistering();
}
//-------------------------------------------------------------------------------------------------------------------
}
//============================================================================================================
public class PropertyInstance_TextEdit_Decimal: PropertyInstance_TextEdit, IPropertyInstance_WithValue_Decimal {
//------------------------------------------------------------------------------------------------------------
public Property_TextEdit_Decimal Property;

public PropertyInstance_TextEdit_Decimal(ExtensionInstance extensionInstance, Property_TextEdit_Decimal property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings) {
  Property = property;
}

//------------------------------------------------------------------------------------------------------------
public System.Nullable<decimal> ValueDecimal {
  get { return PropertyInstance_WithValue_Decimal.GetValue(this); }
  set {
    // object.Equals treats two nulls as equal, so assigning the current value, null included, runs
    // no change path.
    if (object.Equals(ValueDecimal, value)) return;
    PropertyInstance_WithValue_Decimal.SetValue(this, value);
  }
}

protected override void setTheControlValue(string guiValue) {
  using(beginEdit()) {
    // The string is parsed into a nullable decimal so the numeric mask formats it.
    textEdit.EditValue = PropertyInstance_WithValue_Decimal.ConvertGuiValueToNullableDecimal(guiValue);
  }
}

protected override string getTheControlValue() {
  // The null-conditional read makes a missing control yield null, which returns "" below.
  var guiValue = textEdit?.Text;
  
  if (string.IsNullOrEmpty(guiValue))
    return "";

  // The display text is parsed and written back in XML form, so Value and PriorValue are compared
  // in that form rather than with grouping separators.
  decimal value = PropertyInstance_WithValue_Decimal.ConvertGuiValueToDecimal(guiValue);
  return PropertyInstance_WithValue_Decimal.ConvertDecimalToXmlValue(value);
}

public TypedPropertyInstance_Decimal TypedPropertyInstance {
  get { return typedPropertyInstance; }
  set { typedPropertyInstance = value; }
} TypedPropertyInstance_Decimal typedPropertyInstance;

protected override TypedPropertyInstance_WithValue getTypedPropertyInstance_WithValue() {
  return typedPropertyInstance;
}

protected override void buildControl(bool isRestoring) {
  base.buildControl(isRestoring);

  // The first match wins: the explicit property mask, then Property.Code, then specific instance
  // Keys, then two more codes, then the default. For example, "##0.00####" shows 1.5 as 1.50 and
  // accepts up to six decimals.
  textEdit.Properties.Mask.MaskType = MaskType.Numeric;
  if (Property.DevExpressEditMask != null) {
    textEdit.Properties.Mask.EditMask = Property.DevExpressEditMask;
  } else if (Property.Code == "Party{0}FeeAmount") {
    textEdit.Properties.Mask.EditMask = "###,###,###,###,##0.00";
  } else if (this.Key == "EQ_OP__StrikePrice") {
    textEdit.Properties.Mask.EditMask = "###,###,###,###,##0.00####";
  } else if (this.Key == "EQ_OP__PricePerOptionValue") {
    // The cast requires typedPropertyInstance to be set to this type before the control is built;
    // a non-null _AEJ_ allows three more decimals than the other branch.
    if (((__EQ_OP__PricePerOptionValue)this.typedPropertyInstance).__EQ_OP_._AEJ_ != null) {
      textEdit.Properties.Mask.EditMask = "###,###,###,###,##0.00######";
    } else {
      textEdit.Properties.Mask.EditMask = "###,###,###,###,##0.00###";
    }
  } else if (this.Key == "EQ_VO__VolatilityStrike") {
    textEdit.Properties.Mask.EditMask = "###,###,###,###,##0.00";
  } else if (this.Key == "EQ_VO__VarianceStrikePrice") {
    textEdit.Properties.Mask.EditMask = "###,###,###,###,##0.00##";
  } else if (this.Key == "EQ_VO__VegaNotionalAmount") {
    textEdit.Properties.Mask.EditMask = "###,###,###,###,##0.00";
  } else if (this.Property.Code == "PricePerOptionPercentage") {
    textEdit.Properties.Mask.EditMask = "###,###,###,###,##0.00###";
  } else if (this.Property.Code == "StrikePercentage") {
    textEdit.Properties.Mask.EditMask = "###,###,###,###,##0.00###";
  } else {
    textEdit.Properties.Mask.EditMask = "###,###,###,###,##0.00####";
  }

  textEdit.Properties.Mask.MaskType = MaskType.Numeric;
  textEdit.Properties.Mask.UseMaskAsDisplayFormat = true; // Without this line, a 'display format' may be displayed instead of the mask

  // This closes the bracket opened in PropertyInstance_TextEdit.buildControl, after the mask is
  // complete.
  textEdit.Properties.EndInit(); // When to do it: See annotation at ComboBox_Edit class
  performLayoutOfTabPage();
}
//-------------------------------------------------------------------------------------------------------------------
public override void DeleteRegistering() { // Retrieve references to all other objects so that the GC can destroy the current property instance
  Property = null;

  base.DeleteRegistering();
}
}
//============================================================================================================
} // (End of namespace TradeVariability)
