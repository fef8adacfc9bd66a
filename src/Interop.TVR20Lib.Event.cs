/*
 * Lets managed code subscribe to the events of an unmanaged control by registering sink objects on
 * the control's connection point for one outgoing interface. Each add_ method finds the connection
 * point on first use, advises a new sink that carries the one delegate, and keeps the sink
 * together with its cookie in a shared list. Each remove_ method searches that list for a sink
 * holding an equal delegate, unadvises its cookie and drops it. When the last sink goes, the
 * connection point is released and both fields are reset, so a later add starts again from Init.
 * All list and connection point changes happen under a lock on the instance.
 */
namespace TVR20Lib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// EventProvider is a class that implements the managed EventProvider abstraction, and serves
    /// as a bridge between called unmanaged components and the .NET event architecture.  It
    /// basically takes unmanaged event sources and exposes .NET strong-typed events that can be
    /// wired up to anywhere a standard .NET event would be expected.  It will properly terminate
    /// event hookup when the object is disposed, making it safe for use in using clauses and
    /// other idempotent code blocks.
    /// </summary>
    internal sealed partial class _Tvr20Events_EventProvider : TVR20Lib._Tvr20Events_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared, so Init can be run again after the
        /// connection point has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per advised handler, each a sink holding a cookie and a single delegate; null
        /// until the first add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected: the add_ methods test this field to decide whether Init must
        /// run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Constructor for the EventProvider class.
        /// </summary>
        
        public _Tvr20Events_EventProvider(object ConnectionPointContainer)       
        {
            // The cast runs at construction, so an object without IConnectionPointContainer fails
            // here with InvalidCastException; a null argument passes the cast and only fails
            // later, when Init calls through it.
            m_ConnectionPointContainer = (IConnectionPointContainer)ConnectionPointContainer;
        }
        
        /// <summary>
        /// This method retrieves the connection point given the UUID of the outgoing interface and
        /// initializes the member data for the object.
        /// </summary>
        private void Init()
        {
            IConnectionPoint cp = null;
            // The GUID of the outgoing interface whose connection point is requested;
            // FindConnectionPoint takes it by ref.
            Guid g = typeof(_Tvr20Events).GUID;
            // A failing lookup surfaces as an exception, and because the fields are assigned after
            // it, they keep their previous null state.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out cp);
            m_ConnectionPoint = cp;
            // A fresh list goes with every fresh connection point, since the last remove nulls
            // both together.
            m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// This method adds an event handler for EventMsg
        /// </summary>
        public void add_EventMsg(_Tvr20Events_EventMsgEventHandler eventMsgDelegate)
        {
            // Locking the instance serializes every add and remove, so Init runs once and the list
            // and connection point always change as a pair.
            lock(this)
            {
                // Only the first add, or the first add after the last remove, performs the lookup.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Every handler gets its own sink and cookie, even when the same delegate is added
                // twice.
                _Tvr20Events_SinkHelper eventSinkHelper = new _Tvr20Events_SinkHelper();
                // Advise runs before the sink is stored, so if it throws, no sink without a cookie
                // ever enters the list.
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                // Only this one delegate field is set, so the sink matches in remove_EventMsg and
                // in no other remove_ method.
                eventSinkHelper.m_EventMsgDelegate = eventMsgDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// This method removes an event handler for EventMsg
        /// </summary>
        public void remove_EventMsg(_Tvr20Events_EventMsgEventHandler eventMsgDelegate)
        {
            lock(this)
            {
                // Null here means no handler is registered, so removing from an unsubscribed
                // provider does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read before removal; count == 1 below therefore means the
                    // matched sink was the only one left.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _Tvr20Events_SinkHelper eventSinkHelper = (_Tvr20Events_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate.Equals compares target and method, so a new delegate for the
                        // same method on the same object still matches. A null argument never
                        // matches, and nothing is removed.
                        if ((eventSinkHelper.m_EventMsgDelegate != null) && eventSinkHelper.m_EventMsgDelegate.Equals(eventMsgDelegate))
                        {
                            // Only the first matching sink is dropped; a handler added twice needs
                            // two removes.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise with the stored cookie detaches this sink from the control.
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Example: two handlers were added, so count is 2 and the connection
                            // stays open after one is removed; removing the second sees count 1
                            // and releases it.
                            if (count == 1)
                            {
                                //The last cookie was removed, so release the connection point
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Leaving right after RemoveAt means the cached count and the
                            // now-shifted indices are never used again.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// This method adds an event handler for AlarmStatus
        /// </summary>
        public void add_AlarmStatus(_Tvr20Events_AlarmStatusEventHandler alarmStatusDelegate)
        {
            lock(this)
            {
                // Any of the five add_ methods may be the first, so each one checks for a
                // connection on its own; all event kinds share one connection point and one list.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _Tvr20Events_SinkHelper eventSinkHelper = new _Tvr20Events_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                // The sink carries only the AlarmStatus delegate, and its other delegate fields
                // stay unset.
                eventSinkHelper.m_AlarmStatusDelegate = alarmStatusDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// This method removes an event handler for AlarmStatus
        /// </summary>
        public void remove_AlarmStatus(_Tvr20Events_AlarmStatusEventHandler alarmStatusDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _Tvr20Events_SinkHelper eventSinkHelper = (_Tvr20Events_SinkHelper)m_aEventSinkHelpers[i];
                        // The search covers sinks of every event kind, but only sinks whose
                        // AlarmStatus field is set can match.
                        if ((eventSinkHelper.m_AlarmStatusDelegate != null) && eventSinkHelper.m_AlarmStatusDelegate.Equals(alarmStatusDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Releasing applies no matter which event kind the last sink belonged
                            // to.
                            if (count == 1)
                            {
                                //The last cookie was removed, so release the connection point
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// This method adds an event handler for TestCode
        /// </summary>
        public void add_TestCode(_Tvr20Events_TestCodeEventHandler testCodeDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _Tvr20Events_SinkHelper eventSinkHelper = new _Tvr20Events_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                // The cookie is stored on the sink before the sink is listed, because the matching
                // remove needs it for Unadvise.
                eventSinkHelper.m_TestCodeDelegate = testCodeDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// This method removes an event handler for TestCode
        /// </summary>
        public void remove_TestCode(_Tvr20Events_TestCodeEventHandler testCodeDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _Tvr20Events_SinkHelper eventSinkHelper = (_Tvr20Events_SinkHelper)m_aEventSinkHelpers[i];
                        // An equal TestCode delegate is matched here even when it was added
                        // through a different delegate instance.
                        if ((eventSinkHelper.m_TestCodeDelegate != null) && eventSinkHelper.m_TestCodeDelegate.Equals(testCodeDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                //The last cookie was removed, so release the connection point
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                // The connection point and the list are cleared together, which
                                // keeps the null checks in add_ and remove_ consistent.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// This method adds an event handler for DblClick
        /// </summary>
        public void add_DblClick(_Tvr20Events_DblClickEventHandler dblClickDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _Tvr20Events_SinkHelper eventSinkHelper = new _Tvr20Events_SinkHelper();
                // The control holds a reference to the sink from Advise until the matching
                // Unadvise.
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                eventSinkHelper.m_DblClickDelegate = dblClickDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// This method removes an event handler for DblClick
        /// </summary>
        public void remove_DblClick(_Tvr20Events_DblClickEventHandler dblClickDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _Tvr20Events_SinkHelper eventSinkHelper = (_Tvr20Events_SinkHelper)m_aEventSinkHelpers[i];
                        // A DblClick handler stored on a sink is never matched by the Click
                        // remove, or by any other remove, because each tests only its own field.
                        if ((eventSinkHelper.m_DblClickDelegate != null) && eventSinkHelper.m_DblClickDelegate.Equals(dblClickDelegate))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                //The last cookie was removed, so release the connection point
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// This method adds an event handler for Click
        /// </summary>
        public void add_Click(_Tvr20Events_ClickEventHandler clickDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _Tvr20Events_SinkHelper eventSinkHelper = new _Tvr20Events_SinkHelper();
                m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
                // The handler is assigned after Advise succeeds, so this sink sits in the list
                // only once it has a valid cookie.
                eventSinkHelper.m_ClickDelegate = clickDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// This method removes an event handler for Click
        /// </summary>
        public void remove_Click(_Tvr20Events_ClickEventHandler clickDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _Tvr20Events_SinkHelper eventSinkHelper = (_Tvr20Events_SinkHelper)m_aEventSinkHelpers[i];
                        if ((eventSinkHelper.m_ClickDelegate != null) && eventSinkHelper.m_ClickDelegate.Equals(clickDelegate))
                        {
                            // The sink is removed from the list before Unadvise; if Unadvise
                            // throws, the sink is already gone from the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                //The last cookie was removed, so release the connection point
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Dispose() calls Finalize() and then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            // Because Finalize has already run, suppressing finalization keeps the garbage
            // collector from calling the finalizer for this object.
            GC.SuppressFinalize(this);
        }
    }
}
