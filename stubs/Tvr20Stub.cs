/*
 * Stand-in for the native DVR control's event side, which is Windows COM and not to be had here.
 * It is the control's connection point container with its one connection point for _Tvr20Events:
 * it keeps the advised sinks under their cookies and raises the control's events by calling every
 * advised sink, as the control does when its DVR reports or its window is clicked. Members the
 * library never calls throw NotImplementedException.
 */
namespace TVR20Lib.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class Tvr20Stub : IConnectionPointContainer, IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private readonly Dictionary<int, _Tvr20Events> m_Sinks = new Dictionary<int, _Tvr20Events>();
        private int m_LastCookie;

        /// <summary>
        /// How many sinks are advised now.
        /// </summary>
        public int SinkCount => m_Sinks.Count;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_Tvr20Events).GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++m_LastCookie;
            m_Sinks.Add(pdwCookie, (_Tvr20Events)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!m_Sinks.Remove(dwCookie))
            {
                throw new COMException("No sink advised with cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }
        }

        public void EventMsg(short code) => Raise(sink => sink.EventMsg(code));

        public void AlarmStatus(short channel) => Raise(sink => sink.AlarmStatus(channel));

        public void TestCode(short code) => Raise(sink => sink.TestCode(code));

        public void Click() => Raise(sink => sink.Click());

        public void DblClick() => Raise(sink => sink.DblClick());

        private void Raise(Action<_Tvr20Events> call)
        {
            foreach (_Tvr20Events sink in m_Sinks.Values.ToArray())
            {
                call(sink);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

        public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();

        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
    }
}
