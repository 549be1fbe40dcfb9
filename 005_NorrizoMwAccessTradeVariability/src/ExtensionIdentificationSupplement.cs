/*
 * Identifies a supplement extension together with an ordered array of shared-info subscribings;
 * the array counts toward equality and the key. The array comes from the params constructor, from
 * SetSharedInfoExtensionSubscribings, or from the one-argument constructor. That constructor walks
 * up the extension's parents and sets null when the chain ends at a shared-info extension,
 * otherwise an empty array.
 */
using System;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    public class ExtensionIdentificationSupplement
        : ExtensionIdentification
        , IExtensionIdentificationWithSharedInfoExtensionSubscribings
    {
        #region SupplementExtension

        public readonly ISupplementExtension SupplementExtension;
        #endregion //region SupplementExtension

        /// <summary>
        /// May be null; ToKey and the equality loop in ExtensionIdentification read it without a
        /// null check.
        /// </summary>
        private SharedInfoExtensionSubscribing[] sharedInfoExtensionSubscribings;

        /// <summary>
        /// A call with only the extension resolves to the one-argument constructor instead, because
        /// C# prefers a match that needs no params expansion. Passing a null array here stores
        /// null.
        /// </summary>
        public ExtensionIdentificationSupplement(ISupplementExtension supplementExtension, params SharedInfoExtensionSubscribing[] sharedInfoExtensionSubscribings)
        {
            SupplementExtension = supplementExtension;
            this.sharedInfoExtensionSubscribings = sharedInfoExtensionSubscribings;
        }
        public ExtensionIdentificationSupplement(ISupplementExtension supplementExtension)
        {
            SupplementExtension = supplementExtension;

            // if the Extension is an optional-mode one and it's base parent extension is a 'shared info' extension, then the 'sharedInfoExtensionSubscribings' is null; otherwise, it's an empty array - 'new SharedInfoExtensionSubscribing[] {}'.
            {
                ISupplementExtension modeExtension = supplementExtension;
                Extension baseExtension = null;
                // Optional modes step to their inherited extension. A base supplement looks at its
                // parent: a supplement parent continues the walk, and any other parent ends it.
                // Example: optional mode M inherits base supplement S, whose parent is shared-info
                // X; the walk goes M, then S, then stops at X.
                do
                    if (modeExtension is IModeSupplementExtensionOptional)
                    {
                        if (modeExtension is MonoInheritingModeExtension)
                            modeExtension = (ISupplementExtension)((MonoInheritingModeExtension)modeExtension).InheritedExtension;
                        else
                        if (modeExtension is MultiInheritingModeExtension)
                            modeExtension = (ISupplementExtension)((MultiInheritingModeExtension)modeExtension).InheritedModeExtensions__beingTheMultiInheritingExtension.ElementAt(0);
                        else
                            throw new Exception();
                    }
                    else
                    if (modeExtension is BaseSupplementExtension)
                    {
                        baseExtension = ((BaseSupplementExtension)modeExtension).ParentExtension;
                        if (baseExtension is ISupplementExtension)
                        {
                            modeExtension = (ISupplementExtension)baseExtension;
                            baseExtension = null;
                        }
                    }
                while (baseExtension == null);
                // The parent where the walk stopped decides the result: null for a shared-info
                // parent, an empty array for any other kind.
                if (baseExtension is ISharedInfoExtension)
                    sharedInfoExtensionSubscribings = null;
                else
                    sharedInfoExtensionSubscribings = new SharedInfoExtensionSubscribing[] { };
            }
        }

        protected override Extension getExtension() => (Extension)SupplementExtension;
        protected override SharedInfoExtensionSubscribing[] getSharedInfoExtensionSubscribings() => sharedInfoExtensionSubscribings;

        /// <summary>
        /// Example: code "Sup" with one subscribing to an extension coded "Addr" under sub-code
        /// "Bill" gives "Sup__of__Addr__for__Bill"; with no subscribings the key is just "Sup".
        /// </summary>
        public override string ToKey()
        {
            string key = Extension.Code;
            foreach (var subscribing in SharedInfoExtensionSubscribings)
            {
                key += "__of__" + ((Extension)subscribing.SharedInfoExtension).Code;
                key += "__for__" + subscribing.SubCode;
            }
            return key;
        }

        public override ExtensionIdentification Clone()
        {
            // The array reference is shared with the original, so changing an element affects both
            // objects, while Set on one replaces only that object's field.
            return new ExtensionIdentificationSupplement(SupplementExtension, sharedInfoExtensionSubscribings);
        }

        /// <summary>
        /// Replaces the array that later ToKey and Equals calls read.
        /// </summary>
        public void SetSharedInfoExtensionSubscribings(SharedInfoExtensionSubscribing[] sharedInfoExtensionSubscribings)
        {
            this.sharedInfoExtensionSubscribings = sharedInfoExtensionSubscribings;
        }
    }
}
