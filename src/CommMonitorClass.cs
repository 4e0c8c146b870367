/*
 * Declares the managed class through which .NET code creates and drives a COM control whose calls
 * and events deal in port names and process IDs. No member here has a managed body. Every method
 * is extern with InternalCall, so the runtime forwards each call to the COM object and picks the
 * member by its DispId attribute. Calls such as StartMonitor, PauseMonitor and StopMonitor go out
 * to the control. Data comes back as events: handlers added to OnMonitor, OnAscii and the resize
 * and click events are hooked to the source interface named in ComSourceInterfaces.
 */
namespace CommMonitor6x
{
    /// <summary>
    /// ComImport with this Guid makes new CommMonitorClass() create the COM object registered under
    /// that CLSID rather than a managed instance. ClassInterfaceType.None stops the runtime from
    /// generating a class interface, and FCanCreate plus FControl mark it as a creatable control.
    /// The ComSourceInterfaces string lists source interfaces separated by nulls, and the trailing
    /// double null ends the list.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2F89A1E6-2C00-4882-A3D4-ACDA95FC7F6B")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(
        global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute(
        "CommMonitor6x.ICommMonitor6Events\0\0")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(
        global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate |
        global::System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public class CommMonitorClass : global::CommMonitor6x.ICommMonitor6x, global::CommMonitor6x.CommMonitor, 
        global::CommMonitor6x.ICommMonitor6Events_Event
    {
        /// <summary>
        /// DispId -512 is the standard stock Font property ID and is shared by get_Font, let_Font
        /// and set_Font, so all three reach the same property on the control. SpecialName marks
        /// them as property accessors rather than ordinary methods. The font comes back as an
        /// IFontDisp interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(-512)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(
            global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")]
        public virtual extern global::stdole.IFontDisp get_Font();

        /// <summary>
        /// let_Font hands the font over as a plain In value, while set_Font below declares it ref;
        /// both go to the same DispId as the getter.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void let_Font(
            [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(
                global::System.Runtime.InteropServices.UnmanagedType.Interface)] [global::System.Runtime.InteropServices.ComAliasNameAttribute(
                "stdole.IFontDisp")] global::stdole.IFontDisp Value);

        /// <summary>
        /// This is the by-reference form of the property put, for the same Font property as
        /// let_Font.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern void set_Font(
            [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(
                global::System.Runtime.InteropServices.UnmanagedType.Interface)] [global::System.Runtime.InteropServices.ComAliasNameAttribute(
                "stdole.IFontDisp")] ref global::stdole.IFontDisp Value);

        /// <summary>
        /// DispIds 220 to 225 cover six calls about right-to-left layout and sub-component state.
        /// None has managed logic, so each result is exactly what the control returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(220)]
        public virtual extern int DrawTextBiDiModeFlagsReadingOnly();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(221)]
        public virtual extern void InitiateAction();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(222)]
        public virtual extern bool IsRightToLeft();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(223)]
        public virtual extern bool UseRightToLeftReading();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(224)]
        public virtual extern bool UseRightToLeftScrollBar();

        /// <summary>
        /// Passes a single bool In to the control and returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(225)]
        public virtual extern void SetSubComponent(
            [global::System.Runtime.InteropServices.In()] bool IsSubComponent);

        /// <summary>
        /// -552 is the standard AboutBox DispId for ActiveX controls; the call goes to the control
        /// unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();

        /// <summary>
        /// The port name is marshaled as a BSTR. The bool result is the control's reply, so callers
        /// need to check it rather than rely on an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(226)]
        public virtual extern bool StartMonitor(
            [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(
                global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sPortName);

        /// <summary>
        /// Takes no arguments; like StartMonitor, its bool result comes straight from the control.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(227)]
        public virtual extern bool StopMonitor();

        /// <summary>
        /// One bool argument selects the requested state; this class has no separate resume call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(228)]
        public virtual extern bool PauseMonitor(
            [global::System.Runtime.InteropServices.In()] bool bPause);

        /// <summary>
        /// Both the code sent and the value returned are uint, so values above int.MaxValue pass
        /// through without a sign change.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(229)]
        public virtual extern uint SerialCtrlCode(
            [global::System.Runtime.InteropServices.In()] uint ctlCode);

        /// <summary>
        /// Takes a process ID as uint and returns a BSTR, which the marshaler turns into a managed
        /// string. The OnMonitor and OnAscii events carry dwPID as int, so an event value needs a
        /// cast to uint before it is passed here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(230)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetPIDImagerName(
            [global::System.Runtime.InteropServices.In()] uint dwPID);

        /// <summary>
        /// The events of ICommMonitor6Events_Event. The runtime routes each += and -= to the
        /// provider that the interface's ComEventInterface names.
        /// </summary>
        public virtual extern event global::CommMonitor6x.ICommMonitor6Events_OnCanResizeEventHandler OnCanResize;

        public virtual extern event global::CommMonitor6x.ICommMonitor6Events_OnClickEventHandler OnClick;

        public virtual extern event global::CommMonitor6x.ICommMonitor6Events_OnConstrainedResizeEventHandler OnConstrainedResize;

        public virtual extern event global::CommMonitor6x.ICommMonitor6Events_OnDblClickEventHandler OnDblClick;

        public virtual extern event global::CommMonitor6x.ICommMonitor6Events_OnResizeEventHandler OnResize;

        /// <summary>
        /// OnMonitor delivers its payload as an object taken from a VARIANT, while OnAscii delivers
        /// it as a string. Both carry the same port, control-code, PID and size arguments.
        /// </summary>
        public virtual extern event global::CommMonitor6x.ICommMonitor6Events_OnMonitorEventHandler OnMonitor;

        public virtual extern event global::CommMonitor6x.ICommMonitor6Events_OnAsciiEventHandler OnAscii;
    }
}
