using System;
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Where the control of a property sits on its tab page; PropertyControlLayoutInstance.New
	/// builds the per-trade instance that computes the coordinates.
	/// </summary>
	public abstract class PropertyControlLayout
	{
		protected static PropertyIdentification[] toPropertyIdentifications(IPropertyIdentifying[] propertyIdentifyings)
		{
			if (propertyIdentifyings == null)
			{
				return new PropertyIdentification[0];
			}
			return PropertyIdentifying.ConvertToPropertyIdentifications(propertyIdentifyings);
		}
	}

	/// <summary>A layout that names its tab page itself.</summary>
	public abstract class PropertyControlLayout_ExpliciteAboutTabPageControlManager : PropertyControlLayout
	{
		public readonly TabPageControlManager TabPageControlManager;

		public PropertyControlLayout_ExpliciteAboutTabPageControlManager(TabPageControlManager tabPageControlManager)
		{
			this.TabPageControlManager = tabPageControlManager;
		}
	}

	/// <summary>The first control of a tab page, at its top left corner.</summary>
	public class PropertyControlLayout_TopLeft : PropertyControlLayout_ExpliciteAboutTabPageControlManager
	{
		public PropertyControlLayout_TopLeft(TabPageControlManager tabPageControlManager)
			: base(tabPageControlManager)
		{
		}
	}

	/// <summary>A control placed at fixed coordinates.</summary>
	public class PropertyControlLayout_Absolute : PropertyControlLayout_ExpliciteAboutTabPageControlManager
	{
		public readonly int Label_Width;
		public readonly int Label_Height;
		public readonly int Label_X;
		public readonly int Label_Y;
		public readonly int Box_Width;
		public readonly int Box_Height;
		public readonly int Box_X;
		public readonly int Box_Y;
		public readonly int TabIndex;

		public PropertyControlLayout_Absolute(TabPageControlManager tabPageControlManager, int label_Width, int label_Height, int label_X, int label_Y, int box_Width, int box_Height, int box_X, int box_Y, int tabIndex)
			: base(tabPageControlManager)
		{
			this.Label_Width = label_Width;
			this.Label_Height = label_Height;
			this.Label_X = label_X;
			this.Label_Y = label_Y;
			this.Box_Width = box_Width;
			this.Box_Height = box_Height;
			this.Box_X = box_X;
			this.Box_Y = box_Y;
			this.TabIndex = tabIndex;
		}
	}

	/// <summary>A control placed relative to another one.</summary>
	public abstract class PropertyControlLayout_RelativeTo : PropertyControlLayout
	{
		public PropertyIdentification PropertyIdentificationUsedAsReference;

		public PropertyControlLayout_RelativeTo(IPropertyIdentifying propertyIdentifyingUsedAsReference)
		{
			this.PropertyIdentificationUsedAsReference = PropertyIdentifying.ConvertToPropertyIdentification(propertyIdentifyingUsedAsReference);
		}
	}

	/// <summary>A control placed under another one, and next after it in the tab order.</summary>
	public class PropertyControlLayout_RelativeToUp : PropertyControlLayout_RelativeTo
	{
		public PropertyControlLayout_RelativeToUp(IPropertyIdentifying parentProperty)
			: base(parentProperty)
		{
		}
	}

	/// <summary>A control placed right of another one; its tab order follows a third one.</summary>
	public class PropertyControlLayout_RelativeToLeft : PropertyControlLayout_RelativeTo
	{
		public PropertyIdentification PropertyIdentificationJustBeforeAccordingToTabIndexOrder;

		public PropertyControlLayout_RelativeToLeft(IPropertyIdentifying propertyIdentifyingUsedAsReference, IPropertyIdentifying propertyIdentifyingJustBeforeAccordingToTabIndexOrder)
			: base(propertyIdentifyingUsedAsReference)
		{
			this.PropertyIdentificationJustBeforeAccordingToTabIndexOrder = PropertyIdentifying.ConvertToPropertyIdentification(propertyIdentifyingJustBeforeAccordingToTabIndexOrder);
		}
	}

	/// <summary>The currency box drawn inside the right end of an amount box.</summary>
	public class PropertyControlLayout_CashFlowCurrency : PropertyControlLayout
	{
		public PropertyIdentification PropertyIdentification_CashFlow;

		public PropertyControlLayout_CashFlowCurrency()
		{
		}

		public PropertyControlLayout_CashFlowCurrency(IPropertyIdentifying propertyIdentifying_CashFlow)
		{
			this.PropertyIdentification_CashFlow = PropertyIdentifying.ConvertToPropertyIdentification(propertyIdentifying_CashFlow);
		}
	}

	/// <summary>A property without control that takes the place of the one before it.</summary>
	public class PropertyControlLayout_IndirectLayout : PropertyControlLayout
	{
		public PropertyIdentification PropertyIdentification_Preceding;

		public PropertyControlLayout_IndirectLayout(IPropertyIdentifying propertyIdentifying_Preceding)
		{
			this.PropertyIdentification_Preceding = PropertyIdentifying.ConvertToPropertyIdentification(propertyIdentifying_Preceding);
		}
	}

	/// <summary>
	/// A control placed after the first existing property of a candidate list (the last one
	/// is the rescue that always exists).
	/// </summary>
	public abstract class PropertyControlLayout_Several_Position : PropertyControlLayout, IPropertyControlLayout_Several_TabIndex
	{
		public PropertyIdentification[] PropertyIdentifications_Position;

		public PropertyIdentification[] PropertyIdentifications_TabIndex
		{
			get { return PropertyIdentifications_Position; }
		}

		/// <summary>
		/// The first argument is the rescue (a property that always exists); it goes last, after
		/// the more specific candidates, which are tried in their order.
		/// </summary>
		public PropertyControlLayout_Several_Position(IPropertyIdentifying propertyIdentifying_Rescue, params IPropertyIdentifying[] otherPropertyIdentifyings_Position)
		{
			this.PropertyIdentifications_Position = PropertyIdentifying.CreatePropertyIdentificationsWithRescueAtTheEnd(propertyIdentifying_Rescue, otherPropertyIdentifyings_Position ?? new IPropertyIdentifying[0]);
		}

		public PropertyControlLayout_Several_Position(IPropertyIdentifying[] propertyIdentifyings_Position)
		{
			this.PropertyIdentifications_Position = toPropertyIdentifications(propertyIdentifyings_Position);
		}

		/// <summary>Same order as the constructor: the rescue given first ends the candidate list.</summary>
		public void DefinePropertyIdentifications_Position(IPropertyIdentifying propertyIdentifying_Rescue, params IPropertyIdentifying[] otherPropertyIdentifyings_Position)
		{
			this.PropertyIdentifications_Position = PropertyIdentifying.CreatePropertyIdentificationsWithRescueAtTheEnd(propertyIdentifying_Rescue, otherPropertyIdentifyings_Position ?? new IPropertyIdentifying[0]);
		}
	}

	public class PropertyControlLayout_RelativeToSeveralUps : PropertyControlLayout_Several_Position
	{
		public PropertyControlLayout_RelativeToSeveralUps()
			: base(new IPropertyIdentifying[0])
		{
		}

		public PropertyControlLayout_RelativeToSeveralUps(IPropertyIdentifying propertyIdentifying_Position, params IPropertyIdentifying[] otherPropertyIdentifyings_Position)
			: base(propertyIdentifying_Position, otherPropertyIdentifyings_Position)
		{
		}
	}

	public class PropertyControlLayout_RelativeToSeveralLefts : PropertyControlLayout_Several_Position
	{
		public PropertyControlLayout_RelativeToSeveralLefts()
			: base(new IPropertyIdentifying[0])
		{
		}

		public PropertyControlLayout_RelativeToSeveralLefts(IPropertyIdentifying propertyIdentifying_Position, params IPropertyIdentifying[] otherPropertyIdentifyings_Position)
			: base(propertyIdentifying_Position, otherPropertyIdentifyings_Position)
		{
		}
	}

	/// <summary>
	/// The first control of the Nth column of a tab page; its tab order follows the first
	/// existing property of a candidate list.
	/// </summary>
	public abstract class PropertyControlLayout_TopOfTheNthColumn : PropertyControlLayout, IPropertyControlLayout_Several_TabIndex
	{
		public PropertyIdentification[] PropertyIdentifications_TabIndex { get; private set; }

		/// <summary>
		/// Without arguments the candidates are appended later (AppendPropertyIdentifyings_TabIndex);
		/// otherwise the first argument is the rescue and goes last.
		/// </summary>
		public PropertyControlLayout_TopOfTheNthColumn(params IPropertyIdentifying[] propertyIdentifyings_TabIndex)
		{
			this.PropertyIdentifications_TabIndex = withRescueAtTheEnd(propertyIdentifyings_TabIndex);
		}

		/// <summary>
		/// The first argument is the rescue (it may be null: no rescue); the others are tried
		/// first, in their order.
		/// </summary>
		public void AppendPropertyIdentifyings_TabIndex(params IPropertyIdentifying[] propertyIdentifyings_TabIndex)
		{
			this.PropertyIdentifications_TabIndex = this.PropertyIdentifications_TabIndex.Concat(withRescueAtTheEnd(propertyIdentifyings_TabIndex)).ToArray();
		}

		static PropertyIdentification[] withRescueAtTheEnd(IPropertyIdentifying[] propertyIdentifyings)
		{
			if (propertyIdentifyings == null || propertyIdentifyings.Length == 0)
			{
				return new PropertyIdentification[0];
			}
			return PropertyIdentifying.CreatePropertyIdentificationsWithRescueAtTheEnd(propertyIdentifyings[0], propertyIdentifyings.Skip(1).ToArray());
		}
	}

	public class PropertyControlLayout_TopOfThe2ndColumn : PropertyControlLayout_TopOfTheNthColumn
	{
		public PropertyControlLayout_TopOfThe2ndColumn(params IPropertyIdentifying[] propertyIdentifyings_TabIndex)
			: base(propertyIdentifyings_TabIndex)
		{
		}
	}

	public class PropertyControlLayout_TopOfThe3rdColumn : PropertyControlLayout_TopOfTheNthColumn
	{
		public PropertyControlLayout_TopOfThe3rdColumn(params IPropertyIdentifying[] propertyIdentifyings_TabIndex)
			: base(propertyIdentifyings_TabIndex)
		{
		}
	}

	/// <summary>
	/// A tab page of the trade form, declared by an extension; the document's instance of it
	/// holds the controls.
	/// </summary>
	public class TabPageControlManager
	{
		public readonly Extension Extension;
		public readonly string Name;
		public readonly string Caption;
		public readonly int Position;

		public TabPageControlManager(Extension extension, string name, string caption, int position)
		{
			this.Extension = extension;
			this.Name = name;
			this.Caption = caption;
			this.Position = position;
			this.Extension.TabPageControlManagers.Add(name, this);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
