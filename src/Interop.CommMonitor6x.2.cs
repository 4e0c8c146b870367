/*
 * Declares the managed COM interop surface of a port-monitoring control: enums whose numeric
 * values must match the control's type library, and a dual dispatch interface. Its methods start,
 * stop and pause monitoring of a named port, and it also exposes font and right-to-left settings.
 * Each call reaches the control through the DispId on its method.
 */
namespace CommMonitor6x
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("8086479F-EBE9-4F2E-88CE-B52A61D0A7B7")]
    public enum TxAlignment
    {
        /// <summary>
        /// These members have no explicit values, so they are numbered from zero (taLeftJustify is
        /// 0, taCenter is 2), and reordering them would change the number sent to the control.
        /// </summary>
        taLeftJustify,
        taRightJustify,
        taCenter
    }

    [Guid("19615B0E-0D97-4075-A387-4B407E1CB6A5")]
    public enum TxBevelCut
    {
        bvNone,
        bvLowered,
        bvRaised,
        bvSpace
    }

    [Guid("6FD3B825-1711-494A-A413-2D3F968FA672")]
    public enum TxBorderStyle
    {
        bsNone,
        bsSingle
    }

    [Guid("B92913C6-CA91-4557-B366-7533EBCBA7C2")]
    public enum TxDragMode
    {
        dmManual,
        dmAutomatic
    }

    [Guid("8638187B-AFDA-48D9-828F-6E5C2CD128E0")]
    public enum TxMouseButton
    {
        mbLeft,
        mbRight,
        mbMiddle
    }

    /// <summary>
    /// TypeLibType marks the interface dual and dispatchable, so calls go through these DispIds.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("4C2D6F22-ACFF-47D3-B3E8-E271E538F044")]
    public interface ICommMonitor6x
    {
        /// <summary>
        /// All three Font accessors share DispId -512, the standard font property id, and differ
        /// only in invoke kind: get reads the font, let assigns it by value, and set assigns it by
        /// reference.
        /// </summary>
        [SpecialName, DispId(-512)]
        [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp get_Font();
        [SpecialName, DispId(-512)]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        [SpecialName, DispId(-512)]
        void set_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
        [DispId(220)]
        int DrawTextBiDiModeFlagsReadingOnly();
        [DispId(221)]
        void InitiateAction();
        [DispId(222)]
        bool IsRightToLeft();
        [DispId(223)]
        bool UseRightToLeftReading();
        [DispId(224)]
        bool UseRightToLeftScrollBar();
        [DispId(225)]
        void SetSubComponent([In] bool IsSubComponent);
        [DispId(-552)]
        void AboutBox();
        /// <summary>
        /// The port name is marshalled as a BSTR, and the bool result reports whether monitoring
        /// started.
        /// </summary>
        [DispId(226)]
        bool StartMonitor([In, MarshalAs(UnmanagedType.BStr)] string sPortName);
        [DispId(227)]
        bool StopMonitor();
        [DispId(228)]
        bool PauseMonitor([In] bool bPause);
        [DispId(229)]
        uint SerialCtrlCode([In] uint ctlCode);
        /// <summary>
        /// The returned BSTR is turned into a managed string by the interop marshaller.
        /// </summary>
        [DispId(230)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPIDImagerName([In] uint dwPID);
    }
}
