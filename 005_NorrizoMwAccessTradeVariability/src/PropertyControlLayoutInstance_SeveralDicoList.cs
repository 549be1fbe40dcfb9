/*
 * Records, in a rule set's dictionaries, which properties a layout depends on. Each referenced
 * property identification maps to a list of the identifications of the properties whose layouts
 * refer to it. Three public entry points choose the identification array and the dictionary, then
 * share one private routine: position ids into the position dictionary, tab-index ids into the
 * tab-index dictionary, and position ids into the tab-index dictionary. Each registration for a
 * property is done at most once, judged by its first identification.
 */
using System;
using System.Collections.Generic;
namespace Norrizo.MwAccess.TradeVariability {
	public static class PropertyControlLayoutInstance_SeveralDicoList {
		/// <summary>
		/// The identification array must hold at least one entry, or an exception naming the
		/// property is thrown.
		/// </summary>
		private static void RegisterIfNotDone(PropertyInstance thisPropertyInstance, PropertyIdentification[] propertyDefinitions__, Dictionary<PropertyIdentification, List<PropertyIdentification>> dicoList) {
			if(	propertyDefinitions__ == null || propertyDefinitions__.Length == 0	) {
				throw new Exception("There is no 'PropertyIdentification' for the PropertyControlLayoutInstance of the [" + thisPropertyInstance.ToString() + "] Property.");
			}

			PropertyIdentification propertyDefinition__this = thisPropertyInstance.PropertyIdentification;

			// A false result for the first identification is taken as "already registered", and
			// the remaining entries are then skipped. For [A, null, B] and property P, the first
			// call adds P under A and under B and skips the null. A second call stops at A.
			if(!RuleSet.TryToAddToSeveralDicoList(dicoList, propertyDefinitions__[0], propertyDefinition__this)) {
				return;		// Already registered.
			}
			for(int iSeveral = 1; iSeveral < propertyDefinitions__.Length; ++iSeveral) {
						PropertyIdentification propertyDefinitions_OtherThanTheFirstOne__iSeveral = propertyDefinitions__[iSeveral];

				// The list might contain several null due to the fact that when one property is involved in several rule, we put them all in one group of PropertyIdentification and leave the one that is not defined to null.
				if(propertyDefinitions_OtherThanTheFirstOne__iSeveral != null) {
					RuleSet.TryToAddToSeveralDicoList(dicoList, propertyDefinitions_OtherThanTheFirstOne__iSeveral, propertyDefinition__this);
				}
			}
		}
		public static void RegisterIfNotDone_Position(PropertyControlLayoutInstance_Several_Position propertyControlLayoutInstance_RelativeToSeveral) {
			PropertyControlLayout_Several_Position propertyControlLayout					= propertyControlLayoutInstance_RelativeToSeveral.PropertyControlLayout;
			PropertyInstance                       thisPropertyInstance__					= propertyControlLayoutInstance_RelativeToSeveral.PropertyInstance;
			PropertyIdentification[]               propertyDefinitions__					= propertyControlLayout.PropertyIdentifications_Position;
			Dictionary<PropertyIdentification, List<PropertyIdentification>> dicoList		= thisPropertyInstance__.ExtensionInstance.DocumentTypeInstance.RuleSet.SeveralDicoList_Position;

			RegisterIfNotDone(thisPropertyInstance__, propertyDefinitions__, dicoList);
		}
		public static void RegisterIfNotDone_TabIndex(IPropertyControlLayoutInstance_Several_TabIndex propertyControlLayoutInstance_Several_TabIndex) {
			IPropertyControlLayout_Several_TabIndex propertyControlLayout					= propertyControlLayoutInstance_Several_TabIndex.PropertyControlLayout;
			// The interface implementer must also be a PropertyControlLayoutInstance, or this cast
			// throws.
			PropertyInstance                        thisPropertyInstance__					= ((PropertyControlLayoutInstance)propertyControlLayoutInstance_Several_TabIndex).PropertyInstance;
			PropertyIdentification[]                propertyDefinitions__					= propertyControlLayout.PropertyIdentifications_TabIndex;
			Dictionary<PropertyIdentification, List<PropertyIdentification>> dicoList		= thisPropertyInstance__.ExtensionInstance.DocumentTypeInstance.RuleSet.SeveralDicoList_TabIndex;

			RegisterIfNotDone(thisPropertyInstance__, propertyDefinitions__, dicoList);
		}
		/// <summary>
		/// Puts the position identifications into the tab-index dictionary, so a position
		/// dependency also counts for tab order.
		/// </summary>
		public static void RegisterIfNotDone_Position_InTabIndex(PropertyControlLayoutInstance_Several_Position propertyControlLayoutInstance_Several_Position) {
			PropertyControlLayout_Several_Position propertyControlLayout					= propertyControlLayoutInstance_Several_Position.PropertyControlLayout;
			PropertyInstance                       thisPropertyInstance__					= propertyControlLayoutInstance_Several_Position.PropertyInstance;
			PropertyIdentification[]               propertyDefinitions__					= propertyControlLayout.PropertyIdentifications_Position;
			Dictionary<PropertyIdentification, List<PropertyIdentification>> dicoList		= thisPropertyInstance__.ExtensionInstance.DocumentTypeInstance.RuleSet.SeveralDicoList_TabIndex;

			RegisterIfNotDone(thisPropertyInstance__, propertyDefinitions__, dicoList);
		}
	}
}
