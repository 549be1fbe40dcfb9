/*
 * Wraps a DevExpress TimeEdit as a labelled property editor whose value is handed through its Text
 * without parsing. Change checks run on Validating, and controlValueChanged runs on Validated;
 * unlike the date editor, there is no popup-close hook. buildControl and removeControl work as a
 * pair. Conversion to and from DateTime is left to the shared PropertyInstance_WithValue_Time
 * helper.
 */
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
	public class PropertyInstance_TimeEdit : PropertyInstance_LabelAndControl, IPropertyInstance_WithValue_Time
	{
		#region Constructors and Finalizers

		/// <summary>
		/// Editor for a time field shown as HH:mm:ss text; values go in and out as strings.
		/// </summary>
		public PropertyInstance_TimeEdit(
			ExtensionInstance extensionInstance,
			Property_TimeEdit property,
			List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) :
			base(
				extensionInstance,
				property,
				sharedInfoExtensionSubscribings)
		{
			Property = property;
		}

		#endregion

		#region Protected Methods

		protected override void buildControl(
			Boolean isRestoring)
		{
			base.buildControl(isRestoring);




			this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
			this.timeEdit.Properties.BeginInit();

			controlNaming_drawing_addingToTabPage(
				"timeEdit",
				isRestoring
				);

			//
			// timeEdit
			//
			this.timeEdit.EditValue = null;
			// Two buttons are added: a combo button and a default button.
			this.timeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			// In the mask, HH is the 24-hour form of the value's HH:mm:ss text, so "15:30:00" is
			// displayed and read back as it is.
			this.timeEdit.Properties.Mask.EditMask = "HH:mm:ss";
			this.timeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			// Both handlers are removed in removeControl, which must therefore follow a
			// buildControl because it has no null check.
			this.timeEdit.Validated += new System.EventHandler(controlValueChanged);
			this.timeEdit.Validating += new CancelEventHandler(controlValueChanging);


			this.timeEdit.Properties.EndInit();




			performLayoutOfTabPage();


		}

		protected override void removeControl(
			Boolean justRemovingTheControlNotThePropertyInstance)
		{
			base.removeControl(justRemovingTheControlNotThePropertyInstance);

			this.timeEdit.Properties.BeginInit();

			this.timeEdit.Validated -= new System.EventHandler(controlValueChanged);
			this.timeEdit.Validating -= new CancelEventHandler(controlValueChanging);

			controlRemovingFromTabPage(justRemovingTheControlNotThePropertyInstance);




			this.timeEdit.Properties.EndInit();

			performLayoutOfTabPage();

			this.timeEdit.Dispose();
			this.timeEdit = null;

		}

		#endregion

		#region Public Methods and Operators

		public override void DeleteRegistering()
		{

            this.Property = null;

            base.DeleteRegistering();
		}

		#endregion

		#region Methods

		protected override System.Windows.Forms.Control getControlWithValue()
		{
			return this.timeEdit;
		}

		protected override void modifyReadOnlyStateOfTheControl(Boolean isReadOnly)
		{
			// There is no null check here, unlike the other editors, so the editor must already be
			// built.
			this.timeEdit.Properties.ReadOnly = isReadOnly;
		}

		protected override String getTheControlValue()
		{
            return this.timeEdit.Text;
		}

		protected override void setTheControlValue(string value)
		{
			using (this.beginEdit())
			{
				// Text is written directly, and the mask decides how it is shown. No handler is
				// detached, because this editor does not listen to EditValueChanged.
				this.timeEdit.Text = value;
			}
		}

		#endregion

		#region Private Properties

		private void controlValueChanging(object sender, CancelEventArgs e)
		{
			// If the text still equals PriorValue, the checks are skipped.
			if (PriorValue == this.timeEdit.Text)
			{
				return;
			}

			if (!IsValueChangingActivated)
			{
				return;
			}

			// The typed instance compares texts, while the shared helper receives EditValue;
			// cancelling keeps focus in the editor.
			var IsForbidden
				= TypedPropertyInstance.BeforeChanging(PriorValue, this.timeEdit.Text);

			if (IsForbidden)
			{
				e.Cancel = IsForbidden;
				return;
			}

			PropertyInstance_WithValue.ControlValueChanging(this,
				this.timeEdit.EditValue,
				out IsForbidden);

			e.Cancel = IsForbidden;
		}

		#endregion

		public DevExpress.XtraEditors.TimeEdit timeEdit;


        public Property_TimeEdit Property;

		#region Properties

		public DateTime? ValueTime
		{
			get
			{
				return PropertyInstance_WithValue_Time.GetValue(
					this);
			}

			set
			{
				PropertyInstance_WithValue_Time.SetValue(
					this,
					value);
			}
		}

		#endregion

		public TypedPropertyInstance_Time TypedPropertyInstance
		{
			get { return this.typedPropertyInstance; }
			set { this.typedPropertyInstance = value; }
		}
		/// <summary>
		/// The typed instance must be assigned before a user edit reaches controlValueChanging,
		/// which calls it without a null check.
		/// </summary>
		protected override TypedPropertyInstance_WithValue getTypedPropertyInstance_WithValue() { return this.typedPropertyInstance; }
		private TypedPropertyInstance_Time typedPropertyInstance;

	}
}
