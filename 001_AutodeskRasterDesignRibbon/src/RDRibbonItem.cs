/*
 * Base for ribbon items that mirror variables held by BrirodexRibbonDataManager. Each item names a
 * main variable whose value is shown through the abstract SetUIContFromRDProperty and written back
 * through SetUIPropertyToRD, and an optional dependency variable whose boolean sets IsEnabled.
 * CopyFrom wires an item up: it copies the settings, performs the first read, registers with
 * RDContMgd and subscribes to both variables, after which the event manager calls valueChange to
 * refresh one variable. IgnoreValueChange is raised during reads so that updating the UI does not
 * write the same value back.
 */
using System;
using Autodesk.Windows;
using Autodesk.RasterDesign.ApplicationServices;


namespace Autodesk.RasterDesign.Ribbon
{
    public abstract class RDRibbonItem : RibbonCommandItem, Autodesk.RasterDesign.Ribbon.IRDRibbonItem, Autodesk.RasterDesign.ApplicationServices.BrirodexIValueReactor
    {
        public string VarNameProperty;
        public string DependVarNameProperty;
        public string RDIDProperty;


        /// <summary>
        /// When true the item is enabled while the dependency variable is true; when false the
        /// relation is inverted.
        /// </summary>
        public bool DependCheckedEnableProperty = true;

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // The ToolTipResName setter raises this notification, so the tooltip is resolved at
            // once; an empty name or empty resource string leaves the current tooltip in place.
            if (propertyName == "ToolTipResName")
            {
                if (!string.IsNullOrEmpty(ToolTipResName))
                {
                    string tooltipStr = RibbonArx.GetResourceString(ToolTipResName);
                    if (!string.IsNullOrEmpty(tooltipStr))
                    {
                        this.ToolTip = new RDToolTip(tooltipStr);
                    }
                }
            }
           
        }

        private string m_ToolTipResName;

        public string ToolTipResName
        {
            get { return m_ToolTipResName; }
            set
            {
                m_ToolTipResName = value;
                this.NotifyPropertyChanged("ToolTipResName");
            }
        }

      
        private Boolean mIgnoreValueChange = false;
        public override void CopyFrom(Autodesk.Windows.RibbonItem source)
        {
            base.CopyFrom(source);

            // Settings are copied before OnInit so the first read uses the source's variable
            // names; listeners are added last.
            RDRibbonItem rdRibbonItem = source as RDRibbonItem;
            VarName = rdRibbonItem.VarName;
            DependCheckedEnable = rdRibbonItem.DependCheckedEnable;
            RDID = rdRibbonItem.RDID;
            DependVarName = rdRibbonItem.DependVarName;
            ToolTipResName = rdRibbonItem.ToolTipResName;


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

        public string VarName
        {
            get { return VarNameProperty; }
            set
            {
                VarNameProperty = value;
                this.NotifyPropertyChanged("VarName");
            }
        }

        public string DependVarName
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
            // Subclasses extend this; the default only reads every variable once.
            GetAllValuesFromRD();
        }
        //可能通过底层中获得值
        public void GetOneValueFromRD(string varName)
        {
            // A null or empty name is treated as a request to refresh every variable.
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
        /// Called through the value-reactor interface when a subscribed variable changes; the name
        /// selects which variable to reread.
        /// </summary>
        void Autodesk.RasterDesign.ApplicationServices.BrirodexIValueReactor.valueChange(string varName)
        {
            GetOneValueFromRD(varName);
        }

        public virtual void SetUIPropertyToRD(string varName, Object value)
        {
            // Skipped while a read is updating the UI, so values coming from the data manager are
            // not echoed back. The value passes through PropertyToRDValueOb first, and any
            // exception from the conversion or the write is swallowed.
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
            // With getAll every variable is read; otherwise only the one whose name equals
            // inVarName. A null value from the data manager leaves the UI as it is.
            if (!String.IsNullOrEmpty(VarName))
            {
                if (getAll || VarName.Equals(inVarName))
                {

                    Object ob = BrirodexRibbonDataManager.getValue(VarName);
                    if (ob != null)
                    {
                        // Raised around the UI update so setters that end in SetUIPropertyToRD do
                        // not write the value back.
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
                                // Example: a dependency value of true enables the item when
                                // DependCheckedEnable is true and disables it when false; a
                                // non-boolean value throws in the cast and the catch ignores it.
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
        /// Every read passes through RDValueToPropertyOb before reaching the subclass, and every
        /// write through PropertyToRDValueOb; both return the value unchanged unless overridden.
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
