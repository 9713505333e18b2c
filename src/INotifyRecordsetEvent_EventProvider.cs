/*
 * Bridges COM connection-point events to .NET delegates. Each add creates a sink helper holding
 * one handler and advises it on a single connection point, found lazily in the container passed to
 * the constructor; each remove unadvises the first matching sink. Init looks up the connection
 * point by the event interface GUID and creates the sink list, and the first add on any of the
 * four events triggers it. Removing the last sink or calling Dispose unadvises, releases the
 * connection point and nulls both fields, so a later add starts over. Adds, removes and Cleanup
 * all lock on the instance, so the connection point and the list always change together.
 */
namespace ZendeZo {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  using System.Collections;
  
  internal sealed partial class INotifyRecordsetEvent_EventProvider : INotifyRecordsetEvent_Event, IDisposable {

    
    /// <summary>
    /// Set once by the constructor and never replaced; Init reads it each time the connection point
    /// has to be looked up again.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;

    /// <summary>
    /// One entry per successful add, shared by all four events; it is null exactly when
    /// m_ConnectionPoint is null, which Cleanup relies on when it reads Count.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Null until the first add and again after the last sink is removed or Cleanup runs; the add
    /// methods test it to decide whether Init must run.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Runs under the caller's lock; it replaces both fields, so it must only be called while
    /// m_ConnectionPoint is null, or sinks already listed would be lost.
    /// </summary>
    private void Init() {
      IConnectionPoint connectionPoint = null;
      Guid eventsGuid;
      eventsGuid = new Guid(new byte[] {
                177, 
                210, 
                228, 
                218, 
                28, 
                135, 
                213, 
                17, 
                177, 
                255, 
                0, 
                192, 
                79, 
                137, 
                250, 
                33});

      // The GUID bytes above are passed by reference as the interface ID the container must have a
      // connection point for.
      this.m_ConnectionPointContainer.FindConnectionPoint(
                                                          ref eventsGuid, 
                                                          out connectionPoint);
      this.m_ConnectionPoint = connectionPoint;
      // A fresh list is created here because remove and Cleanup set it to null whenever they
      // release the connection point.
      this.m_aEventSinkHelpers = new ArrayList();
      return;
    }

    /// <summary>
    /// Every call advises a new sink, even for a handler already added, so adding the same handler
    /// twice makes it run twice per event.
    /// </summary>
    public void add_ChangeRecord(INotifyRecordsetEvent_ChangeRecordEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if ((m_ConnectionPoint == null)) {
          Init();
        }

        INotifyRecordsetEvent_SinkHelper sinkHelper = new INotifyRecordsetEvent_SinkHelper();
        System.Int32 cookie = 0;
        // Advise runs before the sink is listed, so if it throws, no cookie is stored and the sink
        // never enters the list.
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_ChangeRecordDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
      return;
    }

    /// <summary>
    /// Removes only the first sink whose ChangeRecord delegate equals the handler; an unknown
    /// handler, or any call before the first add, does nothing.
    /// </summary>
    public void remove_ChangeRecord(INotifyRecordsetEvent_ChangeRecordEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          // Count is taken before RemoveAt, so below it still includes the sink being removed.
          System.Int32 count = m_aEventSinkHelpers.Count;
          for (System.Int32 index = 0; index < count; index++) {
            INotifyRecordsetEvent_SinkHelper sinkHelper = ((INotifyRecordsetEvent_SinkHelper)(m_aEventSinkHelpers[index]));
            if ((sinkHelper.m_ChangeRecordDelegate != null) && sinkHelper.m_ChangeRecordDelegate.Equals(handler)) {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              // With count 1 the list held only this sink and is now empty, so the connection
              // point is released and both fields are nulled. With count 3, two sinks remain and
              // stay advised.
              if (count <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
              }
              // The break ends the loop after one removal, so the loop never indexes past the
              // shortened list. If a handler was added twice, with cookies A then B, one remove
              // unadvises A and the handler still fires through B.
              break;
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
      return;
    }

    /// <summary>
    /// Same steps as add_ChangeRecord, but the handler goes into the sink's ChangeFieldValue
    /// delegate.
    /// </summary>
    public void add_ChangeFieldValue(INotifyRecordsetEvent_ChangeFieldValueEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if ((m_ConnectionPoint == null)) {
          Init();
        }

        INotifyRecordsetEvent_SinkHelper sinkHelper = new INotifyRecordsetEvent_SinkHelper();
        System.Int32 cookie = 0;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_ChangeFieldValueDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
      return;
    }

    /// <summary>
    /// Matches only on the ChangeFieldValue delegate, so a sink added for another event is never
    /// removed here even if it holds the same handler object.
    /// </summary>
    public void remove_ChangeFieldValue(INotifyRecordsetEvent_ChangeFieldValueEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          System.Int32 count = m_aEventSinkHelpers.Count;
          for (System.Int32 index = 0; index < count; index++) {
            INotifyRecordsetEvent_SinkHelper sinkHelper = ((INotifyRecordsetEvent_SinkHelper)(m_aEventSinkHelpers[index]));
            if ((sinkHelper.m_ChangeFieldValueDelegate != null) && sinkHelper.m_ChangeFieldValueDelegate.Equals(handler)) {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (count <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
      return;
    }

    /// <summary>
    /// Same steps as add_ChangeRecord, storing the handler as the sink's PrintRecords delegate.
    /// </summary>
    public void add_PrintRecords(INotifyRecordsetEvent_PrintRecordsEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if ((m_ConnectionPoint == null)) {
          Init();
        }

        INotifyRecordsetEvent_SinkHelper sinkHelper = new INotifyRecordsetEvent_SinkHelper();
        System.Int32 cookie = 0;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_PrintRecordsDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
      return;
    }

    /// <summary>
    /// Same search and last-sink release as remove_ChangeRecord, matching the PrintRecords
    /// delegate.
    /// </summary>
    public void remove_PrintRecords(INotifyRecordsetEvent_PrintRecordsEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          System.Int32 count = m_aEventSinkHelpers.Count;
          for (System.Int32 index = 0; index < count; index++) {
            INotifyRecordsetEvent_SinkHelper sinkHelper = ((INotifyRecordsetEvent_SinkHelper)(m_aEventSinkHelpers[index]));
            if ((sinkHelper.m_PrintRecordsDelegate != null) && sinkHelper.m_PrintRecordsDelegate.Equals(handler)) {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (count <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
      return;
    }

    /// <summary>
    /// Same steps as add_ChangeRecord, storing the handler as the sink's PrinterSetup delegate.
    /// </summary>
    public void add_PrinterSetup(INotifyRecordsetEvent_PrinterSetupEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if ((m_ConnectionPoint == null)) {
          Init();
        }

        INotifyRecordsetEvent_SinkHelper sinkHelper = new INotifyRecordsetEvent_SinkHelper();
        System.Int32 cookie = 0;
        m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_PrinterSetupDelegate = handler;
        m_aEventSinkHelpers.Add(sinkHelper);
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
      return;
    }

    /// <summary>
    /// Same search and last-sink release as remove_ChangeRecord, matching the PrinterSetup
    /// delegate.
    /// </summary>
    public void remove_PrinterSetup(INotifyRecordsetEvent_PrinterSetupEventHandler handler) {
      System.Threading.Monitor.Enter(this);
      try {
        if (m_aEventSinkHelpers != null) {
          System.Int32 count = m_aEventSinkHelpers.Count;
          for (System.Int32 index = 0; index < count; index++) {
            INotifyRecordsetEvent_SinkHelper sinkHelper = ((INotifyRecordsetEvent_SinkHelper)(m_aEventSinkHelpers[index]));
            if ((sinkHelper.m_PrinterSetupDelegate != null) && sinkHelper.m_PrinterSetupDelegate.Equals(handler)) {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (count <= 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
      return;
    }

    /// <summary>
    /// The cast throws if the object lacks IConnectionPointContainer. A null container passes the
    /// cast and fails only when the first add calls Init.
    /// </summary>
    public INotifyRecordsetEvent_EventProvider(Object container) {
      this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
      return;
    }

    /// <summary>
    /// Cleanup unadvises all remaining sinks under the lock; a later add would still reconnect
    /// through Init.
    /// </summary>
    public void Dispose() {
      this.Cleanup();
      System.GC.SuppressFinalize(this);
      return;
    }
  }
}

namespace ZendeZo {
  internal sealed partial class INotifyRecordsetEvent_EventProvider {

    /// <summary>
    /// Each explicit interface event forwards to the public add_ or remove_ method, so both paths
    /// share the same lock and sink list.
    /// </summary>
    event INotifyRecordsetEvent_ChangeRecordEventHandler INotifyRecordsetEvent_Event.ChangeRecord {
      add { add_ChangeRecord(value); }
      remove { remove_ChangeRecord(value); }
    }

    event INotifyRecordsetEvent_ChangeFieldValueEventHandler INotifyRecordsetEvent_Event.ChangeFieldValue {
      add { add_ChangeFieldValue(value); }
      remove { remove_ChangeFieldValue(value); }
    }

    event INotifyRecordsetEvent_PrintRecordsEventHandler INotifyRecordsetEvent_Event.PrintRecords {
      add { add_PrintRecords(value); }
      remove { remove_PrintRecords(value); }
    }

    event INotifyRecordsetEvent_PrinterSetupEventHandler INotifyRecordsetEvent_Event.PrinterSetup {
      add { add_PrinterSetup(value); }
      remove { remove_PrinterSetup(value); }
    }

    /// <summary>
    /// Unadvises every listed sink and releases the connection point, so that a later add
    /// reconnects through Init.
    /// </summary>
    private void Cleanup() {
      System.Threading.Monitor.Enter(this);
      try {
        // A non-null connection point implies a non-null list, since Init sets both and every
        // release path clears both.
        if (m_ConnectionPoint != null) {
          System.Int32 count = m_aEventSinkHelpers.Count;
          for (System.Int32 index = 0; index < count; index++) {
            INotifyRecordsetEvent_SinkHelper sinkHelper = ((INotifyRecordsetEvent_SinkHelper)(m_aEventSinkHelpers[index]));
            // Each cookie was stored right after its own Advise, so every listed sink is unadvised
            // exactly once before the release below.
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          }
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
          this.m_ConnectionPoint = null;
          this.m_aEventSinkHelpers = null;
        }
      }
      finally {
        System.Threading.Monitor.Exit(this);
      }
      return;
    }
  }
}
