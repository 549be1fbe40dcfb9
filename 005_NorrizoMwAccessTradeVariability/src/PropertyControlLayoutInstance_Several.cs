/*
 * Helpers for properties whose layout names several candidate reference properties, for example
 * several possible Ups or Lefts. InitializePropertyInstance__ resolves the first candidate that
 * exists and makes sure its control layout is built. FindFirstOtherExistingPropertyInstance__ is
 * used when some layout instances are being removed. It first matches those removed instances, in
 * order, against the candidate list. It then returns the first later candidate whose property
 * instance exists and already has a layout. Both methods throw when no usable candidate is found,
 * so callers always get a non-null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Norrizo.MwAccess.TradeVariability {
  #region PropertyControlLayoutInstance_Several
  public static class PropertyControlLayoutInstance_Several{
    /// <summary>
    /// Candidates are tried in array order, and the first one that resolves wins. Null entries are
    /// only detected up to that point, because the loop stops at the first match.
    /// </summary>
    public static PropertyInstance_WithControlLayout InitializePropertyInstance__(PropertyInstance thisPropertyInstance,PropertyIdentification[] propertyDefinitions__){
      if(propertyDefinitions__.Length==0){
        throw new Exception("The [" + thisPropertyInstance.ToString() + "] Property has no PropertyIdentifications (Index or Relative) in its PropertyControlLayout.");
      }
      PropertyInstance_WithControlLayout result = null;
      foreach(PropertyIdentification propertyIdentification in propertyDefinitions__){
        if(propertyIdentification==null){
          throw new Exception("The [" + thisPropertyInstance.ToString() + "] Property has a PropertyIdentification (Index or Relative) in its PropertyControlLayout that is null.");
        }
        PropertyInstance_WithControlLayout propertyInstance__;
        // Resolves the candidate in the context of thisPropertyInstance. A null result means that
        // referenced property does not exist here, so the next candidate is tried.
        propertyInstance__=PropertyIdentification.FindPropertyInstance_ReferencedIntheContextOfTheReferencing_CastToWithControlLayout(propertyIdentification,thisPropertyInstance);
        if(propertyInstance__!=null){
          result=propertyInstance__;
          break;
        }
      }
      if(result==null){
        throw new Exception("Unable to find any existing PropertyInstance (for Index or Relative)");
      }
      // If the chosen reference has no layout yet, it is built now so the caller can position
      // against it.
      if(result.PropertyControlLayoutInstance==null){
        result.BuildControlLayout_PushDownFollowerIfAny_BuildControlOrNot();
      }
      return result;
    }
    /// <summary>
    /// Returns the first referenced property instance that follows all removed instances in the
    /// candidate list and already has a layout. For example, with removed instances [A, B] and
    /// candidates [X, A, Y, B, C, D], X and Y are skipped and A then B are matched in sequence. C
    /// is returned if it exists with a layout; otherwise D is tried. The candidate that completes
    /// the match is itself never returned.
    /// </summary>
    public static PropertyInstance_WithControlLayout FindFirstOtherExistingPropertyInstance__(PropertyControlLayoutInstance referencingPropertyControlLayoutInstance,List<PropertyControlLayoutInstance> theCurrentlyRemovedPropertyControlLayoutInstances, PropertyIdentification[] referencedPropertyIdentifications){
      // When the referencing property has no shared-info subscribings (null or empty),
      // identifications are compared directly. Otherwise shared-info extensions in the candidate's
      // ancestry need special handling.
      bool recursiveSearchInvolved=referencingPropertyControlLayoutInstance.PropertyInstance.SharedInfoExtensionSubscribings==null||referencingPropertyControlLayoutInstance.PropertyInstance.SharedInfoExtensionSubscribings.Length==0;
      ExtensionInstance referencingExtensionInstance=referencingPropertyControlLayoutInstance.PropertyInstance.ExtensionInstance;
      int theCurrentlyRemovedPropertyControlLayoutInstancesCount=theCurrentlyRemovedPropertyControlLayoutInstances.Count;
      // Parallel arrays: entry i holds the property code and extension identification of the i-th
      // removed instance. Candidates must match them in this order.
      string[] PropertyCodes=new string[theCurrentlyRemovedPropertyControlLayoutInstancesCount];
      ExtensionIdentification[] ExtensionIdentifications=new ExtensionIdentification[theCurrentlyRemovedPropertyControlLayoutInstancesCount];
      for(int i__1=0;i__1<theCurrentlyRemovedPropertyControlLayoutInstancesCount;i__1++){
        PropertyControlLayoutInstance currentlyChildrenPropertyControlLayoutInstance=theCurrentlyRemovedPropertyControlLayoutInstances[i__1];
        string currentlyChildrenPropertyCode=currentlyChildrenPropertyControlLayoutInstance.PropertyInstance.Property.Code;
        ExtensionIdentification currentlyChildrenPropertyExtensionIdentification=currentlyChildrenPropertyControlLayoutInstance.PropertyInstance.ExtensionInstance.ExtensionIdentification;
        PropertyCodes[i__1]=currentlyChildrenPropertyCode;
        ExtensionIdentifications[i__1]=currentlyChildrenPropertyExtensionIdentification;
      }
      // The index points at the next removed instance to match. It advances only on a match, and
      // foundAllIndices is set once the last one matches.
      int indexOfPropertyCodesAndExtensionIdentifications=0;
      bool foundAllIndices=false;
      foreach(PropertyIdentification aReferencedPropertyIdentification in referencedPropertyIdentifications){
        if(!foundAllIndices){
          if(recursiveSearchInvolved){
            if(aReferencedPropertyIdentification.Property.Code==PropertyCodes[indexOfPropertyCodesAndExtensionIdentifications]&&aReferencedPropertyIdentification.ExtensionIdentification.Equals(ExtensionIdentifications[indexOfPropertyCodesAndExtensionIdentifications])){
              if(indexOfPropertyCodesAndExtensionIdentifications==theCurrentlyRemovedPropertyControlLayoutInstancesCount-1){
                foundAllIndices=true;
              } else{
                indexOfPropertyCodesAndExtensionIdentifications++;
              }
            }
          } else{
            // Walks up from the candidate's extension through supplement parents and inherited
            // extensions until a shared-info extension is found. For the multi-inheriting kind,
            // only the first inherited extension is followed.
            Boolean hasASharedInfoExtensionInTheInheritanceMode=false;
            Extension findingSharedInfoLookerUp = (Extension)aReferencedPropertyIdentification.ExtensionIdentification.Extension;
            do{
              if(findingSharedInfoLookerUp is ISharedInfoExtension){
                hasASharedInfoExtensionInTheInheritanceMode=true;
                break;
              } else if(findingSharedInfoLookerUp is SupplementExtensionAlwaysPresent){
                findingSharedInfoLookerUp=((SupplementExtensionAlwaysPresent)findingSharedInfoLookerUp).ParentExtension;
              } else if(findingSharedInfoLookerUp is BaseSupplementExtension){
                findingSharedInfoLookerUp=((BaseSupplementExtension)findingSharedInfoLookerUp).ParentExtension;
              } else if(findingSharedInfoLookerUp is MonoInheritingModeSupplementExtensionOptional){
                findingSharedInfoLookerUp=(Extension)((MonoInheritingModeSupplementExtensionOptional)findingSharedInfoLookerUp).InheritedExtensionOptional;
              } else if(findingSharedInfoLookerUp is MultiInheritingModeSupplementExtensionOptional){
                findingSharedInfoLookerUp=(Extension)((MultiInheritingModeSupplementExtensionOptional)findingSharedInfoLookerUp).InheritedModeExtensions__beingTheMultiInheritingModeExtension.First();
              }
            } while(findingSharedInfoLookerUp is ISharedInfoExtension||findingSharedInfoLookerUp is ISupplementExtension);
            // Below a shared-info extension, the identification's subscribings take part in
            // equality, so the comparison depends on how they are set.
            if(hasASharedInfoExtensionInTheInheritanceMode){
              if(aReferencedPropertyIdentification.Property.Code==PropertyCodes[indexOfPropertyCodesAndExtensionIdentifications]){
                // Identifications that cannot carry subscribings are compared directly.
                if(!(aReferencedPropertyIdentification.ExtensionIdentification is IExtensionIdentificationWithSharedInfoExtensionSubscribings)){
                  if(aReferencedPropertyIdentification.Property.Code==PropertyCodes[indexOfPropertyCodesAndExtensionIdentifications]&&aReferencedPropertyIdentification.ExtensionIdentification.Equals(ExtensionIdentifications[indexOfPropertyCodesAndExtensionIdentifications])){
                    if(indexOfPropertyCodesAndExtensionIdentifications==theCurrentlyRemovedPropertyControlLayoutInstancesCount-1){
                      foundAllIndices=true;
                    } else{
                      indexOfPropertyCodesAndExtensionIdentifications++;
                    }
                  }
                } else if(aReferencedPropertyIdentification.ExtensionIdentification.SharedInfoExtensionSubscribings!=null){
                  if(aReferencedPropertyIdentification.Property.Code==PropertyCodes[indexOfPropertyCodesAndExtensionIdentifications]&&aReferencedPropertyIdentification.ExtensionIdentification.Equals(ExtensionIdentifications[indexOfPropertyCodesAndExtensionIdentifications])){
                    if(indexOfPropertyCodesAndExtensionIdentifications==theCurrentlyRemovedPropertyControlLayoutInstancesCount-1){
                      foundAllIndices=true;
                    } else{
                      indexOfPropertyCodesAndExtensionIdentifications++;
                    }
                  }
                } else{
                  // Subscribings are absent, so the referencing property's subscribings are set on
                  // a clone. The comparison then sees the same subscribings as the removed
                  // instance, and the referenced identification itself is left untouched.
                  ExtensionIdentification extensionIdentification = aReferencedPropertyIdentification.ExtensionIdentification.Clone();
                  ((IExtensionIdentificationWithSharedInfoExtensionSubscribings)extensionIdentification).SetSharedInfoExtensionSubscribings(referencingPropertyControlLayoutInstance.PropertyInstance.SharedInfoExtensionSubscribings);
                  if(aReferencedPropertyIdentification.Property.Code==PropertyCodes[indexOfPropertyCodesAndExtensionIdentifications]&&extensionIdentification.Equals(ExtensionIdentifications[indexOfPropertyCodesAndExtensionIdentifications])){
                    if(indexOfPropertyCodesAndExtensionIdentifications==theCurrentlyRemovedPropertyControlLayoutInstancesCount-1){
                      foundAllIndices=true;
                    } else{
                      indexOfPropertyCodesAndExtensionIdentifications++;
                    }
                  }
                }
              }
            } else{
              // Without a shared-info ancestor, code and identification are compared directly, as
              // in the recursive branch.
              if(aReferencedPropertyIdentification.Property.Code==PropertyCodes[indexOfPropertyCodesAndExtensionIdentifications]&&aReferencedPropertyIdentification.ExtensionIdentification.Equals(ExtensionIdentifications[indexOfPropertyCodesAndExtensionIdentifications])){
                if(indexOfPropertyCodesAndExtensionIdentifications==theCurrentlyRemovedPropertyControlLayoutInstancesCount-1){
                  foundAllIndices=true;
                } else{
                  indexOfPropertyCodesAndExtensionIdentifications++;
                }
              }
            }
          }
        } else{
          // After all removed instances are matched, each further candidate is resolved in the
          // referencing extension's context. A candidate with no extension instance there yields
          // null and is skipped.
          ExtensionInstance comptingExtensionInstance = DocumentTypeInstanceExtensionInstances.FindExtensionInstance_ReferencedInTheContextOfReferencing(aReferencedPropertyIdentification.ExtensionIdentification, referencingExtensionInstance, FindingFailureMode.ReturnNull);
          if(comptingExtensionInstance!=null){
            Property property=aReferencedPropertyIdentification.Property;
            // The explicit cast throws InvalidCastException if the instance is not a
            // PropertyInstance_WithControlLayout.
            PropertyInstance_WithControlLayout propertyInstance__ = (PropertyInstance_WithControlLayout)comptingExtensionInstance.PropertyInstances[property];
            // Only a candidate whose layout is already built can serve as the new reference.
            // Others are skipped.
            if(propertyInstance__.PropertyControlLayoutInstance!=null){
              return propertyInstance__;
            }
          }
        }
      }
      // Reached when the removed instances were not all matched in order, or when no later
      // candidate exists with a layout.
      throw new Exception("An error occurs because the {" + referencingPropertyControlLayoutInstance.PropertyInstance.ToString() + "} Property has several possible Ups or Lefts BUT they may be not well ranked in the definition (check that the first one is well be the rescue one...).");
    }
  }
  #endregion
}
