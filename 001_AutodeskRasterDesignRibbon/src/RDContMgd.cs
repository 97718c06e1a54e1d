/*
 * Process-wide registry that gives each added item a string ID and finds items by that ID. AddItem
 * counts up from 1, so IDs run "1", "2" and so on. GetContByRDID returns null for an unknown ID.
 */
using System.Collections.Generic;

namespace Autodesk.RasterDesign.Ribbon
{
    class RDContMgd
    {
        public RDContMgd()
        {
        }

        static int m_ID = 0;

        static Dictionary<string, IRDRibbonItem> contMap = new Dictionary<string, IRDRibbonItem>();

        public static void AddItem(IRDRibbonItem item)
        {
            m_ID++;
            item.SetRDID(m_ID.ToString());
            contMap.Add(m_ID.ToString(), item);
        }

        public static IRDRibbonItem GetContByRDID(string rdID)
        {
            if (contMap.ContainsKey(rdID))
                return contMap[rdID];
            else return null;
        }
    }
}
