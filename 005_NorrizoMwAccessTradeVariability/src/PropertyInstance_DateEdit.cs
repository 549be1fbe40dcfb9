/*
 * Wraps a DevExpress DateEdit as a labelled property editor whose value travels as text. The text
 * is read back in the yyyy-MM-dd mask form, and stored text is parsed with the invariant culture.
 * Change checks run on Validating, when focus leaves the editor, rather than on every keystroke.
 * controlValueChanged runs after validation and when the calendar popup closes. buildControl and
 * removeControl work as a pair, and read-only mode also hides the drop-down button.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// A control.
	/// See the comment about "PropertyInstance_Text".
	/// </summary>
	public class PropertyInstance_DateEdit : PropertyInstance_LabelAndControl, IPropertyInstance_WithValue_Date
	{
		#region Constructors and Finalizers

		public PropertyInstance_DateEdit(
			ExtensionInstance extensionInstance,
			Property_DateEdit property,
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




			dateEdit = new DevExpress.XtraEditors.DateEdit();
			// The two BeginInit calls are closed by EndInit calls in reverse order.
			dateEdit.Properties.VistaTimeProperties.BeginInit();
			dateEdit.Properties.BeginInit();


			controlNaming_drawing_addingToTabPage(
				"dateEdit",
				isRestoring
				);

			//
			// dateEdit
			//
			dateEdit.EditValue = null;
			// The combo button is the only button in Buttons, which is why
			// modifyReadOnlyStateOfTheControl takes Buttons[0].
			dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			// The mask also serves as the display format, so getTheControlValue reads a four-digit
			// year, a month and a day joined by hyphens.
			dateEdit.Properties.Mask.EditMask = "yyyy-MM-dd";
			dateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			// controlValueChanged runs both after validation and after the drop-down calendar
			// closes.
			dateEdit.Validated += new System.EventHandler(controlValueChanged);
			dateEdit.Validating += new CancelEventHandler(controlValueChanging);
			dateEdit.Closed += new ClosedEventHandler(controlValueChanged);


			dateEdit.Properties.EndInit();
			dateEdit.Properties.VistaTimeProperties.EndInit();




			performLayoutOfTabPage();


		}

		protected override void removeControl(
			Boolean justRemovingTheControlNotThePropertyInstance)
		{
			base.removeControl(justRemovingTheControlNotThePropertyInstance);

			dateEdit.Properties.VistaTimeProperties.BeginInit();
			dateEdit.Properties.BeginInit();

            // There is no null check here, so this must only follow a buildControl.
            dateEdit.Closed -= new ClosedEventHandler(controlValueChanged);
            dateEdit.Validating -= new CancelEventHandler(controlValueChanging);
			dateEdit.Validated -= new System.EventHandler(controlValueChanged);

			controlRemovingFromTabPage(justRemovingTheControlNotThePropertyInstance);




			dateEdit.Properties.EndInit();
			dateEdit.Properties.VistaTimeProperties.EndInit();

			performLayoutOfTabPage();

			dateEdit.Dispose();
			dateEdit = null;
			// The cached button belonged to the disposed editor; clearing it makes the next build
			// cache the new one.
			editorButton = null;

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
			return dateEdit;
		}

		protected override void modifyReadOnlyStateOfTheControl(Boolean isReadOnly)
		{
			if (dateEdit == null)
			{
				return;
			}

			dateEdit.Properties.ReadOnly = isReadOnly;

			// The button is cached on first use and is hidden while the editor is read-only.
			if (editorButton == null)
			{
				editorButton = dateEdit.Properties.Buttons[0];
			}

			if (isReadOnly && editorButton.Visible)
			{
				editorButton.Visible = false;
			}
			else if (!isReadOnly && (!editorButton.Visible))
			{
				editorButton.Visible = true;
			}
		}

		protected override String getTheControlValue()
		{
			// Returns the displayed, mask-formatted text rather than EditValue.
			return dateEdit.Text;
		}

		protected override void setTheControlValue(string value)
		{
			using (beginEdit())
			{

				// Null or empty text clears the date. Other text is parsed with the invariant
				// culture, and DateTime.Parse throws on text it cannot read. No handler is
				// detached here, because this editor listens to Validated and Closed rather than
				// EditValueChanged.
				if (string.IsNullOrEmpty(value))
				{
					dateEdit.EditValue = null;
				}
				else
				{
					dateEdit.EditValue = DateTime.Parse(value, CultureInfo.InvariantCulture);
				}

			}
		}

		#endregion

		#region Private Properties

		private void controlValueChanging(object sender, CancelEventArgs e)
		{
			// String equality: if the text still matches PriorValue, no checks run.
			if (PriorValue == dateEdit.Text)
			{
				return;
			}

			if (! IsValueChangingActivated)
			{
				return;
			}

			// The typed instance gets the old and new texts, while the shared helper gets
			// EditValue. Cancelling Validating keeps focus in the editor.
			var IsForbidden
				= TypedPropertyInstance.BeforeChanging(PriorValue, dateEdit.Text);

			if (IsForbidden)
			{
				e.Cancel = IsForbidden;
				return;
			}

			PropertyInstance_WithValue.ControlValueChanging(this,
				dateEdit.EditValue,
				out IsForbidden);

			e.Cancel = IsForbidden;
		}

        #endregion

        public DevExpress.XtraEditors.DateEdit dateEdit;
        private DevExpress.XtraEditors.Controls.EditorButton editorButton;


        public Property_DateEdit Property;

        #region Properties

        public DateTime? ValueDate
		{
			get
			{
				return PropertyInstance_WithValue_Date.GetValue(
					this);
			}

			set
			{
				PropertyInstance_WithValue_Date.SetValue(
					this,
					value);
			}
		}

        #endregion

        public TypedPropertyInstance_Date TypedPropertyInstance
		{
			get { return this.typedPropertyInstance; }
			set { this.typedPropertyInstance = value; }
		}
		protected override TypedPropertyInstance_WithValue getTypedPropertyInstance_WithValue() { return this.typedPropertyInstance; }
		private TypedPropertyInstance_Date typedPropertyInstance;

	}
}
