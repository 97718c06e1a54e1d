/*
 * Base for toggle buttons that mirror data-manager variables in the same way as RDRibbonItem: a
 * main variable shown through the abstract SetUIContFromRDProperty and written through
 * SetUIPropertyToRD, a dependency variable whose boolean sets IsEnabled, and IgnoreValueChange
 * raised during reads so UI updates are not written back. CopyFrom wires an instance up by copying
 * settings, reading values, registering with RDContMgd and subscribing to both variables. Text and
 * tooltip come from resource names resolved when the control is initialized.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using Autodesk.Windows;
using Autodesk.RasterDesign.ApplicationServices;

namespace Autodesk.RasterDesign.Ribbon
{
    public abstract class RDRibbonToggleButton_abstract : Autodesk.Windows.RibbonToggleButton, Autodesk.RasterDesign.Ribbon.IRDRibbonItem, Autodesk.RasterDesign.ApplicationServices.BrirodexIValueReactor
    {
        public string VarNameProperty;
        public string DependVarNameProperty;
        /// <summary>
        /// When true the button is enabled while the dependency variable is true; false inverts
        /// this.
        /// </summary>
        public bool DependCheckedEnableProperty = true;
        public string RDIDProperty;

        //特有的属性

        public string ToolTipResName { get; set; }
        /// <summary>
        /// These resource names are plain properties resolved only in OnInitialized, so later
        /// changes do not update the text or tooltip.
        /// </summary>
        public string TextResName { get; set; }
        private Boolean mIgnoreValueChange = false;
        protected override void OnInitialized(object sender, EventArgs e)
        {
            base.OnInitialized(sender, e);
            // An empty name or empty resource string leaves the existing tooltip; the same holds
            // for the text below.
            if (!string.IsNullOrEmpty(ToolTipResName))
            {
                string tooltipStr = RibbonArx.GetResourceString(ToolTipResName);
                if (!string.IsNullOrEmpty(tooltipStr))
                {
                    this.ToolTip = new RDToolTip(tooltipStr);
                }
            }
            if (!string.IsNullOrEmpty(TextResName))
            {
                string textStr = RibbonArx.GetResourceString(TextResName);
                if (!string.IsNullOrEmpty(textStr))
                {
                    this.Text = textStr;
                }
            }
        }
        public override void CopyFrom(Autodesk.Windows.RibbonItem source)
        {
            base.CopyFrom(source);

            // Settings are copied before OnInit so the first read uses the source's variable
            // names; listeners are registered last.
            RDRibbonToggleButton_abstract rdRibbonToggleButton_abstract = source as RDRibbonToggleButton_abstract;
            VarName = rdRibbonToggleButton_abstract.VarName;
            DependCheckedEnable = rdRibbonToggleButton_abstract.DependCheckedEnable;
            RDID = rdRibbonToggleButton_abstract.RDID;
            DependVarName = rdRibbonToggleButton_abstract.DependVarName;
            ToolTipResName = rdRibbonToggleButton_abstract.ToolTipResName;
            TextResName = rdRibbonToggleButton_abstract.TextResName;


            OnInit();
            RDContMgd.AddItem(this);

            if (!string.IsNullOrEmpty(DependVarName))
            {
                BrirodexRibbonEventManager.addListener(this, DependVarName);
            }
            if (!string.IsNullOrEmpty(VarName))
            {
                BrirodexRibbonEventManager.addListener(this, VarName);
            }


        }
        public String VarName
        {
            get { return VarNameProperty; }
            set
            {
                VarNameProperty = value;
                this.NotifyPropertyChanged("VarName");
            }
        }
       
        public String DependVarName
        {
            get { return DependVarNameProperty; }
            set
            {
                DependVarNameProperty = value;
                this.NotifyPropertyChanged("DependVarName");
            }
        }
        public string RDID
        {
            get { return RDIDProperty; }
            set
            {
                RDIDProperty = value;
                this.NotifyPropertyChanged("RDID");
            }
        }
      
       

        public bool DependCheckedEnable
        {
            get { return DependCheckedEnableProperty; }
            set
            {
                if (DependCheckedEnableProperty != value)
                {
                    DependCheckedEnableProperty = value;
                    this.NotifyPropertyChanged("DependCheckedEnable");
                }
            }
        }
        //虚函数
        protected virtual void OnInit()
        {
            // Subclasses extend this, as RDRibbonToggleButton does to load its icon before
            // reading.
            GetAllValuesFromRD();
        }
        //可能通过底层中获得值
        public void GetOneValueFromRD(string varName)
        {
            // A null or empty name refreshes every variable.
            if (string.IsNullOrEmpty(varName))
            {
                GetAllValuesFromRD();
            }
            else
                GetVarValueMethod(false, varName);


        }

        public void GetAllValuesFromRD()
        {
            GetVarValueMethod(true, null);
        }
        public virtual void SetRDID(string rdID)
        {
            RDID = rdID;
        }

        /// <summary>
        /// Entry point for change notifications from the event manager for the variables subscribed
        /// in CopyFrom.
        /// </summary>
        void Autodesk.RasterDesign.ApplicationServices.BrirodexIValueReactor.valueChange(string varName)
        {
            GetOneValueFromRD(varName);
        }

        public virtual void SetUIPropertyToRD(string varName, Object value)
        {
            // No write while a read is updating the UI, which stops a value just read from being
            // written straight back; conversion and write errors are swallowed.
            if (!IgnoreValueChange)
            {
                try
                {
                    BrirodexRibbonDataManager.setValue(varName, PropertyToRDValueOb(value));
                }
                catch (Exception ex)
                {
                }
            }
        }
      
        public bool IgnoreValueChange { get { return mIgnoreValueChange; } set { mIgnoreValueChange = value; } }

        public abstract void SetUIContFromRDProperty(string varName, object value);
        public virtual void GetVarValueMethod(bool getAll, string inVarName)
        {
            if (!string.IsNullOrEmpty(VarName))
            {
                // getAll reads every variable; otherwise only the one matching inVarName is
                // reread. A null value leaves the UI unchanged.
                if (getAll || VarName.Equals(inVarName))
                {

                    Object ob = BrirodexRibbonDataManager.getValue(VarName);
                    if (ob != null)
                    {
                        IgnoreValueChange = true;
                        SetUIContFromRD(VarName, ob);
                        IgnoreValueChange = false;
                    }
                }
            }
           
            if (!string.IsNullOrEmpty(DependVarName))
            {
                if (getAll || DependVarName.Equals(inVarName))
                {
                    try
                    {
                        Object ob = BrirodexRibbonDataManager.getValue(DependVarName);
                        {
                            if (ob != null)
                            {
                                // Example: with DependCheckedEnable false, a dependency value of
                                // true disables the button. A non-boolean value throws in the cast
                                // and the catch leaves IsEnabled as it was.
                                if (DependCheckedEnable)
                                {
                                    IsEnabled = (Boolean)ob;
                                }
                                else
                                    IsEnabled = !(Boolean)ob;
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Values read pass through RDValueToPropertyOb and values written through
        /// PropertyToRDValueOb; both return their input here so subclasses can override them.
        /// </summary>
        public virtual void SetUIContFromRD(string varName, Object ob)
        {

            SetUIContFromRDProperty(varName, RDValueToPropertyOb(ob));

        }

        public virtual Object PropertyToRDValueOb(Object ob)
        {
            return ob;
        }
        public virtual Object RDValueToPropertyOb(Object ob)
        {
            return ob;
        }

    }

}
