using System;
using System.Collections.Generic;
using System.Linq;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Base of the generated typed wrappers (class X_ for extension X): it finds the untyped
	/// ExtensionInstance of its extension in the trade's DocumentTypeInstance and gives the
	/// generated code its RuleSet, DocumentTypeInstance and data sets.
	/// </summary>
	public abstract class TypedExtensionInstance
	{
		public DocumentTypeInstance DocumentTypeInstance;
		public ExtensionInstance ExtensionInstance;
		public TypedExtensionInstance ParentTypedExtensionInstance;

		public RuleSet RuleSet
		{
			get { return DocumentTypeInstance.RuleSet; }
		}

		/// <summary>
		/// The root typed instance: the one of the ProductTypeSelecting extension.
		/// </summary>
		public TypedExtensionInstance(DocumentTypeInstance documentTypeInstance)
		{
			this.DocumentTypeInstance = documentTypeInstance;
			this.ExtensionInstance = documentTypeInstance.ProductTypeSelectingExtensionInstance;
		}

		/// <summary>
		/// The typed instance of the extension that hangs under the given parent; a shared-info
		/// parent passes its subscribings on, so the instance is looked up in the parent's context.
		/// </summary>
		public TypedExtensionInstance(TypedExtensionInstance parentTypedExtensionInstance, Extension extension)
		{
			this.ParentTypedExtensionInstance = parentTypedExtensionInstance;
			this.DocumentTypeInstance = parentTypedExtensionInstance.DocumentTypeInstance;
			ExtensionInstance parentExtensionInstance = parentTypedExtensionInstance.ExtensionInstance;
			ExtensionInstance childBaseSharedInfoExtensionInstance;
			SharedInfoExtensionSubscribing subscribing;
			if (extension is ChildBaseSharedInfoExtension
				&& parentExtensionInstance.ChildBaseSharedInfoExtensionInstances.TryGetValue((ChildBaseSharedInfoExtension)extension, out childBaseSharedInfoExtensionInstance))
			{
				// A child shared-info instance is registered on its common parent.
				this.ExtensionInstance = childBaseSharedInfoExtensionInstance;
			}
			else if (extension is ISharedInfoExtension
				&& parentExtensionInstance.Extension.SharedInfoExtensionSubscribings_beingTheSubscriberExtension.TryGetValue((ISharedInfoExtension)extension, out subscribing))
			{
				// A shared-info instance is identified by the parent's subscribing to it, followed by
				// the parent's own subscribings.
				List<SharedInfoExtensionSubscribing> subscribings = new List<SharedInfoExtensionSubscribing>();
				subscribings.Add(subscribing);
				if (parentExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings != null)
				{
					subscribings.AddRange(parentExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings);
				}
				this.ExtensionInstance = DocumentTypeInstance.ExtensionInstances[ExtensionIdentification.New(extension, subscribings.ToArray())];
			}
			else
			{
				this.ExtensionInstance = DocumentTypeInstanceExtensionInstances.FindExtensionInstance_ReferencedInTheContextOfReferencing(
					ExtensionIdentification.New(extension),
					parentExtensionInstance,
					FindingFailureMode.ThrowException);
			}
		}

		/// <summary>
		/// The typed instance of a shared-info extension: the subscribing that links it to its
		/// contributor comes first, followed by the contributor's own subscribings.
		/// </summary>
		public TypedExtensionInstance(DocumentTypeInstance documentTypeInstance, Extension extension, SharedInfoExtensionSubscribing[] contributorSubscribings, SharedInfoExtensionSubscribing contributorToShareInfoSubscribing)
		{
			this.DocumentTypeInstance = documentTypeInstance;
			List<SharedInfoExtensionSubscribing> subscribings = new List<SharedInfoExtensionSubscribing>();
			subscribings.Add(contributorToShareInfoSubscribing);
			if (contributorSubscribings != null)
			{
				subscribings.AddRange(contributorSubscribings);
			}
			this.ExtensionInstance = documentTypeInstance.ExtensionInstances[ExtensionIdentification.New(extension, subscribings.ToArray())];
		}

		public Equity Equity
		{
			get { return DocumentTypeInstance.Equity; }
		}

		public TraderActivity_EQ TraderActivity_EQDataSet
		{
			get { return DocumentTypeInstance.TraderActivity_EQDataSet; }
		}

		public BrokerActivity BrokerActivityDataSet
		{
			get { return DocumentTypeInstance.BrokerActivityDataSet; }
		}

		public LegalEntityAgreement LegalEntityAgreementDataSet
		{
			get { return DocumentTypeInstance.LegalEntityAgreementDataSet; }
		}

		public InterestLegRate InterestLegRateDataSet
		{
			get { return DocumentTypeInstance.InterestLegRateDataSet; }
		}

		public virtual void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
		}

		public virtual void Delete()
		{
			this.ExtensionInstance = null;
			this.ParentTypedExtensionInstance = null;
			this.DocumentTypeInstance = null;
		}

		public override string ToString()
		{
			return ExtensionInstance == null ? GetType().Name : ExtensionInstance.Key;
		}
	}

	/// <summary>
	/// What every typed property (with a value, button or drop-down button) reaches through its typed
	/// extension instance: the trade's DocumentTypeInstance, the RuleSet and the data sets.
	/// </summary>
	public abstract class TypedPropertyInstance_InExtension
	{
		public TypedExtensionInstance TypedExtensionInstance;

		public DocumentTypeInstance DocumentTypeInstance
		{
			get { return TypedExtensionInstance.DocumentTypeInstance; }
		}

		public RuleSet RuleSet
		{
			get { return TypedExtensionInstance.RuleSet; }
		}

		public Equity Equity
		{
			get { return DocumentTypeInstance.Equity; }
		}

		public TraderActivity_EQ TraderActivity_EQDataSet
		{
			get { return DocumentTypeInstance.TraderActivity_EQDataSet; }
		}

		public BrokerActivity BrokerActivityDataSet
		{
			get { return DocumentTypeInstance.BrokerActivityDataSet; }
		}

		public LegalEntityAgreement LegalEntityAgreementDataSet
		{
			get { return DocumentTypeInstance.LegalEntityAgreementDataSet; }
		}

		public InterestLegRate InterestLegRateDataSet
		{
			get { return DocumentTypeInstance.InterestLegRateDataSet; }
		}

		protected TypedPropertyInstance_InExtension(TypedExtensionInstance typedExtensionInstance)
		{
			this.TypedExtensionInstance = typedExtensionInstance;
		}
	}

	/// <summary>A typed property seen through the type of its value (the client reads them as strings).</summary>
	public abstract class TypedPropertyInstance_WithValue<TValue> : TypedPropertyInstance_InExtension
	{
		protected TypedPropertyInstance_WithValue(TypedExtensionInstance typedExtensionInstance)
			: base(typedExtensionInstance)
		{
		}

		public abstract TValue Value { get; set; }
	}

	/// <summary>
	/// Base of the generated typed properties: the hooks the hand-written rules override, and the
	/// value of the underlying property instance as text.
	/// </summary>
	public abstract class TypedPropertyInstance_WithValue : TypedPropertyInstance_WithValue<string>
	{
		protected IPropertyInstance_WithValue propertyInstance_WithValue;

		public TypedPropertyInstance_WithValue(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue property_WithValue)
			: base(typedExtensionInstance)
		{
			this.propertyInstance_WithValue = typedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_WithValue);
		}

		/// <summary>
		/// The value as text; setting it goes through the same path as an edit in the form.
		/// </summary>
		public override string Value
		{
			get { return propertyInstance_WithValue.Value; }
			set { Norrizo.MwAccess.TradeVariability.PropertyInstance_WithValue.SetValue(propertyInstance_WithValue, value, false); }
		}

		/// <summary>
		/// The error shown next to the control (null: no error).
		/// </summary>
		public string ErrorMessage
		{
			get
			{
				IPropertyInstance_WithErrorMessage withErrorMessage = propertyInstance_WithValue as IPropertyInstance_WithErrorMessage;
				return withErrorMessage == null ? null : withErrorMessage.ErrorMessage;
			}
			set
			{
				IPropertyInstance_WithErrorMessage withErrorMessage = propertyInstance_WithValue as IPropertyInstance_WithErrorMessage;
				if (withErrorMessage != null)
				{
					withErrorMessage.ErrorMessage = value;
				}
			}
		}

		public bool HasValueBeenInitializedFromXml
		{
			get { return propertyInstance_WithValue.HasValueBeenInitializedFromXml; }
		}

		/// <summary>Gives the value a property takes when the trade is new.</summary>
		public virtual void InitializeValue()
		{
		}

		/// <summary>Gives the value a property takes while a trade loads and the XML holds none.</summary>
		public virtual void InitializeValueWhileLoading()
		{
		}

		/// <summary>Reacts to a value changed by the user or by a rule.</summary>
		public virtual void ValueChanged_OccuringInTheGui()
		{
		}

		/// <summary>Reacts to a value read from the XML while the trade loads; must not modify the XML.</summary>
		public virtual void ValueChanged_WhileLoadingFromXml()
		{
		}

		/// <summary>Returns true to refuse (cancel) a value the user is entering; by default every value is accepted.</summary>
		public virtual bool BeforeChanging(object oldValue, object newValue)
		{
			return false;
		}

		/// <summary>Converts the value of the form into the value written to the XML.</summary>
		public virtual void ProcessGuiValue(ref string value)
		{
		}

		/// <summary>Converts the value read from the XML into the value of the form.</summary>
		public virtual void ProcessXmlValue(ref string value)
		{
		}

		public virtual void Delete()
		{
			this.propertyInstance_WithValue = null;
			this.TypedExtensionInstance = null;
		}

		public override string ToString()
		{
			return propertyInstance_WithValue == null ? GetType().Name : propertyInstance_WithValue.ToString();
		}
	}

	public abstract class TypedPropertyInstance_String : TypedPropertyInstance_WithValue
	{
		public IPropertyInstance_WithValue_String PropertyInstance;

		public string ValueString
		{
			get { return this.Value; }
			set { this.Value = value; }
		}

		public TypedPropertyInstance_String(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue_String property_WithValue_String)
			: base(typedExtensionInstance, property_WithValue_String)
		{
			this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_WithValue_String);
			this.PropertyInstance.TypedPropertyInstance = this;
		}

		public override void Delete()
		{
			this.PropertyInstance.TypedPropertyInstance = null;
			this.PropertyInstance = null;
			base.Delete();
		}
	}

	/// <summary>
	/// Typed property of a button: the generated rule's Click does the button's work.
	/// </summary>
	public abstract class TypedPropertyInstance_Button : TypedPropertyInstance_InExtension
	{
		public PropertyInstance_Button PropertyInstance;

		public TypedPropertyInstance_Button(TypedExtensionInstance typedExtensionInstance, Property_Button property_Button)
			: base(typedExtensionInstance)
		{
			this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_Button);
			this.PropertyInstance.TypedPropertyInstance = this;
		}

		public virtual void Click()
		{
		}

		public virtual void Delete()
		{
			this.PropertyInstance.TypedPropertyInstance = null;
			this.PropertyInstance = null;
			this.TypedExtensionInstance = null;
		}
	}

	/// <summary>
	/// Typed property of a drop-down button: the rule gives the menu and handles the chosen entry.
	/// </summary>
	public abstract class TypedPropertyInstance_DropDownButton : TypedPropertyInstance_InExtension
	{
		public PropertyInstance_DropDownButton PropertyInstance;

		public TypedPropertyInstance_DropDownButton(TypedExtensionInstance typedExtensionInstance, Property_DropDownButton property_DropDownButton)
			: base(typedExtensionInstance)
		{
			this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_DropDownButton);
			this.PropertyInstance.TypedPropertyInstance = this;
		}

		public virtual string[] GetMenuList()
		{
			return new string[0];
		}

		public virtual void Click(string menu)
		{
		}

		public virtual void Delete()
		{
			this.PropertyInstance.TypedPropertyInstance = null;
			this.PropertyInstance = null;
			this.TypedExtensionInstance = null;
		}
	}
}
