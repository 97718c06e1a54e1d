/*
 * Holds one shared instance of each of four option groups. They are created when RDComboMgd is
 * first used and are reached through its static fields.
 */
namespace Autodesk.RasterDesign.Ribbon
{
    public class RDComboMgd
    {
        public static RDRadioButtonGroup_ImageDetach instance_ImageDetach = new RDRadioButtonGroup_ImageDetach();

        public static RDRadioButtonGroup_PromptOption instance_PromptOption = new RDRadioButtonGroup_PromptOption();

        public static RDCheckBoxGroup_MergeOptions instance_MergeOptions = new RDCheckBoxGroup_MergeOptions();

        public static RDRadioButtonGroup_VToolsRemoval instance_VToolsRemoval = new RDRadioButtonGroup_VToolsRemoval();
       
    }
}
