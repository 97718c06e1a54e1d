using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.RasterDesign.ManageView
{
    public class InsertionManage
    {
        public InsertionManage() { }
    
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
