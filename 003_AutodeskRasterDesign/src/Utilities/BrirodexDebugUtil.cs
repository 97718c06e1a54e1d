/*
 * Writes text to the active drawing's command line with a newline before and after it. With no
 * active document, doc is null and reading its Editor throws NullReferenceException.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.RasterDesign.Utilities
{
    public class BrirodexDebugUtil
    {
        public static void PrintLn(string content)
        {
            
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.EditorInput.Editor ed = doc.Editor;

            ed.WriteMessage("\n" + content + "\n");

        }
       

    }
}
