/*
 * Connects .NET event handlers to a COM detector's connection point and declares the COM
 * interfaces through which the detector and its events are reached.
 * IMultiSegmentStemDetectorEvents_EventProvider keeps a weak reference to the COM object and looks
 * up its connection point lazily, when the first handler is added. It then advises one new sink
 * object per handler and keeps each sink, with its cookie, in a list. Removing a handler unadvises
 * the first matching sink; removing the last one, or calling Dispose, releases the connection
 * point so that a later add starts over. Every add, remove and teardown path locks on the provider
 * instance. The ComImport interfaces below have no bodies and are called through the COM object,
 * so their member order is part of the contract.
 */
namespace IomAcquisitionStemRCW {
    using System;

    internal sealed partial class IMultiSegmentStemDetectorEvents_EventProvider : IMultiSegmentStemDetectorEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak, so the provider does not by itself keep the COM object alive. Init reads Target
        /// only while m_ConnectionPoint is null, which is the only time the container is needed.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// One sink helper per attached handler, for any of the six events, in the order they were
        /// added. It is null before the first add and again after the last remove or Finalize; Init
        /// creates it and teardown clears it along with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The single connection point shared by every sink. The add methods test it for null to
        /// decide whether Init must run, and Finalize tests it to decide whether there is anything
        /// to tear down.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Resolves the connection point and starts an empty sink list. It is called only from the
        /// add methods, under the lock, while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            // The IID requested is the GuidAttribute value of IMultiSegmentStemDetectorEvents, so
            // the connection point found is the one for that outgoing interface.
            // FindConnectionPoint writes its result straight into the field.
            System.Guid iid = typeof(IMultiSegmentStemDetectorEvents).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            // A fresh list on every Init, because teardown sets the previous one to null.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each add takes the lock, makes sure a connection point exists and advises a brand-new
        /// sink that carries only this one delegate. Adding the same handler twice therefore
        /// creates two sinks with two cookies, and two removes are needed to drop both.
        /// </summary>
        public void add_IsAvailableChanged(IMultiSegmentStemDetectorEvents_IsAvailableChangedEventHandler value) {
            IMultiSegmentStemDetectorEvents_SinkHelper pObj;
            int Cookie;
            // Records whether Monitor.Enter actually took the lock, so the finally block releases
            // it only in that case.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The first add after construction, or after a full teardown, reaches this point
                // with a null connection point and runs Init.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A new sink for each handler, never reused, so each handler has its own cookie
                // and can be unadvised on its own.
                pObj = new IMultiSegmentStemDetectorEvents_SinkHelper();
                // Advise registers the sink with the COM object and returns the cookie that
                // Unadvise needs later. If it throws, nothing below runs and the list gains no
                // entry.
                this.m_ConnectionPoint.Advise(pObj, out Cookie);
                // The cookie and delegate are stored on the sink only after Advise succeeds. The
                // remove methods find the sink again by its delegate and unadvise it by this
                // cookie.
                pObj.m_dwCookie = Cookie;
                pObj.m_IsAvailableChangedDelegate = value;
                // Only advised sinks go into the list, so every entry holds a live cookie for
                // remove or Finalize.
                m_aEventSinkHelpers.Add(pObj);
            }
            finally {
                // Exits the monitor only if Enter succeeded, which keeps the finally block from
                // releasing a lock that is not held.
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Looks for the first sink whose IsAvailableChanged delegate equals value, unadvises it
        /// and drops it from the list. A value that was never added, or a call made after teardown,
        /// changes nothing.
        /// </summary>
        public void remove_IsAvailableChanged(IMultiSegmentStemDetectorEvents_IsAvailableChangedEventHandler value) {
            int count;
            int i;
            IMultiSegmentStemDetectorEvents_SinkHelper pSink;
            try {
                System.Threading.Monitor.Enter(this);
                // Null means no add has run yet or everything has already been torn down, so there
                // is nothing to search.
                if ((this.m_aEventSinkHelpers != null)) {
                    // count is taken before any removal, and the last-sink test below relies on
                    // that size.
                    count = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i++) {
                        pSink = ((IMultiSegmentStemDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Sinks made for other events leave this field null and are skipped.
                        // Equals compares delegates by target and method, so a newly created
                        // delegate for the same method and object still matches.
                        if (((pSink.m_IsAvailableChangedDelegate != null) 
                                    && pSink.m_IsAvailableChangedDelegate.Equals(value))) {
                            // The entry leaves the list before Unadvise is called, and the loop
                            // breaks right afterwards, so the shifted indexes are never read.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            // Worked case: with three sinks in the list, count is 3, so after this
                            // removal two remain and the connection point stays in use. With one
                            // sink, count is 1, the list is now empty, and the code falls through
                            // to release the connection point.
                            if ((count > 1)) {
                                break;
                            }
                            // Releases the runtime wrapper's reference to the connection point.
                            // Both fields are then set to null, so the next add goes through Init
                            // again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            // After a full teardown the loop has to stop here, because the list
                            // field is now null.
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_IsAvailableChanged, but the handler goes into the sink's
        /// IsEnabledChanged slot. The sink shares the one connection point and list with sinks for
        /// the other events.
        /// </summary>
        public void add_IsEnabledChanged(IMultiSegmentStemDetectorEvents_IsEnabledChangedEventHandler value) {
            IMultiSegmentStemDetectorEvents_SinkHelper pObj;
            int Cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                pObj = new IMultiSegmentStemDetectorEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(pObj, out Cookie);
                pObj.m_dwCookie = Cookie;
                pObj.m_IsEnabledChangedDelegate = value;
                m_aEventSinkHelpers.Add(pObj);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Matches only sinks whose IsEnabledChanged delegate equals value. Because count is the
        /// size of the whole list, removing the last IsEnabledChanged handler keeps the connection
        /// point as long as sinks for any other event remain.
        /// </summary>
        public void remove_IsEnabledChanged(IMultiSegmentStemDetectorEvents_IsEnabledChangedEventHandler value) {
            int count;
            int i;
            IMultiSegmentStemDetectorEvents_SinkHelper pSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i++) {
                        pSink = ((IMultiSegmentStemDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pSink.m_IsEnabledChangedDelegate != null) 
                                    && pSink.m_IsEnabledChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds an InsertionStateChanged handler the same way: one new advised sink holding only
        /// this delegate and its cookie.
        /// </summary>
        public void add_InsertionStateChanged(IMultiSegmentStemDetectorEvents_InsertionStateChangedEventHandler value) {
            IMultiSegmentStemDetectorEvents_SinkHelper pObj;
            int Cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                pObj = new IMultiSegmentStemDetectorEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(pObj, out Cookie);
                pObj.m_dwCookie = Cookie;
                pObj.m_InsertionStateChangedDelegate = value;
                m_aEventSinkHelpers.Add(pObj);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first sink whose InsertionStateChanged delegate equals value. The connection
        /// point is released only when that sink was the sole entry in the whole list.
        /// </summary>
        public void remove_InsertionStateChanged(IMultiSegmentStemDetectorEvents_InsertionStateChangedEventHandler value) {
            int count;
            int i;
            IMultiSegmentStemDetectorEvents_SinkHelper pSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i++) {
                        pSink = ((IMultiSegmentStemDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pSink.m_InsertionStateChangedDelegate != null) 
                                    && pSink.m_InsertionStateChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a GainChanged handler through its own advised sink, creating the connection point
        /// first if none is held.
        /// </summary>
        public void add_GainChanged(IMultiSegmentStemDetectorEvents_GainChangedEventHandler value) {
            IMultiSegmentStemDetectorEvents_SinkHelper pObj;
            int Cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                pObj = new IMultiSegmentStemDetectorEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(pObj, out Cookie);
                pObj.m_dwCookie = Cookie;
                pObj.m_GainChangedDelegate = value;
                m_aEventSinkHelpers.Add(pObj);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Worked case: with two GainChanged handlers and one OffsetChanged handler attached, count
        /// is 3. Removing one GainChanged handler unadvises its sink and breaks, leaving two sinks
        /// and keeping the connection point.
        /// </summary>
        public void remove_GainChanged(IMultiSegmentStemDetectorEvents_GainChangedEventHandler value) {
            int count;
            int i;
            IMultiSegmentStemDetectorEvents_SinkHelper pSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i++) {
                        pSink = ((IMultiSegmentStemDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pSink.m_GainChangedDelegate != null) 
                                    && pSink.m_GainChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds an OffsetChanged handler. The lock serializes this call with every other add,
        /// remove and Finalize on this provider.
        /// </summary>
        public void add_OffsetChanged(IMultiSegmentStemDetectorEvents_OffsetChangedEventHandler value) {
            IMultiSegmentStemDetectorEvents_SinkHelper pObj;
            int Cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                pObj = new IMultiSegmentStemDetectorEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(pObj, out Cookie);
                pObj.m_dwCookie = Cookie;
                pObj.m_OffsetChangedDelegate = value;
                m_aEventSinkHelpers.Add(pObj);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes an OffsetChanged handler by delegate equality and stops at the first match, so
        /// one call removes at most one sink even if the handler was added twice.
        /// </summary>
        public void remove_OffsetChanged(IMultiSegmentStemDetectorEvents_OffsetChangedEventHandler value) {
            int count;
            int i;
            IMultiSegmentStemDetectorEvents_SinkHelper pSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i++) {
                        pSink = ((IMultiSegmentStemDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pSink.m_OffsetChangedDelegate != null) 
                                    && pSink.m_OffsetChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a CollectionAngleRangeChanged handler in its own sink, like the other five add
        /// methods.
        /// </summary>
        public void add_CollectionAngleRangeChanged(IMultiSegmentStemDetectorEvents_CollectionAngleRangeChangedEventHandler value) {
            IMultiSegmentStemDetectorEvents_SinkHelper pObj;
            int Cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                pObj = new IMultiSegmentStemDetectorEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(pObj, out Cookie);
                pObj.m_dwCookie = Cookie;
                pObj.m_CollectionAngleRangeChangedDelegate = value;
                m_aEventSinkHelpers.Add(pObj);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes a CollectionAngleRangeChanged handler. When it was the last sink of any kind,
        /// the connection point is released and both fields are set to null.
        /// </summary>
        public void remove_CollectionAngleRangeChanged(IMultiSegmentStemDetectorEvents_CollectionAngleRangeChangedEventHandler value) {
            int count;
            int i;
            IMultiSegmentStemDetectorEvents_SinkHelper pSink;
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    for (i = 0; (i < count); i++) {
                        pSink = ((IMultiSegmentStemDetectorEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pSink.m_CollectionAngleRangeChangedDelegate != null) 
                                    && pSink.m_CollectionAngleRangeChangedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only stores the container. No COM call is made until the first handler is added, so a
        /// provider that never receives a handler never looks up the connection point.
        /// </summary>
        public IMultiSegmentStemDetectorEvents_EventProvider(object container) {
            // The cast throws InvalidCastException when a non-null container does not implement
            // IConnectionPointContainer, so such an argument fails here rather than at the first
            // add.
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)));
        }
        
        public void Dispose() {
            this.Finalize();
            // Finalize is a plain method that the collector never runs, so this call has nothing
            // to suppress.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class IMultiSegmentStemDetectorEvents_EventProvider {
        
        /// <summary>
        /// Each explicit event accessor forwards to the public add_ or remove_ method of the same
        /// name. As a result, += and -= through IMultiSegmentStemDetectorEvents_Event take the same
        /// lock and sink path as direct calls.
        /// </summary>
        event IMultiSegmentStemDetectorEvents_IsAvailableChangedEventHandler IMultiSegmentStemDetectorEvents_Event.IsAvailableChanged {
            add {
                this.add_IsAvailableChanged(value);
            }
            remove {
                this.remove_IsAvailableChanged(value);
            }
        }
        
        /// <summary>
        /// IsEnabledChanged subscriptions go to add_IsEnabledChanged and remove_IsEnabledChanged
        /// unchanged.
        /// </summary>
        event IMultiSegmentStemDetectorEvents_IsEnabledChangedEventHandler IMultiSegmentStemDetectorEvents_Event.IsEnabledChanged {
            add {
                this.add_IsEnabledChanged(value);
            }
            remove {
                this.remove_IsEnabledChanged(value);
            }
        }
        
        event IMultiSegmentStemDetectorEvents_InsertionStateChangedEventHandler IMultiSegmentStemDetectorEvents_Event.InsertionStateChanged {
            add {
                this.add_InsertionStateChanged(value);
            }
            remove {
                this.remove_InsertionStateChanged(value);
            }
        }
        
        event IMultiSegmentStemDetectorEvents_GainChangedEventHandler IMultiSegmentStemDetectorEvents_Event.GainChanged {
            add {
                this.add_GainChanged(value);
            }
            remove {
                this.remove_GainChanged(value);
            }
        }
        
        event IMultiSegmentStemDetectorEvents_OffsetChangedEventHandler IMultiSegmentStemDetectorEvents_Event.OffsetChanged {
            add {
                this.add_OffsetChanged(value);
            }
            remove {
                this.remove_OffsetChanged(value);
            }
        }
        
        event IMultiSegmentStemDetectorEvents_CollectionAngleRangeChangedEventHandler IMultiSegmentStemDetectorEvents_Event.CollectionAngleRangeChanged {
            add {
                this.add_CollectionAngleRangeChanged(value);
            }
            remove {
                this.remove_CollectionAngleRangeChanged(value);
            }
        }
        
        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point, which leaves
        /// the provider as it was before the first add. Dispose calls it by this public name.
        /// </summary>
        public void Finalize() {
            // Same lock-taken guard as the add methods, so an exception from Monitor.Enter never
            // leads to releasing a lock that is not held.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null connection point means nothing is advised, so a second Dispose, or a
                // Dispose before any add, does nothing.
                if ((this.m_ConnectionPoint != null)) {
                    // Every remaining sink is unadvised by its cookie, whichever event it serves.
                    // The list is not changed during the loop; it is dropped as a whole
                    // afterwards.
                    foreach (IMultiSegmentStemDetectorEvents_SinkHelper pSink in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                    }
                    // Released only after all the Unadvise calls, since those go through this same
                    // connection point.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
    }
    
    /// <summary>
    /// COM interface of the multi-segment detector, called through the object's vtable.
    /// IUnknown-based ComImport interfaces do not inherit vtable slots from their .NET base, so the
    /// IStemDetector members are declared again first, in the same order, and the new member comes
    /// last. Reordering or removing any of them shifts later slots and calls the wrong native
    /// method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("6D32B3CA-8D6E-45F6-90B6-706A475F7E26")]
    public interface IMultiSegmentStemDetector : IStemDetector {
        
        /// <summary>
        /// Start of the repeated IStemDetector members; this block must match IStemDetector line
        /// for line.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsRetractable();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCoreLib.DetectorInsertionState")]
        IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Insert();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeginInsert();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForInsert();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Retract();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeginRetract();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForRetract();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForSettling();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsAvailable();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsEnabled();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Enable();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disable();
        
        /// <summary>
        /// Returns a context as a COM interface pointer typed only as the base
        /// IStemDetectorContext. CreateMultiSegmentContext at the end returns the multi-segment
        /// type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IStemDetectorContext CreateContext();
        
        /// <summary>
        /// Gain and offset each have a getter, a setter taking a double marked In, and a range
        /// getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetGain();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetGain([System.Runtime.InteropServices.InAttribute()] double newVal);
        
        /// <summary>
        /// Ranges come back as COM interface pointers wrapped in RangeFloat, here for gain and
        /// below for offset and collection angle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetGainRange();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetOffset();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetOffset([System.Runtime.InteropServices.InAttribute()] double newVal);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetOffsetRange();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetCollectionAngleRange();
        
        /// <summary>
        /// The one member this interface adds after the repeated ones, and therefore its last
        /// vtable slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IMultiSegmentStemDetectorContext CreateMultiSegmentContext();
    }
    
    /// <summary>
    /// Context returned by CreateMultiSegmentContext. Like the detector interface, its members are
    /// declared in vtable order, with SegmentContexts in the last slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("46B64DCA-D71D-4284-B44D-816804FE483E")]
    public interface IMultiSegmentStemDetectorContext : IStemDetectorContext {
        
        /// <summary>
        /// Read-only property. Its getter is what occupies the vtable slot, and the result is
        /// marshalled as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        IomAcquisitionCoreRCW.Detector2 Detector {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        Rendario.Imaging.gen.Pipeline.IPipelineSource Output {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// ComAliasName only records the type-library name of the enum; the value itself travels as
        /// the StemDetectorBitDepth enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionStemRCW.StemDetectorBitDepth")]
        StemDetectorBitDepth GetBitDepth();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBitDepth([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionStemRCW.StemDetectorBitDepth")] StemDetectorBitDepth newVal);
        
        /// <summary>
        /// Exposes a collection of per-segment contexts as an interface pointer. Only a getter is
        /// declared, so it cannot be set from .NET through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
        IStemDetectorSegmentContextCollection SegmentContexts {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// Outgoing interface the detector calls on advised sinks; its GUID is the IID that Init passes
    /// to FindConnectionPoint. Unlike the interfaces above, it does not carry the FNonExtensible
    /// flag.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("D77E60D7-2CAA-44AF-9897-4536949AC983")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IMultiSegmentStemDetectorEvents : IStemDetectorEvents {
        
        /// <summary>
        /// PreserveSig keeps the signature as written, with no HRESULT translation. The six methods
        /// appear in the same order as the six events and delegates below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void IsAvailableChanged([System.Runtime.InteropServices.InAttribute()] bool IsAvailable);
        
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void IsEnabledChanged([System.Runtime.InteropServices.InAttribute()] bool IsEnabled);
        
        /// <summary>
        /// The insertion state arrives as the same DetectorInsertionState enum that
        /// GetInsertionState returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void InsertionStateChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCoreLib.DetectorInsertionState")] IomAcquisitionCoreRCW.DetectorInsertionState pValue);
        
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void GainChanged([System.Runtime.InteropServices.InAttribute()] double newVal);
        
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void OffsetChanged([System.Runtime.InteropServices.InAttribute()] double newVal);
        
        /// <summary>
        /// The new range arrives as a COM interface pointer wrapped in RangeFloat, the same type
        /// that GetCollectionAngleRange returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void CollectionAngleRangeChanged(
                        [System.Runtime.InteropServices.InAttribute()] 
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                        Rendario.Common.gen.RangeFloat pIRangeFloat);
    }
    
    /// <summary>
    /// The handler delegates are hidden from COM. There is one per event, each with the parameter
    /// list of the matching IMultiSegmentStemDetectorEvents method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IMultiSegmentStemDetectorEvents_IsAvailableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool IsAvailable);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IMultiSegmentStemDetectorEvents_IsEnabledChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool IsEnabled);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IMultiSegmentStemDetectorEvents_InsertionStateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCoreLib.DetectorInsertionState")] IomAcquisitionCoreRCW.DetectorInsertionState pValue);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IMultiSegmentStemDetectorEvents_GainChangedEventHandler([System.Runtime.InteropServices.InAttribute()] double newVal);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IMultiSegmentStemDetectorEvents_OffsetChangedEventHandler([System.Runtime.InteropServices.InAttribute()] double newVal);
    
    /// <summary>
    /// Receives the new collection angle range as the RangeFloat interface, marshalled as an
    /// interface pointer.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IMultiSegmentStemDetectorEvents_CollectionAngleRangeChangedEventHandler(
                [System.Runtime.InteropServices.InAttribute()] 
                [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                Rendario.Common.gen.RangeFloat pIRangeFloat);
    
    /// <summary>
    /// The .NET events of IMultiSegmentStemDetectorEvents, served by
    /// IMultiSegmentStemDetectorEvents_EventProvider.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IMultiSegmentStemDetectorEvents), typeof(IMultiSegmentStemDetectorEvents_EventProvider))]
    public interface IMultiSegmentStemDetectorEvents_Event {
        
        /// <summary>
        /// The six events mirror the six methods of IMultiSegmentStemDetectorEvents, and the event
        /// provider implements each one explicitly.
        /// </summary>
        event IMultiSegmentStemDetectorEvents_IsAvailableChangedEventHandler IsAvailableChanged;
        
        event IMultiSegmentStemDetectorEvents_IsEnabledChangedEventHandler IsEnabledChanged;
        
        event IMultiSegmentStemDetectorEvents_InsertionStateChangedEventHandler InsertionStateChanged;
        
        event IMultiSegmentStemDetectorEvents_GainChangedEventHandler GainChanged;
        
        event IMultiSegmentStemDetectorEvents_OffsetChangedEventHandler OffsetChanged;
        
        event IMultiSegmentStemDetectorEvents_CollectionAngleRangeChangedEventHandler CollectionAngleRangeChanged;

    }
    
    /// <summary>
    /// Base detector interface, which IMultiSegmentStemDetector repeats at the top of its own
    /// declaration; any change here must be mirrored there in the same position.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("260F8F8D-8032-498B-91E1-D3F4FE0E1896")]
    public interface IStemDetector : IomAcquisitionCoreRCW.IDetector2 {
        
        /// <summary>
        /// These methods have InternalCall and no body; the runtime routes each call to the COM
        /// object's vtable slot in declaration order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsRetractable();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomAcquisitionCoreLib.DetectorInsertionState")]
        IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Insert();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeginInsert();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForInsert();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Retract();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeginRetract();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForRetract();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitForSettling();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsAvailable();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsEnabled();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Enable();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disable();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IStemDetectorContext CreateContext();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetGain();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetGain([System.Runtime.InteropServices.InAttribute()] double newVal);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetGainRange();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetOffset();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetOffset([System.Runtime.InteropServices.InAttribute()] double newVal);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetOffsetRange();
        
        /// <summary>
        /// Last slot of IStemDetector. In IMultiSegmentStemDetector this same method is followed by
        /// CreateMultiSegmentContext.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetCollectionAngleRange();
    }
}
