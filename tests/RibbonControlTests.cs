/*
 * Checks ribbon controls against the settings store shared by the whole process. Every test starts
 * the plug-in if needed and makes a fresh Document active. A store write reaches a control through
 * its listeners, and a change made on the control is written back or, for the mask toggle, sent as
 * a command on the document's queue. Because settings outlive each test, every test writes the
 * values it depends on before it reads any. The tests cover a shared toggle, a toggle enabled by
 * another setting, radio groups mapped onto enum settings, ranged number boxes, the colour
 * container, resource texts and tooltips, and the debug print.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.RasterDesign.ApplicationServices;
using Autodesk.RasterDesign.Ribbon;
using Autodesk.RasterDesign.Utilities;
using Autodesk.Windows;
using Xunit;

namespace BrirodexRibbon.Tests
{
    public class RibbonControlTests
    {
        private readonly Document doc = new Document();

        public RibbonControlTests()
        {
            Host.EnsureStarted();
            Application.DocumentManager.MdiActiveDocument = doc;
        }

        [Fact]
        public void SharedToggleReadsWritesAndFollowsItsSetting()
        {
            // Written first so the shared toggle starts checked no matter what earlier tests left.
            BrirodexRibbonDataManager.setValue("OverridePolarTracking", true);

            // BindingsMgd.instance keeps one toggle for the setting, and the last assertion checks
            // it is still that same object after the change.
            RDRibbonToggleButton toggle = BindingsMgd.instance.OverridePolarTracking;
            Assert.True(toggle.IsChecked);

            toggle.IsChecked = false;
            // Unchecking on the control writes false to the store.
            Assert.Equal(false, BrirodexRibbonDataManager.getValue("OverridePolarTracking"));

            BrirodexRibbonDataManager.setValue("OverridePolarTracking", true);
            Assert.True(toggle.IsChecked);
            Assert.Same(toggle, BindingsMgd.instance.OverridePolarTracking);
        }

        [Fact]
        public void MaskToggleIsEnabledByItsDependencyAndSendsTheMaskCommand()
        {
            BrirodexRibbonDataManager.setValue("EnableMaskActive", false);
            // Both settings are false before the control exists, so its starting state is known.
            BrirodexRibbonDataManager.setValue("EnableSelectedMask", false);
            RDRibbonToggleButton_EnableMask mask = new RDRibbonToggleButton_EnableMask();
            BrirodexRibbonEventManager.addListener(mask, mask.DependVarName);
            // The test registers the control under both names, its dependency and its own setting,
            // so a change to either reaches it.
            BrirodexRibbonEventManager.addListener(mask, mask.VarName);
            // Reads the current values once; with EnableMaskActive false the control starts
            // disabled.
            mask.GetAllValuesFromRD();
            Assert.False(mask.IsEnabled);

            BrirodexRibbonDataManager.setValue("EnableMaskActive", true);
            Assert.True(mask.IsEnabled);

            // A change in the store only shows; it sends nothing.
            BrirodexRibbonDataManager.setValue("EnableSelectedMask", true);
            Assert.True(mask.IsChecked);
            Assert.Empty(doc.CommandQueue);

            mask.IsChecked = false;
            // A user change queues the mask command (trailing space included) instead of writing
            // the setting, so the store keeps true.
            Assert.Equal(new[] { "IENABLEMASK " }, doc.CommandQueue);
            Assert.Equal(true, BrirodexRibbonDataManager.getValue("EnableSelectedMask"));

            BrirodexRibbonDataManager.setValue("EnableMaskActive", false);
            // Clearing the dependency disables the control again.
            Assert.False(mask.IsEnabled);
        }

        [Fact]
        public void RadioGroupWritesThePickedOptionAndSelectsOnlyTheStoredOne()
        {
            // One shared group instance whose options are, in order, ask, always and never.
            RDRadioButtonGroup group = RDComboMgd.instance_ImageDetach;
            var options = group.BindingItems;
            Assert.Equal("Image Detach", group.Text);
            Assert.Equal(new[] { "Ask before detaching", "Always detach", "Never detach" }, new[] { options[0].Text, options[1].Text, options[2].Text });

            group.BindingCurrent = options[2];
            // Picking the third option writes 2, its index in the list.
            Assert.Equal(2, (int)BrirodexRibbonDataManager.getValue("ImageDetachMode"));

            BrirodexRibbonDataManager.setValue("ImageDetachMode", DetachMode.kAlwaysDetach);
            // Writing kAlwaysDetach selects the "Always detach" option and clears the other two.
            Assert.Equal(new[] { false, true, false }, new[] { options[0].IsSelectedForEditing, options[1].IsSelectedForEditing, options[2].IsSelectedForEditing });
            Assert.Same(options[1], group.BindingCurrent);
        }

        [Fact]
        public void PromptOptionGroupMapsOntoItsTwoSettings()
        {
            // Three options mapped onto two settings: the prompt flag and the delete option.
            RDRadioButtonGroup group = RDComboMgd.instance_PromptOption;
            var options = group.BindingItems;

            BrirodexRibbonDataManager.setValue("DisplayDeleteVectorPrompt", true);
            Assert.Same(options[0], group.BindingCurrent);

            group.BindingCurrent = options[2];
            // Picking option 2 writes the prompt flag as false and the delete option as 1.
            Assert.Equal(false, BrirodexRibbonDataManager.getValue("DisplayDeleteVectorPrompt"));
            Assert.Equal(1, (int)BrirodexRibbonDataManager.getValue("DeleteVectorOption"));

            BrirodexRibbonDataManager.setValue("DeleteVectorOption", VectorOptions.kDeleteVectors);
            // With the prompt flag still false, kDeleteVectors makes option 1 current and
            // deselects option 2.
            Assert.Same(options[1], group.BindingCurrent);
            Assert.False(options[2].IsSelectedForEditing);

            group.BindingCurrent = options[0];
            Assert.Equal(true, BrirodexRibbonDataManager.getValue("DisplayDeleteVectorPrompt"));
            // Option 0 turns the prompt back on and writes 0 as the delete option.
            Assert.Equal(0, (int)BrirodexRibbonDataManager.getValue("DeleteVectorOption"));
        }

        [Fact]
        public void IntegerBoxShowsFormattedAndWritesOnlyValidText()
        {
            BrirodexRibbonDataManager.setValue("MaxJumpLength", 7);
            // Accepts whole numbers from 1 to 100.
            RDTextBoxCont_Int box = Host.Build(new RDTextBoxCont_Int { VarName = "MaxJumpLength", MinInputValue = 1, MaxInputValue = 100 });
            Assert.Equal("7", box.VarValueString);

            box.VarValueString = "042";
            Assert.Equal(42, BrirodexRibbonDataManager.getValue("MaxJumpLength"));
            // "042" is stored as 42 and shown back without the leading zero.
            Assert.Equal("42", box.VarValueString);

            // 101 is above the maximum, 0 is below the minimum and "abc" is not a number; each one
            // fails validation and leaves 42 stored.
            foreach (string bad in new[] { "101", "0", "abc" })
            {
                Assert.False(box.ValidateTextContent(bad));
                box.VarValueString = bad;
                Assert.Equal(42, BrirodexRibbonDataManager.getValue("MaxJumpLength"));
            }
        }

        [Fact]
        public void DoubleBoxShowsFourDecimalsAndWritesADouble()
        {
            BrirodexRibbonDataManager.setValue("RubWidth", 3.0);
            RDTextBoxCont_Double box = Host.Build(new RDTextBoxCont_Double { VarName = "RubWidth", MinInputValue = 0, MaxInputValue = 10 });
            // A double shows with four decimals, so 3.0 reads "3.0000".
            Assert.Equal("3.0000", box.VarValueString);

            box.VarValueString = "2.5";
            Assert.Equal(2.5, BrirodexRibbonDataManager.getValue("RubWidth"));

            box.VarValueString = "12";
            Assert.False(box.ValidateTextContent("12"));
            // 12 is above the maximum of 10, so the store keeps 2.5.
            Assert.Equal(2.5, BrirodexRibbonDataManager.getValue("RubWidth"));
        }

        [Fact]
        public void ColourContainerFollowsHiliteColorAndNeverWritesIt()
        {
            BrirodexRibbonDataManager.setValue("HiliteColor", 5);
            // Built with no VarName set; the assertions show it still follows HiliteColor.
            RDButtonColorCont colour = Host.Build(new RDButtonColorCont());
            Assert.Equal(5, colour.VarValueInt);

            BrirodexRibbonDataManager.setValue("HiliteColor", 0x00FF00);
            Assert.Equal(0x00FF00, colour.VarValueInt);

            colour.VarValueInt = 1;
            // Writing the control leaves the stored colour unchanged.
            Assert.Equal(0x00FF00, BrirodexRibbonDataManager.getValue("HiliteColor"));
        }

        [Fact]
        public void ChecklistsAndCombosTakeTheirTextsFromTheResources()
        {
            RDChecklistButton_Intersection intersection = new RDChecklistButton_Intersection();
            intersection.Items.Add(BindingsMgd.instance.StopAtInt);
            intersection.Items.Add(BindingsMgd.instance.StopAtVectorInt);
            // The items are added before Build, so the copy is made with them; the shared
            // StopAtVectorInt item gets its text and tooltip from the resources.
            intersection = Host.Build(intersection);
            Assert.Equal("Intersections", intersection.Text);
            Assert.Equal("Choose where tracing stops", Host.Content(intersection.ToolTip));
            Assert.Equal("Stop at vector intersections", BindingsMgd.instance.StopAtVectorInt.Text);
            Assert.Equal("Tracing stops where vectors cross", Host.Content(BindingsMgd.instance.StopAtVectorInt.ToolTip));

            // With no item tooltips, an item's label is its tooltip.
            RDChecklistButton_MergeOptions merge = new RDChecklistButton_MergeOptions();
            merge.Items.Add(RDComboMgd.instance_MergeOptions.mItem0);
            // Initialized in place rather than through Build; the tooltip set on the shared mItem0
            // is what is checked.
            merge.EndInit();
            Assert.Equal("Expand the image to fit merged vectors", Host.Content(RDComboMgd.instance_MergeOptions.mItem0.ToolTip));

            RDRibbonCombo_VToolsRemoval combo = Host.Build(new RDRibbonCombo_VToolsRemoval());
            Assert.Equal("Choose what vector tools do with the raster they trace", Host.Content(combo.ToolTip));
        }

        [Fact]
        public void ToolTipResNameSetsTheTooltipEachTimeAndALabelIgnoresItsSetting()
        {
            RDLabelCont label = Host.Build(new RDLabelCont { VarName = "CornerSnap", Text = "Corner" });
            // Each assignment looks up the named resource and replaces the tooltip, as the second
            // name shows.
            label.ToolTipResName = "STR_ToggleButton_CornerSnap_ToolTip";
            Assert.Equal("Snap to raster corners", Host.Content(label.ToolTip));
            label.ToolTipResName = "STR_ToggleButton_EdgeSnap_ToolTip";
            Assert.Equal("Snap to raster edges", Host.Content(label.ToolTip));

            // Writes the opposite of the current value, so the store always sees a change and
            // notifies listeners; the label's text still stays "Corner".
            BrirodexRibbonDataManager.setValue("CornerSnap", !(bool)BrirodexRibbonDataManager.getValue("CornerSnap"));
            Assert.Equal("Corner", label.Text);
        }

        [Fact]
        public void DebugLineGoesOnItsOwnLineInTheCommandWindow()
        {
            // PrintLn puts a newline both before and after its text.
            Assert.Equal("\ntraced 3 loops\n", Host.CaptureConsole(() => BrirodexDebugUtil.PrintLn("traced 3 loops")));
        }
    }
}
