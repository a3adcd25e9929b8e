/*
 * Wraps one UI Automation element and keeps at most one registered handler of each kind for it: a
 * general automation event, a property change and a structure change. Each Add method first
 * unregisters the earlier handler of its kind, then registers the new one, logging rather than
 * throwing if registration fails. Dispose unregisters all three before dropping the element.
 * Equals, GetHashCode and ToString all go by the wrapped element, and IsValid probes whether that
 * element can still be read.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Automation;
using DaldaTor;

namespace RalroNia
{
    public class AutomationItemHelper : IDisposable
    {
        public AutomationItemHelper(AutomationElement e)
        {
            aElement = e;
        }
        #region Member
        /// <summary>
        /// Remembers the id the current event handler was added with, because removing that handler
        /// needs the same id.
        /// </summary>
        AutomationEvent eId;
        AutomationEventHandler eventHandler;
        AutomationPropertyChangedEventHandler propertyChangeHandler;
        StructureChangedEventHandler structureHandler;
        public void AddEventHandler(AutomationEvent id, TreeScope scope, AutomationEventHandler handler)
        {
            // Must run before eId is overwritten below, since removal passes the old id; skipping
            // it would leave the earlier handler registered.
            RemoveEventChangeHandler();

            eventHandler = handler;
            eId = id;
            // If registration throws, the handler stays stored, so a later Add or Dispose still
            // tries to unregister it and logs any failure from that.
            try
            {
                Automation.AddAutomationEventHandler(eId, aElement, scope, eventHandler);
            }
            catch (Exception ex)
            {
                CLogger.Error(ex);
            }
        }
        public void AddPropertyChangeHandler(TreeScope scope, AutomationPropertyChangedEventHandler handler, params AutomationProperty[] properties)
        {
            // Same replace-then-add order as the other Add methods, so at most one property
            // handler is live at a time.
            if (propertyChangeHandler != null)
            {
                Automation.RemoveAutomationPropertyChangedEventHandler(aElement, propertyChangeHandler);
            }

            propertyChangeHandler = handler;
            try
            {
                Automation.AddAutomationPropertyChangedEventHandler(aElement, scope, propertyChangeHandler, properties);
            }
            catch (Exception ex)
            {
                CLogger.Error(ex);
            }
        }
        /// <summary>
        /// Adds a handler that handles the addition or removal of the element being monitored.
        /// </summary>
        /// <param name="scope">The scope</param>
        /// <param name="handler">The handler that should be called when an element is added/removed from the</param>
        public void AddStructureHandler(TreeScope scope, StructureChangedEventHandler handler)
        {
            RemoveStructureChangeHandler();

            structureHandler = handler;
            try
            {
                Automation.AddStructureChangedEventHandler(aElement, scope, structureHandler);
            }
            catch (Exception ex)
            {
                CLogger.Error(ex);
            }
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The removals come first because each remove helper passes aElement to Automation;
        /// nulling it afterwards makes a second Dispose do nothing. The disposing flag is not read.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (aElement != null)
            {
                RemovePropertyChangeHandler();
                RemoveEventChangeHandler();
                RemoveStructureChangeHandler();
                aElement = null;
            }
        }

        #endregion

        public override bool Equals(object obj)
        {
            if (obj is AutomationItemHelper)
            {
                AutomationItemHelper other = (AutomationItemHelper)obj;
                //cannot compare
                if (aElement == null && other.aElement == null)
                {
                    // Two helpers that both have no element, such as two disposed ones, count as
                    // equal.
                    return true;
                }
                // every other case
                if (aElement != null)
                {
                    return aElement.Equals(other.aElement);
                }
            }
            // Reached for objects that are not helpers, and when this helper has no element but
            // the other does, so those pairs are never equal.
            return false;
        }
        public override int GetHashCode()
        {
            if (aElement != null)
            {
                // Consistent with Equals: equal elements give equal hashes, and every helper
                // without an element hashes to 0.
                return aElement.GetHashCode();
            }
            return 0;
        }
        #region Helpers

        private void RemoveEventChangeHandler()
        {
            if (eventHandler != null)
            {
                try
                {
                    Automation.RemoveAutomationEventHandler(eId, aElement, eventHandler);
                }
                catch (Exception ex)
                {
                    CLogger.Error(ex);                    
                }
                finally
                {
                    // Cleared in finally, so a failed removal is not retried on the next Add or
                    // Dispose.
                    eventHandler = null;
                }
            }
        }
        private void RemovePropertyChangeHandler()
        {
            if (propertyChangeHandler != null)
            {
                try
                {
                    Automation.RemoveAutomationPropertyChangedEventHandler(aElement, propertyChangeHandler);
                }
                catch (Exception ex)
                {
                    CLogger.Error(ex);
                }
                finally
                {
                    propertyChangeHandler = null;
                }
            }
        }
        private void RemoveStructureChangeHandler()
        {
            if (structureHandler != null)
            {
                try
                {
                    Automation.RemoveStructureChangedEventHandler(aElement, structureHandler);
                }
                catch (ThreadAbortException ex)
                {
                    CLogger.Error(ex);
                }
                catch (Exception ex)
                {
                    CLogger.Error(ex);
                }
                finally
                {
                    structureHandler = null;
                }
            }
        }
        public override string ToString()
        {
            try
            {
                // IsValid reads the element once; the read below can still fail if the element
                // goes away in between, which the catch handles. Other exceptions propagate.
                if (aElement != null && IsValid)
                {
                    var info = aElement.Current;
                    return info.Name;
                }
            }
            catch (ElementNotAvailableException ex)
            {
                CLogger.Error(ex);
            }
            // Empty when there is no element, it is no longer valid, or it became unavailable
            // while being read.
            return string.Empty;
        }
        public AutomationElement aElement { get; private set; }
        public bool IsValid
        {
            get
            {
                if (aElement == null) return false;
                try
                {
                    // Reading a current property asks the live element; if its UI has gone,
                    // ElementNotAvailableException is thrown and mapped to false. Other exceptions
                    // are not caught.
                    var s = aElement.Current.Name;
                    return true;
                }
                catch (ElementNotAvailableException)
                {
                    return false;
                }
            }
        }
#endregion
    }
}
