/*
 * Shows one property as a DevExpress SimpleButton on a tab page and forwards each click to the
 * TypedPropertyInstance field's Click. The base class calls buildControl when the layout is built
 * or restored, and the button takes its size, position and tab order from
 * PropertyControlLayoutData_ForControlSetup. removeControl takes it apart in reverse order.
 * Whether the button is enabled follows the trade-state-dependent read-only manager created in the
 * constructor.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	using DevExpress.XtraEditors;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	public class PropertyInstance_Button : PropertyInstance_WithControl
    {
		#region Declaration
		public new Property_Button Property;
		private SimpleButton simpleButton;
		public TypedPropertyInstance_Button TypedPropertyInstance;
       #endregion

        #region Constructor
        public PropertyInstance_Button(ExtensionInstance extensionInstance, Property_Button property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings)
		{
			Property = property;

			// The manager is created here so that RestoreControl and
			// ApplyTheReadOnlyStateOfThePropertyReadOnlyManager always have one to query.
			// DeleteRegistering deletes it.
			base.PropertyReadOnlyManager = new PropertyReadOnlyManager_TradeStateDependant(this);
		}
		#endregion

		#region FLOW / RESTORING & REMOVING
		public override void RestoreControl()
		{
			base.RestoreControl();
			// Restoring builds a new button, which starts enabled, so the manager's current
			// read-only state has to be applied again after the rebuild.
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
			// The manager is deleted through the typed accessor before the references are cleared
			// and the base class unregisters.
			this.PropertyReadOnlyManager.Delete();
			base.PropertyReadOnlyManager = null;
			Property = null;

			base.DeleteRegistering();
		}
		#endregion

		#region INSTANCE CONFIGURATION
		protected override void buildControl(bool isRestoring)
		{
			// The base call suspends the tab page layout. performLayoutOfTabPage at the end
			// resumes it, so every property assignment below lands in a single layout pass.
			base.buildControl(isRestoring);

			simpleButton = new SimpleButton();
			string simpleButtonName = "simpleButton__" + Property.ToString();
			string simpleButtonText = computeTheTextOfTheLabel();
			// Only for shared-info extensions are tags in both the control name and the caption
			// replaced with values from the subscribed shared info.
			if (ExtensionInstance.Extension is ISharedInfoExtension)
			{
				Norrizo.MwAccess.TradeVariability.Property.replaceTagsByValues(ref simpleButtonName, SharedInfoExtensionSubscribings);
				Norrizo.MwAccess.TradeVariability.Property.replaceTagsByValues(ref simpleButtonText, SharedInfoExtensionSubscribings);
			}
			simpleButton.Name = simpleButtonName;
			simpleButton.Text = simpleButtonText;
			simpleButton.Size = new Size(PropertyControlLayoutData_ForControlSetup.Box_Width, PropertyControlLayoutData_ForControlSetup.Box_Height);
			simpleButton.Location = new Point(PropertyControlLayoutData_ForControlSetup.Box_X, PropertyControlLayoutData_ForControlSetup.Box_Y);
			TabPageControlManagerInstance.AddControl(simpleButton);
			simpleButton.TabIndex = PropertyControlLayoutData_ForControlSetup.TabIndex;

			simpleButton.Click += new EventHandler(simpleButton_Click);
			performLayoutOfTabPage();
		}
		protected override void removeControl(bool justRemovingTheControlNotThePropertyInstance)
		{
			base.removeControl(justRemovingTheControlNotThePropertyInstance);

			// The handler is detached before the button is removed and disposed, so the disposed
			// button no longer references this instance.
			simpleButton.Click -= new EventHandler(simpleButton_Click);
			TabPageControlManagerInstance.RemoveControl(simpleButton);
			performLayoutOfTabPage();

			simpleButton.Dispose();
			simpleButton = null;
		}
		#endregion

		#region READ ONLY POLICY
		public new PropertyReadOnlyManager_TradeStateDependant PropertyReadOnlyManager => (PropertyReadOnlyManager_TradeStateDependant)base.PropertyReadOnlyManager;
		protected override void modifyReadOnlyStateOfTheControl(bool isReadOnly)
		{
			// The read-only state can be applied while no button exists, either before
			// buildControl or after removeControl. In that case it is ignored.
			if (simpleButton == null)
			{
				return;
			}

			simpleButton.Enabled = !isReadOnly;
		}
		#endregion

		#region FLOW / EVENT
		/// <summary>
		/// This is the only link from the UI to the typed instance. TypedPropertyInstance has to be
		/// assigned before the button can be clicked.
		/// </summary>
		private void simpleButton_Click(object sender, EventArgs e)
		{
			TypedPropertyInstance.Click();
		}
		#endregion

		#region FLOW / CONTROL MANAGEMENT
		protected override void relocateControl()
		{
    		simpleButton.Location = new Point(PropertyControlLayoutData_ForControlSetup.Box_X, PropertyControlLayoutData_ForControlSetup.Box_Y);
		}
		protected override void recomputeTabIndex()
		{
    		simpleButton.TabIndex = PropertyControlLayoutData_ForControlSetup.TabIndex;
		}
		#endregion
    }
}
