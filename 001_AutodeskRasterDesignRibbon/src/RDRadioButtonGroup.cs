/*
 * Builds three-option radio groups whose selected position is kept in sync with a data-manager
 * variable, plus a holder of lazily created toggle buttons for merge options. The option list is
 * created on the first read of BindingItems, which also registers the group as a listener and
 * performs the first read. Values read reach SetUIContFromRDProperty, which marks the matching
 * option selected; a selection on an option travels back through
 * RDRadioButtonCont.OnPropertyChanged into VarValueInt, whose setter writes the variable.
 * RDRadioButtonGroup_PromptOption maps its three positions onto two variables.
 */
using System;
using System.Collections.ObjectModel;
using Autodesk.Windows;
using Autodesk.RasterDesign.ApplicationServices;

namespace Autodesk.RasterDesign.Ribbon
{
    public class RDRadioButtonGroup : RDRibbonItem_ValueInt
    {
        /// <summary>
        /// Values stored for the second, third and first option; with the defaults the position
        /// equals the value. They must be set before BindingItems is first read, since the options
        /// copy them then.
        /// </summary>
        public int indexValue1 = 1;
        public int indexValue2 = 2;
        public int indexValue0 = 0;
        private ObservableCollection<RDRadioButtonCont> data =
                       new ObservableCollection<RDRadioButtonCont>();

        private RDRadioButtonCont m_current;

        public String TitleText { get; set; }
        public String TitleString0 { get; set; }
        public String TitleString1 { get; set; }
        public string TitleString2 { get; set; }



        /// <summary>
        /// Assigning a different option marks it selected, which through
        /// RDRadioButtonCont.OnPropertyChanged also sets VarValueInt to its IndexValue.
        /// </summary>
        public RDRadioButtonCont BindingCurrent
        {
            get
            {
                return m_current;
            }
            set
            {
                if (m_current != value)
                {
                    m_current = value;
                    this.NotifyPropertyChanged("BindingCurrent");
                    value.IsSelectedForEditing = true;
                    this.NotifyPropertyChanged("IsSelectedForEditing");
                }
            }
        }
        public ObservableCollection<RDRadioButtonCont> BindingItems
        {

            get
            {
                // Runs once; later reads return the same three options. Each option's tooltip
                // repeats its resolved text, and its Group points back here so selection changes
                // reach VarValueInt.
                if (data.Count == 0)
                {
                    this.Text = RibbonArx.GetResourceString(TitleText);

                    RDRadioButtonCont c0 = new RDRadioButtonCont();
                    c0.Text = RibbonArx.GetResourceString(TitleString0);
                    c0.ToolTip = new RDToolTip(c0.Text);
                    c0.IndexValue = indexValue0;
                    c0.Group = this;

                    RDRadioButtonCont c1 = new RDRadioButtonCont();
                    c1.Text = RibbonArx.GetResourceString(TitleString1);
                    c1.ToolTip = new RDToolTip(c1.Text);
                    c1.IndexValue = indexValue1;
                    c1.Group = this;

                    RDRadioButtonCont c2 = new RDRadioButtonCont();
                    c2.Text = RibbonArx.GetResourceString(TitleString2);
                    c2.ToolTip = new RDToolTip(c2.Text);
                    c2.IndexValue = indexValue2;
                    c2.Group = this;



                    data.Add(c0);
                    data.Add(c1);
                    data.Add(c2);

                    // Registered after the options are added, so notifications from here on update
                    // a filled list; OnInit then performs the first read.
                    if (!string.IsNullOrEmpty(VarName))
                    {
                        BrirodexRibbonEventManager.addListener(this, VarName);
                    }
                    OnInit();
                }
                return data;
            }
        }


        public override void SetUIContFromRDProperty(string varName, object value)
        {
            base.SetUIContFromRDProperty(varName, value);


            // The base call has already stored the value in VarValueInt; each option is then
            // selected exactly when its IndexValue matches. Example: VarValueInt 2 with the
            // default index values selects the third option and makes it BindingCurrent.
            foreach (RDRadioButtonCont t in data)
            {
                t.IsSelectedForEditing = (t.IndexValue == VarValueInt);
                this.NotifyPropertyChanged("IsSelectedForEditing");
                if (t.IsSelectedForEditing)
                {
                    BindingCurrent = t;
                }
            }
        }
    }


    /// <summary>
    /// Radio group whose three positions encode two variables: 0 means the delete prompt is shown,
    /// 1 means no prompt with DeleteVectorOption 0, and 2 means no prompt with DeleteVectorOption
    /// 1.
    /// </summary>
    public class RDRadioButtonGroup_PromptOption : RDRadioButtonGroup
    {
        public RDRadioButtonGroup_PromptOption()
        {
            TitleText = "STR_PromptOptionsCont_Title";
            TitleString0 = "STR_PromptOptionsCont_Item0";
            TitleString1 = "STR_PromptOptionsCont_Item1";
            TitleString2 = "STR_PromptOptionsCont_Item2";
            VarName = "DisplayDeleteVectorPrompt";
            VarName1 = "DeleteVectorOption";
        }

        public String VarName1 { get; set; }
        /// <summary>
        /// The base OnInit runs first and calls the overridden GetVarValueMethod, which reads both
        /// variables; the second variable's listener is added afterwards.
        /// </summary>
        protected override void OnInit()
        {
            base.OnInit();

            if (!string.IsNullOrEmpty(VarName1))
            {
                BrirodexRibbonEventManager.addListener(this, VarName1);
            }

        }
        /// <summary>
        /// Position 0 only sets the prompt flag to true and leaves DeleteVectorOption as it is;
        /// positions 1 and 2 write DeleteVectorOption first and then clear the prompt flag. Each
        /// write is skipped while IgnoreValueChange is raised.
        /// </summary>
        public override void OnMainPropertyChanged()
        {
            if (VarValueInt == 0)
            {
                SetUIPropertyToRD(VarName, true);
                return;
            }
            else if (VarValueInt == 1)
            {
                SetUIPropertyToRD(VarName1, 0);
            }
            else
            {
                SetUIPropertyToRD(VarName1, 1);
            }
            SetUIPropertyToRD(VarName, false);

        }

        //特殊的处理方式
        public override void GetVarValueMethod(Boolean getAll, String inVarName)
        {
            // Ignores getAll and inVarName and rereads both variables on every call. The prompt
            // flag takes priority: true yields 0 whatever the option is; false with
            // DeleteVectorOption 0 yields 1; any other option value, such as 3, yields 2.
            try
            {
                IgnoreValueChange = true;


                Boolean DisplayDeleteVectorPrompt = (Boolean)BrirodexRibbonDataManager.getValue(VarName);
                int DeleteVectorOption = (int)BrirodexRibbonDataManager.getValue(VarName1);
                int RadioValue = -1;



                //先处理正确的映射值
                if (DisplayDeleteVectorPrompt)
                {
                    RadioValue = 0;
                }
                else if (DeleteVectorOption == 0)
                {
                    RadioValue = 1;
                }
                else
                {
                    RadioValue = 2;
                }


                if (RadioValue != this.VarValueInt)
                {
                    // The setter's write-back is blocked because IgnoreValueChange is raised. If a
                    // cast fails, the catch lowers the flag again.
                    this.VarValueInt = RadioValue;
                    SetUIContFromRDProperty(VarName, this.VarValueInt);
                }

                IgnoreValueChange = false;


            }
            catch (System.Exception ex)
            {
                IgnoreValueChange = false;
            }
        }
    }

    /// <summary>
    /// Stores positions 0 to 2 directly in ImageDetachMode.
    /// </summary>
    public class RDRadioButtonGroup_ImageDetach : RDRadioButtonGroup
    {
        public RDRadioButtonGroup_ImageDetach()
        {
            TitleText = "STR_ImageDetachCont_Title";
            TitleString0 = "STR_ImageDetachCont_Item0";
            TitleString1 = "STR_ImageDetachCont_Item1";
            TitleString2 = "STR_ImageDetachCont_Item2";
            VarName = "ImageDetachMode";
        }


    }

    /// <summary>
    /// Stores positions 0 to 2 directly in RemovalMode.
    /// </summary>
    public class RDRadioButtonGroup_VToolsRemoval : RDRadioButtonGroup
    {
        public RDRadioButtonGroup_VToolsRemoval()
        {
            TitleText = "STR_VToolsRemovalCont_Title";
            TitleString0 = "STR_VToolsRemovalCont_Item0";
            TitleString1 = "STR_VToolsRemovalCont_Item1";
            TitleString2 = "STR_VToolsRemovalCont_Item2";
            VarName = "RemovalMode";
        }


    }

    /// <summary>
    /// Each button is created on first access, bound to its own variable, registered for change
    /// notifications and filled with the current value before it is returned.
    /// </summary>
    public class RDCheckBoxGroup_MergeOptions
    {
        private RDRibbonToggleButton m_Item0;
        public RDRibbonToggleButton mItem0
        {
            get
            {
                if (m_Item0 == null)
                {

                    m_Item0 = new RDRibbonToggleButton();
                    m_Item0.VarName = "ExpandImageOnVectorMerge";
                    BrirodexRibbonEventManager.addListener(m_Item0, m_Item0.VarName);
                    m_Item0.GetAllValuesFromRD();

                }
                return m_Item0;
            }
        }
        private RDRibbonToggleButton m_Item1;
        public RDRibbonToggleButton mItem1
        {
            get
            {
                if (m_Item1 == null)
                {

                    m_Item1 = new RDRibbonToggleButton();
                    m_Item1.VarName = "RespectDisplayOrder";
                    BrirodexRibbonEventManager.addListener(m_Item1, m_Item1.VarName);
                    m_Item1.GetAllValuesFromRD();

                }
                return m_Item1;
            }
            // An assigned button is stored as is, without the listener registration or initial
            // read that the getter performs on creation.
            set { m_Item1 = value; }
        }
        private RDRibbonToggleButton m_Item2;
        public RDRibbonToggleButton mItem2
        {
            get
            {
                if (m_Item2 == null)
                {

                    m_Item2 = new RDRibbonToggleButton();
                    m_Item2.VarName = "CreateNewRasterOnVectorMerge";
                    BrirodexRibbonEventManager.addListener(m_Item2, m_Item2.VarName);
                    m_Item2.GetAllValuesFromRD();

                }
                return m_Item2;
            }
            set { m_Item2 = value; }
        }

    }

    /// <summary>
    /// Single radio option carrying the value it stands for and the group whose VarValueInt it sets
    /// once selected.
    /// </summary>
    public class RDRadioButtonCont : RibbonItem
    {
        private RDRibbonItem_ValueInt m_group;//每个选项的组
        private int indexValueProperty;
        public RDRadioButtonCont() { }
        //每个选项的组
        public RDRibbonItem_ValueInt Group
        {
            get { return m_group; }
            set
            {
                m_group = value;
            }
        }
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // Only a change that leaves the item selected pushes IndexValue into the group;
            // deselection does nothing here, since the newly selected option makes the update.
            if (propertyName == "IsSelectedForEditing")
            {
                if (IsSelectedForEditing)
                {
                    Group.VarValueInt = IndexValue;
                }
            }
        }
        public int IndexValue
        {
            get { return indexValueProperty; }
            set
            {
                indexValueProperty = value;
            }
        }


    }

}
