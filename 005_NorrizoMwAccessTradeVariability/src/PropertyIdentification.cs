/*
 * Names a property by pairing a Property with an ExtensionIdentification, and resolves that name
 * to a concrete PropertyInstance as seen from a referencing instance. Two identifications are
 * equal only when they hold the same Property reference and equal extension identifications. The
 * static finders first locate the referenced extension instance from the referencing instance's
 * extension. They then index that extension instance's PropertyInstances by the Property.
 */
using System;
using System.Diagnostics;
using System.Linq;
namespace Norrizo.MwAccess.TradeVariability
{
	public class PropertyIdentification : IPropertyIdentifying {
		#region Variables & Properties
			public readonly ExtensionIdentification	ExtensionIdentification;
			public readonly Property				Property;
		#endregion

		#region Constructor
		/// <summary>
		/// The Property's Extension must be the very same object as the extension identification's
		/// Extension; otherwise construction throws, naming both extension codes.
		/// </summary>
		public PropertyIdentification(ExtensionIdentification extensionDefinition, Property property) {
			this.ExtensionIdentification = extensionDefinition	;
			this.Property = property				;
			if(!object.ReferenceEquals(this.Property.Extension, this.ExtensionIdentification.Extension)) {
				throw new Exception("The Extension (" + this.Property.Extension.Code + ") of the provided Property (" + this.Property.Code + ") is different from the Extension of the provided ExtensionDefinition (" + this.ExtensionIdentification.Extension.Code + ").");
			}
			return;
		}
		/// <summary>
		/// Derives the extension identification from the property's own Extension through
		/// ExtensionIdentification.New.
		/// </summary>
		public PropertyIdentification(Property property) {
			this.Property = property;
			Extension extension = this.Property.Extension;
			this.ExtensionIdentification = TradeVariability.ExtensionIdentification.New(extension);
		}
		#endregion

		#region Read
			public override string ToString() {
				// Produces the extension identification's key, then "__", then the property Code.
				return this.ExtensionIdentification.ToKey() + "__" + this.Property.Code;
			}
			[DebuggerStepThrough]public override bool Equals(object obj) {
				if(!(obj is PropertyIdentification)) {
					return false;
				}
				PropertyIdentification propertyDefinition_ = (PropertyIdentification)obj;
				if(!object.ReferenceEquals(this.Property, propertyDefinition_.Property)) {
					return false;
				}
				if(!this.ExtensionIdentification.Equals(propertyDefinition_.ExtensionIdentification)) {
					return false;
				}
				return true;
			}
			[DebuggerStepThrough]public override int GetHashCode() {
				// The hash is the same for every object, which stays consistent with Equals.
				// Hashed lookups still work, but every key lands together, so each lookup compares
				// against the keys one by one with Equals.
				return 0;
			}
		#endregion

		#region IdentificationsEngine
			public static PropertyInstance FindPropertyInstance_ReferencedIntheContextOfReferencing(PropertyIdentification referencedPropertyIdentification, PropertyInstance referencingPropertyInstance) {
								Property										propertyDefinition_Needed						= referencedPropertyIdentification.Property			   ;
				// With FindingFailureMode.ReturnNull, a missing extension instance makes the
				// method return null rather than throw.
				ExtensionInstance										       extensionInstance_toGetTheProperty	= DocumentTypeInstanceExtensionInstances.FindExtensionInstance_ReferencedInTheContextOfReferencing(referencedPropertyIdentification.ExtensionIdentification, referencingPropertyInstance.ExtensionInstance, FindingFailureMode.ReturnNull);
				if(extensionInstance_toGetTheProperty == null) {
					return null;
				}
				PropertyInstance result_ForTesting = extensionInstance_toGetTheProperty.PropertyInstances[propertyDefinition_Needed];
				return result_ForTesting;
			}
			/// <summary>
			/// A null result is passed on as null. A found instance that is not a
			/// PropertyInstance_WithControlLayout throws, naming both properties.
			/// </summary>
			public static PropertyInstance_WithControlLayout FindPropertyInstance_ReferencedIntheContextOfTheReferencing_CastToWithControlLayout(PropertyIdentification referencedPropertyIdentification, PropertyInstance referencingPropertyInstance) {
				PropertyInstance result = FindPropertyInstance_ReferencedIntheContextOfReferencing(referencedPropertyIdentification, referencingPropertyInstance);
				if(result == null) {
					return null;
				} else if(result is PropertyInstance_WithControlLayout) {
					return ((PropertyInstance_WithControlLayout)result);
				} else {
					throw new Exception("The [" + referencingPropertyInstance.ToString() + "] Property invokes the [" + result.ToString() + "] for its Layout but the latter is not a Property_WithControlLayout.");
				}
			}
		#endregion
	}
}
