/*
 * Tracks, per leg id, whether the product type name and the master agreement key are defined, plus
 * two set-wide legal entity flags, and reacts only when a leg crosses the line between complete
 * and incomplete. Each setter reads the leg's completeness, changes one flag, reads it again and
 * passes both values to onChange. onChange then asks the TradeSetManager to recompute its state
 * and refresh its list row. The legal entity setters affect every leg at once, so they take a
 * snapshot of all legs before the change. After Dispose the instance must not be used again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// Follows, for each leg of a trade set, whether its product type and its master agreement
    /// key are defined, and for the set whether both legal entities are. When a leg becomes
    /// complete (all four known), the trade set's state and its list row are computed again, so
    /// that the set can be saved and sent.
    /// </summary>
    public class TradeCompletingTrigger : IDisposable
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(TradeCompletingTrigger));

        private class LegFlags
        {
            public Boolean IsProductTypeNameDefined;
            public Boolean IsMasterAgreementKey3Defined;
        }

        private TradeSetManager tradeSetManager;
        /// <summary>
        /// Keyed by leg id; entries come from AddTrade or are created on demand by flagsOf, so a
        /// setter on an unknown leg also registers it.
        /// </summary>
        private Dictionary<Int32, LegFlags> legs = new Dictionary<Int32, LegFlags>();
        private Boolean isLegalEntityADefined;
        private Boolean isLegalEntityBDefined;

        public TradeCompletingTrigger(TradeSetManager tradeSetManager)
        {
            this.tradeSetManager = tradeSetManager;
        }

        public void AddTrade(Int32 legId)
        {
            // Overwrites any existing entry, so re-adding a leg resets both of its flags to false.
            legs[legId] = new LegFlags();
        }

        public void RemoveTrade(Int32 legId)
        {
            legs.Remove(legId);
        }

        public void SetIsProductTypeNameDefined(Int32 legId, Boolean isDefined)
        {
            LegFlags flags = flagsOf(legId);
            Boolean wasComplete = isComplete(flags);
            flags.IsProductTypeNameDefined = isDefined;
            onChange(legId, wasComplete, isComplete(flags));
        }

        public void SetIsMasterAgreementKey3Defined(Int32 legId, Boolean isDefined)
        {
            LegFlags flags = flagsOf(legId);
            Boolean wasComplete = isComplete(flags);
            flags.IsMasterAgreementKey3Defined = isDefined;
            onChange(legId, wasComplete, isComplete(flags));
        }

        public void SetIsLegalEntityADefined(Boolean isDefined)
        {
            // Passes the current B flag through so that one shared routine can compare every leg
            // before and after the change.
            setLegalEntities(isDefined, isLegalEntityBDefined);
        }

        public void SetIsLegalEntityBDefined(Boolean isDefined)
        {
            setLegalEntities(isLegalEntityADefined, isDefined);
        }

        /// <summary>
        /// The legs whose four values are known.
        /// </summary>
        public IEnumerable<Int32> CompleteLegIds
        {
            // ToList returns a snapshot, so callers may keep enumerating it while the flags or the
            // legs change.
            get { return legs.Where(l => isComplete(l.Value)).Select(l => l.Key).ToList(); }
        }

        private void setLegalEntities(Boolean isADefined, Boolean isBDefined)
        {
            // Records each leg's completeness before the flags change; once the flags are set
            // there would be nothing left to compare against.
            Dictionary<Int32, Boolean> wasComplete = legs.ToDictionary(l => l.Key, l => isComplete(l.Value));
            isLegalEntityADefined = isADefined;
            isLegalEntityBDefined = isBDefined;
            // Iterates over a copy, so a callback that adds or removes legs cannot invalidate the
            // enumeration.
            foreach (KeyValuePair<Int32, LegFlags> leg in legs.ToList())
                onChange(leg.Key, wasComplete[leg.Key], isComplete(leg.Value));
        }

        private LegFlags flagsOf(Int32 legId)
        {
            LegFlags flags;
            if (!legs.TryGetValue(legId, out flags))
            {
                flags = new LegFlags();
                legs[legId] = flags;
            }
            return flags;
        }

        private Boolean isComplete(LegFlags flags)
        {
            // All four must be true. For example, with both legal entities defined and leg 3
            // already having a product type, setting its master agreement key to true turns false
            // into true and fires onChange.
            return flags.IsProductTypeNameDefined && flags.IsMasterAgreementKey3Defined && isLegalEntityADefined && isLegalEntityBDefined;
        }

        private void onChange(Int32 legId, Boolean wasComplete, Boolean isNowComplete)
        {
            // Nothing happens when completeness did not change, after Dispose has cleared the
            // manager, or while the manager is still initializing.
            if (wasComplete == isNowComplete || tradeSetManager == null || tradeSetManager.Initializing)
                return;
            log.Debug("Leg " + legId + (isNowComplete ? " complete" : " no longer complete") + " in " + tradeSetManager.GetKey());
            // A set that has no list row yet, for instance during construction, gets no state
            // update.
            if (tradeSetManager.TradeSetListTableManager.DataTable.Rows.Find(tradeSetManager.GetKey()) == null)
                return;
            tradeSetManager.TradeSetState__Update();
            tradeSetManager.RefreshDescriptionRow();
        }

        public void Dispose()
        {
            // After this, legs is null, so any further call on this instance throws
            // NullReferenceException.
            legs.Clear();
            legs = null;
            tradeSetManager = null;
        }
    }
}
