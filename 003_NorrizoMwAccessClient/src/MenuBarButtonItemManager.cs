/*
 * Drives the enabled state, captions and highlight of seven toolbar buttons from the state of the
 * trade shown in the main form. ApplyTradeState turns a displayed state string into a TradeState
 * and picks one fixed pattern of flags, which Enable writes to the buttons. Enable decides the
 * send button from the save and send flags plus the main form's missing-value check, then restyles
 * that button through flashButton. UpdateAfterPageSwitching only relabels four buttons for the
 * active tab page and leaves enabled states alone.
 */
using System;
using System.Drawing;
using DevExpress.XtraBars;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// Manager in charge of enabling and disabling the buttons located
    /// at the top of the main form.
    /// Also in charge to 'flash' the send to MarkitServ button.
    /// </summary>
    public class MenuBarButtonItemManager
    {
        /// <summary>
        /// Used only for HasCurrentTabPageMissingValues, so the send button reflects the form's
        /// values at the moment Enable runs and changes only when ApplyTradeState is called again.
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// Besides being a button to enable, create is the style reference that flashButton copies
        /// back when it resets the send button, so a reset send button takes on create's
        /// appearance.
        /// </summary>
        private BarButtonItem create;
        private BarButtonItem clone;
        private BarButtonItem discard;
        private BarButtonItem save;
        private BarButtonItem delete;
        private BarButtonItem sendToMarkitServ;
        private BarButtonItem withdraw;

        public MenuBarButtonItemManager(MainForm mainForm,
            BarButtonItem barButtonItem_Create,
            BarButtonItem barButtonItem_Clone,
            BarButtonItem barButtonItem_Discard,
            BarButtonItem barButtonItem_Save,
            BarButtonItem barButtonItem_Delete,
            BarButtonItem barButtonItem_SendToMarkitServ,
            BarButtonItem barButtonItem_Withdraw)
        {
            this.mainForm = mainForm;
            this.create = barButtonItem_Create;
            this.clone = barButtonItem_Clone;
            this.discard = barButtonItem_Discard;
            this.save = barButtonItem_Save;
            this.delete = barButtonItem_Delete;
            this.sendToMarkitServ = barButtonItem_SendToMarkitServ;
            this.withdraw = barButtonItem_Withdraw;
        }

        /// <summary>
        /// A null string means no trade is shown, and only create stays enabled. Otherwise the
        /// string is converted and each state maps to flags in the order create, clone, discard,
        /// save, delete, send, withdraw. For example, new_locked turns on create, clone, delete and
        /// send and turns off discard, save and withdraw. Withdraw is on only in new_waiting and
        /// cp_waiting.
        /// </summary>
        public void ApplyTradeState(string tradeStateToString_Displayed)
        {
            var tradeState = tradeStateToString_Displayed == null
                ? (TradeState?)null
                : TradeStates.ConvertStringToTradeState_Displayed(tradeStateToString_Displayed);
            switch (tradeState)
            {
                case null:
                    Enable(true, false, false, false, false, false, false);
                    break;
                // States that enable save also enable send in Enable, provided the current tab has
                // no missing values, even though their send flag here is false.
                case TradeState.draft:
                    Enable(true, true, true, true, true, false, false);
                    break;
                case TradeState.new_locked:
                    Enable(true, true, false, false, true, true, false);
                    break;
                case TradeState.new_toSend:
                    Enable(true, true, true, true, true, false, false);
                    break;
                case TradeState.new_sent:
                    Enable(true, true, true, true, true, false, false);
                    break;
                case TradeState.new_waiting:
                    Enable(true, true, false, false, true, false, true);
                    break;
                case TradeState.new_done:
                    Enable(true, true, false, false, true, false, false);
                    break;
                case TradeState.new_error:
                    Enable(true, true, false, false, true, false, false);
                    break;
                case TradeState.new_reusable:
                    Enable(true, true, true, true, true, false, false);
                    break;
                case TradeState.cp_locked:
                    Enable(true, true, false, false, true, true, false);
                    break;
                case TradeState.cp_toSend:
                    Enable(true, true, false, true, true, false, false);
                    break;
                case TradeState.cp_waiting:
                    Enable(true, true, false, false, true, false, true);
                    break;
                // Apart from the null case, cp_sent and cp_error are the only states that also
                // disable delete, leaving just create and clone.
                case TradeState.cp_sent:
                    Enable(true, true, false, false, false, false, false);
                    break;
                case TradeState.cp_done:
                    Enable(true, true, false, false, true, false, false);
                    break;
                case TradeState.cp_error:
                    Enable(true, true, false, false, false, false, false);
                    break;
                // Reached for any TradeState value not listed above; the message includes that
                // value.
                default:
                    throw new Exception($"Unexpected value for TradeState: '{tradeState.ToString()}'.");
            }
        }

        /// <summary>
        /// Applies the flags in ApplyTradeState's order. The send button does not follow its own
        /// flag alone: it is enabled when the save or send flag is true and the main form reports
        /// no missing values. So a draft with missing values keeps save on but leaves send off.
        /// </summary>
        private void Enable(bool isEnabled_CreateNewTrade,
            bool isEnabled_CloneCurrentTrade,
            bool isEnabled_DiscardCurrentTrade,
            bool isEnabled_SaveCurrentTrade,
            bool isEnabled_DeleteSelectedTrade,
            bool isEnabled_SendToMarkitServ,
            bool isEnabled_WithdrawTrade)
        {
            create.Enabled = isEnabled_CreateNewTrade;
            clone.Enabled = isEnabled_CloneCurrentTrade;
            discard.Enabled = isEnabled_DiscardCurrentTrade;
            save.Enabled = isEnabled_SaveCurrentTrade;
            delete.Enabled = isEnabled_DeleteSelectedTrade;
            sendToMarkitServ.Enabled = ((isEnabled_SaveCurrentTrade) || (isEnabled_SendToMarkitServ)) && (mainForm.HasCurrentTabPageMissingValues() == false);
            withdraw.Enabled = isEnabled_WithdrawTrade;

            // Runs after the send button's Enabled is set, so the highlight matches the computed
            // state: enabled means highlighted, and disabled means reset.
            flashButton(sendToMarkitServ, sendToMarkitServ.Enabled);
        }

        /// <summary>
        /// Relabels create, clone, save and delete for Trades or TradeSets; discard, send and
        /// withdraw keep their captions, and no enabled state changes. Any other page value throws
        /// an Exception with no message.
        /// </summary>
        public void UpdateAfterPageSwitching(MainTabPageEnum mainTabPageEnum)
        {
            switch (mainTabPageEnum)
            {
                case MainTabPageEnum.Trades:
                    {
                        create.Caption = "Create a new Trade";
                        clone.Caption = "Clone the current Trade";
                        save.Caption = "Save the current Trade";
                        delete.Caption = "Delete the current Trade";
                        break;
                    }
                case MainTabPageEnum.TradeSets:
                    {
                        create.Caption = "Create a new 'Trade Set'";
                        clone.Caption = "Clone the current 'Trade Set'";
                        save.Caption = "Save the current 'Trade Set'";
                        delete.Caption = "Delete the current 'Trade Set'";
                        break;
                    }
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// With flash true, the button gets bold steel-blue text and a two-colour background from
        /// fixed HTML colours. The hovered and pressed fonts are built from the normal font, which
        /// is already bold by that point. With flash false, colours and fonts are copied back from
        /// the create button and the Use options are cleared, so the appearance no longer overrides
        /// the skin.
        /// </summary>
        private void flashButton(BarButtonItem button, bool flash)
        {
            if (flash)
            {
                button.ItemAppearance.Normal.ForeColor = Color.SteelBlue;
                button.ItemAppearance.Normal.Font = new Font(button.ItemAppearance.Normal.Font, FontStyle.Bold);
                button.ItemAppearance.Normal.Options.UseForeColor = true;
                button.ItemAppearance.Normal.BackColor = ColorTranslator.FromHtml("#FFEDB5");
                button.ItemAppearance.Normal.BackColor2 = ColorTranslator.FromHtml("#FFD967");
                button.ItemAppearance.Normal.Options.UseBackColor = true;
                button.ItemAppearance.Hovered.ForeColor = Color.SteelBlue;
                button.ItemAppearance.Hovered.Font = new Font(button.ItemAppearance.Normal.Font, FontStyle.Bold);
                button.ItemAppearance.Hovered.Options.UseForeColor = true;
                button.ItemAppearance.Pressed.Font = new Font(button.ItemAppearance.Normal.Font, FontStyle.Bold);
                button.ItemAppearance.Pressed.Options.UseForeColor = true;
            }
            else
            {
                var reference = create;
                button.ItemAppearance.Normal.ForeColor = reference.ItemAppearance.Normal.ForeColor;
                button.ItemAppearance.Normal.Font = reference.ItemAppearance.Normal.Font;
                button.ItemAppearance.Normal.Options.UseForeColor = false;
                button.ItemAppearance.Normal.BackColor = reference.ItemAppearance.Normal.BackColor;
                button.ItemAppearance.Normal.BackColor2 = reference.ItemAppearance.Normal.BackColor2;
                button.ItemAppearance.Normal.Options.UseBackColor = false;
                button.ItemAppearance.Hovered.ForeColor = reference.ItemAppearance.Hovered.ForeColor;
                button.ItemAppearance.Hovered.Font = reference.ItemAppearance.Normal.Font;
                button.ItemAppearance.Hovered.Options.UseForeColor = false;
                button.ItemAppearance.Pressed.Font = reference.ItemAppearance.Pressed.Font;
                button.ItemAppearance.Pressed.Options.UseForeColor = false;
            }
        }
    }
}
