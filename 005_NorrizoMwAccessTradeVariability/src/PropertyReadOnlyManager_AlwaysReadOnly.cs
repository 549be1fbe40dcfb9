/*
 * Holds a read-only flag fixed to true from construction until Delete, which sets it to false
 * through the base class.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyReadOnlyManager_AlwaysReadOnly
    : PropertyReadOnlyManager
    {
        public PropertyReadOnlyManager_AlwaysReadOnly()
        : base()
        {
            this.isReadOnly = true;
        }

        public override void Delete()
        {
            base.Delete();
        }
    }
}
