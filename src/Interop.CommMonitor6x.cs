/*
 * Receives the control's events on the managed side and hands them to .NET delegates.
 * ICommMonitor6Events_SinkHelper implements the dispatch event interface and keeps one delegate
 * field per event. Each interface method calls its delegate only when that delegate is set,
 * passing every argument through, ref ones included. The delegate types below have the same
 * parameters and marshaling as the interface methods, so nothing is converted between the COM call
 * and the handler. m_dwCookie sits beside the delegates as a public slot for a connection value.
 */
namespace CommMonitor6x {
    /// <summary>
    /// FHidden keeps the type out of type-library browsing, and ClassInterfaceType.None means COM
    /// reaches this object only through ICommMonitor6Events.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(
        global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(
        global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ICommMonitor6Events_SinkHelper
        : global::CommMonitor6x.ICommMonitor6Events {
        /// <summary>
        /// Each m_*Delegate field holds the handler for one event, and null means nobody
        /// subscribed. Because the fields are public, code outside this class can combine or remove
        /// handlers on them directly.
        /// </summary>
        public global::CommMonitor6x.ICommMonitor6Events_OnCanResizeEventHandler
            m_OnCanResizeDelegate;
        public global::CommMonitor6x.ICommMonitor6Events_OnClickEventHandler
            m_OnClickDelegate;
        public global::CommMonitor6x.ICommMonitor6Events_OnConstrainedResizeEventHandler
            m_OnConstrainedResizeDelegate;
        public global::CommMonitor6x.ICommMonitor6Events_OnDblClickEventHandler
            m_OnDblClickDelegate;
        public global::CommMonitor6x.ICommMonitor6Events_OnResizeEventHandler
            m_OnResizeDelegate;
        public global::CommMonitor6x.ICommMonitor6Events_OnMonitorEventHandler
            m_OnMonitorDelegate;
        public global::CommMonitor6x.ICommMonitor6Events_OnAsciiEventHandler
            m_OnAsciiDelegate;
        /// <summary>
        /// Within this class only the constructor writes this field, setting it to 0. Being public,
        /// it is left for outside code to store a connection cookie in.
        /// </summary>
        public int m_dwCookie;
        public void OnCanResize(
            ref int NewWidth,
            ref int NewHeight,
            ref bool Resize) {
            // With no handler the event is ignored and the ref values go back unchanged. With a
            // handler, any writes to NewWidth, NewHeight or Resize flow back through these same
            // ref parameters.
            if (this.m_OnCanResizeDelegate != null) {
                this.m_OnCanResizeDelegate(ref NewWidth, ref NewHeight, ref Resize);
            }
        }
        public void OnClick() {
            // The null check avoids a NullReferenceException when a click arrives with no
            // subscriber.
            if (this.m_OnClickDelegate != null) {
                this.m_OnClickDelegate();
            }
        }
        public void OnConstrainedResize(
            ref int MinWidth,
            ref int MinHeight,
            ref int MaxWidth,
            ref int MaxHeight) {
            if (this.m_OnConstrainedResizeDelegate != null) {
                // Passing all four by ref lets a handler's changed limits reach the caller. For
                // example, if a handler sets MaxWidth from 800 to 640, the caller reads 640 after
                // this returns.
                this.m_OnConstrainedResizeDelegate(
                    ref MinWidth, ref MinHeight, ref MaxWidth, ref MaxHeight);
            }
        }
        public void OnDblClick() {
            if (this.m_OnDblClickDelegate != null) {
                this.m_OnDblClickDelegate();
            }
        }
        public void OnResize() {
            if (this.m_OnResizeDelegate != null) {
                this.m_OnResizeDelegate();
            }
        }
        public void OnMonitor(
            string sPortName,
            int dwCtrlCode,
            int dwPID,
            ref object vtData,
            int dwSize) {
            if (this.m_OnMonitorDelegate != null) {
                // vtData is passed by ref, so if the handler assigns a new object to it, this
                // method's vtData holds that object when it returns.
                this.m_OnMonitorDelegate(sPortName, dwCtrlCode, dwPID, ref vtData, dwSize);
            }
        }
        public void OnAscii(string sPortName, int dwCtrlCode, int dwPID, string sData, int dwSize) {
            if (this.m_OnAsciiDelegate != null) {
                // All arguments here are plain values, so this event writes nothing back to the
                // caller.
                this.m_OnAsciiDelegate(sPortName, dwCtrlCode, dwPID, sData, dwSize);
            }
        }
        /// <summary>
        /// Being internal, only this assembly can create a sink. All fields start cleared, so every
        /// event is a no-op until a delegate is assigned.
        /// </summary>
        internal ICommMonitor6Events_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnCanResizeDelegate = null;
            this.m_OnClickDelegate = null;
            this.m_OnConstrainedResizeDelegate = null;
            this.m_OnDblClickDelegate = null;
            this.m_OnResizeDelegate = null;
            this.m_OnMonitorDelegate = null;
            this.m_OnAsciiDelegate = null;
        }
    }

    /// <summary>
    /// ComVisible(false) keeps the delegate types out of what COM sees. Their In/Out and MarshalAs
    /// attributes mirror the interface methods, so handlers receive the same types the sink
    /// receives.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ICommMonitor6Events_OnCanResizeEventHandler(
        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute(
            )] ref int NewWidth,
        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute(
            )] ref int NewHeight,
        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute(
            )] ref bool Resize);

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ICommMonitor6Events_OnClickEventHandler();

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ICommMonitor6Events_OnConstrainedResizeEventHandler(
        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute(
            )] ref int MinWidth,
        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute(
            )] ref int MinHeight,
        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute(
            )] ref int MaxWidth,
        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute(
            )] ref int MaxHeight);

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ICommMonitor6Events_OnDblClickEventHandler();

    /// <summary>
    /// vtData is the ref object holding the VARIANT payload. dwPID is int here, so passing it to
    /// GetPIDImagerName needs a cast to uint.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ICommMonitor6Events_OnMonitorEventHandler(
        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sPortName,
        [global::System.Runtime.InteropServices.InAttribute()] int dwCtrlCode,
        [global::System.Runtime.InteropServices.InAttribute()] int dwPID,
        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vtData,
        [global::System.Runtime.InteropServices.InAttribute()] int dwSize);

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ICommMonitor6Events_OnResizeEventHandler();

    /// <summary>
    /// Has the same leading arguments as the OnMonitor delegate, with the data as a string instead
    /// of a ref object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void ICommMonitor6Events_OnAsciiEventHandler(
        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sPortName,
        [global::System.Runtime.InteropServices.InAttribute()] int dwCtrlCode,
        [global::System.Runtime.InteropServices.InAttribute()] int dwPID,
        [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sData,
        [global::System.Runtime.InteropServices.InAttribute()] int dwSize);
}
