/*
 * Keeps lists of change listeners and notifies them when a variable name is dispatched.
 * BrirodexRibbonEventManager forwards every call to one lazily created BrirodexRibbonDictionary.
 * That dictionary holds a global listener chain and a Hashtable from each variable name to its own
 * chain. Each chain is a singly linked list of BrirodexEventDelegator nodes that is notified head
 * to tail, so listeners run in the order they registered. Listeners cannot be removed, and
 * registering the same reactor twice makes it run twice per event.
 */
using System;
using System.Collections;


namespace Autodesk.RasterDesign.ApplicationServices
{
    public class BrirodexRibbonEventManager
    {    
        public static void addListener(BrirodexIValueReactor reactor, String varName)
        {
            BrirodexRibbonDictionary.getInstance().addListener(reactor, varName);
        }

        public static void addGlobalListener(BrirodexIValueReactor reactor)
        {
            BrirodexRibbonDictionary.getInstance().addGlobalListener(reactor);
        }

        public static void dispatchEvent(String varName)
        {
            BrirodexRibbonDictionary.getInstance().dispatchEvent(varName);
        }
        
    }
   
    class BrirodexEventDelegator 
    {

        private BrirodexIValueReactor m_reactor;

        private BrirodexEventDelegator next;

        public BrirodexEventDelegator(BrirodexIValueReactor reactor)
        {
             m_reactor = reactor;
             next = null;
        }

        /// <summary>
        /// Walks to the tail recursively before appending, so each add costs one call for every
        /// node already in the chain.
        /// </summary>
        public void addReactor(BrirodexIValueReactor reactor) 
        {
            if(next == null) 
            {
                next = new BrirodexEventDelegator(reactor);
            } 
            else
            {
                next.addReactor(reactor);
            }
        }

        /// <summary>
        /// Calls this node's reactor before the rest of the chain, so an exception thrown by a
        /// reactor stops every later reactor from running.
        /// </summary>
        public void delegateEvent(String sVarName) 
        {
            m_reactor.valueChange(sVarName);

            if(next != null) 
            {
                next.delegateEvent(sVarName);
            }
        }
    }

    partial class BrirodexRibbonDictionary
    {
        private static BrirodexRibbonDictionary instance = null;
    
        private Hashtable eventDispatcher;

        private BrirodexEventDelegator globalEventListener;

        private BrirodexRibbonDictionary() 
        {
            eventDispatcher = new Hashtable();
            globalEventListener = null;
        }

        public static BrirodexRibbonDictionary getInstance()
        {
            if (instance == null)
            {
                instance = new BrirodexRibbonDictionary();
            }

            return instance;
        }
    
        public void addListener(BrirodexIValueReactor reactor, String varName)
        {
            // A null varName makes Hashtable.ContainsKey throw ArgumentNullException, so no
            // listener can be registered under null.
            if(eventDispatcher.ContainsKey(varName))
            {
                ((BrirodexEventDelegator)eventDispatcher[varName]).addReactor(reactor);
            } 
            else
            {
                eventDispatcher.Add(varName, new BrirodexEventDelegator(reactor));
            }
        }  
            
        public void addGlobalListener(BrirodexIValueReactor reactor)
        {
            if(globalEventListener == null) 
            {
                globalEventListener = new BrirodexEventDelegator(reactor);
            } 
            else 
            {
                globalEventListener.addReactor(reactor);
            }
        }
    
        /// <summary>
        /// Global listeners run first for every name, then the listeners registered for that name;
        /// a name with no chain reaches only the global ones. With a null name the global listeners
        /// are still notified before ContainsKey throws.
        /// </summary>
        public void dispatchEvent(String sVarName)
        {
            if(globalEventListener != null)
            {
                globalEventListener.delegateEvent(sVarName);
            }
    
            if(eventDispatcher.ContainsKey(sVarName))
            {
                ((BrirodexEventDelegator)eventDispatcher[sVarName]).delegateEvent(sVarName);
            }
        }
    
    }
}
