// Stand-in for the host's ribbon library, which can't be had here: only the members that the
// plug-in calls, each doing its plain work. Images are held as plain objects, so this needs no WPF.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace Autodesk.Windows
{
    public class RibbonItem : ISupportInitialize
    {
        private bool isSelectedForEditing;

        public RibbonItem()
        {
            IsEnabled = true;
        }

        public string Text { get; set; }

        public object ToolTip { get; set; }

        public bool IsEnabled { get; set; }

        public object Image { get; set; }

        public object LargeImage { get; set; }

        public bool IsSelectedForEditing
        {
            get { return isSelectedForEditing; }
            set
            {
                if (isSelectedForEditing != value)
                {
                    isSelectedForEditing = value;
                    NotifyPropertyChanged("IsSelectedForEditing");
                }
            }
        }

        public virtual void CopyFrom(RibbonItem source)
        {
            Text = source.Text;
            ToolTip = source.ToolTip;
            IsEnabled = source.IsEnabled;
            Image = source.Image;
            LargeImage = source.LargeImage;
            IsSelectedForEditing = source.IsSelectedForEditing;
        }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Called by whoever builds the item from a ribbon definition once its properties are set.
        /// </summary>
        public void EndInit()
        {
            OnInitialized(this, EventArgs.Empty);
        }

        protected virtual void OnInitialized(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In this stub it only calls the OnPropertyChanged override, while the host library's
        /// RibbonItem implements INotifyPropertyChanged and also raises its PropertyChanged event
        /// to subscribers.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
        }
    }

    public class RibbonCommandItem : RibbonItem
    {
        public ICommand CommandHandler { get; set; }
    }

    public class RibbonToggleButton : RibbonCommandItem
    {
        private bool isChecked;

        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    OnCheckStateChanged();
                }
            }
        }

        protected virtual void OnCheckStateChanged()
        {
        }
    }

    public class RibbonCombo : RibbonItem
    {
    }

    public class RibbonItemCollection : Collection<RibbonItem>
    {
    }

    public class RibbonChecklistButton : RibbonItem
    {
        private readonly RibbonItemCollection items = new RibbonItemCollection();

        public RibbonItemCollection Items { get { return items; } }
    }

    public class RibbonMenuItem : RibbonCommandItem
    {
        private readonly RibbonItemCollection items = new RibbonItemCollection();

        public RibbonItemCollection Items { get { return items; } }

        public Uri HelpSource { get; set; }
    }

    public enum RibbonSeparatorStyle
    {
        Line,
        Flat
    }

    public class RibbonSeparator : RibbonItem
    {
        public RibbonSeparatorStyle SeparatorStyle { get; set; }
    }

    public class RibbonToolTip
    {
        public string Title { get; set; }

        public object Content { get; set; }

        public bool IsHelpEnabled { get; set; }
    }

    public static class ComponentManager
    {
        private static readonly RibbonMenuItem helpButton = new RibbonMenuItem();

        /// <summary>
        /// The host's help menu; the host fills it after the plug-ins have started.
        /// </summary>
        public static RibbonMenuItem HelpButton { get { return helpButton; } }
    }
}
