/*
 * Routes reads and writes of ribbon variables, by name, to the wrapper object that owns each name.
 * BrirodexRibbonDataManager is a static facade over a single BrirodexRibbonDataDictionary. That
 * dictionary is created on the first getInstance call, and at that moment it registers the seven
 * built-in wrappers. Registration stores one Hashtable entry per name from valueNames, all
 * pointing to the same wrapper, and each lookup passes the name on unchanged so the wrapper can
 * switch on it again.
 */
using System;
using System.Collections;

namespace Autodesk.RasterDesign.ApplicationServices
{
    public class BrirodexRibbonDataManager
    {    
        public static void addDataProvider(BrirodexIVariableWapper wrapper)
        {
            BrirodexRibbonDataDictionary.getInstance().addDataProvider(wrapper);
        }

        public static Object getValue(String variableName)
        {
            return BrirodexRibbonDataDictionary.getInstance().getValue(variableName);
        }

        public static void setValue(String variableName, Object value)
        {
            BrirodexRibbonDataDictionary.getInstance().setValue(variableName, value);
         }

        
    }

    
    class BrirodexRibbonDataDictionary
    {
        private static BrirodexRibbonDataDictionary instance = null;
  
        private Hashtable dataWrappers;
    
        public static BrirodexRibbonDataDictionary getInstance()
        {
            if(instance == null)
            {
                instance = new BrirodexRibbonDataDictionary( ); 
                instance.addDataProvider( new RSnapVariables( ));
                instance.addDataProvider( new IbVariables( ));
                instance.addDataProvider( new RemVariables( ));
                instance.addDataProvider( new SkVariables( ));
                instance.addDataProvider( new VtVariables( ));
                instance.addDataProvider( new MgVariables( ));
                instance.addDataProvider( new ImVariables( ));                
             }
        
            return instance;
        }
    
        /// <summary>
        /// Hashtable.Add throws ArgumentException for a key that is already present. Adding a
        /// second RSnapVariables therefore fails at its first name, and any names added before a
        /// duplicate stay registered.
        /// </summary>
        public void addDataProvider(BrirodexIVariableWapper wrapper)
        {
            String[] names = wrapper.valueNames( );

            for(int i=0; i<names.Length; i++ )
            {
                dataWrappers.Add(names[i], wrapper);
            }
        }
    
        public Object getValue(String variableName)
        {
            // Hashtable.ContainsKey throws ArgumentNullException for a null name, so null never
            // reaches a wrapper's null case. An unregistered name returns null, just as a wrapper
            // does for a value it does not produce.
            if (!dataWrappers.ContainsKey(variableName))
                return null;

            return ((BrirodexIVariableWapper)dataWrappers[variableName]).getValue(variableName);
        }
    
        public void setValue(String variableName, Object value)
        {
            // Unregistered names are dropped without notice; registered names can still throw from
            // the wrapper's unboxing cast.
            if( dataWrappers.ContainsKey(variableName))
            {
                ((BrirodexIVariableWapper)dataWrappers[variableName]).setValue(variableName, value);                
            }
    
        }

        private BrirodexRibbonDataDictionary()
        {
            dataWrappers = new Hashtable();
        }    
    }
   
}
