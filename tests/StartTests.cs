/*
 * Checks the plug-in after it starts: resource strings and icons, the helper module
 * BrirodexRibbonUiApi showing in the linker's list until every part terminates, and help-menu
 * commands that queue their macro on whichever drawing is active.
 */
using System.Drawing;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.RasterDesign.Ribbon;
using Autodesk.RasterDesign.RibbonRes;
using Xunit;

namespace BrirodexRibbon.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartedPluginServesResourcesAndLoadsTheHelperModuleUntilTerminate()
        {
            // Called directly rather than through EnsureStarted, so this test gets new parts of
            // its own to terminate.
            var parts = Host.StartPlugin();

            Assert.Equal("Snap Override", RibbonArx.GetResourceString("STR_SnapOverrideCont_Title"));
            Assert.Contains("BrirodexRibbonUiApi", SystemObjects.DynamicLinker.LoadedModules);

            // Terminates every part that this start created.
            parts.ForEach(part => part.Terminate());
            Assert.DoesNotContain("BrirodexRibbonUiApi", SystemObjects.DynamicLinker.LoadedModules);
        }

        [Fact]
        public void ResourcesGiveTextsAndIconsAndFailForANameNotServed()
        {
            Host.EnsureStarted();

            Assert.Equal("Help", RibbonArx.GetResourceString("HelpMenu_Help"));
            Icon icon = RibbonArx.GetResourceIcon("BrirodexQuickbarCenterSnap");
            Assert.Equal(16, icon.Width);
            // A name the resources do not hold throws, but an empty name gives null.
            Assert.ThrowsAny<System.Exception>(() => RibbonArx.GetResourceString("STR_NotServed"));
            Assert.Null(RibbonArx.GetResourceString(""));
        }

        [Fact]
        public void HelpMenuCommandsSendTheirMacroToTheActiveDrawing()
        {
            Application.DocumentManager.MdiActiveDocument = null;
            // With no active drawing, executing the command must not throw, and nothing is queued
            // on the drawing that is made active later.
            new RDCommand("_IABOUT ").Execute(null);

            Document doc = new Document();
            Application.DocumentManager.MdiActiveDocument = doc;

            new RDCommand("_IABOUT ").Execute(null);

            Assert.Equal(new[] { "_IABOUT " }, doc.CommandQueue);
        }
    }
}
