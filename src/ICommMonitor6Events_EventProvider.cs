/*
 * Bridges a COM object's outgoing event interface to .NET delegates for seven events. The object
 * passed to the constructor is kept as a connection point container. The first add_ call looks up
 * the connection point for the event interface, and every add_ advises a new sink helper, sets
 * only that event's delegate on it and keeps it in a list. A remove_ call finds the first helper
 * whose delegate for that event equals the handler and unadvises it by its cookie. When that was
 * the last helper, it releases the connection point and drops both the point and the list, so a
 * later add_ starts over through Init. All add_ and remove_ methods lock on the provider instance,
 * so one lock guards the list and the connection point.
 */
namespace CommMonitor6x {

  // Event Provider class for ICommMonitor6Events.
  internal sealed partial class ICommMonitor6Events_EventProvider : ICommMonitor6Events_Event, System.IDisposable {
    // Private class members
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
      m_ConnectionPointContainer;
    /// <summary>
    /// Sink helpers advised so far, across all seven events, in the order they were added. It is
    /// null before the first add and again after the last removal.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Connection point for the event interface. It is null until Init runs and again after the
    /// last helper is removed, which is how the add_ methods know to call Init.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint
      m_ConnectionPoint;

    // Private helper methods.
    private void Init() {
      // Get the connection point for our event interface.
      System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
      // IID of the event interface, built from its 16 bytes. FindConnectionPoint matches on this
      // value.
      System.Guid eventsGuid = new System.Guid(new byte[] {
        52, 227, 80, 46, 69, 61, 67, 71,
        160, 144, 89, 207, 76, 4, 216, 243 });
      // Asks the container for the point that serves this interface. The returned point is used
      // for every later Advise and Unadvise until it is released.
      m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out pCP);
      m_ConnectionPoint = pCP;

      // Initialize our event handler collection.
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    // Event OnCanResize
    public void add_OnCanResize(ICommMonitor6Events_OnCanResizeEventHandler
      handler) {
      // Locks on the provider itself, the same lock every add_ and remove_ method takes, so only
      // one thread at a time changes the list and the connection point. The finally block releases
      // the lock even if Advise throws.
      System.Threading.Monitor.Enter(this);
      try {
        // Lazy setup: the first add, or the first add after the last removal, gets the connection
        // point and a new empty list.
        if (m_ConnectionPoint == null) Init();

        // Advise a new event sink.
        ICommMonitor6Events_SinkHelper sinkHelper = new
          ICommMonitor6Events_SinkHelper();
        // Advise registers the helper as a sink and writes the cookie straight into its m_dwCookie
        // field, which remove_ needs to unadvise it. If Advise throws, the helper is never added
        // to the list.
        m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
        // Each helper carries one event's delegate, so adding the same handler twice makes two
        // helpers and two advised sinks.
        sinkHelper.m_OnCanResizeDelegate = handler;

        // Save our event sink in our internal collection.
        m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Undoes one add_OnCanResize for the handler. A handler added twice needs two removals, and a
    /// handler never added, or null, changes nothing.
    /// </summary>
    public void remove_OnCanResize(ICommMonitor6Events_OnCanResizeEventHandler
      handler) {
      System.Threading.Monitor.Enter(this);
      try {
        // The list is null before the first add and after the last removal, so there is nothing to
        // remove.
        if (m_aEventSinkHelpers != null) {
          // Count is read only once. This works because the loop breaks right after its single
          // RemoveAt, before any shifted index is read.
          int eventSinkCount = m_aEventSinkHelpers.Count;
          for (int index = 0; index < eventSinkCount; index++) {
            ICommMonitor6Events_SinkHelper sinkHelper =
              (ICommMonitor6Events_SinkHelper)m_aEventSinkHelpers[index];
            // Helpers made for other events have this field null and are skipped. Equals compares
            // delegates by target and method, so an equal but distinct delegate instance also
            // matches.
            if (sinkHelper.m_OnCanResizeDelegate != null &&
              sinkHelper.m_OnCanResizeDelegate.Equals(handler)) {
              // Remove this helper from our collection.
              m_aEventSinkHelpers.RemoveAt(index);

              // Unadvise from the source.
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              // eventSinkCount holds the size before RemoveAt, so 1 means the list is now empty.
              // Example: with two helpers, removing one leaves the point advised. Removing the
              // last one releases the COM point and nulls both fields, and the next add_ runs Init
              // again.
              if (eventSinkCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(
                  m_ConnectionPoint);

                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Stop at the first match, so each call undoes only one subscription.
              break;
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Event OnClick
    public void add_OnClick(ICommMonitor6Events_OnClickEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) Init();

        // Advise a new event sink.
        ICommMonitor6Events_SinkHelper sinkHelper = new
          ICommMonitor6Events_SinkHelper();
        m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
        // Only m_OnClickDelegate is set, so only remove_OnClick can later find this helper.
        sinkHelper.m_OnClickDelegate = handler;

        // Save our event sink in our internal collection.
        m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// The last-helper check counts helpers of every event, so removing the only click handler
    /// keeps the connection point while handlers for other events remain.
    /// </summary>
    public void remove_OnClick(ICommMonitor6Events_OnClickEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          int eventSinkCount = m_aEventSinkHelpers.Count;
          for (int index = 0; index < eventSinkCount; index++) {
            ICommMonitor6Events_SinkHelper sinkHelper =
              (ICommMonitor6Events_SinkHelper)m_aEventSinkHelpers[index];
            if (sinkHelper.m_OnClickDelegate != null &&
              sinkHelper.m_OnClickDelegate.Equals(handler)) {
              // Remove this helper from our collection.
              m_aEventSinkHelpers.RemoveAt(index);

              // Unadvise from the source.
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              // Example: with one OnClick helper and one OnResize helper the count is 2, so
              // removing the click handler leaves the point advised for the resize sink.
              if (eventSinkCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(
                  m_ConnectionPoint);

                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Event OnConstrainedResize
    public void add_OnConstrainedResize(
      ICommMonitor6Events_OnConstrainedResizeEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) Init();

        // Advise a new event sink.
        ICommMonitor6Events_SinkHelper sinkHelper = new
          ICommMonitor6Events_SinkHelper();
        m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
        // Subscribes through a separate sink even when other events already have sinks on the same
        // connection point.
        sinkHelper.m_OnConstrainedResizeDelegate = handler;

        // Save our event sink in our internal collection.
        m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Matches on m_OnConstrainedResizeDelegate; the remaining steps follow remove_OnCanResize.
    /// </summary>
    public void remove_OnConstrainedResize(
      ICommMonitor6Events_OnConstrainedResizeEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          int eventSinkCount = m_aEventSinkHelpers.Count;
          for (int index = 0; index < eventSinkCount; index++) {
            ICommMonitor6Events_SinkHelper sinkHelper =
              (ICommMonitor6Events_SinkHelper)m_aEventSinkHelpers[index];
            if (sinkHelper.m_OnConstrainedResizeDelegate != null &&
              sinkHelper.m_OnConstrainedResizeDelegate.Equals(handler)) {
              // Remove this helper from our collection.
              m_aEventSinkHelpers.RemoveAt(index);

              // Unadvise from the source.
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (eventSinkCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(
                  m_ConnectionPoint);

                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Event OnDblClick
    public void add_OnDblClick(ICommMonitor6Events_OnDblClickEventHandler
      handler) {
      System.Threading.Monitor.Enter(this);
      try {
        // Init is skipped when an earlier add_ for any event already set the connection point.
        if (m_ConnectionPoint == null) Init();

        // Advise a new event sink.
        ICommMonitor6Events_SinkHelper sinkHelper = new
          ICommMonitor6Events_SinkHelper();
        m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
        sinkHelper.m_OnDblClickDelegate = handler;

        // Save our event sink in our internal collection.
        m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// The search runs in insertion order, so when a handler was added twice, the earlier helper is
    /// unadvised first.
    /// </summary>
    public void remove_OnDblClick(ICommMonitor6Events_OnDblClickEventHandler
      handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          int eventSinkCount = m_aEventSinkHelpers.Count;
          for (int index = 0; index < eventSinkCount; index++) {
            ICommMonitor6Events_SinkHelper sinkHelper =
              (ICommMonitor6Events_SinkHelper)m_aEventSinkHelpers[index];
            if (sinkHelper.m_OnDblClickDelegate != null &&
              sinkHelper.m_OnDblClickDelegate.Equals(handler)) {
              // Remove this helper from our collection.
              m_aEventSinkHelpers.RemoveAt(index);

              // Unadvise from the source.
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (eventSinkCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(
                  m_ConnectionPoint);

                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Event OnResize
    public void add_OnResize(ICommMonitor6Events_OnResizeEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) Init();

        // Advise a new event sink.
        ICommMonitor6Events_SinkHelper sinkHelper = new
          ICommMonitor6Events_SinkHelper();
        m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
        // m_OnResizeDelegate is separate from the OnCanResize and OnConstrainedResize fields, and
        // each remove_ looks only at its own field.
        sinkHelper.m_OnResizeDelegate = handler;

        // Save our event sink in our internal collection.
        m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    public void remove_OnResize(ICommMonitor6Events_OnResizeEventHandler
      handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          int eventSinkCount = m_aEventSinkHelpers.Count;
          for (int index = 0; index < eventSinkCount; index++) {
            ICommMonitor6Events_SinkHelper sinkHelper =
              (ICommMonitor6Events_SinkHelper)m_aEventSinkHelpers[index];
            if (sinkHelper.m_OnResizeDelegate != null &&
              sinkHelper.m_OnResizeDelegate.Equals(handler)) {
              // Remove this helper from our collection.
              m_aEventSinkHelpers.RemoveAt(index);

              // Unadvise from the source.
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (eventSinkCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(
                  m_ConnectionPoint);

                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Event OnMonitor
    public void add_OnMonitor(ICommMonitor6Events_OnMonitorEventHandler
      handler) {
      System.Threading.Monitor.Enter(this);
      try {
        // Because this test runs under the lock, two threads adding at once cannot both run Init.
        if (m_ConnectionPoint == null) Init();

        // Advise a new event sink.
        ICommMonitor6Events_SinkHelper sinkHelper = new
          ICommMonitor6Events_SinkHelper();
        m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
        sinkHelper.m_OnMonitorDelegate = handler;

        // Save our event sink in our internal collection.
        m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// As with the other remove_ methods, a handler that is not found is a silent no-op.
    /// </summary>
    public void remove_OnMonitor(ICommMonitor6Events_OnMonitorEventHandler
      handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          int eventSinkCount = m_aEventSinkHelpers.Count;
          for (int index = 0; index < eventSinkCount; index++) {
            ICommMonitor6Events_SinkHelper sinkHelper =
              (ICommMonitor6Events_SinkHelper)m_aEventSinkHelpers[index];
            if (sinkHelper.m_OnMonitorDelegate != null &&
              sinkHelper.m_OnMonitorDelegate.Equals(handler)) {
              // Remove this helper from our collection.
              m_aEventSinkHelpers.RemoveAt(index);

              // Unadvise from the source.
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (eventSinkCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(
                  m_ConnectionPoint);

                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Event OnAscii
    public void add_OnAscii(ICommMonitor6Events_OnAsciiEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_ConnectionPoint == null) Init();

        // Advise a new event sink.
        ICommMonitor6Events_SinkHelper sinkHelper = new
          ICommMonitor6Events_SinkHelper();
        m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
        sinkHelper.m_OnAsciiDelegate = handler;

        // Save our event sink in our internal collection.
        m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Matches on m_OnAsciiDelegate. After the last helper of any event is removed, both fields are
    /// null and a further remove returns at the null check.
    /// </summary>
    public void remove_OnAscii(ICommMonitor6Events_OnAsciiEventHandler handler)
      {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          int eventSinkCount = m_aEventSinkHelpers.Count;
          for (int index = 0; index < eventSinkCount; index++) {
            ICommMonitor6Events_SinkHelper sinkHelper =
              (ICommMonitor6Events_SinkHelper)m_aEventSinkHelpers[index];
            if (sinkHelper.m_OnAsciiDelegate != null &&
              sinkHelper.m_OnAsciiDelegate.Equals(handler)) {
              // Remove this helper from our collection.
              m_aEventSinkHelpers.RemoveAt(index);

              // Unadvise from the source.
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (eventSinkCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(
                  m_ConnectionPoint);

                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Constructor
    public ICommMonitor6Events_EventProvider(object container) {
      // Only stores the container cast to IConnectionPointContainer. The cast throws
      // InvalidCastException if the object lacks that interface, and no connection point is looked
      // up until the first add.
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
    }

    // Implements System.IDisposable.Dispose
    public void Dispose() {
      // Calls this class's Finalize method, then suppresses finalization so the garbage collector
      // does not call the finalizer for this object later.
      Finalize();
      System.GC.SuppressFinalize(this);
    }
  }
}
