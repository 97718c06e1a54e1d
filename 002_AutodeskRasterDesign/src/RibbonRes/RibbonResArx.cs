/*
 * Adds a product entry to the application frame's help menu, but only once the host's own help
 * items exist. The extension class subscribes to the host's Idle event at load. On each idle tick
 * it checks whether the help button has items, and the first time it does, it builds the menu and
 * unsubscribes. The menu builder inserts a flat separator and a root item with three children
 * before the last existing separator. It then fills them in with resource text, icons converted to
 * WPF bitmaps, a help file path read from the registry, and commands that send macros to the
 * active drawing.
 */
namespace Autodesk.RasterDesign.RibbonRes {
    using System;
    using System.Windows.Input;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.RasterDesign.Ribbon;
    using Autodesk.Windows;
    using Microsoft.Win32;
    using System.Windows.Media.Imaging;
    using System.Windows.Interop;
    using System.Windows;
    
    
    class RibbonResArx : global::Autodesk.AutoCAD.Runtime.IExtensionApplication {
        /// <summary>
        /// Kept in a field so the exact delegate instance added to Idle can later be removed from
        /// it.
        /// </summary>
        private global::System.EventHandler idleEvent;

        public void Initialize() {
            // Subscribe for Idle notifications
            this.idleEvent = new global::System.EventHandler(this.Application_Idle);
            Autodesk.AutoCAD.ApplicationServices.Application.Idle += this.idleEvent;
        }

        private void Application_Idle(object sender, System.EventArgs e) {
            // Checked on every idle tick; while the help button stays empty the handler remains
            // subscribed and keeps checking.
            if (RDHelpMenu.isACADHelpMenuLoaded()) {
                // Load our help menu
                RDHelpMenu RDmenu = new RDHelpMenu();
                RDmenu.LoadHelpMenu();

                // Unsubscribe for Idle notifications so that it only gets executed once
                Autodesk.AutoCAD.ApplicationServices.Application.Idle -= this.idleEvent;
            }
        }

        public void Terminate() {
        }
    }

    class RDHelpMenu {
        private string sTextRoot;
        private string sTextHelp;
        private string sTextHomePage;
        private string sTextAbout;

        public static bool isACADHelpMenuLoaded() {
            return (ComponentManager.HelpButton.Items.Count > 0); // ApplicationFrame.xaml has standard help menu created w/Root Item count==0
        }

        public void LoadHelpMenu() {
            RibbonMenuItem itemRoot = new RibbonMenuItem();

            RibbonMenuItem itemHelp = new RibbonMenuItem();
            RibbonMenuItem itemHomePage = new RibbonMenuItem();
            RibbonMenuItem itemAbout = new RibbonMenuItem();

            itemRoot.Items.Add(itemHelp);
            itemRoot.Items.Add(itemHomePage);
            itemRoot.Items.Add(itemAbout);

            // The items are attached before their text and images are set; the later assignments
            // change the same objects already held in the collection.
            AddMenuItemToAppFrame(itemRoot);

            LoadResString();

            itemRoot.Text = sTextRoot;
            itemHelp.Text = sTextHelp;
            itemHomePage.Text = sTextHomePage;
            itemAbout.Text = sTextAbout;

            itemRoot.ToolTip = "";
            itemHelp.ToolTip = "";
            itemHomePage.ToolTip = "";
            itemAbout.ToolTip = "";

            itemHelp.Image = this.getImageByIcon(RibbonResource.BrirodexHelp16);
            itemHelp.LargeImage = this.getImageByIcon(RibbonResource.BrirodexHelp32);
            // Any failure in reading the registry or building the Uri is swallowed, so the Help
            // item just gets no help source while the rest of the menu still loads.
            try {
                string helpDocPath = this.getHelpDocPath();
                if (!string.IsNullOrEmpty(helpDocPath)) {
                    itemHelp.HelpSource = new Uri(helpDocPath);
                }
            }
            catch (Exception) {
            }

            // The trailing space in each macro ends the command input the way Enter does at the
            // command line.
            RDCommand cmdHomePage = new RDCommand("_BROWSER http://www.vendor.example/productuser ");
            itemHomePage.CommandHandler = cmdHomePage;
            itemHomePage.Image = this.getImageByIcon(RibbonResource.BrirodexWww16);
            itemHomePage.LargeImage = this.getImageByIcon(RibbonResource.BrirodexWww32);

            RDCommand cmdAbout = new RDCommand("_IABOUT ");
            itemAbout.CommandHandler = cmdAbout;
        }

        private void AddMenuItemToAppFrame(RibbonMenuItem itemRoot) {
            RibbonItemCollection itemCol = ComponentManager.HelpButton.Items;
            // Walks backward from the end so i stops at the last separator, e.g. [A, Sep, B, C]
            // gives i=1 and ends as [A, newSep, root, Sep, B, C]. With no separator, i is reset to
            // Count and both go at the end, separator first.
            int i = itemCol.Count;
            bool bFoundSeparator = false;
            while (i > 0) {
                i--;
                if (itemCol[i] is RibbonSeparator) {
                    bFoundSeparator = true;
                    break;
                }
            }
            if (!bFoundSeparator) {
                i = itemCol.Count;
            }
            itemCol.Insert(i, itemRoot);  //add the menu right after the "What's New?" or the findInfo center menu
            RibbonSeparator sep1 = new RibbonSeparator();
            sep1.SeparatorStyle = RibbonSeparatorStyle.Flat;
            // Inserted at the same index after the root item, which pushes the root one place down
            // so the new separator sits above it.
            itemCol.Insert(i, sep1);
        }


        public void LoadResString() {
            sTextHelp = RibbonResource.HelpMenu_Help;
            sTextRoot = RibbonResource.HelpMenu_RootItem_Geo;
            sTextHomePage = RibbonResource.HelpMenu_HomePage_Geo;
            sTextAbout = RibbonResource.HelpMenu_About_Geo;
        }

        private string getHelpDocPath() {
            // Reads the Location value under the product's Add-Ons\RasterDesign key in HKLM, e.g.
            // "C:\X" becomes "C:\X\Help\ard_main.chm"; a missing key or value yields an empty
            // string.
            string regPath = HostApplicationServices.Current.RegistryProductRootKey;
            regPath += "\\Add-Ons\\RasterDesign\\";
            using (RegistryKey keyReg = Registry.LocalMachine.OpenSubKey(regPath, false))
            if (keyReg != null) {
                // A value that is not a string becomes null through "as" and is caught by the
                // empty check below.
                string instPath = keyReg.GetValue("Location", "") as string;
                if (string.IsNullOrEmpty(instPath)) {
                    return "";
                }
                if (!instPath.EndsWith("\\")) {
                    instPath += "\\";
                }
                instPath += "Help\\ard_main.chm";
                return instPath;
            }
            return "";
        }

        private System.Windows.Media.Imaging.BitmapSource getImageByIcon(System.Drawing.Icon ico) {
            // Uses the whole icon as the source rectangle and its own width and height as the
            // output size, so the 16 and 32 pixel icons keep their sizes.
            System.Windows.Int32Rect rectIco = new Int32Rect(0, 0, ico.Width, ico.Height);
            BitmapSizeOptions options = BitmapSizeOptions.FromWidthAndHeight(ico.Width, ico.Height);
            return Imaging.CreateBitmapSourceFromHIcon(ico.Handle, rectIco, options);
        }
    }

    public class RDCommand : ICommand {
        public RDCommand(string sMacro) {
            m_sMacro = sMacro;
        }

        private string m_sMacro {
            get;
            set;
        }

        #region ICommand Members

        /// <summary>
        /// The command is always enabled, and CanExecuteChanged is never raised.
        /// </summary>
        public bool CanExecute(object parameter) {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter) {
            if (!string.IsNullOrEmpty(m_sMacro)) {
                // The arguments are activate=true, wrapUpInactiveDoc=false, echoCommand=true. The
                // macro is queued to the active document and runs once the command line is free;
                // with no drawing open there is none to take it.
                Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                if (doc != null)
                    doc.SendStringToExecute(m_sMacro, true, false, true);
            }
        }

        #endregion
    }
}
