// The start: loads the plug-in into the stand-in host as the host would, builds its ribbon, then
// plays one user or host action per input line and prints what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.RasterDesign.ApplicationServices;
using Autodesk.RasterDesign.ManageView;
using Autodesk.RasterDesign.Ribbon;
using Autodesk.Windows;
using Microsoft.Win32;

namespace RibbonHostExample
{
    /// <summary>
    /// Drives the plug-in from console input: each line is parsed by Act, after which Show prints
    /// only the ribbon lines whose text changed.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Printed whenever Act returns false, whether for a wrong word count, an unknown verb or
        /// name, or a value that fails to parse.
        /// </summary>
        const string Usage = "usage: check|uncheck SETTING | pick SETTING 0-2 | set SETTING VALUE | attach|erase IMAGE | image IMAGE | event NAME";

        /// <summary>
        /// One closure per displayed line, in the order BuildRibbon adds them. Show compares
        /// results by index with the previous call, so lines are added only during BuildRibbon,
        /// before the first Show.
        /// </summary>
        static readonly List<Func<string>> shown = new List<Func<string>>();
        /// <summary>
        /// Keyed by each toggle's VarName for the check and uncheck commands; a second toggle with
        /// the same VarName replaces the first.
        /// </summary>
        static readonly Dictionary<string, RDRibbonToggleButton> toggles = new Dictionary<string, RDRibbonToggleButton>();
        /// <summary>
        /// Keyed by group VarName for the pick command.
        /// </summary>
        static readonly Dictionary<string, RDRadioButtonGroup> groups = new Dictionary<string, RDRadioButtonGroup>();
        /// <summary>
        /// Assigned in BuildRibbon and used by the image command and its display line.
        /// </summary>
        static ImageInsertionCombo picker;

        /// <summary>
        /// Looked up on every use, so it always follows whichever document is active at that
        /// moment.
        /// </summary>
        static Database Drawing { get { return Application.DocumentManager.MdiActiveDocument.Database; } }

        static void Main()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The LOADER path is written before any plug-in assembly is loaded, so the value is
            // already in the registry when their startup runs.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(HostApplicationServices.Current.RegistryProductRootKey + "\\Applications\\BrirodexRibbonRes"))
            {
                key.SetValue("LOADER", Path.Combine(dir, "BrirodexRibbonRes.dll"));
            }

            // Every started part is kept so that each one can be terminated after the input ends.
            List<IExtensionApplication> parts = new List<IExtensionApplication>();
            foreach (string name in new[] { "BrirodexRibbon", "BrirodexRibbonRes", "BrirodexRibbonMgd" })
            {
                foreach (IExtensionApplication part in SystemObjects.DynamicLinker.StartExtensions(Assembly.LoadFrom(Path.Combine(dir, name + ".dll"))))
                {
                    parts.Add(part);
                    Console.WriteLine("Started " + part.GetType().FullName);
                }
            }
            Console.WriteLine("Modules loaded: " + string.Join(", ", SystemObjects.DynamicLinker.LoadedModules));

            // The menu's own entries are added after the plug-ins have started, then Idle is
            // raised so that handlers subscribed during startup run against a filled menu.
            RibbonItemCollection help = ComponentManager.HelpButton.Items;
            help.Add(new RibbonMenuItem { Text = "Host Help" });
            help.Add(new RibbonSeparator());
            help.Add(new RibbonMenuItem { Text = "About the Host" });
            try
            {
                Application.RaiseIdle();
            }
            catch (System.Exception e)
            {
                Console.WriteLine("The help submenu needs WPF for its icons, so it does not load here: " + e.GetType().Name);
            }
            Console.WriteLine("Help menu: " + string.Join(" | ", help.Select(item => Describe(item))));

            BuildRibbon();
            // With null there is nothing to compare against, so every line is printed once.
            List<string> lines = Show(null);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Splitting into at most three words keeps spaces inside a value: "set RubWidth
                // 2.5" gives set, RubWidth and 2.5, while "check A B" gives three words where
                // check needs two, so Act returns false.
                if (!Act(line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries)))
                {
                    Console.WriteLine(Usage);
                }
                // Runs after every input line, including failed ones, and prints only lines whose
                // text differs from the previous round.
                lines = Show(lines);
            }

            // Runs once standard input reaches its end.
            parts.ForEach(part => part.Terminate());
            Console.WriteLine("Modules still loaded: " + string.Join(", ", SystemObjects.DynamicLinker.LoadedModules));
        }

        /// <summary>
        /// As the host builds an item from its ribbon definition: initialized, then copied.
        /// </summary>
        static T Build<T>(T definition) where T : RibbonItem, new()
        {
            // EndInit runs first so that the definition's initialization happens before its
            // properties are copied; the caller gets the fresh copy, not the definition.
            definition.EndInit();
            T live = new T();
            live.CopyFrom(definition);
            return live;
        }

        static void BuildRibbon()
        {
            // Lines appear in the output in the order of these calls; each checklist line comes
            // before the lines of its own toggles.
            AddChecklist(new RDChecklistButton_SnapOverride(), BindingsMgd.instance.OverrideSnap, BindingsMgd.instance.OverridePolarTracking, BindingsMgd.instance.OverrideOrtho);
            AddChecklist(new RDChecklistButton_Intersection(), BindingsMgd.instance.StopAtInt, BindingsMgd.instance.StopAtVectorInt);
            RDCheckBoxGroup_MergeOptions merge = RDComboMgd.instance_MergeOptions;
            AddChecklist(new RDChecklistButton_MergeOptions(), merge.mItem0, merge.mItem1, merge.mItem2);
            AddToggle(BindingsMgd.instance.depend_auto_close_loops);

            AddCombo(Build(new RDRibbonCombo_ImageDetach()), RDComboMgd.instance_ImageDetach);
            AddCombo(Build(new RDRibbonCombo_PromptOptions()), RDComboMgd.instance_PromptOption);
            AddCombo(Build(new RDRibbonCombo_VToolsRemoval()), RDComboMgd.instance_VToolsRemoval);

            // VarName and the input limits are set in the initializer, before Build calls EndInit,
            // so initialization already sees them; limits are 1 to 1000 here, 0 to 100 for the
            // loop tolerance and rub width, and 1 to 50 for the window size.
            AddNumber(Build(new RDTextBoxCont_Int { VarName = "MaxJumpLength", ToolTipResName = "STR_TextBoxCont_Int_max_jump_length_ToolTip", MinInputValue = 1, MaxInputValue = 1000 }));
            AddNumber(Build(new RDTextBoxCont_Int { VarName = "MaxDashLength", ToolTipResName = "STR_TextBoxCont_Int_max_dash_length_ToolTip", MinInputValue = 1, MaxInputValue = 1000 }));
            AddNumber(Build(new RDTextBoxCont_Int { VarName = "MaxBlankLength", ToolTipResName = "STR_TextBoxCont_Int_max_blank_length_ToolTip", MinInputValue = 1, MaxInputValue = 1000 }));
            AddNumber(Build(new RDTextBoxCont_Int { VarName = "ClosedLoopsTol", ToolTipResName = "STR_TextBoxCont_Int_close_loop_tolerance_ToolTip", MinInputValue = 0, MaxInputValue = 100 }));
            AddNumber(Build(new RDTextBoxCont_Int { VarName = "SnapWindowSize", ToolTipResName = "STR_TextBoxCont_Int_window_size_ToolTip", MinInputValue = 1, MaxInputValue = 50 }));
            AddNumber(Build(new RDTextBoxCont_Double { VarName = "RubWidth", ToolTipResName = "STR_TextBoxCont_Double_rub_width_ToolTip", MinInputValue = 0, MaxInputValue = 100 }));

            RDButtonColorCont colour = Build(new RDButtonColorCont { ToolTipResName = "STR_ButtonColorCont_ToolTip" });
            // Printed as eight hex digits, so a value of 255 shows as 0x000000FF.
            shown.Add(() => "colour " + colour.VarName + ": " + Describe(colour, "0x" + colour.VarValueInt.ToString("X8")));

            picker = Build(new ImageInsertionCombo());
            // The current image is marked with a star, as in "*scan1, scan2".
            shown.Add(() => "image picker: " + Describe(picker, string.Join(", ", picker.Images.Cast<ImageInsertion>().Select(image => (image == picker.Current ? "*" : "") + image.Name))));
            // Lists every image with its erased flag, then maps each implied-selection id back to
            // its entry name by comparing object ids.
            shown.Add(() => "drawing: " + string.Join(", ", Drawing.ImageDictionary.Select(entry => entry.Key + (entry.Value.IsErased ? " (erased)" : ""))) + " | selected: "
                + string.Join(", ", Application.DocumentManager.MdiActiveDocument.Editor.ImpliedSelection.Select(id => Drawing.ImageDictionary.First(entry => entry.Value.Equals(id)).Key)));
        }

        static void AddChecklist<T>(T definition, params RDRibbonToggleButton[] items) where T : RDChecklistButton, new()
        {
            foreach (RDRibbonToggleButton item in items)
            {
                // Items go into the definition before Build, so the built checklist is made from a
                // definition that already holds them.
                definition.Items.Add(item);
            }
            T checklist = Build(definition);
            shown.Add(() => "checklist: " + Describe(checklist));
            // Each item is also registered as a toggle, so it can be checked by name and gets its
            // own line.
            Array.ForEach(items, AddToggle);
        }

        static void AddToggle(RDRibbonToggleButton toggle)
        {
            toggles[toggle.VarName] = toggle;
            shown.Add(() => "toggle " + toggle.VarName + ": " + Describe(toggle, toggle.IsChecked ? "checked" : "unchecked"));
        }

        static void AddCombo(RDRibbonCombo combo, RDRadioButtonGroup group)
        {
            groups[group.VarName] = group;
            // The option list is read once, at registration, while the current choice is read
            // again on every Show; the current option shows as "(x)" and the others as "( )".
            var options = group.BindingItems;
            shown.Add(() => "radio " + group.VarName + ": " + group.Text + " | " + Describe(combo,
                string.Join(", ", options.Select(option => (option == group.BindingCurrent ? "(x) " : "( ) ") + option.Text))));
        }

        static void AddNumber(RDTextBoxCont box)
        {
            shown.Add(() => "number " + box.VarName + ": " + Describe(box, box.VarValueString));
        }

        /// <summary>
        /// Joins the item text, any submenu children, tooltip content, "disabled" and the value
        /// with " | ", leaving out empty parts, so an enabled item "Snap" with no tooltip and value
        /// "checked" gives "Snap | checked".
        /// </summary>
        static string Describe(RibbonItem item, string value = "")
        {
            if (item is RibbonSeparator)
                return "---";
            RibbonMenuItem menu = item as RibbonMenuItem;
            RibbonToolTip tip = item.ToolTip as RibbonToolTip;
            string[] parts =
            {
                item.Text + (menu != null && menu.Items.Count > 0 ? " > " + string.Join(", ", menu.Items.Select(child => child.Text)) : ""),
                tip != null ? (string)tip.Content : "",
                item.IsEnabled ? "" : "disabled",
                value
            };
            return string.Join(" | ", parts.Where(part => !string.IsNullOrEmpty(part)));
        }

        /// <summary>
        /// Prints each item whose line differs from the one printed before; all of them at first.
        /// </summary>
        static List<string> Show(List<string> before)
        {
            List<string> now = shown.Select(describe => describe()).ToList();
            for (int i = 0; i < now.Count; i++)
            {
                if (before == null || before[i] != now[i])
                {
                    Console.WriteLine("  " + now[i]);
                }
            }
            return now;
        }

        static bool Act(string[] words)
        {
            // pick and set need three words and all other verbs need two; an empty line has zero
            // words and fails this check.
            bool withValue = words.Length > 0 && (words[0] == "pick" || words[0] == "set");
            if (words.Length != (withValue ? 3 : 2))
                return false;
            try
            {
                switch (words[0])
                {
                    case "check":
                    case "uncheck":
                        // An unknown name throws KeyNotFoundException, which the filter below
                        // turns into false.
                        toggles[words[1]].IsChecked = words[0] == "check";
                        return true;
                    case "pick":
                        RDRadioButtonGroup group = groups[words[1]];
                        // The index is parsed from text, so a non-number throws FormatException,
                        // which is caught below.
                        group.BindingCurrent = group.BindingItems[int.Parse(words[2])];
                        return true;
                    case "set":
                        // The current value of the setting decides the type the text is parsed
                        // into; null means the name is not known.
                        object current = BrirodexRibbonDataManager.getValue(words[1]);
                        if (current == null)
                            return false;
                        // Enum.Parse accepts a member name or its number, so "kAlwaysDetach" and
                        // "1" both work; other types parse with the invariant culture, so "2.5"
                        // uses a dot.
                        object value = current is Enum ? Enum.Parse(current.GetType(), words[2]) : Convert.ChangeType(words[2], current.GetType(), CultureInfo.InvariantCulture);
                        BrirodexRibbonDataManager.setValue(words[1], value);
                        return true;
                    case "attach":
                        // The image is attached first and the refresh event sent afterwards, so
                        // listeners see the new image when they run.
                        Drawing.AttachImage(words[1]);
                        BrirodexRibbonEventManager.dispatchEvent("RefreshImageInsertion");
                        return true;
                    case "erase":
                        // Erasing marks every entry with that name as erased, and the erase event
                        // is sent only after that.
                        Drawing.EraseImage(words[1]);
                        BrirodexRibbonEventManager.dispatchEvent("RefreshInsertionForErase");
                        return true;
                    case "image":
                        // An unknown image name makes First throw InvalidOperationException, which
                        // is caught below.
                        picker.Current = picker.Images.Cast<ImageInsertion>().First(image => image.Name == words[1]);
                        return true;
                    case "event":
                        BrirodexRibbonEventManager.dispatchEvent(words[1]);
                        return true;
                }
            }
            catch (System.Exception e) when (e is KeyNotFoundException || e is FormatException || e is OverflowException
                || e is ArgumentException || e is InvalidOperationException)
            {
            }
            // Also reached by a verb that matches no case, such as "foo bar", which passes the
            // word count.
            return false;
        }
    }
}
