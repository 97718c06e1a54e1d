/*
 * Mask toggle checked from EnableSelectedMask and enabled by EnableMaskActive; a check-state
 * change outside a read runs the IENABLEMASK command in the active document instead of writing the
 * variable.
 */
using System;


using Autodesk.Windows;
 
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.RasterDesign.Ribbon
{
    public class RDRibbonToggleButton_EnableMask : RDRibbonToggleButton
    {
        public RDRibbonToggleButton_EnableMask()
        {
            VarName = "EnableSelectedMask";
            DependVarName = "EnableMaskActive";


        }
        public override void OnMainPropertyChanged()
        {
            if (!IgnoreValueChange)
            {
                Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.SendStringToExecute(
                  ENABLEMASK_COMMANDNAME, true, false, true);
            }
        }
        static String ENABLEMASK_COMMANDNAME = "IENABLEMASK ";
    }
}
