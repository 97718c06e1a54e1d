/*
 * Checks the name-based store in BrirodexRibbonDataManager and the change notices sent through
 * BrirodexRibbonEventManager. The store, its providers and its listeners are process-wide, and no
 * test here removes what it adds, so each test writes the values it reads and keeps its own log.
 * The tests cover reading back one name from each group, unknown names, the order in which
 * listeners are told, a provider added at run time, and enum settings written as plain ints.
 */
using System.Collections.Generic;
using Autodesk.RasterDesign.ApplicationServices;
using Xunit;

namespace BrirodexRibbon.Tests
{
    public class SettingsStoreTests
    {
        [Fact]
        public void ValueWrittenUnderANameOfEachGroupReadsBack()
        {
            // Pairs of a setting name and the value to write, one name from each group of
            // settings.
            object[,] values =
            {
                { "CenterSnap", true }, { "SnapWindowSize", 12 }, { "RubWidth", 2.5 },
                { "ImageDetachMode", DetachMode.kNeverDetach }, { "HiliteColor", 0x00FF00 },
                { "MaxBlankLength", 4 }, { "ClosedLoopsTol", 3 }, { "RespectDisplayOrder", true },
                { "EnableSelectedMask", true }, { "EnableMaskActive", true },
            };
            // GetLength(0) is the number of rows, here 10 pairs.
            for (int i = 0; i < values.GetLength(0); i++)
            {
                BrirodexRibbonDataManager.setValue((string)values[i, 0], values[i, 1]);
                // Compared as objects, so the value read back must equal the written value both in
                // type and in value.
                Assert.Equal(values[i, 1], BrirodexRibbonDataManager.getValue((string)values[i, 0]));
            }

            // The mask flag is one bit of a flags word: it clears again.
            BrirodexRibbonDataManager.setValue("EnableSelectedMask", false);
            Assert.Equal(false, BrirodexRibbonDataManager.getValue("EnableSelectedMask"));
            // Clearing the selected-mask bit leaves the mask-active flag, written true above,
            // unchanged.
            Assert.Equal(true, BrirodexRibbonDataManager.getValue("EnableMaskActive"));
        }

        [Fact]
        public void UnknownNameReadsNullAndItsWriteChangesNothing()
        {
            List<string> log = new List<string>();
            // A global listener would hear any real change, so an empty log shows the unknown name
            // changed nothing.
            BrirodexRibbonEventManager.addGlobalListener(new Recorder("g", log));

            BrirodexRibbonDataManager.setValue("NoSuchSetting", 5);

            Assert.Null(BrirodexRibbonDataManager.getValue("NoSuchSetting"));
            Assert.Empty(log);
        }

        [Fact]
        public void ChangeReachesGlobalListenersFirstThenItsOwnEachOnceInOrder()
        {
            List<string> log = new List<string>();
            // Own and global listeners are registered in mixed order, yet the expected log lists
            // both globals first, then both owns, each group in registration order.
            BrirodexRibbonEventManager.addListener(new Recorder("own1", log), "EdgeSnap");
            BrirodexRibbonEventManager.addGlobalListener(new Recorder("global1", log));
            BrirodexRibbonEventManager.addListener(new Recorder("own2", log), "EdgeSnap");
            BrirodexRibbonEventManager.addGlobalListener(new Recorder("global2", log));
            // Listens to another setting and must not show up in the log.
            BrirodexRibbonEventManager.addListener(new Recorder("other", log), "EndSnap");
            // Makes EdgeSnap false so that the next write of true is a change whatever earlier
            // tests left; clearing the log drops the notices this write caused.
            BrirodexRibbonDataManager.setValue("EdgeSnap", false);
            log.Clear();

            BrirodexRibbonDataManager.setValue("EdgeSnap", true);
            Assert.Equal(new[] { "global1:EdgeSnap", "global2:EdgeSnap", "own1:EdgeSnap", "own2:EdgeSnap" }, log);

            // Writing the value it already has is no change.
            log.Clear();
            // A second write of true sends no notices.
            BrirodexRibbonDataManager.setValue("EdgeSnap", true);
            Assert.Empty(log);
        }

        /// <summary>
        /// Serves two names from a dictionary; getValue throws for any name not in it.
        /// </summary>
        class ExtraSettings : BrirodexIVariableWapper
        {
            public Dictionary<string, object> values = new Dictionary<string, object> { { "ExtraSettingA", 1 }, { "ExtraSettingB", "b" } };

            public string[] valueNames() { return new[] { "ExtraSettingA", "ExtraSettingB" }; }

            public object getValue(string valueName) { return values[valueName]; }

            public void setValue(string valueName, object value) { values[valueName] = value; }
        }

        [Fact]
        public void AddedGroupServesItsNames()
        {
            ExtraSettings extra = new ExtraSettings();
            // Added to the process-wide store, so its names stay served after this test.
            BrirodexRibbonDataManager.addDataProvider(extra);

            BrirodexRibbonDataManager.setValue("ExtraSettingA", 7);

            // A write through the manager lands in the provider's own dictionary.
            Assert.Equal(7, extra.values["ExtraSettingA"]);
            Assert.Equal("b", BrirodexRibbonDataManager.getValue("ExtraSettingB"));
        }

        [Fact]
        public void EnumSettingTakesTheIntOfARadioGroupAndGivesItBackAsInt()
        {
            // Each enum setting takes the plain int a radio group writes, and its read value casts
            // back to 1.
            foreach (string name in new[] { "ImageDetachMode", "RemovalMode", "DeleteVectorOption" })
            {
                BrirodexRibbonDataManager.setValue(name, 1);
                Assert.Equal(1, (int)BrirodexRibbonDataManager.getValue(name));
            }
        }
    }
}
