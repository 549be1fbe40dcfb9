/*
 * Identifies an extension either directly or through a chain of shared-info subscribings, and
 * turns that identity into a string key. Each constructor fills only one of the two fields. When
 * only subscribings are given, SharedInfoExtension falls back to the first subscribing's
 * extension. getExtension and getSharedInfoExtensionSubscribings pass these values to the base
 * class, and ToKey and Clone build on them.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class ExtensionIdentificationSharedInfo
    : ExtensionIdentification, IExtensionIdentificationWithSharedInfoExtensionSubscribings
    {
        /// <summary>
        /// Stays null when the instance is built from subscribings; the getter's fallback and Clone
        /// both rely on telling that case apart.
        /// </summary>
        private ISharedInfoExtension sharedInfoExtension;

        public SharedInfoExtensionSubscribing[]
        sharedInfoExtensionSubscribings;

        /// <summary>
        /// When subscribings were given without the extension, the extension is taken from the
        /// first subscribing.
        /// </summary>
        public ISharedInfoExtension SharedInfoExtension
        {
            get
            {
                if (sharedInfoExtensionSubscribings != null && sharedInfoExtension == null)
                {
                    return sharedInfoExtensionSubscribings[0]
                    .SharedInfoExtension;
                }

                return sharedInfoExtension;
            }
        }

        public ExtensionIdentificationSharedInfo(params
        SharedInfoExtensionSubscribing[]
        sharedInfoExtensionSubscribings)
        {
            this.sharedInfoExtensionSubscribings =
            sharedInfoExtensionSubscribings;
        }

        public ExtensionIdentificationSharedInfo(ISharedInfoExtension
        sharedInfoExtension)
        {
            this.sharedInfoExtension = sharedInfoExtension;
        }

        protected override Extension getExtension()
        {
            return (Extension) SharedInfoExtension;
        }

        protected override SharedInfoExtensionSubscribing[]
        getSharedInfoExtensionSubscribings()
        {
            return sharedInfoExtensionSubscribings;
        }

        /// <summary>
        /// The key starts with the extension code. Each subscribing adds __for__ and its SubCode,
        /// and every subscribing after the first is preceded by __of__ and its own extension code.
        /// With code A and subscribings (SubCode x) and (extension B, SubCode y), the key is
        /// A__for__x__of__B__for__y.
        /// </summary>
        public override string ToKey()
        {
            string key = this.Extension.Code;

            for (int i = 0 ; i < SharedInfoExtensionSubscribings.Length ; i++)
            {
                SharedInfoExtensionSubscribing
                sharedInfoExtensionSubscribing =
                SharedInfoExtensionSubscribings[i];

                if (i != 0)
                {
                    key += "__of__" + ((Extension)
                    sharedInfoExtensionSubscribing.SharedInfoExtension)
                    .Code;
                }

                key += "__for__" + sharedInfoExtensionSubscribing
                .SubCode;
            }

            return key;
        }

        public override ExtensionIdentification Clone()
        {
            ExtensionIdentificationSharedInfo clone = new
            ExtensionIdentificationSharedInfo
            (sharedInfoExtensionSubscribings);
            // Copied directly so the clone does not fall back to the first subscribing when the
            // original had its own extension. The subscribings array reaches the clone as the same
            // array object, not a copy.
            clone.sharedInfoExtension = sharedInfoExtension;
            return clone;
        }

        public void SetSharedInfoExtensionSubscribings
        (SharedInfoExtensionSubscribing[]
        sharedInfoExtensionSubscribings)
        {
            this.sharedInfoExtensionSubscribings =
            sharedInfoExtensionSubscribings;
        }
    }
}
