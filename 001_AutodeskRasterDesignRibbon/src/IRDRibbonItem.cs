/*
 * Contract for items that take an identifier string; RDContMgd.AddItem calls SetRDID with each
 * item's new ID.
 */
namespace Autodesk.RasterDesign.Ribbon
{
    public interface IRDRibbonItem
    {
        void SetRDID(string rdID);
    }

}
