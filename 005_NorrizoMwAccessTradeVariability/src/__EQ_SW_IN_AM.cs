/*
 * Declares the EQ_SW_IN_AM extension under three parents, __EQ_SW_IN, __EQ_IN_AM and __EQ_AM_SW,
 * and makes each parent's matching back-pointer refer to it. It also holds _2004 and _2009
 * references typed as further extensions.
 */
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    // ===== Document extensions declaration ===== 

    public class __EQ_SW_IN_AM : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_SW_IN __EQ_SW_IN;
        public __EQ_IN_AM __EQ_IN_AM;
        public __EQ_AM_SW __EQ_AM_SW;

        public __EQ_SW_IN_AM_2004 _2004;
        public __EQ_SW_IN_AM_2009 _2009;

        /// <summary>
        /// Each parent is paired with the name part it lacks, and all three parents must already
        /// exist on the RuleSet.
        /// </summary>
        public __EQ_SW_IN_AM(RuleSet dataStorage) :
            base(dataStorage, "EQ_SW_IN_AM", new[]
            {
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SW_IN, "AM"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN_AM, "SW"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM_SW, "IN")
            })
        {
            __EQ_SW_IN = dataStorage.__EQ_SW_IN;
            __EQ_SW_IN._AM = this;
            __EQ_IN_AM = dataStorage.__EQ_IN_AM;
            __EQ_IN_AM._SW = this;
            __EQ_AM_SW = dataStorage.__EQ_AM_SW;
            __EQ_AM_SW._IN = this;
        }
    }
}
