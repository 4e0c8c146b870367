/*
 * Defines the dispatch-only event interface the control fires into. A managed sink that implements
 * it receives each event as an IDispatch call matched by DispId 201 to 207. The resize events pass
 * their size values by ref in both directions, so receiving code can change them before control
 * returns to the control. The two monitor events deliver a port name, a control code, a process
 * ID, the data and its size.
 */
namespace CommMonitor6x
{
    /// <summary>
    /// InterfaceIsIDispatch with FDispatchable means the control never calls through a vtable here
    /// but invokes by DispId. Each DispId must therefore match the control's type library, even if
    /// members are reordered.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(
        global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute(
        "2E50E334-3D45-4743-A090-59CF4C04D8F3")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(
        global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommMonitor6Events
    {
        /// <summary>
        /// NewWidth, NewHeight and Resize are marked In and Out, so values a handler writes are
        /// copied back. For example, changing NewWidth from 300 to 200 sends 200 back to the
        /// caller, and setting Resize to false returns false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(201)]
        void OnCanResize(
            [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OutAttribute()] 
            ref int NewWidth, 
            [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OutAttribute()] 
            ref int NewHeight, 
            [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OutAttribute()] 
            ref bool Resize);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(202)]
        void OnClick();
        
        /// <summary>
        /// All four limits travel both ways, so a handler can change the minimum and maximum width
        /// and height in place.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(203)]
        void OnConstrainedResize(
            [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OutAttribute()] 
            ref int MinWidth, 
            [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OutAttribute()] 
            ref int MinHeight, 
            [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OutAttribute()] 
            ref int MaxWidth, 
            [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OutAttribute()] 
            ref int MaxHeight);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(204)]
        void OnDblClick();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | 
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(205)]
        void OnResize();
        
        /// <summary>
        /// vtData is marshaled as UnmanagedType.Struct, meaning a VARIANT, so it arrives as an
        /// object whose runtime type depends on what the control put in the VARIANT. dwSize is sent
        /// as a separate int. Unlike the five events above, this method and OnAscii are not marked
        /// PreserveSig.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(206)]
        void OnMonitor(
            [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(
                global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sPortName, 
            [global::System.Runtime.InteropServices.In()] int dwCtrlCode, 
            [global::System.Runtime.InteropServices.In()] int dwPID, 
            [global::System.Runtime.InteropServices.In()] 
            [global::System.Runtime.InteropServices.MarshalAsAttribute(
            global::System.Runtime.InteropServices.UnmanagedType.Struct)] 
            ref object vtData, 
            [global::System.Runtime.InteropServices.In()] int dwSize);
        
        /// <summary>
        /// Carries the same port, control code, PID and size as OnMonitor, but the data arrives as
        /// a BSTR converted to a managed string rather than as a VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(
            global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(207)]
        void OnAscii(
            [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(
                global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sPortName, 
            [global::System.Runtime.InteropServices.In()] int dwCtrlCode, 
            [global::System.Runtime.InteropServices.In()] int dwPID, 
            [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(
                global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sData, 
            [global::System.Runtime.InteropServices.In()] int dwSize);
    }
}
