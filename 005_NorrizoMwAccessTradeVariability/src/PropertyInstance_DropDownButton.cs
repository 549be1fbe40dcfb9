/*
 * Shows a property as a DevExpress DropDownButton that carries a PopupMenu. The menu is rebuilt on
 * each click from TypedPropertyInstance.GetMenuList, and choosing an entry passes its caption to
 * TypedPropertyInstance.Click. Button and menu share the tab page's menu manager. They are created
 * together in buildControl and released together in removeControl, both inside a suspended tab
 * page layout. Whether the button is enabled follows the trade-state-dependent read-only manager,
 * as for the plain button.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	public class PropertyInstance_DropDownButton : PropertyInstance_WithControl
    {
		#region Declaration
		public TypedPropertyInstance_DropDownButton TypedPropertyInstance;
		public new Property_DropDownButton Property;
		private PopupMenu popupMenu;
		private DropDownButton dropDownButton;
       #endregion

        #region Constructor
        public PropertyInstance_DropDownButton(ExtensionInstance extensionInstance, Property_DropDownButton property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings)
		{
			Property = property;

			// Created here so that restoring and the read-only policy can query it.
			// DeleteRegistering deletes it.
			base.PropertyReadOnlyManager = new PropertyReadOnlyManager_TradeStateDependant(this);
		}
		#endregion

		#region FLOW / RESTORING & REMOVING
		public override void RestoreControl()
		{
			base.RestoreControl();
			// A rebuilt button starts enabled, so the manager's read-only state is applied again
			// after every restore.
			ApplyTheReadOnlyStateOfThePropertyReadOnlyManager();
		}
		public override void RemoveControl()
		{
			base.RemoveControl();
		}
		#endregion

		#region FLOW / UNREGISTER
		public override void DeleteRegistering()
		{
			this.PropertyReadOnlyManager.Delete();
			base.PropertyReadOnlyManager = null;
			Property = null;

			base.DeleteRegistering();
		}
		#endregion

		#region INSTANCE CONFIGURATION
		protected override void buildControl(bool isRestoring)
		{
			base.buildControl(isRestoring);

			dropDownButton = new DropDownButton();
			popupMenu = new PopupMenu();
			// The menu is bound to the same menu manager as the button, so both are driven by the
			// tab page's manager.
			popupMenu.Ribbon = TabPageControlManagerInstance.GetMenuManager();
			string dropDownButtonName = "dropDownButton__" + Property.ToString();
			string dropDownButtonText = computeTheTextOfTheLabel();
			if (ExtensionInstance.Extension is ISharedInfoExtension)
			{
				Norrizo.MwAccess.TradeVariability.Property.replaceTagsByValues(ref dropDownButtonName, SharedInfoExtensionSubscribings);
				Norrizo.MwAccess.TradeVariability.Property.replaceTagsByValues(ref dropDownButtonText, SharedInfoExtensionSubscribings);
			}
			dropDownButton.Name = dropDownButtonName;
			dropDownButton.Text = dropDownButtonText;
			// The drop-down arrow is hidden. The menu is attached through DropDownControl, and its
			// items are filled in by the Click handler.
			dropDownButton.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			dropDownButton.DropDownControl = popupMenu;
			dropDownButton.MenuManager = TabPageControlManagerInstance.GetMenuManager();
			dropDownButton.Size = new Size(PropertyControlLayoutData_ForControlSetup.Box_Width, PropertyControlLayoutData_ForControlSetup.Box_Height);
			dropDownButton.Location = new Point(PropertyControlLayoutData_ForControlSetup.Box_X, PropertyControlLayoutData_ForControlSetup.Box_Y);
			TabPageControlManagerInstance.AddControl(dropDownButton);
			dropDownButton.TabIndex = PropertyControlLayoutData_ForControlSetup.TabIndex;

			dropDownButton.Click += new EventHandler(dropDownButton_Click);
			performLayoutOfTabPage();
		}
		protected override void removeControl(bool justRemovingTheControlNotThePropertyInstance)
		{
			base.removeControl(justRemovingTheControlNotThePropertyInstance);

			// The menu is detached from the menu manager and the click handler removed before the
			// button leaves the tab page. Only then are both disposed.
			popupMenu.Ribbon = null;
			dropDownButton.Click -= new EventHandler(dropDownButton_Click);
			TabPageControlManagerInstance.RemoveControl(dropDownButton);
			performLayoutOfTabPage();

			popupMenu.Dispose();
			popupMenu = null;
			dropDownButton.Dispose();
			dropDownButton = null;
		}
		#endregion

		#region READ ONLY POLICY
		public new PropertyReadOnlyManager_TradeStateDependant PropertyReadOnlyManager => (PropertyReadOnlyManager_TradeStateDependant)base.PropertyReadOnlyManager;
		protected override void modifyReadOnlyStateOfTheControl(bool isReadOnly)
		{
			// Guards calls to the read-only policy made while no button is built.
			if (dropDownButton == null)
			{
				return;
			}

			dropDownButton.Enabled = !isReadOnly;
		}
		#endregion

		#region FLOW / EVENT
		private void dropDownButton_Click(object sender, EventArgs e)
		{
			// The menu reflects the list as it is at click time. ClearLinks drops the entries from
			// the previous click, and an empty array leaves the menu empty.
			string[] stringsOfMenu = TypedPropertyInstance.GetMenuList();

			popupMenu.ClearLinks();

			foreach (string menu in stringsOfMenu)
			{
				BarButtonItem item = new BarButtonItem();
				item.Caption = menu;
				// A foreach variable is fresh for each pass, so each item's lambda keeps its own
				// caption. For a list {"Buy","Sell"}, clicking the second item calls
				// Click("Sell").
				item.ItemClick += new ItemClickEventHandler
				(
					(bar, args) =>
					{
						menu_Click(menu);
					}
				);
				popupMenu.AddItem(item);
			}
		}
		/// <summary>
		/// The caption chosen is the only data handed to the typed instance.
		/// </summary>
		private void menu_Click(string menu)
		{
			TypedPropertyInstance.Click(menu);
		}
		#endregion

		#region FLOW / CONTROL MANAGEMENT
		protected override void relocateControl()
		{
    		dropDownButton.Location = new Point(PropertyControlLayoutData_ForControlSetup.Box_X, PropertyControlLayoutData_ForControlSetup.Box_Y);
		}
		protected override void recomputeTabIndex()
		{
    		dropDownButton.TabIndex = PropertyControlLayoutData_ForControlSetup.TabIndex;
		}
		#endregion
    }
}
