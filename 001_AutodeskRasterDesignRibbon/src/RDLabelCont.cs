/*
 * Ribbon item whose empty SetUIContFromRDProperty leaves its content unchanged when the main
 * variable is read; a dependency variable still sets IsEnabled.
 */
namespace Autodesk.RasterDesign.Ribbon
{
    public class RDLabelCont : RDRibbonItem
    {
        //begin=============
        public override void SetUIContFromRDProperty(string varName, object value)
        {
          
        }
        //end==============

    }
}
