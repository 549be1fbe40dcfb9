/*
 * Registers an "AM" extension under __EQ in the rule set and supplies its per-document instance.
 * Each constructor stores itself in its parent's _AM or _AM_ slot so the parent can reach it. The
 * instance's Delete clears those links before it calls the base Delete.
 */
using DevExpress.Utils.VisualEffects;
using System.Windows.Forms;
using log4net;
using System.Data.SqlClient;
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_AM : MonoInheritingModeDocumentTypeExtension
    {
        public __EQ __EQ;
        /// <summary>
        /// None of these slots is assigned in this class, so they start null.
        /// </summary>
        public __EQ_AM_OP _OP;
        public __EQ_AM_VS _VS;
        public __EQ_AM_SW _SW;
        public __EQ_AM_VO _VO;
        public __EQ_SH_AM _SH;
        public __EQ_IN_AM _IN;


        public __EQ_AM(RuleSet dataStorage) : base(dataStorage, "EQ_AM", dataStorage.__EQ, "AM")
        {
            __EQ = dataStorage.__EQ;
            __EQ._AM = this;
        }

    }

    public class __EQ_AM_ : TypedExtensionInstance
    {
        public __EQ_ __EQ;
        public __EQ_AM TypedExtension;
        public __EQ_SH_AM_ _SH;
        public __EQ_IN_AM_ _IN;
        public __EQ_AM_OP_ _OP_;
        public __EQ_AM_VS_ _VS_;
        public __EQ_AM_SW_ _SW_;
        public __EQ_AM_VO_ _VO_;

        /// <summary>
        /// Lets repeated Delete calls return at once instead of touching links that are already
        /// cleared.
        /// </summary>
        private bool isAlreadyDeleted = false;

        public __EQ_AM_(__EQ_ __eq) : base(__eq, __eq.RuleSet.__EQ_AM)
        {
            __EQ = __eq;
            __EQ._AM_ = this;
            TypedExtension = RuleSet.__EQ_AM;
        }

        /// <summary>
        /// Reaches the __EQ_ instance through the argument's ___._EQ_ chain, which must already
        /// exist.
        /// </summary>
        public __EQ_AM_(_MasterAgreementSelecting_ _masterAgreementSelecting_) : this(_masterAgreementSelecting_.___._EQ_)
        {
        }

        public override void Delete()
        {
            if (isAlreadyDeleted)
            {
                return;
            }
            TypedExtension = null;
            __EQ._AM_ = null;
            __EQ = null;

            base.Delete();
            isAlreadyDeleted = true;
        }
    }
}
