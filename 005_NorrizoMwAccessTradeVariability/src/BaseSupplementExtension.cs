
/*
 * Gives supplement extensions a parent link and a sub-code, and each one adds itself to its
 * parent's BaseSupplementExtensions in the constructor, so creating the object is what attaches
 * it. SupplementExtensionAlwaysPresent is the variant with no inheriting modes: its lookup returns
 * null and its enumeration yields nothing.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using System.Collections.Generic;

    public abstract class BaseSupplementExtension : BaseExtension, ISupplementExtension
    {
        public readonly Extension ParentExtension;
        public readonly string SubCode;
        private Dictionary<string, ChildBaseSharedInfoExtension> childBaseSharedInfoExtensions = new Dictionary<string, ChildBaseSharedInfoExtension>();

        public BaseSupplementExtension(RuleSet dataStorage, string code, Extension parentExtension, string subCode) : base(dataStorage, code)
        {
            this.ParentExtension = parentExtension;
            this.SubCode = subCode;

            // Runs before any derived constructor body, so the parent already lists this object
            // under SubCode while a derived constructor performs its own checks.
            this.ParentExtension.BaseSupplementExtensions.Add(this.SubCode, this);
        }
        public Dictionary<string, ChildBaseSharedInfoExtension> ChildBaseSharedInfoExtensions
        {
            get { return this.childBaseSharedInfoExtensions; }
        }

    }

    public class SupplementExtensionAlwaysPresent : BaseSupplementExtension
    {
        public SupplementExtensionAlwaysPresent(RuleSet dataStorage, string code, Extension parentExtension, string subCode) : base(dataStorage, code, parentExtension, subCode)
        {
        }

        protected override IEnumerable<MonoInheritingModeExtension> enumarateMonoInheritingModeExtensions__beingTheInheritedExtension()
        {
            // Iterates an empty array, so callers always get an empty sequence.
            foreach (var e in new MonoInheritingModeExtension[] { })
            {
                yield return e;
            }
        }
            
        protected override MonoInheritingModeExtension findMonoInheritingModeExtension__beingTheInheritedExtension(string subCode)
        {
            // Returns null for every sub-code, with no exception, since this variant holds no
            // modes.
            return null;
        }
    }
    
}
