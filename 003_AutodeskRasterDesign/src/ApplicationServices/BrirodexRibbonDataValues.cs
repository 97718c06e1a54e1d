/*
 * Keeps the current value of each setting in a private field of its group class, returns it from a
 * getter, and changes it only through a setter that passes the field by reference to
 * BrirodexRibbonValue.change. That helper stores the new value and then dispatches the setting's
 * VAR_ name through BrirodexRibbonEventManager, so listeners registered for that name hear of
 * every real change and of no repeated one. Until a setter runs, each field holds its type
 * default: false, 0, 0.0, or for an enum setting its member numbered 0. The image mask setting is
 * different, because it is one bit inside a flags word and its event fires when that whole word
 * changes.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.RasterDesign.ApplicationServices
{
    /// <summary>
    /// The current values of the settings live in their groups below while the program runs.
    /// </summary>
    static class BrirodexRibbonValue
    {
        /// <summary>
        /// Stores the value and, when it changed, tells every listener of the setting's name.
        /// </summary>
        public static void change<T>(ref T field, T value, String varName)
        {
            // Uses the type's default equality, so for bools, ints, enums and the flags word a
            // change means a different value, and doubles compare exactly, so 1.0 followed by
            // 1.0000001 counts as a change. Setting a field to the value it already holds stores
            // nothing and sends no event.
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                // The field is written before the dispatch, so a listener that reads the setting
                // back through its getter sees the new value; if the dispatch throws, the new
                // value is already stored.
                field = value;
                // Who is told depends only on the name passed in, not on the field, so each setter
                // must pass its own VAR_ constant to reach that setting's listeners.
                BrirodexRibbonEventManager.dispatchEvent(varName);
            }
        }
    }

    public partial class RSnapVariables
    {
        /// <summary>
        /// Each snap mode has its own setter and its own event name, so switching one mode tells
        /// only that mode's listeners.
        /// </summary>
        private bool m_centerSnap, m_cornerSnap, m_edgeSnap, m_endSnap, m_intersectionSnap;
        /// <summary>
        /// Starts at 0 until setWindowSize runs; the setter stores whatever int it is given.
        /// </summary>
        private int m_windowSize;
        private bool m_snapOn, m_showRSnapAperture, m_overrideSnap, m_overrideOrtho, m_overridePolarTracking;

        /// <summary>
        /// Getters only read the field and dispatch nothing, so a listener can call them while it
        /// handles an event.
        /// </summary>
        public bool centerSnap() { return m_centerSnap; }
        public bool cornerSnap() { return m_cornerSnap; }
        public bool edgeSnap() { return m_edgeSnap; }
        public bool endSnap() { return m_endSnap; }
        public bool intersectionSnap() { return m_intersectionSnap; }
        public int windowSize() { return m_windowSize; }
        public bool snapOn() { return m_snapOn; }
        public bool showRSnapAperture() { return m_showRSnapAperture; }
        public bool overrideSnap() { return m_overrideSnap; }
        public bool overrideOrtho() { return m_overrideOrtho; }
        public bool overridePolarTracking() { return m_overridePolarTracking; }

        /// <summary>
        /// Every setter has the same form: the field by reference, the new value, and the name its
        /// listeners registered under.
        /// </summary>
        public void setCenterSnap(bool value) { BrirodexRibbonValue.change(ref m_centerSnap, value, VAR_CENTER_SNAP); }
        public void setCornerSnap(bool value) { BrirodexRibbonValue.change(ref m_cornerSnap, value, VAR_CORNER_SNAP); }
        public void setEdgeSnap(bool value) { BrirodexRibbonValue.change(ref m_edgeSnap, value, VAR_EDGE_SNAP); }
        public void setEndSnap(bool value) { BrirodexRibbonValue.change(ref m_endSnap, value, VAR_END_SNAP); }
        public void setIntersectionSnap(bool value) { BrirodexRibbonValue.change(ref m_intersectionSnap, value, VAR_INTERSECTION_SNAP); }
        public void setWindowSize(int value) { BrirodexRibbonValue.change(ref m_windowSize, value, VAR_WINDOW_SIZE); }
        public void setSnapOn(bool value) { BrirodexRibbonValue.change(ref m_snapOn, value, VAR_SNAP_ON); }
        public void setShowRSnapAperture(bool value) { BrirodexRibbonValue.change(ref m_showRSnapAperture, value, VAR_SHOW_SNAP_APERTURE); }
        public void setOverrideSnap(bool value) { BrirodexRibbonValue.change(ref m_overrideSnap, value, VAR_OVERRIDE_SNAP); }
        public void setOverrideOrtho(bool value) { BrirodexRibbonValue.change(ref m_overrideOrtho, value, VAR_OVERRIDE_ORTHO); }
        public void setOverridePolarTracking(bool value) { BrirodexRibbonValue.change(ref m_overridePolarTracking, value, VAR_OVERRIDE_POLAR_TRACKING); }
    }

    public partial class IbVariables
    {
        /// <summary>
        /// A double, so the equality check in change compares it exactly, bit for bit in value.
        /// </summary>
        private double m_rubWidth;
        private bool m_shiftLeftClickSelectMode;
        /// <summary>
        /// Holds kPromptDetach, the member numbered 0, until setImageDetachMode runs.
        /// </summary>
        private DetachMode m_imageDetachMode;

        public double rubWidth() { return m_rubWidth; }
        public bool shiftLeftClickSelectMode() { return m_shiftLeftClickSelectMode; }
        public DetachMode imageDetachMode() { return m_imageDetachMode; }

        public void setRubWidth(double value) { BrirodexRibbonValue.change(ref m_rubWidth, value, VAR_RUB_WIDTH); }
        public void setShiftLeftClickSelectMode(bool value) { BrirodexRibbonValue.change(ref m_shiftLeftClickSelectMode, value, VAR_SHIFT_LEFT_CLICK_SELECT); }
        public void setImageDetachMode(DetachMode value) { BrirodexRibbonValue.change(ref m_imageDetachMode, value, VAR_DETACH_MODE); }
    }

    public partial class RemVariables
    {
        /// <summary>
        /// Starts at 0 until setHiliteColor runs.
        /// </summary>
        private int m_hiliteColor;

        public int hiliteColor() { return m_hiliteColor; }

        public void setHiliteColor(int value) { BrirodexRibbonValue.change(ref m_hiliteColor, value, VAR_HILITE_COLOR); }
    }

    public partial class SkVariables
    {
        /// <summary>
        /// These start at 0 and false; the setters store any int they are given.
        /// </summary>
        private int m_maxJumpLength;
        private bool m_stopAtInt;
        private int m_maxDashLength, m_maxBlankLength;

        public int maxJumpLength() { return m_maxJumpLength; }
        public bool stopAtInt() { return m_stopAtInt; }
        public int maxDashLength() { return m_maxDashLength; }
        public int maxBlankLength() { return m_maxBlankLength; }

        public void setMaxJumpLength(int value) { BrirodexRibbonValue.change(ref m_maxJumpLength, value, VAR_MAX_JUMP_LENGTH); }
        /// <summary>
        /// Reports under VAR_RASTER_STOP_AT_INTERACTION, while VtVariables.setStopAtVectorInt uses
        /// VAR_VECTOR_STOP_AT_INTERACTION, so the raster and vector stop settings have separate
        /// listeners.
        /// </summary>
        public void setStopAtInt(bool value) { BrirodexRibbonValue.change(ref m_stopAtInt, value, VAR_RASTER_STOP_AT_INTERACTION); }
        public void setMaxDashLength(int value) { BrirodexRibbonValue.change(ref m_maxDashLength, value, VAR_MAX_DASH_LENGTH); }
        public void setMaxBlankLength(int value) { BrirodexRibbonValue.change(ref m_maxBlankLength, value, VAR_MAX_BLANK_LENGTH); }
    }

    public partial class VtVariables
    {
        /// <summary>
        /// Holds kKeepRaster, the member numbered 0, until setRemovalMode runs.
        /// </summary>
        private RemovalMode m_removalMode;
        private bool m_panToDecisionPt, m_autoCloseLoops;
        private int m_closedLoopsTol;
        private bool m_stopAtVectorInt;

        public RemovalMode removalMode() { return m_removalMode; }
        public bool panToDecisionPt() { return m_panToDecisionPt; }
        public bool autoCloseLoops() { return m_autoCloseLoops; }
        public int closedLoopsTol() { return m_closedLoopsTol; }
        public bool stopAtVectorInt() { return m_stopAtVectorInt; }

        public void setRemovalMode(RemovalMode value) { BrirodexRibbonValue.change(ref m_removalMode, value, VAR_REMOVE_MODE); }
        public void setPanToDecisionPt(bool value) { BrirodexRibbonValue.change(ref m_panToDecisionPt, value, VAR_PAN_TO_DECISION_POINT); }
        public void setAutoCloseLoops(bool value) { BrirodexRibbonValue.change(ref m_autoCloseLoops, value, VAR_AUTO_CLOSE_LOOPS); }
        public void setClosedLoopsTol(int value) { BrirodexRibbonValue.change(ref m_closedLoopsTol, value, VAR_CLOSE_LOOP_TOLERACE); }
        public void setStopAtVectorInt(bool value) { BrirodexRibbonValue.change(ref m_stopAtVectorInt, value, VAR_VECTOR_STOP_AT_INTERACTION); }
    }

    public partial class MgVariables
    {
        /// <summary>
        /// Holds kDeleteVectors, the member numbered 0, until setDeleteVectorOption runs.
        /// </summary>
        private VectorOptions m_deleteVectorOption;
        private bool m_displayDeleteVectorPrompt, m_expandImageOnVectorMerge, m_respectDisplayOrder, m_createNewRasterOnVectorMerge;

        public VectorOptions deleteVectorOption() { return m_deleteVectorOption; }
        public bool displayDeleteVectorPrompt() { return m_displayDeleteVectorPrompt; }
        public bool expandImageOnVectorMerge() { return m_expandImageOnVectorMerge; }
        public bool respectDisplayOrder() { return m_respectDisplayOrder; }
        public bool createNewRasterOnVectorMerge() { return m_createNewRasterOnVectorMerge; }

        public void setDeleteVectorOption(VectorOptions value) { BrirodexRibbonValue.change(ref m_deleteVectorOption, value, VAR_DELETE_VECTOR_OPTION); }
        public void setDisplayDeleteVectorPrompt(bool value) { BrirodexRibbonValue.change(ref m_displayDeleteVectorPrompt, value, VAR_DISPLAY_DELETE_VECTOR_PROMPT); }
        public void setExpandImageOnVectorMerge(bool value) { BrirodexRibbonValue.change(ref m_expandImageOnVectorMerge, value, VAR_EXPAND_IMAGE_ON_VECTOR_IMAGE); }
        public void setRespectDisplayOrder(bool value) { BrirodexRibbonValue.change(ref m_respectDisplayOrder, value, VAR_RESPECT_DISPLAY_ORDER); }
        public void setCreateNewRasterOnVectorMerge(bool value) { BrirodexRibbonValue.change(ref m_createNewRasterOnVectorMerge, value, VAR_CREATE_NEW_IMAGE_ON_VECTOR_IMAGE); }
    }

    public partial class ImVariables
    {
        /// <summary>
        /// The selected-mask state lives as the kMaskEnabled bit of this word, and each write
        /// passes the other bits along with it.
        /// </summary>
        private uint m_maskFlags;
        private bool m_enableMaskActive;

        /// <summary>
        /// True when any bit of kMaskEnabled is set in the flags word.
        /// </summary>
        public bool GetEnableSelectedMask() { return (m_maskFlags & kMaskEnabled) != 0; }
        public bool GetEnableMaskActive() { return m_enableMaskActive; }

        public void SetEnableSelectedMask(bool value)
        {
            // Builds the whole new word first, ORing in kMaskEnabled to turn the mask on or ANDing
            // with kNotMaskEnabled to turn it off. Because change compares whole words, turning
            // the bit on while it is already on gives an equal word and sends no
            // VAR_ENABLE_SELECTED_MASK event.
            uint flags = value ? (m_maskFlags | kMaskEnabled) : (m_maskFlags & kNotMaskEnabled);
            BrirodexRibbonValue.change(ref m_maskFlags, flags, VAR_ENABLE_SELECTED_MASK);
        }

        /// <summary>
        /// A separate bool with its own event name, independent of the flags word.
        /// </summary>
        public void SetEnableMaskActive(bool value) { BrirodexRibbonValue.change(ref m_enableMaskActive, value, VAR_ENABLE_MASK_ACTIVE); }
    }
}
