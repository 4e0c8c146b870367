namespace CommMonitor6x
{
    /// <summary>
    /// The interface a caller creates with new CommMonitor(): CoClass makes that create
    /// CommMonitorClass. It carries the Guid of the default interface ICommMonitor6x.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("4C2D6F22-ACFF-47D3-B3E8-E271E538F044")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(global::CommMonitor6x.CommMonitorClass))]
    public interface CommMonitor : global::CommMonitor6x.ICommMonitor6x,
        global::CommMonitor6x.ICommMonitor6Events_Event
    {
    }
}
