/*
 * Wraps a DevExpress CheckEdit as the value editor of a labelled property, turning the box's state
 * into the strings "true", "false" or null and back. buildControl creates the editor, places it on
 * the tab page through base helpers and hooks its two change events. removeControl unhooks,
 * removes and disposes the editor, so the two methods work as a pair. A user change must pass two
 * vetoes before it is accepted: the typed property instance first, then the shared
 * PropertyInstance_WithValue helper. setTheControlValue detaches the changed handler while it
 * writes, so controlValueChanged does not run for a value set from code.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// A control.
	/// See the comment about "PropertyInstance_Text".
	/// </summary>
	public class PropertyInstance_CheckBox : PropertyInstance_LabelAndControl, IPropertyInstance_WithValue_Boolean
	{
		#region Constructors and Finalizers


		public PropertyInstance_CheckBox(
			ExtensionInstance extensionInstance,
			Property_CheckBox property,
			List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) :
			base(
				extensionInstance,
				property,
				sharedInfoExtensionSubscribings)
		{
			// Kept in a field of its own type so the explicit interface property can return it as
			// IProperty_WithValue_Boolean.
			this.Property = property;
		}

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Drops the references this instance holds before the base class does its own tear-down.
		/// </summary>
		public override void DeleteRegistering()
		{
			this.managedBaseSupplementExtensionOptional = null;

			this.Property = null;

			base.DeleteRegistering();
		}

		#endregion

		#region Methods

		protected override System.Windows.Forms.Control getControlWithValue()
		{
			return this.checkEdit;
		}

		protected override void buildControl(
			Boolean isRestoring)
		{
			base.buildControl(isRestoring);




			this.checkEdit = new DevExpress.XtraEditors.CheckEdit();
			// BeginInit and EndInit bracket the property settings so the editor applies them as
			// one batch.
			this.checkEdit.Properties.BeginInit();

			controlNaming_drawing_addingToTabPage(
				"checkEdit",
				isRestoring
				);



			// 
			// checkEdit
			// 
			this.checkEdit.Properties.Caption = "";
			// Both handlers are detached again in removeControl, and the changed handler is also
			// detached for the duration of setTheControlValue.
			this.checkEdit.EditValueChanged += new System.EventHandler(this.controlValueChanged);
			this.checkEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(controlValueChanging);


			this.checkEdit.Properties.EndInit();




			performLayoutOfTabPage();


		}

		protected override void removeControl(
			Boolean justRemovingTheControlNotThePropertyInstance)
		{
			base.removeControl(justRemovingTheControlNotThePropertyInstance);

			// removeControl can run when no editor was ever built; in that case only the base part
			// is removed.
			if (this.checkEdit == null)
			{
				return;
			}

			this.checkEdit.Properties.BeginInit();

			this.checkEdit.EditValueChanged -= new System.EventHandler(this.controlValueChanged);
			this.checkEdit.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(controlValueChanging);

			controlRemovingFromTabPage(justRemovingTheControlNotThePropertyInstance);




			this.checkEdit.Properties.EndInit();

			performLayoutOfTabPage();

			// Disposal comes after the handlers are detached and the control is taken off the tab
			// page. The field is then nulled so the null checks in the other methods see that no
			// editor exists.
			this.checkEdit.Dispose();
			this.checkEdit = null;

		}

		protected override void modifyReadOnlyStateOfTheControl(Boolean isReadOnly)
		{
			if (this.checkEdit == null)
			{
				return;
			}

			this.checkEdit.Properties.ReadOnly = isReadOnly;
		}

		protected override String getTheControlValue()
		{
			// An unset box (EditValue null) yields null, which is kept apart from "false". A
			// checked box yields "true" and an unchecked one yields "false".
			if (this.checkEdit?.EditValue == null)
			{
				return null;
			}

			if ((Boolean)this.checkEdit.EditValue == false)
			{
				return "false";
			}

			return "true";
		}

		protected override void setTheControlValue(
			String value)
		{
			using (this.beginEdit())
			{
				this.checkEdit.EditValueChanged -= new System.EventHandler(this.controlValueChanged);

				switch (value)
				{
					case "true":
						this.checkEdit.EditValue = true;
						break;
					case "false":
						this.checkEdit.EditValue = false;
						break;
					// The empty string shows as unchecked, like "false", while null leaves the box
					// unset. Matching is case sensitive, so any other text, such as "True", throws
					// NotSupportedException.
					case "":
						this.checkEdit.EditValue = false;
						break;
					case null:
						this.checkEdit.EditValue = null;
						break;
					default:
						throw new NotSupportedException();
				}

				this.checkEdit.EditValueChanged += new System.EventHandler(this.controlValueChanged);
			}
		}

		#endregion

		#region Protected Properties

		protected void controlValueChanging(object sender, ChangingEventArgs e)
		{
			// The two values are compared as object references, so this returns early only when
			// both are null or are the same object.
			if (e.OldValue == e.NewValue)
			{
				return;
			}

			// When value-change checks are switched off, the edit goes through without either
			// veto.
			if (!IsValueChangingActivated)
			{
				return;
			}

			// First veto: the typed instance sees the old and new values and can forbid the
			// change.
			var IsForbidden
				= TypedPropertyInstance.BeforeChanging(e.OldValue, e.NewValue);

			if (IsForbidden)
			{
				e.Cancel = IsForbidden;
				return;
			}

			// Second veto: the shared helper decides through its out flag, which becomes the
			// cancel flag.
			PropertyInstance_WithValue.ControlValueChanging(this,
				e.NewValue,
				out IsForbidden);

			e.Cancel = IsForbidden;
		}

		#endregion

		public DevExpress.XtraEditors.CheckEdit checkEdit;
		private BaseSupplementExtensionOptional managedBaseSupplementExtensionOptional;


		public Property_CheckBox Property;

		#region Properties

		/// <summary>
		/// The conversion between the stored string and a Boolean is done by the static helper, not
		/// by this class.
		/// </summary>
		public Boolean ValueBoolean
		{
			get
			{
				return PropertyInstance_WithValue_Boolean.GetValue(
					this);
			}

			set
			{
				PropertyInstance_WithValue_Boolean.SetValue(
					this,
					value);
			}
		}

		#endregion

		#region Explicit Interface Properties

		IProperty_WithValue_Boolean IPropertyInstance_WithValue_Boolean.Property
		{
			get
			{
				return this.Property;
			}
		}

		#endregion

		public BaseSupplementExtensionOptional ManagedBaseSupplementExtensionOptional
		{
			get { return this.managedBaseSupplementExtensionOptional; }
			set { this.managedBaseSupplementExtensionOptional = value; }
		}

		public TypedPropertyInstance_Boolean TypedPropertyInstance
		{
			get { return this.typedPropertyInstance; }
			set { this.typedPropertyInstance = value; }
		}
		/// <summary>
		/// The base class reaches the typed instance through this override. It must be assigned
		/// before a user change reaches controlValueChanging, which calls it without a null check.
		/// </summary>
		protected override TypedPropertyInstance_WithValue getTypedPropertyInstance_WithValue() { return this.typedPropertyInstance; }
		private TypedPropertyInstance_Boolean typedPropertyInstance;

	}
}
