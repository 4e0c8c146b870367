namespace CommMonitor6x {

  // The other part of the event provider: its cleanup and the event interface's events.
  internal sealed partial class ICommMonitor6Events_EventProvider {
    // Cleanup for Dispose: unadvises every sink still connected and releases the connection
    // point, as removing the last handler does. Like a finalizer it lets no exception out, and it
    // leaves both fields null, as they are when nothing is subscribed. A plain method: C# lets no
    // code call object.Finalize.
    public void Finalize() {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint != null) {
          foreach (ICommMonitor6Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
        }
      }
      catch (System.Exception) {
      }
      finally {
        m_ConnectionPoint = null;
        m_aEventSinkHelpers = null;
        System.Threading.Monitor.Exit(this);
      }
    }

    // C# does not count the public add_ and remove_ methods as the interface's accessors, so each
    // event is implemented here and hands on to them.
    event ICommMonitor6Events_OnCanResizeEventHandler ICommMonitor6Events_Event.OnCanResize {
      add { add_OnCanResize(value); }
      remove { remove_OnCanResize(value); }
    }

    event ICommMonitor6Events_OnClickEventHandler ICommMonitor6Events_Event.OnClick {
      add { add_OnClick(value); }
      remove { remove_OnClick(value); }
    }

    event ICommMonitor6Events_OnConstrainedResizeEventHandler ICommMonitor6Events_Event.OnConstrainedResize {
      add { add_OnConstrainedResize(value); }
      remove { remove_OnConstrainedResize(value); }
    }

    event ICommMonitor6Events_OnDblClickEventHandler ICommMonitor6Events_Event.OnDblClick {
      add { add_OnDblClick(value); }
      remove { remove_OnDblClick(value); }
    }

    event ICommMonitor6Events_OnResizeEventHandler ICommMonitor6Events_Event.OnResize {
      add { add_OnResize(value); }
      remove { remove_OnResize(value); }
    }

    event ICommMonitor6Events_OnMonitorEventHandler ICommMonitor6Events_Event.OnMonitor {
      add { add_OnMonitor(value); }
      remove { remove_OnMonitor(value); }
    }

    event ICommMonitor6Events_OnAsciiEventHandler ICommMonitor6Events_Event.OnAscii {
      add { add_OnAscii(value); }
      remove { remove_OnAscii(value); }
    }
  }
}
