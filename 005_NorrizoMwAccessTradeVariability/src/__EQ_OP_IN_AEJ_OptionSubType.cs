/*
 * Defines the option sub-type choice for __EQ_OP_IN_AEJ. It consists of a rule-set-level
 * supplement holding a constant combo box of four codes, a per-document instance linked both ways
 * to its __EQ_OP_IN_AEJ_ parent, and the typed property that reacts to the chosen value. When a
 * value is loaded from XML, the property only narrows the settlement currency list. When the value
 * changes in the GUI, it also sets the strike and settlement currencies, turns the FX feature on
 * or off, copies the sub-type into that feature and recomputes strike and price-per-option amounts
 * from percentage inputs. InitializeValue picks the starting code from the underlying's exchange
 * and the deal's FX value.
 */
using System;
using DevExpress.XtraGrid.Columns;
using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Definition attached to the rule set's __EQ_OP_IN_AEJ under the code "OptionSubType"; the
    /// parent's IsCashSettlement property is handed to the base constructor.
    /// </summary>
    public class __EQ_OP_IN_AEJ_OptionSubType : BaseSupplementExtensionOptional
    {
        #region Variables

        public __EQ_OP_IN_AEJ __EQ_OP_IN_AEJ;

        public Property_ComboBox_WithDisplayedItems_Constant OptionSubType;

        #endregion

        public __EQ_OP_IN_AEJ_OptionSubType(RuleSet dataStorage)
            :
            base(dataStorage, "EQ_OP_IN_AEJ_OptionSubType", dataStorage.__EQ_OP_IN_AEJ, "OptionSubType",
                dataStorage.__EQ_OP_IN_AEJ.IsCashSettlement)
        {
            #region Affectations

            __EQ_OP_IN_AEJ = dataStorage.__EQ_OP_IN_AEJ;
            __EQ_OP_IN_AEJ._OptionSubType = this;
            #endregion

            #region Properties Instanciations

            // Codes and display labels pair up by position, so both arrays must keep the same
            // length and order; the codes are the exact strings the property instance compares
            // against.
            OptionSubType = new Property_ComboBox_WithDisplayedItems_Constant(
                this,
                "OptionSubType",
                "Option Sub-type",
                null,
                new PropertyControlLayout_RelativeToSeveralUps(),
                new[]
                {
                    "vanilla",
                    "quanto",
                    "crossCurrency",
                    "composite"
                },
                new[]
                {
                    "Vanilla",
                    "Quanto",
                    "Cross-Currency",
                    "Composite"
                },
                null,
                IsValuePropagatedToTradeSetLegs.False
            );

            #endregion
        }
    }

    public class __EQ_OP_IN_AEJ_OptionSubType_ : TypedExtensionInstance
    {
        #region Variables

        public __EQ_OP_IN_AEJ_ __EQ_OP_IN_AEJ_;
        public __EQ_OP_IN_AEJ_OptionSubType TypedExtension;

        public __EQ_OP_IN_AEJ_OptionSubType__OptionSubType OptionSubType;

        #endregion

        public __EQ_OP_IN_AEJ_OptionSubType_(
            __EQ_OP_IN_AEJ_ __eq_op_sh_aej_
        ) : base(
            __eq_op_sh_aej_,
            __eq_op_sh_aej_.RuleSet.__EQ_OP_IN_AEJ_OptionSubType
        )
        {
            #region Affectations

            this.__EQ_OP_IN_AEJ_ = __eq_op_sh_aej_;
            this.__EQ_OP_IN_AEJ_._OptionSubType_ = this;
            TypedExtension = RuleSet.__EQ_OP_IN_AEJ_OptionSubType;

            #endregion

            #region Properties Instanciations

            OptionSubType = new __EQ_OP_IN_AEJ_OptionSubType__OptionSubType(this);

            #endregion
        }

        #region ExtensionInstance

        public override void Delete()
        {
            // The property instance is deleted before the links are cleared, so its own Delete
            // runs while this object is still attached to its parent.
            OptionSubType.Delete();
            OptionSubType = null;

            TypedExtension = null;
            this.__EQ_OP_IN_AEJ_._OptionSubType_ = null;
            this.__EQ_OP_IN_AEJ_ = null;

            base.Delete();
        }

        #endregion
    }

    public class __EQ_OP_IN_AEJ_OptionSubType__OptionSubType : TypedPropertyInstance_ItemList_Constant
    {
        #region Variables

        public __EQ_OP_IN_AEJ_OptionSubType_ __EQ_OP_IN_AEJ_OptionSubType_;

        /// <summary>
        /// These three fields are filled by ValueChanged_WhileLoadingFromXml and then reused by
        /// ValueChanged_OccuringInTheGui, which calls that method first to refresh them.
        /// </summary>
        private string
            optionSubTypeValue;

        private TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
            settlementCurrency;

        private string
            equityCurrencyCode;

        #endregion

        public __EQ_OP_IN_AEJ_OptionSubType__OptionSubType(
            __EQ_OP_IN_AEJ_OptionSubType_ __eq_op_sh_aej_OptionSubType_
        ) : base(
            __eq_op_sh_aej_OptionSubType_,
            __eq_op_sh_aej_OptionSubType_.TypedExtension.OptionSubType
        )
        {
            this.__EQ_OP_IN_AEJ_OptionSubType_ = __eq_op_sh_aej_OptionSubType_;
        }

        #region ExtensionInstance

        public override void Delete()
        {
            this.__EQ_OP_IN_AEJ_OptionSubType_ = null;
            base.Delete();
        }

        #endregion

        #region Events

        /// <summary>
        /// Only restricts the settlement currency item list; it assigns no property values.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml()
        {
            #region Recuperations

            optionSubTypeValue = Value;
            // The settlement currency is reached through the cash branch of the settlement type,
            // and the equity currency is read from `_MasterAgreementSelecting_._EQ_.CurrencyCode`.
            settlementCurrency = __EQ_OP_IN_AEJ_OptionSubType_.__EQ_OP_IN_AEJ_.__EQ_OP_IN_.__EQ_OP_
                ._SettlementType_._SettlementCash_.SettlementCurrency;
            equityCurrencyCode =
                DocumentTypeInstance._MasterAgreementSelecting_._EQ_.CurrencyCode.Value;

            #endregion

            #region Corps

            // An empty string means no sub-type has been chosen yet, so the item list is left
            // unchanged.
            if (optionSubTypeValue == "")
                return;

            if (optionSubTypeValue == "vanilla")
            {
                settlementCurrency.SetItemList(equityCurrencyCode);
                return;
            }

            // All three FX sub-types limit settlement to USD, whatever the equity currency.
            if (optionSubTypeValue == "quanto" || optionSubTypeValue == "crossCurrency" ||
                optionSubTypeValue == "composite")
            {
                settlementCurrency.SetItemList("USD");
                return;
            }

            // Any other code is rejected, so a code added to the combo box also needs a branch
            // here and in the GUI handler.
            throw new Exception("Unexpected OptionSubType (" + optionSubTypeValue + ").");
            #endregion
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            #region Additional Events

            // Runs the load logic first, so the cached fields and the settlement item list match
            // the new value before anything else is set.
            ValueChanged_WhileLoadingFromXml();
            // An empty value changes nothing here either.
            if (optionSubTypeValue == "")
                return;
            #endregion

            #region Recuperations

            var __eq_op_sh_aej = __EQ_OP_IN_AEJ_OptionSubType_.__EQ_OP_IN_AEJ_;
            var __eq_op_sh_aej_EquityOptionPercentInput_ = __eq_op_sh_aej._EquityOptionPercentInput_;
            var __eq_op = __eq_op_sh_aej.__EQ_OP_IN_.__EQ_OP_;
            var _FxFeature_ = __eq_op_sh_aej._FxFeature_;
            // These are read before HasFxFeature changes, which is why `_FxFeature_` is read again
            // further down.
            var HasFxFeature = __eq_op_sh_aej.HasFxFeature;
            var StrikeCurrency = __eq_op_sh_aej.__EQ_OP_IN_.StrikeCurrency;

            #endregion

            #region Corps

            if (optionSubTypeValue == "vanilla")
            {
                StrikeCurrency.Value = equityCurrencyCode;
                settlementCurrency.Value = equityCurrencyCode;

                HasFxFeature.ValueBoolean = false;

                var PricePerOptionValue = __eq_op.PricePerOptionValue;

                // Recomputes only when the current price and its percentage both have values. For
                // example, an implied level of 2500 and a percentage of 3.25 give 2500 × 3.25 /
                // 100 = 81.25, kept to 6 decimal places with midpoints rounded away from zero.
                if (PricePerOptionValue.ValueDecimal.HasValue &&
                    __eq_op_sh_aej_EquityOptionPercentInput_.PricePerOptionPercentage.ValueDecimal.HasValue)
                {
                    PricePerOptionValue.ValueDecimal = Math.Round(
                        __eq_op_sh_aej_EquityOptionPercentInput_.ImpliedLevel.ValueDecimal.Value *
                        __eq_op_sh_aej_EquityOptionPercentInput_.PricePerOptionPercentage.ValueDecimal.Value / 100m,
                        6, MidpointRounding.AwayFromZero);
                }
            }
            else if (optionSubTypeValue == "quanto" || optionSubTypeValue == "crossCurrency" ||
                     optionSubTypeValue == "composite")
            {
                HasFxFeature.ValueBoolean = true;
                // Read again after the flag is set, because the copy taken at the start of the
                // method predates that change.
                _FxFeature_ = __eq_op_sh_aej._FxFeature_;

                // Copies the same code into the FX feature's own sub-type property so both stay in
                // step.
                _FxFeature_.OptionSubType.Value = optionSubTypeValue;

                settlementCurrency.Value = "USD";

                if (optionSubTypeValue == "quanto" || optionSubTypeValue == "crossCurrency")
                {
                    StrikeCurrency.Value = equityCurrencyCode;

                    // The strike stays in the equity currency with no FX conversion: an implied
                    // level of 2500 and a strike percentage of 95 give 2375.00, rounded to 2
                    // decimal places with midpoints away from zero.
                    if (__eq_op_sh_aej_EquityOptionPercentInput_.ImpliedLevel.ValueDecimal.HasValue &&
                        __eq_op_sh_aej_EquityOptionPercentInput_.StrikePercentage.ValueDecimal.HasValue)
                    {
                        __eq_op.StrikePrice.ValueDecimal = Math.Round(
                            __eq_op_sh_aej_EquityOptionPercentInput_.ImpliedLevel.ValueDecimal.Value *
                            __eq_op_sh_aej_EquityOptionPercentInput_.StrikePercentage.ValueDecimal.Value / 100m, 2,
                            MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    StrikeCurrency.Value = "USD";

                    // For composite, the strike is in USD and the equity-currency amount is
                    // divided by the reference FX rate, which must also be present. Example: 2500
                    // × 95 / 100 = 2375, and 2375 / 7.8 = 304.4871…, which is stored as 304.49.
                    if (__eq_op_sh_aej_EquityOptionPercentInput_.ImpliedLevel.ValueDecimal.HasValue &&
                        __eq_op_sh_aej_EquityOptionPercentInput_.StrikePercentage.ValueDecimal.HasValue &&
                        _FxFeature_.ReferenceFxRate.ValueDecimal.HasValue)
                    {
                        __eq_op.StrikePrice.ValueDecimal = Math.Round(
                            __eq_op_sh_aej_EquityOptionPercentInput_.ImpliedLevel.ValueDecimal.Value *
                            __eq_op_sh_aej_EquityOptionPercentInput_.StrikePercentage.ValueDecimal.Value / 100m /
                            _FxFeature_.ReferenceFxRate.ValueDecimal.Value, 2, MidpointRounding.AwayFromZero);
                    }
                }

                if (__eq_op.PricePerOptionValue.ValueDecimal.HasValue &&
                    __eq_op_sh_aej_EquityOptionPercentInput_.PricePerOptionPercentage.ValueDecimal.HasValue)
                {
                    // When no FX feature or reference FX rate is available, the existing price per
                    // option is cleared rather than kept.
                    if (_FxFeature_ == null || !_FxFeature_.ReferenceFxRate.ValueDecimal.HasValue)
                    {
                        // The flag is raised only around the clearing and lowered right after, so
                        // it is set only while this one change of PricePerOptionValue is
                        // processed.
                        __eq_op_sh_aej_EquityOptionPercentInput_.PricePerOptionPercentage
                                .PleaseDoNotComputePricePerOptionPercentage =
                            true;
                        __eq_op.PricePerOptionValue.ValueDecimal = null;
                        __eq_op_sh_aej_EquityOptionPercentInput_.PricePerOptionPercentage
                                .PleaseDoNotComputePricePerOptionPercentage =
                            false;
                    }
                }
            }
            else
            {
                throw new Exception("Unexpected OptionSubType Value (" + optionSubTypeValue + ").");
            }
            #endregion
        }

        public override void InitializeValue()
        {
            // An underlying whose exchange code passes Tools.IsAejLikeHK starts as vanilla before
            // any deal data is looked at.
            if (Tools.IsAejLikeHK(DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeCode))
            {
                Value = "vanilla";
                return;
            }

            // A deal without an FX value starts as vanilla; with no deal at all, or with an FX
            // value, the code falls through to crossCurrency.
            if (DocumentTypeInstance.UtsDeal != null)
            {
                if (!DocumentTypeInstance.UtsDeal.Fx.HasValue)
                {
                    Value = "vanilla";
                    return;
                }
            }

            Value = "crossCurrency";
        }

        #endregion
    }
}
