/*
 * Turns IPropertyIdentifying values into PropertyIdentification objects. A PropertyIdentification
 * is returned as is, a Property is wrapped with an identification built from its own extension,
 * and null stays null. Any other implementation throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Norrizo.MwAccess.TradeVariability
{
	public	static class PropertyIdentifying {
		#region To Public Readable Text

			public static PropertyIdentification ConvertToPropertyIdentification(IPropertyIdentifying propertyIdentifying) {
				if(propertyIdentifying == null) {
					return null;
				}
				if(propertyIdentifying is PropertyIdentification) {
					return ((PropertyIdentification)propertyIdentifying);
				} else if(propertyIdentifying is Property) {
					return new PropertyIdentification((Property)propertyIdentifying);
				}
				throw new Exception("Unexepected type of IPropertyIdentifying.");
			}
			/// <summary>
			/// Keeps the input order and count. Null inputs become null entries.
			/// </summary>
			public static PropertyIdentification[] ConvertToPropertyIdentifications(IEnumerable<IPropertyIdentifying> propertyIdentifyings) {
				List<PropertyIdentification> propertyIdentifications = new List<PropertyIdentification>();
				foreach(IPropertyIdentifying propertyIdentifying in propertyIdentifyings) {
					PropertyIdentification propertyIdentification_Created = ConvertToPropertyIdentification(propertyIdentifying);
					propertyIdentifications.Add(propertyIdentification_Created);
				}
				return propertyIdentifications.ToArray();
			}
			/// <summary>
			/// Converts the list, then always appends one final entry for the rescue, so the result
			/// is one longer than the input. For example, [A, B] with rescue R gives [A, B, R];
			/// with no rescue it gives [A, B, null], and RegisterIfNotDone skips such a null when
			/// it is not the first entry.
			/// </summary>
			public static PropertyIdentification[] CreatePropertyIdentificationsWithRescueAtTheEnd(IPropertyIdentifying propertyIdentifying_Rescue, IPropertyIdentifying[] propertyIdentifyings) {
				List<PropertyIdentification> propertyIdentifications = new List<PropertyIdentification>();
				foreach(IPropertyIdentifying propertyIdentifying in propertyIdentifyings) {
					PropertyIdentification propertyIdentification_Created = ConvertToPropertyIdentification(propertyIdentifying);
					propertyIdentifications.Add(propertyIdentification_Created);
				}
				PropertyIdentification propertyIdentification_Rescue;
				if(propertyIdentifying_Rescue != null) {
					propertyIdentification_Rescue = ConvertToPropertyIdentification(propertyIdentifying_Rescue);
				} else {
					propertyIdentification_Rescue = null;
				}
				propertyIdentifications.Add(propertyIdentification_Rescue);
				return propertyIdentifications.ToArray();
			}

		#endregion
	}
}
