// A stand-in for the COM control's event source. There is no COM on these machines, so this plain
// class plays the control's part for its outgoing interface ICommMonitor6Events: it is the
// connection point container and the connection point, keeps the advised sinks, and fires the
// control's events to them from what its caller gives.
namespace CommMonitor6x.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text;

    public class CommMonitorControl : IConnectionPointContainer, IConnectionPoint
    {
        // CONNECT_E_NOCONNECTION: no connection point for that interface, or no sink for that cookie.
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        // Cookies only grow, so the sinks stay in the order they were advised.
        private readonly SortedDictionary<int, ICommMonitor6Events> sinks =
            new SortedDictionary<int, ICommMonitor6Events>();
        private int lastCookie;

        /// <summary>
        /// What the runtime does for a COM object's events: creates the provider that
        /// ComEventInterface names on ICommMonitor6Events_Event, with this control as its container.
        /// </summary>
        public ICommMonitor6Events_Event Events()
        {
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(
                typeof(ICommMonitor6Events_Event), typeof(ComEventInterfaceAttribute));
            return (ICommMonitor6Events_Event)Activator.CreateInstance(attribute.EventProvider, this);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(ICommMonitor6Events).GUID)
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (ICommMonitor6Events)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie))
                throw new COMException("No sink for cookie " + dwCookie, CONNECT_E_NOCONNECTION);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Bytes captured on a port: OnMonitor gets them as the VARIANT (a byte[]) with their count
        /// as dwSize, OnAscii the same bytes as text.
        /// </summary>
        public void Capture(string portName, int ctrlCode, int pid, byte[] data)
        {
            foreach (var sink in Sinks())
            {
                object vtData = data;
                sink.OnMonitor(portName, ctrlCode, pid, ref vtData, data.Length);
            }
            string text = Encoding.ASCII.GetString(data);
            foreach (var sink in Sinks())
                sink.OnAscii(portName, ctrlCode, pid, text, data.Length);
        }

        public void Click()
        {
            foreach (var sink in Sinks())
                sink.OnClick();
        }

        public void DblClick()
        {
            foreach (var sink in Sinks())
                sink.OnDblClick();
        }

        public void Resize()
        {
            foreach (var sink in Sinks())
                sink.OnResize();
        }

        /// <summary>
        /// The values pass by ref through each sink in turn; the caller gets what the handlers left.
        /// </summary>
        public void CanResize(ref int newWidth, ref int newHeight, ref bool resize)
        {
            foreach (var sink in Sinks())
                sink.OnCanResize(ref newWidth, ref newHeight, ref resize);
        }

        public void ConstrainedResize(ref int minWidth, ref int minHeight, ref int maxWidth, ref int maxHeight)
        {
            foreach (var sink in Sinks())
                sink.OnConstrainedResize(ref minWidth, ref minHeight, ref maxWidth, ref maxHeight);
        }

        // A copy, so that a handler may add or remove handlers while an event is fired.
        private ICommMonitor6Events[] Sinks()
        {
            return sinks.Values.ToArray();
        }
    }
}
