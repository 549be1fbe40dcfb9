using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using log4net;

namespace Norrizo.MwAccess.TradeVariability {
//============================================================================================================
public abstract class PropertyInstance_LabelAndControl : PropertyInstance_WithControl, IPropertyInstance_WithValue, IPropertyInstance_WithErrorMessage {
private static ILog log = LogManager.GetLogger(typeof(PropertyInstance_LabelAndControl));

//-------------------------------------------------------------------------------------------------------------------
public Property_LabelAndControl Property;

//-------------------------------------------------------------------------------------------------------------------
#region FIELD, GETTER, SETTER AND PROPERTY FOR IPropertyInstance_WithValue
IProperty_WithValue IPropertyInstance_WithValue.Property {
  get { return Property; }
}

/// <summary>
/// Returns null while no editor is built; callers use null to mean "the value lives in the field,
/// not in a control".
/// </summary>
public Control ControlWithValue { get { return getControlWithValue(); } }

protected abstract Control getControlWithValue();

protected DevExpress.XtraEditors.LabelControl labelControl;

/* In most cases, here is the association between value and text of the control

ControlWithValue <=> value
  Text           <=> Value
  
ComboBox         <=> string
TextEdit_String  <=> string
TextEdit_Integer <=> System.Nullable<long>
TextEdit_Decimal <=> System.Nullable<decimal>
*/

public bool IsValueChangingActivated = true; // Used to avoid event ControlValueChanging to be fired while the control value is modified programmatically

/// <summary>
/// Holds the value only while no control exists. Once a control is built, the control's text is the
/// value and this field is stale until RemoveControl copies the text back.
/// </summary>
private string value;

/// <summary>
/// Last accepted value. Change handlers compare against it, so an edit that returns to this text is
/// treated as no change.
/// </summary>
public string PriorValue;

/// <summary>
/// Depth of code managing the controls that should not be considered as a user action
/// </summary>
protected int controlActionDepth = 0;

/// <summary>Is not a direct user action when the code manages the control</summary>
public bool IsDirectUserAction { get { return controlActionDepth == 0; } }

/// <summary>Create a controlActionDepth to ensure it is decreased even when an exception is thrown</summary>
protected IDisposable beginEdit() {
  // Use only inside a using block. Each token raises controlActionDepth by one and nested tokens
  // stack, so IsDirectUserAction stays false until the outermost token is disposed.
  return new ControlActionToken(this);
}

private class ControlActionToken : IDisposable {
  private PropertyInstance_LabelAndControl instance;

  public ControlActionToken(PropertyInstance_LabelAndControl instance) {
    this.instance = instance;
    this.instance.controlActionDepth++;
  }

  public void Dispose() {
    if (instance != null) {
      // Clearing the reference makes a second Dispose a no-op, so the depth is decremented exactly
      // once per token.
      instance.controlActionDepth--; // After disposing, we are not anymore in method corresponding to a non direct user action
      instance = null;
    }
  }

  /// <summary>
  /// The finalizer only logs. The depth is never lowered here, so a leaked token leaves
  /// IsDirectUserAction false for the rest of the instance's life.
  /// </summary>
  ~ControlActionToken() {
    if (instance != null) log.Error("ControlActionToken not disposed for " + instance);
  }
}

/// <summary>
/// With a control, the value goes into the control and the label colour is recomputed at once.
/// Without one, it is only stored, and the colour is applied when the control is built.
/// </summary>
void IPropertyInstance_WithValue.SetValue(string value) {
  if (getControlWithValue() != null) {
    setTheControlValue(value);
    setLabelForeColor(value);
  } else { // => No control has been initialized
    this.value = value;
  }
}

abstract protected TypedPropertyInstance_WithValue getTypedPropertyInstance_WithValue();

public TypedPropertyInstance_WithValue TypedPropertyInstance {
  get { return getTypedPropertyInstance_WithValue(); }
}

public string Value {
  get {
    // The control takes priority over the field whenever it exists, even if the field holds
    // something else.
    if (getControlWithValue() != null) { // Then value is stored in the control (instead of the less frequently used 'value' variable)
      return getTheControlValue();
    } else {
      return value;
    }
  }

  set {
    // The setter goes through the shared SetValue path rather than writing the control directly,
    // so any handling done there also applies to assignments made from code.
    PropertyInstance_WithValue.SetValue(this, value, false);
  }
}

abstract protected string getTheControlValue();

abstract protected void setTheControlValue(string value);
#endregion
//-------------------------------------------------------------------------------------------------------------------
#region CONSTRUCTOR, DELETION
public PropertyInstance_LabelAndControl(ExtensionInstance extensionInstance, Property_LabelAndControl property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings) {
  Property = property;
  // Initial values differ by subtype: combo boxes start null, check boxes start "false", and text
  // edits start "". Comparisons with PriorValue rely on these matching the control's empty state.
  if (this is PropertyInstance_ComboBox) {
    PriorValue = null;
    value = null;
  } else if (this is PropertyInstance_CheckBox) { // Default value is "false" (unselected) instead of null
    PriorValue = "false";
    value = "false";
  } else { // PropertyInstance_TextEdit_String
    PriorValue = "";
    value = "";
  }

  // Created after the defaults are set, because the manager is handed this instance.
  PropertyReadOnlyManager = PropertyReadOnlyManager.New(this);
}

/// <summary>
/// Deletes registering in clients list and deletes recursively after all the other references
/// </summary>
public override void DeleteRegistering() { // Retrieve references to all other objects so that the GC can destroy the current property instance
  // The manager is deleted before the base unregisters, and references are dropped so the instance
  // can be collected. The instance must not be used after this call.
  PropertyReadOnlyManager.Delete(); PropertyReadOnlyManager = null;
  PriorValue = null;
  Property = null;
  base.DeleteRegistering();
}
//-------------------------------------------------------------------------------------------------------------------
protected override void buildControl(bool isRestoringTheControlFromAWithoutControlMode) {
  base.buildControl(isRestoringTheControlFromAWithoutControlMode);

  labelControl = new DevExpress.XtraEditors.LabelControl();

  string label = computeTheTextOfTheLabel();
  // The name is built from Property.ToString(), which is not guaranteed unique, so duplicate
  // control names are possible.
  string name = "label__" + Property.ToString();
  string text = label + ":";

  if (ExtensionInstance.Extension is ISharedInfoExtension) {
    // Shared-info extensions hold tags in both the name and the label text. These are replaced by
    // the subscribed values so that each copy gets its own label.
    Norrizo.MwAccess.TradeVariability.Property.replaceTagsByValues(ref name, SharedInfoExtensionSubscribings); // Remark: The Property.ToString() may not be unique
    Norrizo.MwAccess.TradeVariability.Property.replaceTagsByValues(ref text, SharedInfoExtensionSubscribings);
  }

  labelControl.Name = name;
  labelControl.Text = text;
  labelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
  labelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
  labelControl.AutoSizeMode = LabelAutoSizeMode.Horizontal;
  labelControl.Size = new Size(PropertyControlLayoutData_ForControlSetup.Label_Width, PropertyControlLayoutData_ForControlSetup.Label_Height);
  labelControl.Location = new Point(PropertyControlLayoutData_ForControlSetup.Label_X, PropertyControlLayoutData_ForControlSetup.Label_Y);
  TabPageControlManagerInstance.AddControl(labelControl);

  // On a first build, the colour depends only on the mandatory flag. A null Property falls into
  // the else branch and is shown as mandatory (blue with an icon).
  if (!isRestoringTheControlFromAWithoutControlMode) { // => Meaning add the control for the first time
    if (this is PropertyInstance_CheckBox || this is PropertyInstance_Grid) { // This can have no default value => No warning "Undefined value"
      labelControl.ForeColor = Color.Black;
      labelControl.Appearance.Image = null;
    } else { // Decision depending only on whether mandatory is false or true
      if (Property != null && Property.IsMandatory == false) {
        labelControl.ForeColor = Color.Black;
        labelControl.Appearance.Image = null;
      } else {
        labelControl.ForeColor = Color.Blue;
        labelControl.Appearance.Image = ErrorIcon;
      }
    }
  } else { // => Meaning restoring control from the mode without the control
    // An error state outranks the undefined-value state, so it is applied first and the method
    // returns.
    if (errorMessage != null) {
      setErrorState();
      return;
    }

    // When restoring, the tab page's undefined-key registry decides whether the field is still
    // empty, because the value was tracked there while no control was shown.
    if (PropertyControlLayoutInstance.TabPageControlManagerInstance.HasAnUndefinedValue(Key)) {
      if ((Property == null) || (Property != null && Property.IsMandatory == true)) {
        labelControl.ForeColor = Color.Blue;
        labelControl.Appearance.Image = ErrorIcon;
        return;
      }
    }
    labelControl.ForeColor = Color.Black;
    labelControl.Appearance.Image = null;
  }
}
//-------------------------------------------------------------------------------------------------------------------
protected override void removeControl(bool justRemovingTheControlNotThePropertyInstance) {
  base.removeControl(justRemovingTheControlNotThePropertyInstance);

  // Runs before the null check, so RemoveControl may receive a null label.
  TabPageControlManagerInstance.RemoveControl(labelControl);
  if (labelControl != null) {
    labelControl.Dispose();
    labelControl = null;
  }
}
//-------------------------------------------------------------------------------------------------------------------
protected void controlNaming_drawing_addingToTabPage(string firstPartOfTheName, bool isRestoringTheControlFromAWithoutControlMode) {
  Control controlWithValue = getControlWithValue();

  if (firstPartOfTheName != null) {
    string name = firstPartOfTheName + "__" + Property.ToString();
    if (ExtensionInstance.Extension is ISharedInfoExtension) {
      Norrizo.MwAccess.TradeVariability.Property.replaceTagsByValues(ref name, SharedInfoExtensionSubscribings); // Note that Property.ToString() may not be unique
    }
    controlWithValue.Name = name;
  }

  // Size
  controlWithValue.Size = new System.Drawing.Size(PropertyControlLayoutData_ForControlSetup.Box_Width, PropertyControlLayoutData_ForControlSetup.Box_Height);
  controlWithValue.Location = new Point(PropertyControlLayoutData_ForControlSetup.Box_X, PropertyControlLayoutData_ForControlSetup.Box_Y);
  controlWithValue.TabIndex = PropertyControlLayoutData_ForControlSetup.TabIndex;
  TabPageControlManagerInstance.AddControl(this, isRestoringTheControlFromAWithoutControlMode);
}
//-------------------------------------------------------------------------------------------------------------------
protected void controlRemovingFromTabPage(bool justRemovingTheControlNotThePropertyInstance) {
  Control controlWithValue = getControlWithValue();
  TabPageControlManagerInstance.RemoveControl(this, justRemovingTheControlNotThePropertyInstance);
}
//-------------------------------------------------------------------------------------------------------------------
public override void BuildControlLayout_PushDownFollowerIfAny_BuildControlOrNot() {
  base.BuildControlLayout_PushDownFollowerIfAny_BuildControlOrNot();

  // While hidden, the field stays registered as undefined, and as in error if it has an error, so
  // the tab page still counts it.
  if (!IsControlDisplayed) {
    TabPageControlManagerInstance.RegisterInUndefinedPropertyInstanceKeys(this);
    if (errorMessage != null)
      TabPageControlManagerInstance.RegisterInErrorPropertyInstanceKeys(this);
  }
}
//-------------------------------------------------------------------------------------------------------------------
public override void RemoveControlIfAny_RelocateFollowersIfAny_DeleteControlLayout(List<PropertyControlLayoutInstance> theCurrentlyRemovedPropertyControlLayoutInstances) {
  if (!IsControlDisplayed) {
    TabPageControlManagerInstance.UnregisterInUndefinedPropertyInstanceKeys(this);
  }

  // Unregistered from errors whether or not the field is displayed, so a removed layout leaves no
  // stale error entry.
  TabPageControlManagerInstance.UnregisterInErrorPropertyInstanceKeys(this);

  base.RemoveControlIfAny_RelocateFollowersIfAny_DeleteControlLayout(theCurrentlyRemovedPropertyControlLayoutInstances);
}

public override void RestoreControl() {
  base.RestoreControl();

  // Read-only state is reapplied first, because the new control does not carry it over from the
  // removed one.
  ApplyTheReadOnlyStateOfThePropertyReadOnlyManager();

  if (!(this is PropertyInstance_Grid)) {
    // Validation is suppressed while the stored value is pushed back into the new control, so
    // restoring is not checked or cancelled as a user edit. Grids are skipped because they keep
    // their value elsewhere.
    IsValueChangingActivated = false;
    setTheControlValue(value);
    IsValueChangingActivated = true;
  }
}

public override void RemoveControl() {
  if (!(this is PropertyInstance_Grid)) {
    // Copies the control's text into the field before the control is destroyed. RestoreControl
    // reads the field later; skipping this would lose the edit.
    string value = getTheControlValue();
    this.value = value;
  }

  base.RemoveControl();
}

#endregion CONSTRUCTOR, DELETION
//-------------------------------------------------------------------------------------------------------------------
#region EVENTS & RAISED MANAGEMENT
protected void controlValueChanged(object sender, System.EventArgs e) {
  // Validated can fire without an edit, for example when focus merely leaves the box. Unchanged
  // text returns here before anything is logged or raised.
  if (Value == PriorValue) return;
  log.Info("Value changed " + Key + " '" + PriorValue + "' => '" + Value + "'");

  // The error is cleared before recolouring, because setLabelForeColor leaves a red label
  // untouched.
  if (ErrorMessage != null) ErrorMessage = null;

  PropertyInstance_WithValue.ControlValueChanged(this);

  // Used to recolor the label if needed
  setLabelForeColor(Value);

  RaiseAfterControlValueChangedByUser(this);
}

private void setLabelForeColor(string value) { // Recolors the label in blue or black unless it is in error
  if (labelControl == null) return;
  // Red means an error is set. Only resetErrorState may remove it, so empty or non-empty values do
  // not overwrite it here.
  if (labelControl.Appearance.ForeColor == Color.Red) return; // The value is still abnormal

  if (value == null || value == "") { // If it was the responsibility of the user to fill the field, then it is recolored in blue as an indication that there is a remaining undefined value
    // Here a null Property counts as optional and turns black, whereas resetErrorState and the
    // restore path treat a null Property as mandatory.
    if (Property != null && Property.IsMandatory == true) {
      labelControl.Appearance.ForeColor = Color.Blue;
      labelControl.Appearance.Image = ErrorIcon;
      return;
    }
  }

  labelControl.Appearance.ForeColor = Color.Black;
  labelControl.Appearance.Image = null;
}
#endregion EVENTS & RAISED MANAGEMENT
//-------------------------------------------------------------------------------------------------------------------
#region INTERFACE IPropertyInstance_WithErrorMessage IMPLEMENTATION
public bool HasValueBeenInitializedFromXml { get; set; }

private string errorMessage;
public string ErrorMessage {
  get { return errorMessage; }

  // A non-null message, even an empty one, sets the error state. Only null clears it.
  set {
    errorMessage = value;
    if (errorMessage != null) {
      setErrorState();
    } else {
      resetErrorState();
    }
  }
}

protected virtual void setErrorState() {
  // The null-conditional allows an error to be set before the instance has a tab page manager.
  TabPageControlManagerInstance?.RegisterInErrorPropertyInstanceKeys(this);

  applyErrorFormatToLabelControl();
}

private void applyErrorFormatToLabelControl() {
  if (labelControl != null) {
    labelControl.Appearance.ForeColor = Color.Red;
    labelControl.ToolTip = errorMessage;
    labelControl.Appearance.Image = ErrorIcon;
  }
}

protected virtual void resetErrorState() {
  TabPageControlManagerInstance?.UnregisterInErrorPropertyInstanceKeys(this);

  if (labelControl != null) {
    labelControl.ToolTip = "";
    string value = getTheControlValue();
    if (value == null || value == "") { // If no value, then remain in blue if the property is mandatory
      // After an error clears, an empty mandatory field goes back to blue with an icon rather than
      // to black.
      if (Property == null || Property.IsMandatory == true) {
        labelControl.Appearance.ForeColor = Color.Blue;
        labelControl.Appearance.Image = ErrorIcon;
        return;
      }
    }

    labelControl.Appearance.Image = null;
    labelControl.Appearance.ForeColor = Color.Black;
  }
}

  protected override void relocateControl() {
    if (ControlWithValue != null) {
      ControlWithValue.Location = new Point(PropertyControlLayoutData_ForControlSetup.Box_X, PropertyControlLayoutData_ForControlSetup.Box_Y);
      // Assumes the label exists whenever the value control exists; both are built together in
      // buildControl.
      labelControl.Location = new Point(PropertyControlLayoutData_ForControlSetup.Label_X, PropertyControlLayoutData_ForControlSetup.Label_Y);
    }
  }

  protected override void recomputeTabIndex() {
    if (ControlWithValue != null) {
      ControlWithValue.TabIndex = PropertyControlLayoutData_ForControlSetup.TabIndex;
    }
  }
#endregion (INTERFACE IPropertyInstance_WithErrorMessage IMPLEMENTATION)
//-------------------------------------------------------------------------------------------------------------------
#region OTHER METHODS & FUNCTIONS
  public static readonly Image ErrorIcon = DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider.GetErrorIconInternal(DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
#endregion OTHER METHODS & FUNCTIONS
//-------------------------------------------------------------------------------------------------------------------
} // (End of class PropertyInstance_LabelAndControl)
//============================================================================================================
} // (End of namespace TradeVariability)
