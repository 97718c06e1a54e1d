/*
 * Integer item bound to HiliteColor; its empty OnMainPropertyChanged means changes to VarValueInt
 * are not written back.
 */
namespace Autodesk.RasterDesign.Ribbon
{
    public class RDButtonColorCont : RDRibbonItem_ValueInt
    {
        public RDButtonColorCont()
        {
            //默认标签
            VarName = "HiliteColor";
        }

        //begin=============
        public override void OnMainPropertyChanged()
        {

        }
        //end==============
    }
}
