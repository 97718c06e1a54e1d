/*
 * Maps variable names to typed getter and setter calls for seven groups of settings, one partial
 * class per group, each implementing BrirodexIVariableWapper. Every group lists its names in a
 * static array that valueNames returns. BrirodexRibbonDataDictionary registers each of those names
 * to its group object, so a name must appear in only one group. getValue and setValue switch on
 * the name and call the matching accessor method of the same class. A null or unlisted name makes
 * getValue return null and setValue do nothing.
 */
using System;

namespace Autodesk.RasterDesign.ApplicationServices
{   
    public partial class RSnapVariables : BrirodexIVariableWapper
    {

        /// <summary>
        /// The case labels in getValue and setValue repeat these strings as literals. If a value
        /// here changes and the matching labels do not, the new name is listed and registered but
        /// never dispatched: getValue returns null for it and setValue ignores it.
        /// </summary>
        public static String VAR_CENTER_SNAP = "CenterSnap";
        public static String VAR_CORNER_SNAP = "CornerSnap";
        public static String VAR_EDGE_SNAP = "EdgeSnap";
        public static String VAR_END_SNAP = "EndSnap";
        public static String VAR_INTERSECTION_SNAP = "IntersectionSnap";
        public static String VAR_WINDOW_SIZE = "SnapWindowSize";
        public static String VAR_SNAP_ON = "UseRSnap";
        public static String VAR_SHOW_SNAP_APERTURE = "ShowAperture";
        public static String VAR_OVERRIDE_SNAP = "OverrideSnap";
        public static String VAR_OVERRIDE_ORTHO = "OverrideOrtho";
        public static String VAR_OVERRIDE_POLAR_TRACKING = "OverridePolarTracking";

        /// <summary>
        /// Filled from the field values when the type is initialized, so reassigning one of the
        /// public fields afterwards changes neither this array nor the names already registered
        /// with the data dictionary.
        /// </summary>
        public static String[] RSNAP_VARIABLE_NAMES = new String[] {VAR_CENTER_SNAP, 
                                                              VAR_CORNER_SNAP,
                                                              VAR_EDGE_SNAP,
                                                              VAR_END_SNAP,
                                                              VAR_INTERSECTION_SNAP,
                                                              VAR_WINDOW_SIZE,
                                                              VAR_SNAP_ON,
                                                              VAR_SHOW_SNAP_APERTURE,
                                                              VAR_OVERRIDE_SNAP,
                                                              VAR_OVERRIDE_ORTHO,
                                                              VAR_OVERRIDE_POLAR_TRACKING};

        /// <summary>
        /// Returns the shared static array itself rather than a copy, so a caller that writes into
        /// it changes the list seen by every later call.
        /// </summary>
        public virtual String[] valueNames() 
        {
            return RSNAP_VARIABLE_NAMES;
        }

        /// <summary>
        /// The accessor's result comes back boxed as Object, so callers must cast it to that
        /// accessor's return type.
        /// </summary>
        public virtual Object getValue(String valueName) 
        {
            Object value = null;

            switch(valueName) 
            {
                // C# sends a null switch value to default when no null case exists, so this case
                // gives the same result as default: value stays null.
                case null : break;
                case "CenterSnap" :  value = centerSnap();  break;
                case "CornerSnap" :  value = cornerSnap();  break;
                case "EdgeSnap" : value = edgeSnap();  break;
                case "EndSnap" : value = endSnap(); break;
                case "IntersectionSnap" : value = intersectionSnap(); break;
                case "SnapWindowSize" : value = windowSize(); break;
                case "UseRSnap" : value = snapOn(); break;
                case "ShowAperture" : value = showRSnapAperture();  break;
                case "OverrideSnap" : value = overrideSnap();  break;
                case "OverrideOrtho" : value = overrideOrtho(); break;
                case "OverridePolarTracking" : value = overridePolarTracking(); break;
                default : break;
            }
            return value;
        }

        /// <summary>
        /// Each name unboxes value with a direct cast, so the boxed type must match exactly. A
        /// boxed long for SnapWindowSize throws InvalidCastException, and a null for any bool name
        /// throws NullReferenceException, both before the setter runs.
        /// </summary>
        public virtual void setValue(String valueName, Object value)
        {
    
            switch(valueName)
            {
                case null: break;
                case "CenterSnap" : setCenterSnap((bool)value); break;
                case "CornerSnap" : setCornerSnap((bool)value); break;
                case "EdgeSnap" : setEdgeSnap((bool)value); break;
                case "EndSnap" : setEndSnap((bool)value); break;
                case "IntersectionSnap" : setIntersectionSnap((bool)value); break;
                // This is the only int-valued name in this group: a boxed 5 works, while 5L or 5.0
                // fails at the cast.
                case "SnapWindowSize" : setWindowSize((int)value); break;
                case "UseRSnap" : setSnapOn((bool)value); break;
                case "ShowAperture" : setShowRSnapAperture((bool)value); break;
                case "OverrideSnap" : setOverrideSnap((bool)value); break;
                case "OverrideOrtho" : setOverrideOrtho((bool)value); break;
                case "OverridePolarTracking" : setOverridePolarTracking((bool)value); break;
                default: break;
            }

        }
    }

    public partial class IbVariables : BrirodexIVariableWapper
    {
        public static String VAR_RUB_WIDTH = "RubWidth";

        public static String VAR_SHIFT_LEFT_CLICK_SELECT = "ShiftLeftClickSelectMode";

        public static String VAR_DETACH_MODE = "ImageDetachMode";

        /// <summary>
        /// Three names, returned as they are by valueNames and registered one Hashtable entry each.
        /// </summary>
        public static String[] IB_VARIABLE_NAMES = new String[] {  VAR_RUB_WIDTH,
                                                                VAR_SHIFT_LEFT_CLICK_SELECT,
                                                                VAR_DETACH_MODE };

        public virtual String[] valueNames()
        {
            return IB_VARIABLE_NAMES;
        }

        public virtual Object getValue(String valueName)
        {
            Object value = null;
            switch (valueName)
            {
                case null: break;
                case "RubWidth": value = rubWidth(); break;
                case "ShiftLeftClickSelectMode": value = shiftLeftClickSelectMode(); break;
                case "ImageDetachMode": value = imageDetachMode(); break;
                default: break;
            }
            return value;
        }

        public virtual void setValue(String valueName, Object value)
        {
            switch (valueName)
            {
                case null: break;
                // Unboxes to double, so a width of 3 must arrive as 3.0; (double)(object)3 throws
                // InvalidCastException.
                case "RubWidth": setRubWidth((double)value); break;
                case "ShiftLeftClickSelectMode": setShiftLeftClickSelectMode((bool)value); break;
                // Accepts a boxed DetachMode, or a boxed integer of that enum's underlying type,
                // because the runtime allows unboxing between an enum and its underlying integral
                // type.
                case "ImageDetachMode": setImageDetachMode((DetachMode)value); break;
                default: break;
            }
        }

    
    }

    public partial class RemVariables : BrirodexIVariableWapper
    {
        public static String VAR_HILITE_COLOR = "HiliteColor";

        /// <summary>
        /// A single-name group: RemVariables handles only HiliteColor, and every other name reaches
        /// default.
        /// </summary>
        public static String[] REM_VARIABLE_NAMES = new String[] { 
            VAR_HILITE_COLOR};

        public virtual String[] valueNames() 
        {
            return REM_VARIABLE_NAMES;
        }

        public virtual Object getValue(String valueName)
        {
            Object value = null;
            switch (valueName)
            {
                case null: break;
                case "HiliteColor": value = hiliteColor(); break;
                default: break;
            }
            return value;
        }

        public virtual void setValue(String valueName, Object value)
        {
            switch (valueName)
            {
                case null: break;
                // The colour must be a boxed int; a byte, long or uint value fails at this cast.
                case "HiliteColor": setHiliteColor((int)value); break;
                default: break;
            }
        }
    
    }

    public partial class SkVariables : BrirodexIVariableWapper
    {

        public static String VAR_MAX_JUMP_LENGTH = "MaxJumpLength";
        public static String VAR_RASTER_STOP_AT_INTERACTION = "StopAtInt";
        public static String VAR_MAX_DASH_LENGTH = "MaxDashLength";
        public static String VAR_MAX_BLANK_LENGTH = "MaxBlankLength";

        /// <summary>
        /// Four names; each one maps to an accessor of this class in both switches below.
        /// </summary>
        public static String[] SK_VARIABLE_NAMES = new String[] 
        {   VAR_MAX_JUMP_LENGTH,
            VAR_RASTER_STOP_AT_INTERACTION,
            VAR_MAX_DASH_LENGTH,
            VAR_MAX_BLANK_LENGTH
        };

        public virtual String[] valueNames()
        {
            return SK_VARIABLE_NAMES;
        }

        public virtual Object getValue(String valueName)
        {
            Object value = null;
            switch (valueName)
            {
                case null: break;
                case "MaxJumpLength": value = maxJumpLength(); break;
                case "StopAtInt": value = stopAtInt(); break;
                case "MaxDashLength": value = maxDashLength(); break;
                case "MaxBlankLength": value = maxBlankLength(); break;
                default: break;
            }
            return value;
        }

        public virtual void setValue(String valueName, Object value)
        {
            switch (valueName)
            {
                case null: break;
                // The three length names unbox to int, and StopAtInt unboxes to bool.
                case "MaxJumpLength": setMaxJumpLength((int)value); break;
                case "StopAtInt": setStopAtInt((bool)value); break;
                case "MaxDashLength": setMaxDashLength((int)value); break;
                case "MaxBlankLength": setMaxBlankLength((int)value); break;
                default: break;
            }
        }
    }

    public partial class VtVariables : BrirodexIVariableWapper
    {

        public static String VAR_REMOVE_MODE = "RemovalMode";
        public static String VAR_PAN_TO_DECISION_POINT = "PanToDecisionPt";
        public static String VAR_AUTO_CLOSE_LOOPS = "AutoCloseLoops";
        public static String VAR_CLOSE_LOOP_TOLERACE = "ClosedLoopsTol";
        public static String VAR_VECTOR_STOP_AT_INTERACTION = "StopAtVectorInt";

        /// <summary>
        /// Five names in the same order as the fields above. The order has no effect on lookup,
        /// because the dictionary keys each name separately.
        /// </summary>
        public static String[] VT_VARIABLE_NAMES = new String[] {VAR_REMOVE_MODE, VAR_PAN_TO_DECISION_POINT, 
                                                                 VAR_AUTO_CLOSE_LOOPS, VAR_CLOSE_LOOP_TOLERACE,
                                                                 VAR_VECTOR_STOP_AT_INTERACTION};

        public virtual String[] valueNames()
        {
            return VT_VARIABLE_NAMES;
        }

        public virtual Object getValue(String valueName)
        {
            Object value = null;
            switch (valueName)
            {
                case null: break;
                case "RemovalMode": value = removalMode(); break;
                case "PanToDecisionPt": value = panToDecisionPt(); break;
                case "AutoCloseLoops": value = autoCloseLoops(); break;
                case "ClosedLoopsTol": value = closedLoopsTol(); break;
                case "StopAtVectorInt": value = stopAtVectorInt(); break;

                default: break;
            }
            return value;
        }

        public virtual void setValue(String valueName, Object value)
        {
            switch (valueName)
            {
                case null: break;
                // As with other enum-typed names, the value must be a boxed RemovalMode or a boxed
                // integer of its underlying type.
                case "RemovalMode": setRemovalMode((RemovalMode)value); break;
                case "PanToDecisionPt": setPanToDecisionPt((bool)value); break;
                case "AutoCloseLoops": setAutoCloseLoops((bool)value); break;
                // The tolerance is unboxed as int, so a value such as 2.5 cannot pass through this
                // path and throws InvalidCastException.
                case "ClosedLoopsTol": setClosedLoopsTol((int)value); break;
                case "StopAtVectorInt": setStopAtVectorInt((bool)value); break;
                default: break;
            }
        }
    }

    public partial class MgVariables : BrirodexIVariableWapper
    {
        public static String VAR_DELETE_VECTOR_OPTION = "DeleteVectorOption";
        public static String VAR_DISPLAY_DELETE_VECTOR_PROMPT = "DisplayDeleteVectorPrompt";
        public static String VAR_EXPAND_IMAGE_ON_VECTOR_IMAGE = "ExpandImageOnVectorMerge";
        public static String VAR_RESPECT_DISPLAY_ORDER = "RespectDisplayOrder";
        public static String VAR_CREATE_NEW_IMAGE_ON_VECTOR_IMAGE = "CreateNewRasterOnVectorMerge";

        /// <summary>
        /// Five names, including the two vector-merge flags, each routed to this class by the data
        /// dictionary.
        /// </summary>
        public static String[] MG_VARIABLE_NAMES = new String[] {VAR_DELETE_VECTOR_OPTION, VAR_DISPLAY_DELETE_VECTOR_PROMPT,
                                                                 VAR_EXPAND_IMAGE_ON_VECTOR_IMAGE, VAR_RESPECT_DISPLAY_ORDER,
                                                                 VAR_CREATE_NEW_IMAGE_ON_VECTOR_IMAGE};

        public virtual String[] valueNames()
        {
            return MG_VARIABLE_NAMES;
        }

        public virtual Object getValue(String valueName)
        {
            Object value = null;
            switch (valueName)
            {
                case null: break;
                case "DeleteVectorOption": value = deleteVectorOption(); break;
                case "DisplayDeleteVectorPrompt": value = displayDeleteVectorPrompt(); break;
                case "ExpandImageOnVectorMerge": value = expandImageOnVectorMerge(); break;
                case "RespectDisplayOrder": value = respectDisplayOrder(); break;
                case "CreateNewRasterOnVectorMerge": value = createNewRasterOnVectorMerge(); break;
                default: break;
            }
            return value;
        }

        public virtual void setValue(String valueName, Object value)
        {
            switch (valueName)
            {
                case null: break;
                // Needs a boxed VectorOptions value; any other boxed type throws at the cast.
                case "DeleteVectorOption": setDeleteVectorOption((VectorOptions)value); break;
                case "DisplayDeleteVectorPrompt": setDisplayDeleteVectorPrompt((bool)value); break;
                case "ExpandImageOnVectorMerge": setExpandImageOnVectorMerge((bool)value); break;
                case "RespectDisplayOrder": setRespectDisplayOrder((bool)value); break;
                case "CreateNewRasterOnVectorMerge": setCreateNewRasterOnVectorMerge((bool)value); break;
                default: break;
            }
        }
    
    }

    public partial class ImVariables : BrirodexIVariableWapper
    {
        public static String VAR_ENABLE_SELECTED_MASK = "EnableSelectedMask";
        public static String VAR_ENABLE_MASK_ACTIVE = "EnableMaskActive";

        /// <summary>
        /// Two names; both read and write bool values through the switches below.
        /// </summary>
        public static String[] IM_VARIABLE_NAMES = new String[] 
        {
            VAR_ENABLE_SELECTED_MASK, 
            VAR_ENABLE_MASK_ACTIVE
        };

        /// <summary>
        /// Single-bit flags at 0x0001, 0x0002, 0x0004, 0x0008 and 0x0010, so they combine with OR;
        /// for example kHideImage | kMaskEnabled is 0x0012.
        /// </summary>
        private static uint kDoNotAffect = 0x0001;
        private static uint kHideImage = 0x0002;
        private static uint kHideEntity = 0x0004;
        private static uint kUnloadImage = 0x0008;
        private static uint kMaskEnabled = 0x0010;

        /// <summary>
        /// Each value is the 16-bit complement of the flag above it. For example, 0xfffd has every
        /// low bit set except 0x0002, so ANDing with it clears that one flag and also clears any
        /// bit above bit 15.
        /// </summary>
        private static uint kNotDoNotAffect = 0Xfffe;
        private static uint kNotHideImage = 0Xfffd;
        private static uint kNotHideEntity = 0Xfffb;
        private static uint kNotUnloadImage = 0Xfff7;
        private static uint kNotMaskEnabled = 0Xffef;

        public virtual String[] valueNames()
        {
            return IM_VARIABLE_NAMES;
        }

        /// <summary>
        /// The case order here differs from IM_VARIABLE_NAMES, but a string switch matches by
        /// value, so order does not matter.
        /// </summary>
        public virtual Object getValue(String valueName)
        {
            Object value = null;
            switch (valueName)
            {
                case null: break;
                case "EnableMaskActive": value = GetEnableMaskActive(); break;
                case "EnableSelectedMask": value = GetEnableSelectedMask(); break;
                default: break;
            }
            return value;
        }

        /// <summary>
        /// Both names unbox to bool, so a null or non-bool value throws before either setter is
        /// called.
        /// </summary>
        public virtual void setValue(String valueName, Object value)
        {
            switch (valueName)
            {
                case null: break;
                case "EnableMaskActive": SetEnableMaskActive((bool)value); break;
                case "EnableSelectedMask": SetEnableSelectedMask((bool)value); break;
                default: break;
            }
        }
    }
}
