/*
 * Bridges COM connection-point events from STEM detector objects to .NET delegates. A sink helper
 * implements a COM event interface and forwards each callback to the delegate field set for it,
 * doing nothing when that field is null. An event provider, built on the source object as a
 * connection-point container, looks up the connection point lazily on the first handler added,
 * then advises one new sink per added handler and keeps the sinks with their cookies in one list.
 * Removing a handler unadvises its sink, and removing the last sink of any kind releases the
 * connection point so a later add starts over with a fresh lookup. Provider state is guarded by
 * locking the provider instance, and Dispose tears down whatever sinks remain.
 */
namespace IomAcquisitionStemRCW {
    using System;
    
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM sees the sink only
    /// through the event interface it implements; FHidden marks the type hidden in type libraries.
    /// The segment provider creates one of these per added handler and fills exactly one delegate
    /// field.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IStemDetectorSegmentEvents_SinkHelper : IStemDetectorSegmentEvents {
        
        /// <summary>
        /// Set only by add_GainChanged, as the sole handler of its sink; remove_GainChanged clears
        /// it and takes the sink out of the list once it becomes null.
        /// </summary>
        public IStemDetectorSegmentEvents_GainChangedEventHandler m_GainChangedDelegate;

        /// <summary>
        /// Same role for offset events; a sink made for gain leaves this null, so offset callbacks
        /// reaching that sink are dropped.
        /// </summary>
        public IStemDetectorSegmentEvents_OffsetChangedEventHandler m_OffsetChangedDelegate;

        /// <summary>
        /// Cookie returned by Advise for this sink, kept so Unadvise can disconnect exactly this
        /// sink; zero until the provider stores the real value.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the event source through the connection point. Every advised sink receives
        /// every callback of the interface, so the null check is what makes a sink answer only the
        /// event it was made for.
        /// </summary>
        public void GainChanged(double newVal) {
            if ((this.m_GainChangedDelegate != null)) {
                this.m_GainChangedDelegate(newVal);
            }
        }
        
        /// <summary>
        /// Forwards the new offset to the handler; with a null field the call returns without
        /// effect, which is the normal case for sinks added for gain.
        /// </summary>
        public void OffsetChanged(double newVal) {
            if ((this.m_OffsetChangedDelegate != null)) {
                this.m_OffsetChangedDelegate(newVal);
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly creates sinks; the explicit nulls and zero match
        /// the field defaults.
        /// </summary>
        internal IStemDetectorSegmentEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_GainChangedDelegate = null;
            this.m_OffsetChangedDelegate = null;
        }
    }
    
    internal sealed partial class IStemDetectorSegmentEvents_EventProvider : IStemDetectorSegmentEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak so the provider does not keep the COM source alive; the container is read only in
        /// Init.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Sinks currently advised, in add order, shared by both events of this provider. Null
        /// before the first add and again after the last sink is removed or Finalize runs; the
        /// remove_ methods treat null as nothing to remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point for the segment event interface; null means not looked up yet or
        /// already released, and that null state decides whether an add_ method must call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for IStemDetectorSegmentEvents. The container is
        /// reached through the weak reference, so it must still be alive; if it has been collected,
        /// Target is null and the call fails. This runs only while m_ConnectionPoint is null, which
        /// is at start or after the last sink was removed, so the fresh list never drops live
        /// sinks.
        /// </summary>
        private void Init() {
            // The interface type's GUID serves as the IID passed to FindConnectionPoint.
            System.Guid iid = typeof(IStemDetectorSegmentEvents).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Adds a gain handler by advising a new sink that holds only this handler. Adding the same
        /// handler twice advises two sinks, so the source calls it twice per event and two removes
        /// are needed. The lock keeps the lazy Init and the list update atomic against other add_,
        /// remove_ and Finalize calls.
        /// </summary>
        public void add_GainChanged(IStemDetectorSegmentEvents_GainChangedEventHandler value) {
            lock (this) {
                int dwCookie;
                IStemDetectorSegmentEvents_SinkHelper EvSink;
                // First handler since construction or since the last release: look up the
                // connection point and start an empty list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                EvSink = new IStemDetectorSegmentEvents_SinkHelper();
                // Advise comes before the list add, so if it throws, the sink never enters the
                // list, though a connection point found by Init stays set.
                this.m_ConnectionPoint.Advise(EvSink, out dwCookie);
                // Stored so a later remove_ call or Finalize can Unadvise this sink.
                EvSink.m_dwCookie = dwCookie;
                // Combine of a null field with value yields value itself, so the sink ends up
                // holding exactly this handler.
                EvSink.m_GainChangedDelegate = ((IStemDetectorSegmentEvents_GainChangedEventHandler)(System.Delegate.Combine(EvSink.m_GainChangedDelegate, value)));
                this.m_aEventSinkHelpers.Add(EvSink);
            }
        }
        
        /// <summary>
        /// Removes one subscription of value: scans sinks in add order and stops at the first whose
        /// gain delegate becomes null once value is removed. Sinks made for offset have a null gain
        /// field and are skipped. A handler that was never added, or a call with no sinks, changes
        /// nothing.
        /// </summary>
        public void remove_GainChanged(IStemDetectorSegmentEvents_GainChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index;
                    IStemDetectorSegmentEvents_SinkHelper EvSink;
                    // Count is read once; that is enough because the loop stops right after its
                    // single RemoveAt.
                    int Count = this.m_aEventSinkHelpers.Count;
                    Index = 0;
                    if ((0 < Count)) {
                        do {
                            EvSink = ((IStemDetectorSegmentEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            // Non-null means this sink was made by add_GainChanged;
                            // Delegate.Remove returns the field unchanged when value is not in it,
                            // so a sink whose handler does not contain value keeps it and stays in
                            // the list.
                            if ((EvSink.m_GainChangedDelegate != null)) {
                                EvSink.m_GainChangedDelegate = ((IStemDetectorSegmentEvents_GainChangedEventHandler)(System.Delegate.Remove(EvSink.m_GainChangedDelegate, value)));
                                if ((EvSink.m_GainChangedDelegate == null)) {
                                    this.m_aEventSinkHelpers.RemoveAt(Index);
                                    this.m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                                    // Count is the size before RemoveAt, so 1 means the list is
                                    // now empty. Example: with one gain sink, Count is 1, so after
                                    // its removal the connection point is released and both fields
                                    // are nulled, and the next add_ runs Init again. With a gain
                                    // and an offset sink, Count is 2 and the connection point
                                    // stays.
                                    if ((Count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    // Only one subscription goes per call, and the loop never
                                    // indexes the list again after RemoveAt shifted later items
                                    // down.
                                    break;
                                }
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }
        
        /// <summary>
        /// Same scheme as add_GainChanged for offset handlers; both events share one connection
        /// point and list, so a gain sink keeps the connection alive while offset sinks come and
        /// go.
        /// </summary>
        public void add_OffsetChanged(IStemDetectorSegmentEvents_OffsetChangedEventHandler value) {
            lock (this) {
                int dwCookie;
                IStemDetectorSegmentEvents_SinkHelper EvSink;
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                EvSink = new IStemDetectorSegmentEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(EvSink, out dwCookie);
                EvSink.m_dwCookie = dwCookie;
                EvSink.m_OffsetChangedDelegate = ((IStemDetectorSegmentEvents_OffsetChangedEventHandler)(System.Delegate.Combine(EvSink.m_OffsetChangedDelegate, value)));
                this.m_aEventSinkHelpers.Add(EvSink);
            }
        }
        
        /// <summary>
        /// Mirror of remove_GainChanged that looks only at offset fields. Example: list [gain sink
        /// A, offset sink B], remove h equal to B's handler: index 0 is skipped because A's offset
        /// field is null, index 1 matches, B is removed and unadvised, Count was 2 so the
        /// connection point stays, and the loop breaks.
        /// </summary>
        public void remove_OffsetChanged(IStemDetectorSegmentEvents_OffsetChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index;
                    IStemDetectorSegmentEvents_SinkHelper EvSink;
                    int Count = this.m_aEventSinkHelpers.Count;
                    Index = 0;
                    if ((0 < Count)) {
                        do {
                            EvSink = ((IStemDetectorSegmentEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if ((EvSink.m_OffsetChangedDelegate != null)) {
                                EvSink.m_OffsetChangedDelegate = ((IStemDetectorSegmentEvents_OffsetChangedEventHandler)(System.Delegate.Remove(EvSink.m_OffsetChangedDelegate, value)));
                                if ((EvSink.m_OffsetChangedDelegate == null)) {
                                    this.m_aEventSinkHelpers.RemoveAt(Index);
                                    this.m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                                    // Last sink gone: release the COM connection point and drop
                                    // the list so the next add_ starts from a fresh lookup.
                                    if ((Count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if container does not implement
        /// IConnectionPointContainer, so a wrong container fails here rather than at the first add.
        /// No connection point is looked up yet.
        /// </summary>
        public IStemDetectorSegmentEvents_EventProvider(object container) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)));
        }
        
        /// <summary>
        /// Runs this instance's Finalize through reflection. Finalize is a plain method that the
        /// collector never runs, so SuppressFinalize has nothing to suppress.
        /// </summary>
        public void Dispose() {
            // GetMethod finds the private Finalize declared in the other part of this partial
            // class; Invoke wraps any exception it throws in TargetInvocationException.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class IStemDetectorSegmentEvents_EventProvider {
        
        /// <summary>
        /// Explicit implementation, so += and -= on these events work only through an
        /// IStemDetectorSegmentEvents_Event reference; each accessor forwards to the matching add_
        /// or remove_ method, which takes the lock.
        /// </summary>
        event IStemDetectorSegmentEvents_GainChangedEventHandler IStemDetectorSegmentEvents_Event.GainChanged {
            add {
                this.add_GainChanged(value);
            }
            remove {
                this.remove_GainChanged(value);
            }
        }
        
        /// <summary>
        /// Offset counterpart; routes to add_OffsetChanged and remove_OffsetChanged.
        /// </summary>
        event IStemDetectorSegmentEvents_OffsetChangedEventHandler IStemDetectorSegmentEvents_Event.OffsetChanged {
            add {
                this.add_OffsetChanged(value);
            }
            remove {
                this.remove_OffsetChanged(value);
            }
        }
        
        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point, which leaves
        /// the provider as it was before the first add_. Dispose reaches it by reflection.
        /// </summary>
        private void Finalize() {
            lock (this) {
                // Null means never started or already torn down, so a second Dispose does nothing.
                if ((this.m_ConnectionPoint != null)) {
                    // The list is non-null whenever the connection point is, since Init sets both
                    // and every teardown nulls both.
                    foreach (IStemDetectorSegmentEvents_SinkHelper EvSink in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                    }
                    // After every cookie is unadvised, the wrapper's reference to the connection
                    // point is released now instead of at collection.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
    
    /// <summary>
    /// Sink for the whole-detector event interface, with six callbacks. Built like the segment
    /// sink: each instance holds one non-null delegate, set by one add_ method of
    /// IStemDetectorEvents_EventProvider.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IStemDetectorEvents_SinkHelper : IStemDetectorEvents {
        
        /// <summary>
        /// Set by add_IsAvailableChanged; the six delegate fields map one to one onto the six
        /// callbacks of IStemDetectorEvents.
        /// </summary>
        public IStemDetectorEvents_IsAvailableChangedEventHandler m_IsAvailableChangedDelegate;

        public IStemDetectorEvents_IsEnabledChangedEventHandler m_IsEnabledChangedDelegate;

        public IStemDetectorEvents_InsertionStateChangedEventHandler m_InsertionStateChangedDelegate;

        public IStemDetectorEvents_GainChangedEventHandler m_GainChangedDelegate;

        public IStemDetectorEvents_OffsetChangedEventHandler m_OffsetChangedDelegate;

        public IStemDetectorEvents_CollectionAngleRangeChangedEventHandler m_CollectionAngleRangeChangedDelegate;

        /// <summary>
        /// Advise cookie, read by the remove_ methods and Finalize for Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Every sink advised on this interface gets all six callbacks, and only the sink whose
        /// matching field is set forwards. Example: a sink added by add_GainChanged ignores
        /// IsAvailableChanged calls because its availability field is null.
        /// </summary>
        public void IsAvailableChanged(bool IsAvailable) {
            if ((this.m_IsAvailableChangedDelegate != null)) {
                this.m_IsAvailableChangedDelegate(IsAvailable);
            }
        }
        
        public void IsEnabledChanged(bool IsEnabled) {
            if ((this.m_IsEnabledChangedDelegate != null)) {
                this.m_IsEnabledChangedDelegate(IsEnabled);
            }
        }
        
        /// <summary>
        /// The insertion state value is passed to the handler unchanged.
        /// </summary>
        public void InsertionStateChanged(IomAcquisitionCoreRCW.DetectorInsertionState pValue) {
            if ((this.m_InsertionStateChangedDelegate != null)) {
                this.m_InsertionStateChangedDelegate(pValue);
            }
        }
        
        public void GainChanged(double newVal) {
            if ((this.m_GainChangedDelegate != null)) {
                this.m_GainChangedDelegate(newVal);
            }
        }
        
        public void OffsetChanged(double newVal) {
            if ((this.m_OffsetChangedDelegate != null)) {
                this.m_OffsetChangedDelegate(newVal);
            }
        }
        
        /// <summary>
        /// Forwards the range object argument to the handler when one is set.
        /// </summary>
        public void CollectionAngleRangeChanged(Rendario.Common.gen.RangeFloat pIRangeFloat) {
            if ((this.m_CollectionAngleRangeChangedDelegate != null)) {
                this.m_CollectionAngleRangeChangedDelegate(pIRangeFloat);
            }
        }
        
        /// <summary>
        /// Starts with no handler and cookie zero; the provider sets one delegate and the cookie
        /// right after Advise.
        /// </summary>
        internal IStemDetectorEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_IsAvailableChangedDelegate = null;
            this.m_IsEnabledChangedDelegate = null;
            this.m_InsertionStateChangedDelegate = null;
            this.m_GainChangedDelegate = null;
            this.m_OffsetChangedDelegate = null;
            this.m_CollectionAngleRangeChangedDelegate = null;
        }
    }
    
    internal sealed partial class IStemDetectorEvents_EventProvider : IStemDetectorEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak reference to the source; only Init reads its Target.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// One list for all six events: each add_ method appends a sink, and each remove_ method
        /// scans it for sinks of its own event only.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until the first add_ call and again after the last sink goes.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same lookup as in the segment provider, for the whole-detector event interface. The
        /// container must still be alive here.
        /// </summary>
        private void Init() {
            System.Guid iid = typeof(IStemDetectorEvents).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Advises a new sink holding only this availability handler; like each add_ method here,
        /// it runs Init first when no connection point is held.
        /// </summary>
        public void add_IsAvailableChanged(IStemDetectorEvents_IsAvailableChangedEventHandler value) {
            lock (this) {
                int dwCookie;
                IStemDetectorEvents_SinkHelper EvSink;
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                EvSink = new IStemDetectorEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(EvSink, out dwCookie);
                EvSink.m_dwCookie = dwCookie;
                EvSink.m_IsAvailableChangedDelegate = ((IStemDetectorEvents_IsAvailableChangedEventHandler)(System.Delegate.Combine(EvSink.m_IsAvailableChangedDelegate, value)));
                this.m_aEventSinkHelpers.Add(EvSink);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose availability handler equals value, and releases the
        /// connection point when that sink was the only one left of any event kind.
        /// </summary>
        public void remove_IsAvailableChanged(IStemDetectorEvents_IsAvailableChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index;
                    IStemDetectorEvents_SinkHelper EvSink;
                    int Count = this.m_aEventSinkHelpers.Count;
                    Index = 0;
                    if ((0 < Count)) {
                        do {
                            EvSink = ((IStemDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if ((EvSink.m_IsAvailableChangedDelegate != null)) {
                                EvSink.m_IsAvailableChangedDelegate = ((IStemDetectorEvents_IsAvailableChangedEventHandler)(System.Delegate.Remove(EvSink.m_IsAvailableChangedDelegate, value)));
                                if ((EvSink.m_IsAvailableChangedDelegate == null)) {
                                    this.m_aEventSinkHelpers.RemoveAt(Index);
                                    this.m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                                    // Count covers sinks of all six events, so the connection
                                    // point is released only when no handler of any kind remains.
                                    if ((Count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }
        
        /// <summary>
        /// Enabled-state counterpart of add_IsAvailableChanged, with its own new sink and cookie.
        /// </summary>
        public void add_IsEnabledChanged(IStemDetectorEvents_IsEnabledChangedEventHandler value) {
            lock (this) {
                int dwCookie;
                IStemDetectorEvents_SinkHelper EvSink;
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                EvSink = new IStemDetectorEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(EvSink, out dwCookie);
                EvSink.m_dwCookie = dwCookie;
                EvSink.m_IsEnabledChangedDelegate = ((IStemDetectorEvents_IsEnabledChangedEventHandler)(System.Delegate.Combine(EvSink.m_IsEnabledChangedDelegate, value)));
                this.m_aEventSinkHelpers.Add(EvSink);
            }
        }
        
        /// <summary>
        /// Scans only enabled-state fields; sinks of the other five events are skipped by the null
        /// check.
        /// </summary>
        public void remove_IsEnabledChanged(IStemDetectorEvents_IsEnabledChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index;
                    IStemDetectorEvents_SinkHelper EvSink;
                    int Count = this.m_aEventSinkHelpers.Count;
                    Index = 0;
                    if ((0 < Count)) {
                        do {
                            EvSink = ((IStemDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if ((EvSink.m_IsEnabledChangedDelegate != null)) {
                                EvSink.m_IsEnabledChangedDelegate = ((IStemDetectorEvents_IsEnabledChangedEventHandler)(System.Delegate.Remove(EvSink.m_IsEnabledChangedDelegate, value)));
                                if ((EvSink.m_IsEnabledChangedDelegate == null)) {
                                    this.m_aEventSinkHelpers.RemoveAt(Index);
                                    this.m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                                    if ((Count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }
        
        /// <summary>
        /// Adds an insertion-state handler through its own new sink and cookie.
        /// </summary>
        public void add_InsertionStateChanged(IStemDetectorEvents_InsertionStateChangedEventHandler value) {
            lock (this) {
                int dwCookie;
                IStemDetectorEvents_SinkHelper EvSink;
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                EvSink = new IStemDetectorEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(EvSink, out dwCookie);
                EvSink.m_dwCookie = dwCookie;
                EvSink.m_InsertionStateChangedDelegate = ((IStemDetectorEvents_InsertionStateChangedEventHandler)(System.Delegate.Combine(EvSink.m_InsertionStateChangedDelegate, value)));
                this.m_aEventSinkHelpers.Add(EvSink);
            }
        }
        
        /// <summary>
        /// Removes one insertion-state subscription per call; a handler added twice needs two
        /// calls.
        /// </summary>
        public void remove_InsertionStateChanged(IStemDetectorEvents_InsertionStateChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index;
                    IStemDetectorEvents_SinkHelper EvSink;
                    int Count = this.m_aEventSinkHelpers.Count;
                    Index = 0;
                    if ((0 < Count)) {
                        do {
                            EvSink = ((IStemDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if ((EvSink.m_InsertionStateChangedDelegate != null)) {
                                EvSink.m_InsertionStateChangedDelegate = ((IStemDetectorEvents_InsertionStateChangedEventHandler)(System.Delegate.Remove(EvSink.m_InsertionStateChangedDelegate, value)));
                                if ((EvSink.m_InsertionStateChangedDelegate == null)) {
                                    this.m_aEventSinkHelpers.RemoveAt(Index);
                                    this.m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                                    if ((Count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }
        
        /// <summary>
        /// Gain handler for the whole detector; this provider keeps its own connection point and
        /// list apart from the segment provider.
        /// </summary>
        public void add_GainChanged(IStemDetectorEvents_GainChangedEventHandler value) {
            lock (this) {
                int dwCookie;
                IStemDetectorEvents_SinkHelper EvSink;
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                EvSink = new IStemDetectorEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(EvSink, out dwCookie);
                EvSink.m_dwCookie = dwCookie;
                EvSink.m_GainChangedDelegate = ((IStemDetectorEvents_GainChangedEventHandler)(System.Delegate.Combine(EvSink.m_GainChangedDelegate, value)));
                this.m_aEventSinkHelpers.Add(EvSink);
            }
        }
        
        /// <summary>
        /// Same scan as the other remove_ methods, keyed on the gain field.
        /// </summary>
        public void remove_GainChanged(IStemDetectorEvents_GainChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index;
                    IStemDetectorEvents_SinkHelper EvSink;
                    int Count = this.m_aEventSinkHelpers.Count;
                    Index = 0;
                    if ((0 < Count)) {
                        do {
                            EvSink = ((IStemDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if ((EvSink.m_GainChangedDelegate != null)) {
                                EvSink.m_GainChangedDelegate = ((IStemDetectorEvents_GainChangedEventHandler)(System.Delegate.Remove(EvSink.m_GainChangedDelegate, value)));
                                if ((EvSink.m_GainChangedDelegate == null)) {
                                    this.m_aEventSinkHelpers.RemoveAt(Index);
                                    this.m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                                    if ((Count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }
        
        /// <summary>
        /// Offset handler; same advise-then-store order, so the cookie is set before the sink
        /// enters the list.
        /// </summary>
        public void add_OffsetChanged(IStemDetectorEvents_OffsetChangedEventHandler value) {
            lock (this) {
                int dwCookie;
                IStemDetectorEvents_SinkHelper EvSink;
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                EvSink = new IStemDetectorEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(EvSink, out dwCookie);
                EvSink.m_dwCookie = dwCookie;
                EvSink.m_OffsetChangedDelegate = ((IStemDetectorEvents_OffsetChangedEventHandler)(System.Delegate.Combine(EvSink.m_OffsetChangedDelegate, value)));
                this.m_aEventSinkHelpers.Add(EvSink);
            }
        }
        
        /// <summary>
        /// Keyed on the offset field; stops after one match.
        /// </summary>
        public void remove_OffsetChanged(IStemDetectorEvents_OffsetChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index;
                    IStemDetectorEvents_SinkHelper EvSink;
                    int Count = this.m_aEventSinkHelpers.Count;
                    Index = 0;
                    if ((0 < Count)) {
                        do {
                            EvSink = ((IStemDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if ((EvSink.m_OffsetChangedDelegate != null)) {
                                EvSink.m_OffsetChangedDelegate = ((IStemDetectorEvents_OffsetChangedEventHandler)(System.Delegate.Remove(EvSink.m_OffsetChangedDelegate, value)));
                                if ((EvSink.m_OffsetChangedDelegate == null)) {
                                    this.m_aEventSinkHelpers.RemoveAt(Index);
                                    this.m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                                    if ((Count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }
        
        /// <summary>
        /// Collection angle range handler, advised through its own sink.
        /// </summary>
        public void add_CollectionAngleRangeChanged(IStemDetectorEvents_CollectionAngleRangeChangedEventHandler value) {
            lock (this) {
                int dwCookie;
                IStemDetectorEvents_SinkHelper EvSink;
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                EvSink = new IStemDetectorEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(EvSink, out dwCookie);
                EvSink.m_dwCookie = dwCookie;
                EvSink.m_CollectionAngleRangeChangedDelegate = ((IStemDetectorEvents_CollectionAngleRangeChangedEventHandler)(System.Delegate.Combine(EvSink.m_CollectionAngleRangeChangedDelegate, value)));
                this.m_aEventSinkHelpers.Add(EvSink);
            }
        }
        
        /// <summary>
        /// Keyed on the range field. Example: list [range sink R, gain sink G], remove R's handler:
        /// index 0 matches, R is removed and unadvised, and Count was 2, so the connection point
        /// stays for G.
        /// </summary>
        public void remove_CollectionAngleRangeChanged(IStemDetectorEvents_CollectionAngleRangeChangedEventHandler value) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int Index;
                    IStemDetectorEvents_SinkHelper EvSink;
                    int Count = this.m_aEventSinkHelpers.Count;
                    Index = 0;
                    if ((0 < Count)) {
                        do {
                            EvSink = ((IStemDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                            if ((EvSink.m_CollectionAngleRangeChangedDelegate != null)) {
                                EvSink.m_CollectionAngleRangeChangedDelegate = ((IStemDetectorEvents_CollectionAngleRangeChangedEventHandler)(System.Delegate.Remove(EvSink.m_CollectionAngleRangeChangedDelegate, value)));
                                if ((EvSink.m_CollectionAngleRangeChangedDelegate == null)) {
                                    this.m_aEventSinkHelpers.RemoveAt(Index);
                                    this.m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                                    if ((Count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            Index = (Index + 1);
                        }
                        while ((Index < Count));
                    }
                }
            }
        }
        
        /// <summary>
        /// Casts at construction and looks nothing up until the first add_ call.
        /// </summary>
        public IStemDetectorEvents_EventProvider(object container) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)));
        }
        
        /// <summary>
        /// Runs Finalize through reflection. The collector never runs that plain method, so
        /// SuppressFinalize has nothing to suppress.
        /// </summary>
        public void Dispose() {
            // Reflection finds the private Finalize in this type's other partial part.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class IStemDetectorEvents_EventProvider {
        
        /// <summary>
        /// Explicit interface events; each pair of accessors forwards to the add_ and remove_
        /// method of the same name, which take the lock.
        /// </summary>
        event IStemDetectorEvents_IsAvailableChangedEventHandler IStemDetectorEvents_Event.IsAvailableChanged {
            add {
                this.add_IsAvailableChanged(value);
            }
            remove {
                this.remove_IsAvailableChanged(value);
            }
        }
        
        event IStemDetectorEvents_IsEnabledChangedEventHandler IStemDetectorEvents_Event.IsEnabledChanged {
            add {
                this.add_IsEnabledChanged(value);
            }
            remove {
                this.remove_IsEnabledChanged(value);
            }
        }
        
        event IStemDetectorEvents_InsertionStateChangedEventHandler IStemDetectorEvents_Event.InsertionStateChanged {
            add {
                this.add_InsertionStateChanged(value);
            }
            remove {
                this.remove_InsertionStateChanged(value);
            }
        }
        
        event IStemDetectorEvents_GainChangedEventHandler IStemDetectorEvents_Event.GainChanged {
            add {
                this.add_GainChanged(value);
            }
            remove {
                this.remove_GainChanged(value);
            }
        }
        
        event IStemDetectorEvents_OffsetChangedEventHandler IStemDetectorEvents_Event.OffsetChanged {
            add {
                this.add_OffsetChanged(value);
            }
            remove {
                this.remove_OffsetChanged(value);
            }
        }
        
        event IStemDetectorEvents_CollectionAngleRangeChangedEventHandler IStemDetectorEvents_Event.CollectionAngleRangeChanged {
            add {
                this.add_CollectionAngleRangeChanged(value);
            }
            remove {
                this.remove_CollectionAngleRangeChanged(value);
            }
        }
        
        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point, which leaves
        /// the provider as it was before the first add_. Dispose reaches it by reflection.
        /// </summary>
        private void Finalize() {
            // Same lock as the add_ and remove_ methods, so teardown cannot interleave with a
            // subscription change.
            lock (this) {
                if ((this.m_ConnectionPoint != null)) {
                    // Each remaining sink, of any of the six kinds, is unadvised with its own
                    // cookie.
                    foreach (IStemDetectorEvents_SinkHelper EvSink in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
    
    /// <summary>
    /// Sink for the multi-segment detector events, with the same six callbacks and forwarding rule
    /// as IStemDetectorEvents_SinkHelper but its own handler types.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IMultiSegmentStemDetectorEvents_SinkHelper : IMultiSegmentStemDetectorEvents {
        
        /// <summary>
        /// Handler for availability changes; while null, that callback is dropped.
        /// </summary>
        public IMultiSegmentStemDetectorEvents_IsAvailableChangedEventHandler m_IsAvailableChangedDelegate;

        public IMultiSegmentStemDetectorEvents_IsEnabledChangedEventHandler m_IsEnabledChangedDelegate;

        public IMultiSegmentStemDetectorEvents_InsertionStateChangedEventHandler m_InsertionStateChangedDelegate;

        public IMultiSegmentStemDetectorEvents_GainChangedEventHandler m_GainChangedDelegate;

        public IMultiSegmentStemDetectorEvents_OffsetChangedEventHandler m_OffsetChangedDelegate;

        public IMultiSegmentStemDetectorEvents_CollectionAngleRangeChangedEventHandler m_CollectionAngleRangeChangedDelegate;

        /// <summary>
        /// Cookie from the Advise call that connected this sink, needed to Unadvise it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Each callback forwards only when its field is set, so a sink holding one handler answers
        /// just its own event.
        /// </summary>
        public void IsAvailableChanged(bool IsAvailable) {
            if ((this.m_IsAvailableChangedDelegate != null)) {
                this.m_IsAvailableChangedDelegate(IsAvailable);
            }
        }
        
        public void IsEnabledChanged(bool IsEnabled) {
            if ((this.m_IsEnabledChangedDelegate != null)) {
                this.m_IsEnabledChangedDelegate(IsEnabled);
            }
        }
        
        public void InsertionStateChanged(IomAcquisitionCoreRCW.DetectorInsertionState pValue) {
            if ((this.m_InsertionStateChangedDelegate != null)) {
                this.m_InsertionStateChangedDelegate(pValue);
            }
        }
        
        public void GainChanged(double newVal) {
            if ((this.m_GainChangedDelegate != null)) {
                this.m_GainChangedDelegate(newVal);
            }
        }
        
        public void OffsetChanged(double newVal) {
            if ((this.m_OffsetChangedDelegate != null)) {
                this.m_OffsetChangedDelegate(newVal);
            }
        }
        
        public void CollectionAngleRangeChanged(Rendario.Common.gen.RangeFloat pIRangeFloat) {
            if ((this.m_CollectionAngleRangeChangedDelegate != null)) {
                this.m_CollectionAngleRangeChangedDelegate(pIRangeFloat);
            }
        }
        
        /// <summary>
        /// Cookie zero and no handler until code in this assembly advises the sink and fills one
        /// field.
        /// </summary>
        internal IMultiSegmentStemDetectorEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_IsAvailableChangedDelegate = null;
            this.m_IsEnabledChangedDelegate = null;
            this.m_InsertionStateChangedDelegate = null;
            this.m_GainChangedDelegate = null;
            this.m_OffsetChangedDelegate = null;
            this.m_CollectionAngleRangeChangedDelegate = null;
        }
    }
}
