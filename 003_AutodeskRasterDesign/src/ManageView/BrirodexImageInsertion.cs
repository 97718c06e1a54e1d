using System;
using System.Collections;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.RasterDesign.ManageView
{
    public class InsertionManage
    {
        public InsertionManage() { }

        /// <summary>
        /// One entry for each image the active drawing holds, under the name the drawing lists it
        /// by; an image that is erased but still held is left out, whether or not the list is
        /// for an erase. Null when no drawing is open.
        /// </summary>
        public static ArrayList GetInsertions(bool forErase)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
                return null;

            ArrayList insertions = new ArrayList();
            foreach (DBDictionaryEntry entry in doc.Database.ImageDictionary)
            {
                if (entry.Value.IsErased)
                    continue;

                ImageInsertion insertion = new ImageInsertion();
                insertion.Name = entry.Key;
                insertion.Value = entry.Value;
                insertions.Add(insertion);
            }
            return insertions;
        }

        /// <summary>
        /// Makes the image the active document's pick-first selection, so the next image command
        /// acts on it; null clears that selection.
        /// </summary>
        public static void SetInsertion(ValueType id)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
                return;

            if (id == null)
                doc.Editor.SetImpliedSelection(new ObjectId[0]);
            else
                doc.Editor.SetImpliedSelection(new ObjectId[] { (ObjectId)id });
        }
    }

    /// <summary>
    /// Name and value pair; Value takes any boxed value type, so callers must know the real type to
    /// unbox it.
    /// </summary>
    public class ImageInsertion
    {      
        
    	private String name;
    	private System.ValueType valueId;

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public ValueType Value
        {
            get { return valueId;  }
            set { valueId = value;  }
        }

        public ImageInsertion() 
        {
        }
    }
}
