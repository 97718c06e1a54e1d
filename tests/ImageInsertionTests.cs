/*
 * Checks the image-insertion picker against a fresh Document whose database holds two attached
 * images, "river" and "roads", in that order. xUnit builds a new instance for each test, so every
 * test starts from that document made active. The tests cover the first listing and selection, the
 * named refresh, erase and empty events dispatched through the event manager, the case with no
 * active drawing, and how setting Current drives the editor's implied selection.
 */
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.RasterDesign.ApplicationServices;
using Autodesk.RasterDesign.ManageView;
using Autodesk.RasterDesign.Ribbon;
using Xunit;

namespace BrirodexRibbon.Tests
{
    public class ImageInsertionTests
    {
        private readonly Document doc = new Document();
        /// <summary>
        /// Ids returned by AttachImage, compared with the editor's implied selection.
        /// </summary>
        private readonly ObjectId river, roads;

        public ImageInsertionTests()
        {
            Application.DocumentManager.MdiActiveDocument = doc;
            river = doc.Database.AttachImage("river");
            roads = doc.Database.AttachImage("roads");
        }

        /// <summary>
        /// Image names in list order, so the assertions check order as well as content.
        /// </summary>
        private static string[] Names(ImageInsertionCombo combo)
        {
            return combo.Images.Cast<ImageInsertion>().Select(insertion => insertion.Name).ToArray();
        }

        /// <summary>
        /// Starts the plug-in before EndInit and keeps the initialized combo itself rather than a
        /// Build copy, because the tests watch the object that receives the events.
        /// </summary>
        private ImageInsertionCombo Initialized()
        {
            Host.EnsureStarted();
            ImageInsertionCombo combo = new ImageInsertionCombo();
            combo.EndInit();
            return combo;
        }

        [Fact]
        public void PickerListsTheDrawingsImagesAndSelectsTheFirst()
        {
            ImageInsertionCombo combo = Initialized();

            Assert.Equal(new[] { "river", "roads" }, Names(combo));
            Assert.Equal("river", combo.Current.Name);
            // Initialization also selects the first image in the drawing, here river.
            Assert.Equal(new[] { river }, doc.Editor.ImpliedSelection);
        }

        [Fact]
        public void RefreshEventsReloadOrEmptyTheList()
        {
            ImageInsertionCombo combo = Initialized();

            doc.Database.EraseImage("river");
            BrirodexRibbonEventManager.dispatchEvent("RefreshInsertionForErase");
            // After river is erased, the erase refresh leaves only roads.
            Assert.Equal(new[] { "roads" }, Names(combo));

            doc.Database.AttachImage("parcels");
            BrirodexRibbonEventManager.dispatchEvent("RefreshImageInsertion");
            Assert.Equal(new[] { "roads", "parcels" }, Names(combo));
            // The reload puts parcels after roads, and the selection follows the new first item,
            // roads.
            Assert.Equal(new[] { roads }, doc.Editor.ImpliedSelection);

            BrirodexRibbonEventManager.dispatchEvent("EmptyImageInsertion");
            // Empties the list even though the drawing still holds images.
            Assert.Empty(combo.Images);
        }

        [Fact]
        public void WithNoDrawingThePickerIsEmpty()
        {
            ImageInsertionCombo combo = Initialized();
            // The active document is process-wide, so the finally block puts doc back even when an
            // assertion fails.
            Application.DocumentManager.MdiActiveDocument = null;
            try
            {
                BrirodexRibbonEventManager.dispatchEvent("RefreshImageInsertion");
                Assert.Empty(combo.Images);
                // A combo built while no drawing is active also starts empty.
                Assert.Empty(Host.Build(new ImageInsertionCombo()).Images);
            }
            finally
            {
                Application.DocumentManager.MdiActiveDocument = doc;
            }
        }

        [Fact]
        public void PickingAnImageMakesItTheSelection()
        {
            ImageInsertionCombo combo = Initialized();

            // Index 1 is roads, so picking it replaces river in the selection.
            combo.Current = (ImageInsertion)combo.Images[1];
            Assert.Equal(new[] { roads }, doc.Editor.ImpliedSelection);

            combo.Current = null;
            // A null Current clears the selection instead of leaving the last image selected.
            Assert.Empty(doc.Editor.ImpliedSelection);
        }
    }
}
