/*
 * Supplies one shared set of six toggle buttons, each built on first access and then reused. The
 * static instance is made when the class is first used, but no button exists until its property is
 * read. On that first read the getter creates the button, sets its VarName, passes the button and
 * that name to BrirodexRibbonEventManager.addListener, and calls GetAllValuesFromRD. Later reads
 * return the same object. The getters share no state beyond their own backing fields.
 */
namespace Autodesk.RasterDesign.Ribbon
{
    public class BindingsMgd
    {
        public static BindingsMgd instance = new BindingsMgd();

        /// <summary>
        /// Stays null until depend_auto_close_loops is first read. The null test is what keeps the
        /// setup below from running more than once.
        /// </summary>
        RDRibbonToggleButton m_depend_auto_close_loops = null;

        public RDRibbonToggleButton depend_auto_close_loops
        {
            get
            {
                if (m_depend_auto_close_loops == null)
                {
                    m_depend_auto_close_loops = new RDRibbonToggleButton();
                    // VarName is set first because the next two calls read it, and the listener is
                    // added before GetAllValuesFromRD runs.
                    m_depend_auto_close_loops.VarName = "AutoCloseLoops";
                    ApplicationServices.BrirodexRibbonEventManager.addListener(m_depend_auto_close_loops, m_depend_auto_close_loops.VarName);
                    m_depend_auto_close_loops.GetAllValuesFromRD();
                }
                return m_depend_auto_close_loops;
            }
        }
        /// <summary>
        /// Backing field for StopAtInt. It and the fields below follow the same null-then-create
        /// pattern as m_depend_auto_close_loops.
        /// </summary>
        RDRibbonToggleButton m_StopAtInt = null;

        public RDRibbonToggleButton StopAtInt
        {
            get
            {
                if (m_StopAtInt == null)
                {
                    m_StopAtInt = new RDRibbonToggleButton();
                    m_StopAtInt.VarName = "StopAtInt";
                    ApplicationServices.BrirodexRibbonEventManager.addListener(m_StopAtInt, m_StopAtInt.VarName);
                    m_StopAtInt.GetAllValuesFromRD();
                }
                return m_StopAtInt;

            }
        }

        RDRibbonToggleButton m_StopAtVectorInt = null;

        public RDRibbonToggleButton StopAtVectorInt
        {
            get
            {
                if (m_StopAtVectorInt == null)
                {
                    m_StopAtVectorInt = new RDRibbonToggleButton();
                    m_StopAtVectorInt.VarName = "StopAtVectorInt";
                    ApplicationServices.BrirodexRibbonEventManager.addListener(m_StopAtVectorInt, m_StopAtVectorInt.VarName);
                    m_StopAtVectorInt.GetAllValuesFromRD();
                }
                return m_StopAtVectorInt;

            }
        }

        RDRibbonToggleButton m_OverrideSnap = null;

        public RDRibbonToggleButton OverrideSnap
        {
            get
            {
                if (m_OverrideSnap == null)
                {
                    m_OverrideSnap = new RDRibbonToggleButton();
                    m_OverrideSnap.VarName = "OverrideSnap";
                    ApplicationServices.BrirodexRibbonEventManager.addListener(m_OverrideSnap, m_OverrideSnap.VarName);
                    m_OverrideSnap.GetAllValuesFromRD();
                }
                return m_OverrideSnap;

            }
        }

        RDRibbonToggleButton m_OverridePolarTracking = null;

        public RDRibbonToggleButton OverridePolarTracking
        {
            get
            {
                if (m_OverridePolarTracking == null)
                {
                    m_OverridePolarTracking = new RDRibbonToggleButton();
                    m_OverridePolarTracking.VarName = "OverridePolarTracking";
                    ApplicationServices.BrirodexRibbonEventManager.addListener(m_OverridePolarTracking, m_OverridePolarTracking.VarName);
                    m_OverridePolarTracking.GetAllValuesFromRD();
                }
                return m_OverridePolarTracking;

            }
        }

        RDRibbonToggleButton m_OverrideOrtho = null;

        public RDRibbonToggleButton OverrideOrtho
        {
            get
            {
                if (m_OverrideOrtho == null)
                {
                    m_OverrideOrtho = new RDRibbonToggleButton();
                    m_OverrideOrtho.VarName = "OverrideOrtho";
                    ApplicationServices.BrirodexRibbonEventManager.addListener(m_OverrideOrtho, m_OverrideOrtho.VarName);
                    m_OverrideOrtho.GetAllValuesFromRD();
                }
                return m_OverrideOrtho;

            }
        }
    }
}
