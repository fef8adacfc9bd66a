namespace TVR20Lib
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class _Tvr20Events_EventProvider
    {
        /// <summary>
        /// The events of _Tvr20Events_Event, each handing its delegate to the add_ and remove_
        /// method written for it.
        /// </summary>
        event _Tvr20Events_EventMsgEventHandler _Tvr20Events_Event.EventMsg
        {
            add { add_EventMsg(value); }
            remove { remove_EventMsg(value); }
        }

        event _Tvr20Events_AlarmStatusEventHandler _Tvr20Events_Event.AlarmStatus
        {
            add { add_AlarmStatus(value); }
            remove { remove_AlarmStatus(value); }
        }

        event _Tvr20Events_TestCodeEventHandler _Tvr20Events_Event.TestCode
        {
            add { add_TestCode(value); }
            remove { remove_TestCode(value); }
        }

        event _Tvr20Events_DblClickEventHandler _Tvr20Events_Event.DblClick
        {
            add { add_DblClick(value); }
            remove { remove_DblClick(value); }
        }

        event _Tvr20Events_ClickEventHandler _Tvr20Events_Event.Click
        {
            add { add_Click(value); }
            remove { remove_Click(value); }
        }

        /// <summary>
        /// Ends every hookup: unadvises the cookie of each listed sink, releases the connection
        /// point and resets both fields, so a later add starts again from Init. Throws nothing.
        /// </summary>
        public void Finalize()
        {
            lock(this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        foreach (_Tvr20Events_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
