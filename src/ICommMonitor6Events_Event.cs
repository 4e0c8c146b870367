namespace CommMonitor6x
{
    /// <summary>
    /// The .NET events over ICommMonitor6Events, one for each of its methods. ComEventInterface
    /// names the provider that the runtime creates for a COM object and routes each += and -= to.
    /// </summary>
    [global::System.Runtime.InteropServices.ComEventInterfaceAttribute(
        typeof(global::CommMonitor6x.ICommMonitor6Events),
        typeof(global::CommMonitor6x.ICommMonitor6Events_EventProvider))]
    public interface ICommMonitor6Events_Event
    {
        event global::CommMonitor6x.ICommMonitor6Events_OnCanResizeEventHandler OnCanResize;

        event global::CommMonitor6x.ICommMonitor6Events_OnClickEventHandler OnClick;

        event global::CommMonitor6x.ICommMonitor6Events_OnConstrainedResizeEventHandler OnConstrainedResize;

        event global::CommMonitor6x.ICommMonitor6Events_OnDblClickEventHandler OnDblClick;

        event global::CommMonitor6x.ICommMonitor6Events_OnResizeEventHandler OnResize;

        event global::CommMonitor6x.ICommMonitor6Events_OnMonitorEventHandler OnMonitor;

        event global::CommMonitor6x.ICommMonitor6Events_OnAsciiEventHandler OnAscii;
    }
}
