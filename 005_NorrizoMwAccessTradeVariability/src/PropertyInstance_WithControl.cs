/*
 * Base class for properties that put a control on a tab page. Building picks a layout: the
 * property's own, or else the first one found through its shared info subscriptions. It then lets
 * the layout base class compute setup data and re-link neighbours, and builds the control only if
 * it is displayed. Removal runs in the opposite order. Every control change is wrapped in a
 * suspend and resume of the tab page layout. Subclasses supply the build, remove, relocate, tab
 * index and read-only hooks. A static event lets any instance announce a value changed by the
 * user.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public abstract class PropertyInstance_WithControl : PropertyInstance_WithControlLayout
    {
        #region Declaration
        public new Property_WithControl Property;
		public PropertyReadOnlyManager PropertyReadOnlyManager;
		#endregion

		#region EVENT
		/// <summary>
		/// Starts with an empty handler, so RaiseAfterControlValueChangedByUser can invoke it even
		/// when nothing is subscribed.
		/// </summary>
		public static event EventHandler AfterControlValueChangedByUser = (sender, e) => { };
		public static void RaiseAfterControlValueChangedByUser(PropertyInstance_WithControl sender) => AfterControlValueChangedByUser(sender, EventArgs.Empty);
		#endregion

		#region Constructor
		public PropertyInstance_WithControl(ExtensionInstance extensionInstance, Property_WithControl property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings)
		{
			Property = property;
        }
        #endregion

        #region FLOW / CONTROL LAYOUT MANAGEMENT
        public override void BuildControlLayout_PushDownFollowerIfAny_BuildControlOrNot()
		{
			PropertyControlLayout thePropertyControlLayout;
			// The property's own layout wins. Without one, there must be at least one shared info
			// subscription to borrow a layout from, otherwise this throws.
			if (Property.PropertyControlLayout != null)
			{
				thePropertyControlLayout = Property.PropertyControlLayout;
			}
			else if (SharedInfoExtensionSubscribings.Length == 0)
			{
				throw new Exception("The [" + ToString() + "] property has no PropertyControlLayout and its associed SharedInfoExtensionSubscribings does not contain any item.");
			}
			else
			{
				thePropertyControlLayout = SharedInfoExtensionSubscribingComplement.FirstAvailablePropertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension(SharedInfoExtensionSubscribings);
			}

			// Must be set before the base call, which reads it to get the layout data.
			PropertyControlLayoutInstance = Norrizo.MwAccess.TradeVariability.PropertyControlLayoutInstance.New(this, thePropertyControlLayout); 

			base.BuildControlLayout_PushDownFollowerIfAny_BuildControlOrNot();

			// buildControl runs only after the base has filled
			// PropertyControlLayoutData_ForControlSetup, which supplies the control's size,
			// position and tab index.
			if (IsControlDisplayed)
			{
				buildControl(false);
			}
		}

        public override void RemoveControlIfAny_RelocateFollowersIfAny_DeleteControlLayout(List<PropertyControlLayoutInstance> theCurrentlyRemovedPropertyControlLayoutInstances)
		{
			// The control is removed first, while its layout data still exists, because the base
			// call deletes the layout and nulls that data.
			if (IsControlDisplayed)
			{
				removeControl(false);
			}

			base.RemoveControlIfAny_RelocateFollowersIfAny_DeleteControlLayout(theCurrentlyRemovedPropertyControlLayoutInstances);
		}
		#endregion

		#region INSTANCE CONFIGURATION
		/// <summary>
		/// The label comes from Property.Label when one is set. Otherwise, for a shared-info
		/// extension, it comes from the first available shared labels whose Property is this same
		/// object, compared by reference. Any other case throws, including when no shared label
		/// matches.
		/// </summary>
		protected string computeTheTextOfTheLabel()
		{
			string theLabel = null;
			if (Property.Label != null)
			{
				theLabel = Property.Label;
			}
			else if (Property.Label == null && Property.Extension is ISharedInfoExtension)
			{
				foreach (SharedInfoPropertyLabel theSharedInfoPropertyLabel in SharedInfoExtensionSubscribingComplement.FirstAvailableSharedInfoPropertyLabels(SharedInfoExtensionSubscribings))
				{
					if ((object)theSharedInfoPropertyLabel.Property == (object)Property)
					{
						theLabel = theSharedInfoPropertyLabel.Label;
						break;
					}
				}
				if (theLabel == null)
				{
					throw new Exception();
				}
			}
			else
			{
				throw new Exception();
			}
			return theLabel;
		}
		#endregion

		#region FLOW / BUILD & REMOVE CONTROL
		/// <summary>
		/// The flag tells buildControl this is a restore. RemoveControl passes true to
		/// removeControl in the same way.
		/// </summary>
		public virtual void RestoreControl() => buildControl(true);
		public virtual void RemoveControl() => removeControl(true);
		/// <summary>
		/// The base build and remove only suspend layout. Overrides call the base first and end
		/// with performLayoutOfTabPage to resume it.
		/// </summary>
		protected virtual void buildControl(bool isRestoring)
		{
			suspendLayoutOfTabPage();
		}
		protected virtual void removeControl(bool justRemovingTheControlNotThePropertyInstance)
		{
			suspendLayoutOfTabPage();
		}
		public void RelocateControl()
		{
			suspendLayoutOfTabPage();
			relocateControl();
			performLayoutOfTabPage();
		}
		public void RecomputeControlTabIndex()
		{
			suspendLayoutOfTabPage();
			recomputeTabIndex();
			performLayoutOfTabPage();
		}
		#endregion

		#region INSTANCE CONFIGURATION
		protected abstract void relocateControl();
		protected abstract void recomputeTabIndex();
		#endregion

		#region INSTANCE CONFIGURATION / TAB PAGE
		protected void suspendLayoutOfTabPage() => TabPageControlManagerInstance.SuspendLayout();
		protected void performLayoutOfTabPage()
		{
			// ResumeLayout(false) skips the immediate layout, and the explicit PerformLayout then
			// runs a single pass.
			TabPageControlManagerInstance.ResumeLayout(false);
			TabPageControlManagerInstance.PerformLayout();
		}
		#endregion

		#region READ ONLY POLICY
		public void ApplyTheReadOnlyStateOfThePropertyReadOnlyManager()
		{
			suspendLayoutOfTabPage();
			// Reads the manager's current state. The subclass hook must cope with no control being
			// built.
			modifyReadOnlyStateOfTheControl(PropertyReadOnlyManager.IsReadOnly);
			performLayoutOfTabPage();
		}
		protected abstract void modifyReadOnlyStateOfTheControl(bool isReadOnly);
		#endregion
	}
}
