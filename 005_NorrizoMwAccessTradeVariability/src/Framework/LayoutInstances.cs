/*
 * Keeps, for one trade, where each property control sits and which tab page holds it.
 * PropertyControlLayoutInstance.New picks the layout subclass from the type of the definition. The
 * subclass fills in the coordinates, and GetData_ForControlSetup hands them to the control being
 * built, splitting the width between an amount box and its currency box.
 * TabPageControlManagerInstance registers itself by manager name in its DocumentTypeInstance,
 * which is how the explicit layouts find their page. It builds or drops its XtraTabPage as
 * controls are shown or hidden. It also colours the page header from the keys of undefined and
 * erroneous properties, which it tracks even while no page exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// The per-trade position of a property's control: tab page, tab index, label and box
	/// coordinates. The subclasses compute them from their PropertyControlLayout; the followers
	/// (the controls placed relative to this one) are relocated when it moves.
	/// </summary>
	public abstract class PropertyControlLayoutInstance
	{
		/// <summary>
		/// Set by the constructor and cleared by delete(); once it is null, ToString prints "?" in
		/// its place.
		/// </summary>
		public PropertyInstance_WithControlLayout PropertyInstance;
		public TabPageControlManagerInstance TabPageControlManagerInstance;
		/// <summary>
		/// The tab index and every coordinate start at -1 and keep that value until a subclass
		/// computes them.
		/// </summary>
		public int TabIndex = -1;
		public int Label_Width = -1;
		public int Label_Height = -1;
		public int Label_X = -1;
		public int Label_Y = -1;
		public int Box_Width = -1;
		public int Box_Height = -1;
		public int Box_X = -1;
		public int Box_Y = -1;

		/// <summary>
		/// Both follower lists are readonly, so they are filled and emptied in place and never
		/// replaced; delete() empties them.
		/// </summary>
		public readonly List<PropertyControlLayoutInstance> FollowingPropertyControlLayoutInstances_Position = new List<PropertyControlLayoutInstance>();
		public readonly List<PropertyControlLayoutInstance> FollowingPropertyControlLayoutInstances_TabIndex = new List<PropertyControlLayoutInstance>();

		/// <summary>The currency box drawn inside this amount box, if any.</summary>
		public PropertyControlLayoutInstance_CashFlowCurrency Currency;

		/// <summary>
		/// Only the property instance is kept here; subclasses that need their definition store it
		/// themselves, as the explicit subclass does.
		/// </summary>
		public PropertyControlLayoutInstance(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout propertyControlLayout)
		{
			this.PropertyInstance = propertyInstance;
		}

		/// <summary>
		/// Builds the layout instance that matches the type of the definition.
		/// </summary>
		public static PropertyControlLayoutInstance New(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout propertyControlLayout)
		{
			// The types are checked in this order and the first match wins, so a definition type
			// that derives from one listed earlier gets the earlier instance. Any other type
			// throws NotImplementedException naming the property instance.
			if (propertyControlLayout is PropertyControlLayout_TopLeft)
				return new PropertyControlLayoutInstance_TopLeft(propertyInstance, (PropertyControlLayout_TopLeft)propertyControlLayout);
			if (propertyControlLayout is PropertyControlLayout_Absolute)
				return new PropertyControlLayoutInstance_Absolute(propertyInstance, (PropertyControlLayout_Absolute)propertyControlLayout);
			if (propertyControlLayout is PropertyControlLayout_RelativeToUp)
				return new PropertyControlLayoutInstance_RelativeToUp(propertyInstance, (PropertyControlLayout_RelativeToUp)propertyControlLayout);
			if (propertyControlLayout is PropertyControlLayout_RelativeToLeft)
				return new PropertyControlLayoutInstance_RelativeToLeft(propertyInstance, (PropertyControlLayout_RelativeToLeft)propertyControlLayout);
			if (propertyControlLayout is PropertyControlLayout_CashFlowCurrency)
				return new PropertyControlLayoutInstance_CashFlowCurrency(propertyInstance, (PropertyControlLayout_CashFlowCurrency)propertyControlLayout);
			if (propertyControlLayout is PropertyControlLayout_IndirectLayout)
				return new PropertyControlLayoutInstance_IndirectLayout(propertyInstance, (PropertyControlLayout_IndirectLayout)propertyControlLayout);
			if (propertyControlLayout is PropertyControlLayout_RelativeToSeveralUps)
				return new PropertyControlLayoutInstance_RelativeToSeveralUps(propertyInstance, (PropertyControlLayout_RelativeToSeveralUps)propertyControlLayout);
			if (propertyControlLayout is PropertyControlLayout_RelativeToSeveralLefts)
				return new PropertyControlLayoutInstance_RelativeToSeveralLefts(propertyInstance, (PropertyControlLayout_RelativeToSeveralLefts)propertyControlLayout);
			if (propertyControlLayout is PropertyControlLayout_TopOfThe2ndColumn)
				return new PropertyControlLayoutInstance_TopOfThe2ndColumn(propertyInstance, (PropertyControlLayout_TopOfThe2ndColumn)propertyControlLayout);
			if (propertyControlLayout is PropertyControlLayout_TopOfThe3rdColumn)
				return new PropertyControlLayoutInstance_TopOfThe3rdColumn(propertyInstance, (PropertyControlLayout_TopOfThe3rdColumn)propertyControlLayout);
			throw new NotImplementedException("Unable to identify the type of PropertyControlLayout of '" + propertyInstance.ToString() + "'.");
		}

		/// <summary>A copy of the current coordinates.</summary>
		public PropertyControlLayoutData Data
		{
			get
			{
				// Built anew from the current fields on each read, so changing the returned object
				// does not move this instance.
				return new PropertyControlLayoutData(TabPageControlManagerInstance, TabIndex, Label_Width, Label_Height, Label_X, Label_Y, Box_Width, Box_Height, Box_X, Box_Y);
			}
		}

		/// <summary>The coordinates the control is built with.</summary>
		public virtual PropertyControlLayoutData GetData_ForControlSetup()
		{
			// A currency box takes its place at the right end of its amount box, which shrinks.
			if (this is PropertyControlLayoutInstance_CashFlowCurrency)
			{
				return ((PropertyControlLayoutInstance_CashFlowCurrency)this).GetData_ForControlSetup_Currency();
			}
			// An amount box with a currency lets its currency instance compute the narrowed amount
			// box; without one, the plain coordinates are used.
			if (Currency != null)
			{
				return Currency.GetData_ForControlSetup_CashFlow();
			}
			return Data;
		}

		/// <summary>
		/// Empty here; overrides call the base first and then fill their own fields, as the
		/// explicit subclass does with its tab page.
		/// </summary>
		protected virtual void initializeLayoutProperties()
		{
		}

		public virtual void RefreshLayoutProperties()
		{
		}

		public abstract void Delete();

		protected virtual void delete()
		{
			// After this, a deleted instance keeps no link to its followers, its page or its
			// property.
			FollowingPropertyControlLayoutInstances_Position.Clear();
			FollowingPropertyControlLayoutInstances_TabIndex.Clear();
			TabPageControlManagerInstance = null;
			PropertyInstance = null;
		}

		public override string ToString()
		{
			return GetType().Name + " of " + (PropertyInstance == null ? "?" : PropertyInstance.ToString());
		}
	}

	/// <summary>A layout instance whose definition names its tab page.</summary>
	public abstract class PropertyControlLayoutInstance_ExpliciteAboutTabPageControlManager : PropertyControlLayoutInstance
	{
		public PropertyControlLayout_ExpliciteAboutTabPageControlManager PropertyControlLayout_ExpliciteAboutTabPageControlManager;

		public PropertyControlLayoutInstance_ExpliciteAboutTabPageControlManager(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_ExpliciteAboutTabPageControlManager propertyControlLayout)
			: base(propertyInstance, propertyControlLayout)
		{
			this.PropertyControlLayout_ExpliciteAboutTabPageControlManager = propertyControlLayout;
		}

		protected override void initializeLayoutProperties()
		{
			base.initializeLayoutProperties();
			// Finds the page by the manager's name in the DocumentTypeInstance registry. The
			// TabPageControlManagerInstance, whose constructor registers it, must therefore exist
			// before this runs.
			this.TabPageControlManagerInstance = this.PropertyInstance.ExtensionInstance.DocumentTypeInstance.TabPageControlManagerInstances[this.PropertyControlLayout_ExpliciteAboutTabPageControlManager.TabPageControlManager.Name];
		}

		protected override void delete()
		{
			// The subclass drops its own reference first, and then the base clears the shared
			// fields.
			this.PropertyControlLayout_ExpliciteAboutTabPageControlManager = null;
			base.delete();
		}
	}

	/// <summary>
	/// The per-trade tab page of a TabPageControlManager. It keeps the keys of the properties
	/// with an undefined value or an error (so the page is marked even while no control is
	/// shown) and, when controls are displayed, the XtraTabPage that holds them.
	/// </summary>
	public class TabPageControlManagerInstance
	{
		public DocumentTypeInstance DocumentTypeInstance;
		public TabPageControlManager TabPageControlManager;
		public XtraTabPage XtraTabPage;

		/// <summary>
		/// Keys of mandatory properties whose value is empty. They are kept even while XtraTabPage
		/// is null, so the header colour can be restored when the page is rebuilt.
		/// </summary>
		private readonly HashSet<string> undefinedPropertyInstanceKeys = new HashSet<string>();
		/// <summary>
		/// Keys of properties in error; a single key here is enough to turn the header red.
		/// </summary>
		private readonly HashSet<string> errorPropertyInstanceKeys = new HashSet<string>();
		/// <summary>
		/// Controls added through AddControl while the page exists; the list is emptied together
		/// with the page.
		/// </summary>
		private readonly List<Control> controls = new List<Control>();

		public TabPageControlManagerInstance(DocumentTypeInstance documentTypeInstance, TabPageControlManager tabPageControlManager)
		{
			this.DocumentTypeInstance = documentTypeInstance;
			this.TabPageControlManager = tabPageControlManager;
			// This self-registration under the manager's name is what lets the explicit layouts
			// and the page ordering find this instance.
			this.DocumentTypeInstance.TabPageControlManagerInstances.Add(tabPageControlManager.Name, this);
			if (this.DocumentTypeInstance.AreControlsDisplayed)
			{
				BuildTheTabPageControl();
			}
		}

		public string Name
		{
			get { return TabPageControlManager.Name; }
		}

		#region Tab page
		public void BuildTheTabPageControl()
		{
			XtraTabControl xtraTabControl = DocumentTypeInstance.XtraTabControl_TradeDescription;
			// Does nothing if the page already exists or there is no tab control, so repeated
			// calls never add a second page.
			if (XtraTabPage != null || xtraTabControl == null)
			{
				return;
			}
			XtraTabPage = new XtraTabPage();
			XtraTabPage.Name = "tabPage__" + TabPageControlManager.Name;
			XtraTabPage.Text = TabPageControlManager.Caption;
			XtraTabPage.AutoScroll = true;

			// Pages are ordered by the position their manager declares.
			int index = 0;
			foreach (XtraTabPage page in xtraTabControl.TabPages)
			{
				TabPageControlManagerInstance other = DocumentTypeInstance.TabPageControlManagerInstances.Values.FirstOrDefault(i => i.XtraTabPage == page);
				if (other != null && other.TabPageControlManager.Position > TabPageControlManager.Position)
				{
					break;
				}
				index++;
			}
			// The pages after the place are taken off and put back behind the new one.
			List<XtraTabPage> following = xtraTabControl.TabPages.Skip(index).ToList();
			following.ForEach(p => xtraTabControl.TabPages.Remove(p));
			xtraTabControl.TabPages.Add(XtraTabPage);
			following.ForEach(p => xtraTabControl.TabPages.Add(p));
			// Applies the colours for keys that were registered while the page did not exist.
			refreshTabAppearance();
		}

		public void RemoveTheTabPageControl()
		{
			if (XtraTabPage == null)
			{
				return;
			}
			// Only the control list and the page go. The undefined and error keys stay, so a
			// rebuilt page gets the same header colour.
			controls.Clear();
			if (DocumentTypeInstance.XtraTabControl_TradeDescription != null)
			{
				DocumentTypeInstance.XtraTabControl_TradeDescription.TabPages.Remove(XtraTabPage);
			}
			// In Windows Forms, disposing a control also disposes the child controls still on it,
			// so editors meant for reuse must be removed before this call.
			XtraTabPage.Dispose();
			XtraTabPage = null;
		}

		public void Delete()
		{
			// The page is removed before the instance leaves the registry and its references are
			// nulled, since the removal reads DocumentTypeInstance. After this, Name would throw,
			// while ToString prints "?".
			RemoveTheTabPageControl();
			DocumentTypeInstance.TabPageControlManagerInstances.Remove(TabPageControlManager.Name);
			undefinedPropertyInstanceKeys.Clear();
			errorPropertyInstanceKeys.Clear();
			TabPageControlManager = null;
			DocumentTypeInstance = null;
		}

		public void SuspendLayout()
		{
			if (XtraTabPage != null) XtraTabPage.SuspendLayout();
		}

		public void ResumeLayout(bool performLayout)
		{
			if (XtraTabPage != null) XtraTabPage.ResumeLayout(performLayout);
		}

		public void PerformLayout()
		{
			if (XtraTabPage != null) XtraTabPage.PerformLayout();
		}
		#endregion

		#region Controls
		public void AddControl(Control control)
		{
			// Nothing is recorded while controls are not displayed, so the list only ever holds
			// controls that are on the page.
			if (control == null || XtraTabPage == null)
			{
				return;
			}
			controls.Add(control);
			XtraTabPage.Controls.Add(control);
		}

		public void RemoveControl(Control control)
		{
			if (control == null)
			{
				return;
			}
			// The control is taken off the list even when the page is already gone.
			controls.Remove(control);
			if (XtraTabPage != null)
			{
				XtraTabPage.Controls.Remove(control);
			}
		}

		/// <summary>
		/// Adds the editor of a property and records whether its value is undefined.
		/// </summary>
		public void AddControl(PropertyInstance_LabelAndControl propertyInstance, bool isRestoringTheControlFromAWithoutControlMode)
		{
			AddControl(propertyInstance.ControlWithValue);
			// Restoring a control after a mode without controls keeps the undefined state recorded
			// earlier, which RemoveControl left in place when called with
			// justRemovingTheControlNotThePropertyInstance set.
			if (!isRestoringTheControlFromAWithoutControlMode)
			{
				AdaptUndefinedPropertyInstanceKeysDueTo(propertyInstance);
			}
		}

		public void RemoveControl(PropertyInstance_LabelAndControl propertyInstance, bool justRemovingTheControlNotThePropertyInstance)
		{
			RemoveControl(propertyInstance.ControlWithValue);
			// Keys are dropped only when the property instance itself goes away; hiding just the
			// control keeps them for the page colour.
			if (!justRemovingTheControlNotThePropertyInstance)
			{
				UnregisterInUndefinedPropertyInstanceKeys(propertyInstance);
				UnregisterInErrorPropertyInstanceKeys(propertyInstance);
			}
		}

		public ToolTipController GetToolTipController()
		{
			XtraTabControl xtraTabControl = DocumentTypeInstance.XtraTabControl_TradeDescription;
			if (xtraTabControl == null)
			{
				return null;
			}
			// Created on the first request and then shared through the tab control by every later
			// caller.
			if (xtraTabControl.ToolTipController == null)
			{
				xtraTabControl.ToolTipController = new ToolTipController();
			}
			return xtraTabControl.ToolTipController;
		}

		/// <summary>The ribbon of the main form: it serves the menus of the drop-down buttons.</summary>
		public RibbonControl GetMenuManager()
		{
			if (DocumentTypeInstance.MainForm == null)
			{
				return null;
			}
			return findRibbon(DocumentTypeInstance.MainForm);
		}

		/// <summary>
		/// Searches child controls depth-first in collection order and returns the first
		/// RibbonControl it meets, or null if there is none.
		/// </summary>
		private static RibbonControl findRibbon(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				if (control is RibbonControl)
				{
					return (RibbonControl)control;
				}
				RibbonControl found = findRibbon(control);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
		#endregion

		#region Undefined values and errors
		public bool HasAnUndefinedValue(string propertyInstanceKey)
		{
			return undefinedPropertyInstanceKeys.Contains(propertyInstanceKey);
		}

		public bool HasAnError
		{
			// True while any property of the page is in error, whatever its key.
			get { return errorPropertyInstanceKeys.Count != 0; }
		}

		public void RegisterInUndefinedPropertyInstanceKeys(PropertyInstance_LabelAndControl propertyInstance)
		{
			// Only a mandatory property with a null or empty value is added. Unlike
			// AdaptUndefinedPropertyInstanceKeysDueTo, this method never removes a key.
			if (string.IsNullOrEmpty(propertyInstance.Value) && propertyInstance.Property.IsMandatory)
			{
				undefinedPropertyInstanceKeys.Add(propertyInstance.Key);
			}
			refreshTabAppearance();
		}

		public void UnregisterInUndefinedPropertyInstanceKeys(PropertyInstance_LabelAndControl propertyInstance)
		{
			// Removing an absent key does nothing. Because the set holds each key once, one call
			// clears a key however often it was registered.
			undefinedPropertyInstanceKeys.Remove(propertyInstance.Key);
			refreshTabAppearance();
		}

		/// <summary>Keeps the undefined-value registry in step with the property's new value.</summary>
		public void AdaptUndefinedPropertyInstanceKeysDueTo(PropertyInstance_LabelAndControl propertyInstance)
		{
			// Uses the same test as RegisterInUndefinedPropertyInstanceKeys, but a filled or
			// non-mandatory value removes the key. For example, once a mandatory field is typed
			// in, it goes from undefined to defined.
			if (string.IsNullOrEmpty(propertyInstance.Value) && propertyInstance.Property.IsMandatory)
			{
				undefinedPropertyInstanceKeys.Add(propertyInstance.Key);
			}
			else
			{
				undefinedPropertyInstanceKeys.Remove(propertyInstance.Key);
			}
			refreshTabAppearance();
		}

		public void RegisterInErrorPropertyInstanceKeys(PropertyInstance_LabelAndControl propertyInstance)
		{
			errorPropertyInstanceKeys.Add(propertyInstance.Key);
			refreshTabAppearance();
		}

		public void UnregisterInErrorPropertyInstanceKeys(PropertyInstance_LabelAndControl propertyInstance)
		{
			errorPropertyInstanceKeys.Remove(propertyInstance.Key);
			refreshTabAppearance();
		}

		/// <summary>Shows the page's caption in red, as a page holding an error message.</summary>
		public void SetErrorTabAppearance()
		{
			if (XtraTabPage == null)
			{
				return;
			}
			// A colour set here directly lasts only until the next refresh, which turns it back to
			// blue or black if no error key is registered.
			XtraTabPage.Appearance.Header.ForeColor = Color.Red;
			XtraTabPage.Appearance.Header.Options.UseForeColor = true;
		}

		private void refreshTabAppearance()
		{
			if (XtraTabPage == null)
			{
				return;
			}
			// Errors outrank undefined values. With one error key and two undefined keys the
			// header is red; with no error key and one undefined key it is blue; with neither it
			// is black.
			if (errorPropertyInstanceKeys.Count != 0)
			{
				SetErrorTabAppearance();
			}
			else
			{
				XtraTabPage.Appearance.Header.ForeColor = undefinedPropertyInstanceKeys.Count != 0 ? Color.Blue : Color.Black;
				XtraTabPage.Appearance.Header.Options.UseForeColor = true;
			}
		}
		#endregion

		public override string ToString()
		{
			return TabPageControlManager == null ? "?" : TabPageControlManager.Name;
		}
	}
}
