/*
 * Abstract link between a DevExpress editor and the ControlManager held in ce. Editor changes go
 * through valueChanging, where the manager's BusinessLogic_Before can cancel them, and then
 * through valueChanged. After the subclass filter in eventValueProcessing, valueChanged hands the
 * value to Set_Xml_Propagate_BusinessLogic. Values coming from the manager go through setValue,
 * which detaches the editor events around the write. ApplyControlManager has to run first, since
 * most members use ce; calls for another trade set, compared by BrokerSpecificIntradayTradeSetId,
 * are ignored.
 */
using System;

using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;
using System.ServiceModel;
using System.Xml.Schema;

using Norrizo.MwAccess.TradeVariability;


using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Norrizo.MwAccess.Client
{
    abstract public class ControlWrapper
    {
        protected MainForm mainForm;
        public String BaseEditName;
        protected abstract Object value { get; set;}
        protected ControlManager ce;
        /// <summary>
        /// The editor's design-time ReadOnly setting, captured once, so ApplyControlManager can
        /// restore it when the trade set is not read-only.
        /// </summary>
        protected readonly Boolean initialReadOnly;

        abstract protected void eventUnsubscribing();
        abstract protected void eventSubscribingAgain();
        abstract protected Boolean eventValueProcessing(Object newValue);

        protected ControlWrapper(MainForm mainForm, BaseEdit editor)
        {
            this.mainForm = mainForm;

            BaseEditName = editor.Name;

            initialReadOnly = editor.Properties.ReadOnly;
        }

        virtual protected void valueChanging(Object sender, ChangingEventArgs e)
        {
            // When BusinessLogic_Before returns true, the editor change is cancelled and the old
            // value stays.
            if (ce.BusinessLogic_Before(e.OldValue, e.NewValue))
            {
                e.Cancel = true;
            }
        }  
        
        protected void valueChanged(Object sender, EventArgs e)
        {
            // Subclasses return false to drop events that carry no change worth reporting.
            if (! eventValueProcessing(value))
            {
                return;
            }
            
            ce.Set_Xml_Propagate_BusinessLogic(value, true);
        }

        abstract protected void setIsReadOnly(Boolean isReadOnly);
        abstract protected void setVisible(Boolean isVisible);
        abstract protected Boolean getVisible();
        abstract protected void setReadOnly(Boolean isVisible);
        abstract protected Boolean getReadOnly();
    
        public void ApplyControlManager(ControlManager controlManager)
        {
            ce = controlManager;

            // A read-only trade set overrides the editor's own setting; otherwise the initial
            // setting is restored, which undoes earlier read-only changes whenever a manager is
            // applied.
            if (ce.TradeSetManager.TradeSetState_IsReadOnly)
            {
                setIsReadOnly(true);
            }

            else
            {
                setIsReadOnly(initialReadOnly);
            }
        }

        protected void setValue(Object value)
        {    
            // Without detaching, writing the editor value would raise the change handlers and send
            // the value back into the manager as a user edit.
            eventUnsubscribing();
            this.value = value;
            eventSubscribingAgain();
        }

        public void SetValue(ControlManager controlManager)
        {
            if (ce != null)
            {
                // The refresh happens only when the manager belongs to the same trade set as the
                // bound one; with no bound manager nothing happens.
                if (ce.TradeSetManager.BrokerSpecificIntradayTradeSetId == controlManager.TradeSetManager.BrokerSpecificIntradayTradeSetId)
                {
                    SetValue();
                }
            }
        }

        virtual public void SetValue()
        {          
            setValue(ce.Value);
        }

        public virtual void ResetValue()
        {
            setValue(null);
        }

        public Boolean IsReadOnly
        {
            set
            {
                // While the bound trade set is read-only, requests through this setter are
                // ignored.
                if ((ce?.TradeSetManager != null) && ce.TradeSetManager.TradeSetState_IsReadOnly)
                {
                    return;
                }

                setIsReadOnly(value);
            }
        }

        public void SetIsReadOnly(TradeSetManager tradeSetManager, Boolean isReadOnly)
        {
            if (ce != null)
            {
                 if (ce.TradeSetManager.BrokerSpecificIntradayTradeSetId == tradeSetManager.BrokerSpecificIntradayTradeSetId)
                {
                    setIsReadOnly(isReadOnly);
                } 
            }        
        }

        public Boolean Visible
        {
            get
            {
                return getVisible();
            }

            set
            {
                setVisible(value);
            }
        }

        public Boolean ReadOnly
        {
            get
            {
                return getReadOnly();
            }

            set
            {
                setReadOnly(value);
            }
        }

        public override String ToString()
        {
            return BaseEditName + " " + GetType().Name;
        }
    }
}
