/*
 * Gives each property instance a layout slot and keeps the chains of slots consistent. Building
 * reads setup data from the slot. It then uses the rule set's position and tab index maps to
 * re-link already built properties from their current slot to this one. Removal handles the slots
 * that follow this one, first in tab order and then in position: each follower is either removed
 * recursively or switched away. After that the slot itself is deleted. Relocate and
 * RecomputeTabIndex refresh layout data and cascade down the follower chains.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	using System.Collections.Generic;
	using System.Linq;

    public abstract class PropertyInstance_WithControlLayout : PropertyInstance
    {
		#region Declaration
		public new Property_WithControlLayout Property;
		#endregion

		#region Constructor
		public PropertyInstance_WithControlLayout(ExtensionInstance extensionInstance, Property_WithControlLayout property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings)
		{
			Property = property;
        }
        #endregion

        #region FLOW / CONTROL LAYOUT MANAGEMENT
        public PropertyControlLayoutInstance PropertyControlLayoutInstance;
		public PropertyControlLayoutData PropertyControlLayoutData_ForControlSetup;
		/// <summary>
		/// Resolves through the layout data, so it is only usable between a build and the removal
		/// that nulls that data.
		/// </summary>
		public TabPageControlManagerInstance TabPageControlManagerInstance => PropertyControlLayoutData_ForControlSetup.TabPageControlManagerInstance;
		#region FLOW / CONTROL LAYOUT MANAGEMENT / BUILD
		public virtual void BuildControlLayout_PushDownFollowerIfAny_BuildControlOrNot()
		{
			// Precondition: a subclass has already assigned PropertyControlLayoutInstance.
			PropertyControlLayoutData_ForControlSetup = PropertyControlLayoutInstance.GetData_ForControlSetup();

			RuleSet dictionaryEqualityComparer = ExtensionInstance.Extension.RuleSet;

			// The map keyed by this property lists the identifications tied to it for position.
			if (dictionaryEqualityComparer.SeveralDicoList_Position.ContainsKey(PropertyIdentification))
			{
				List<PropertyIdentification> thisPropertyIdentifications = dictionaryEqualityComparer.SeveralDicoList_Position[PropertyIdentification];

				foreach (PropertyIdentification propertyIdentification in thisPropertyIdentifications)
				{
					PropertyInstance_WithControlLayout theReferencedPropertyInstance = Norrizo.MwAccess.TradeVariability.PropertyIdentification.FindPropertyInstance_ReferencedIntheContextOfTheReferencing_CastToWithControlLayout(propertyIdentification, this);

					// Referenced properties that have no instance, or no slot yet, are skipped.
					if (theReferencedPropertyInstance == null)
					{
						continue;
					}

					if (theReferencedPropertyInstance.PropertyControlLayoutInstance == null)
					{
						continue;
					}

					// The cast assumes every property reached through this map has a
					// Several_Position slot; any other slot throws InvalidCastException.
					PropertyControlLayoutInstance_Several_Position theReferencedCastedPropertyControlLayoutInstance = (PropertyControlLayoutInstance_Several_Position)theReferencedPropertyInstance.PropertyControlLayoutInstance;

					PropertyIdentification foundPropertyIdentification = theReferencedCastedPropertyControlLayoutInstance.PropertyInstance_Position.PropertyIdentification;
					// Take a list [A, B]. A referenced slot currently anchored on A is left alone.
					// One anchored on C is switched to this instance's slot.
					if (thisPropertyIdentifications.Contains(foundPropertyIdentification))
					{
						continue;
					}
					else
					{
						theReferencedCastedPropertyControlLayoutInstance.SwitchFromCurrentToNew_Position(PropertyControlLayoutInstance);
					}
				}
			}

			// The same re-linking for tab order, using the tab index map and the Several_TabIndex
			// interface.
			if (dictionaryEqualityComparer.SeveralDicoList_TabIndex.ContainsKey(PropertyIdentification))
			{
				List<PropertyIdentification> thisPropertyIdentifications = dictionaryEqualityComparer.SeveralDicoList_TabIndex[PropertyIdentification];

				foreach (PropertyIdentification propertyIdentification in thisPropertyIdentifications)
				{
					PropertyInstance_WithControlLayout theReferencedPropertyInstance = Norrizo.MwAccess.TradeVariability.PropertyIdentification.FindPropertyInstance_ReferencedIntheContextOfTheReferencing_CastToWithControlLayout(propertyIdentification, this);

					if (theReferencedPropertyInstance == null)
					{
						continue;
					}

					if (theReferencedPropertyInstance.PropertyControlLayoutInstance == null)
					{
						continue;
					}

					IPropertyControlLayoutInstance_Several_TabIndex theReferencedCastedPropertyControlLayoutInstance = (IPropertyControlLayoutInstance_Several_TabIndex)theReferencedPropertyInstance.PropertyControlLayoutInstance;

					PropertyIdentification theReferencedPropertyIdentification = theReferencedCastedPropertyControlLayoutInstance.PropertyInstance_TabIndex.PropertyIdentification;

					if (thisPropertyIdentifications.Contains(theReferencedPropertyIdentification))
					{
						continue;
					}
					theReferencedCastedPropertyControlLayoutInstance.SwitchFromCurrentToNew_TabIndex(PropertyControlLayoutInstance);
				}
			}
		}
		#endregion
		#region FLOW / CONTROL LAYOUT MANAGEMENT / REMOVE
		public virtual void RemoveControlIfAny_RelocateFollowersIfAny_DeleteControlLayout(List<PropertyControlLayoutInstance> theCurrentlyRemovedPropertyControlLayoutInstances)
		{
			// The list is shared through the whole recursion and handed to the switch methods. It
			// records every slot removed in this pass, newest first.
			theCurrentlyRemovedPropertyControlLayoutInstances.Insert(0, PropertyControlLayoutInstance);

			// ToList copies the followers, so the loop is unaffected if the recursive removals and
			// switches below change the collection.
			foreach (PropertyControlLayoutInstance followingPropertyControlLayoutInstance_Position in PropertyControlLayoutInstance.FollowingPropertyControlLayoutInstances_TabIndex.ToList())
			{
				if (followingPropertyControlLayoutInstance_Position.PropertyInstance != null)
				{
					if (followingPropertyControlLayoutInstance_Position is IPropertyControlLayoutInstance_Several_TabIndex)
					{
						IPropertyControlLayoutInstance_Several_TabIndex followingCastedPropertyControlLayoutInstance_Position = (IPropertyControlLayoutInstance_Several_TabIndex)followingPropertyControlLayoutInstance_Position;

						// A follower whose tab index list ends with this property is removed with
						// it, and any other is switched. With a list [A, B], removing B removes
						// the follower, while removing A switches it.
						if (followingCastedPropertyControlLayoutInstance_Position.PropertyControlLayout.PropertyIdentifications_TabIndex.Last().Equals(PropertyIdentification))
						{
							followingPropertyControlLayoutInstance_Position.PropertyInstance.RemoveControlIfAny_RelocateFollowersIfAny_DeleteControlLayout(theCurrentlyRemovedPropertyControlLayoutInstances);
						}
						else
						{
							followingCastedPropertyControlLayoutInstance_Position.SwitchFromPriorToFirstOtherExisting_TabIndex(theCurrentlyRemovedPropertyControlLayoutInstances);
						}
					}
					else
					{
						followingPropertyControlLayoutInstance_Position.PropertyInstance.RemoveControlIfAny_RelocateFollowersIfAny_DeleteControlLayout(theCurrentlyRemovedPropertyControlLayoutInstances);
					}
				}
			}

			// Position followers are handled after tab order followers, by the same
			// last-identification rule.
			foreach (PropertyControlLayoutInstance followingPropertyControlLayoutInstance_Position in PropertyControlLayoutInstance.FollowingPropertyControlLayoutInstances_Position.ToList())
			{
				if (followingPropertyControlLayoutInstance_Position.PropertyInstance != null)
				{
					if (followingPropertyControlLayoutInstance_Position is PropertyControlLayoutInstance_Several_Position)
					{
						PropertyControlLayoutInstance_Several_Position followingCastedPropertyControlLayoutInstance_Position = (PropertyControlLayoutInstance_Several_Position)followingPropertyControlLayoutInstance_Position;

						if (followingCastedPropertyControlLayoutInstance_Position.PropertyControlLayout.PropertyIdentifications_Position.Last().Equals(PropertyIdentification))
						{
							followingPropertyControlLayoutInstance_Position.PropertyInstance.RemoveControlIfAny_RelocateFollowersIfAny_DeleteControlLayout(theCurrentlyRemovedPropertyControlLayoutInstances);
						}
						else
						{
							followingCastedPropertyControlLayoutInstance_Position.SwitchFromCurrentToFirstOtherExisting_Position(theCurrentlyRemovedPropertyControlLayoutInstances);
						}
					}
					else
					{
						followingPropertyControlLayoutInstance_Position.PropertyInstance.RemoveControlIfAny_RelocateFollowersIfAny_DeleteControlLayout(theCurrentlyRemovedPropertyControlLayoutInstances);
					}
				}
			}

			// Cleared before the slot is deleted, so TabPageControlManagerInstance no longer
			// resolves for a removed instance.
			PropertyControlLayoutData_ForControlSetup = null;
			PropertyControlLayoutInstance.Delete();
			PropertyControlLayoutInstance = null;
		}
		#endregion
		#endregion

		#region FLOW / RELOCATE & TAB INDEX RECOMPUTE 
		/// <summary>
		/// Refreshes the slot and re-reads its data, moves the control if one is displayed, then
		/// relocates each position follower depth-first.
		/// </summary>
		public void Relocate()
		{
			PropertyControlLayoutInstance.RefreshLayoutProperties();
			PropertyControlLayoutData_ForControlSetup = PropertyControlLayoutInstance.GetData_ForControlSetup();

			// Layout-only instances have no control to move but still pass the cascade on to their
			// followers.
			if (this is PropertyInstance_WithControl && IsControlDisplayed)
			{
				((PropertyInstance_WithControl)this).RelocateControl();
			}

			foreach (PropertyControlLayoutInstance followingPropertyControlLayoutInstance in PropertyControlLayoutInstance.FollowingPropertyControlLayoutInstances_Position)
			{
				followingPropertyControlLayoutInstance.PropertyInstance.Relocate();
			}
		}
		/// <summary>
		/// Same cascade as Relocate, but it follows the tab index chain and updates only tab order.
		/// </summary>
		public void RecomputeTabIndex()
		{
			PropertyControlLayoutInstance.RefreshLayoutProperties();
			PropertyControlLayoutData_ForControlSetup = PropertyControlLayoutInstance.GetData_ForControlSetup();

			if (this is PropertyInstance_WithControl && IsControlDisplayed)
			{
				((PropertyInstance_WithControl)this).RecomputeControlTabIndex();
			}

			foreach (PropertyControlLayoutInstance followingPropertyControlLayoutInstance in PropertyControlLayoutInstance.FollowingPropertyControlLayoutInstances_TabIndex)
			{
				followingPropertyControlLayoutInstance.PropertyInstance.RecomputeTabIndex();
			}
		}
		#endregion

		#region UNREGISTER
		public override void DeleteRegistering()
		{
			Property = null;

			base.DeleteRegistering();
		}
		#endregion
	}
}
