/*
 * Declares .NET interop views of a COM type library for Stem detectors: interfaces for detector
 * contexts, callbacks, geometry, segments and segment contexts, plus creatable classes and enums.
 * No .NET logic or state lives here, because every method, property accessor and event is extern
 * and the runtime forwards it to the native object. Writing new StemDetector(), new
 * MultiSegmentStemDetector() or new StemDetectorSegment() creates the class named in that
 * interface's CoClass attribute, and the runtime activates the native object by that class's Guid.
 * Handlers added to the _Event interfaces go through the event provider type named in their
 * ComEventInterface attribute. The interfaces are IUnknown-based, so the order of members in each
 * declaration fixes the native vtable slot each call reaches.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionStemRCW
{
	/// <summary>
	/// The runtime calls these members by vtable position, not by name or DispId, so reordering,
	/// inserting or removing a member shifts every later slot and sends calls to the wrong native
	/// method. The Guid is the IID requested when a COM object is cast to this type.
	/// </summary>
	[ComImport]
	[Guid("B010C450-8515-4695-8A26-C69B00C96EA5")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IStemDetectorContext : global::IomAcquisitionScanRCW.IScanningDetectorContext
	{
		/// <summary>
		/// DispIds only matter to late-bound IDispatch callers; for this IUnknown-based interface
		/// the getter's slot comes from where it is declared.
		/// </summary>
		[DispId(1610678272)]
		global::IomAcquisitionCoreRCW.Detector2 Detector
		{
			// InternalCall with no body means the runtime supplies the forwarding code; the
			// returned native interface pointer is wrapped for .NET, and a null pointer comes back
			// as null.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Same marshaling as Detector: the native pipeline source returns as an interface wrapper,
		/// or null for a null pointer.
		/// </summary>
		[DispId(1610678273)]
		global::Rendario.Imaging.gen.Pipeline.IPipelineSource Output
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The enum's numeric value is the bit count itself, so (int)GetBitDepth() gives 8 or 16
		/// for the two named members; ComAliasName only records the type library name and leaves
		/// marshaling as a plain enum.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomAcquisitionStemRCW.StemDetectorBitDepth")]
		StemDetectorBitDepth GetBitDepth();

		/// <summary>
		/// Get and set are separate methods rather than a property, so they fill two consecutive
		/// slots with the getter first.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetBitDepth([In][ComAliasName("IomAcquisitionStemRCW.StemDetectorBitDepth")] StemDetectorBitDepth newVal);
	}
	/// <summary>
	/// Callback interface that the native detector calls on subscribers. The three callbacks shared
	/// with IDetector2Events are declared again with new so they take this interface's first slots,
	/// and the three callbacks specific to this interface follow them.
	/// </summary>
	[ComImport]
	[Guid("2D28F1C7-919D-4ECC-90B3-DD573C3B3BD8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IStemDetectorEvents : global::IomAcquisitionCoreRCW.IDetector2Events
	{
		/// <summary>
		/// PreserveSig makes the runtime use the void signature exactly as written, with no
		/// HRESULT-to-exception translation on these callbacks.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig]
		new void IsAvailableChanged([In] bool IsAvailable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig]
		new void IsEnabledChanged([In] bool IsEnabled);

		/// <summary>
		/// The insertion state arrives as the core library's enum; ComAliasName keeps its type
		/// library name for tools.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig]
		new void InsertionStateChanged([In][ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")] global::IomAcquisitionCoreRCW.DetectorInsertionState pValue);

		/// <summary>
		/// First callback added by this interface; it sits after the three redeclared ones, so a
		/// new callback would have to go after CollectionAngleRangeChanged to leave existing slots
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig]
		void GainChanged([In] double newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig]
		void OffsetChanged([In] double newVal);

		/// <summary>
		/// The new collection angle range arrives as a COM interface pointer wrapped for .NET.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig]
		void CollectionAngleRangeChanged([In][MarshalAs(UnmanagedType.Interface)] global::Rendario.Common.gen.RangeFloat pIRangeFloat);
	}
	/// <summary>
	/// ComVisible(false) keeps these delegates out of COM; each has the same parameters as the
	/// IStemDetectorEvents callback of the same name.
	/// </summary>
	[ComVisible(false)]
	public delegate void IStemDetectorEvents_CollectionAngleRangeChangedEventHandler([In][MarshalAs(UnmanagedType.Interface)] global::Rendario.Common.gen.RangeFloat pIRangeFloat);
	[ComVisible(false)]
	public delegate void IStemDetectorEvents_GainChangedEventHandler([In] double newVal);
	[ComVisible(false)]
	public delegate void IStemDetectorEvents_InsertionStateChangedEventHandler([In][ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")] global::IomAcquisitionCoreRCW.DetectorInsertionState pValue);
	[ComVisible(false)]
	public delegate void IStemDetectorEvents_IsAvailableChangedEventHandler([In] bool IsAvailable);
	[ComVisible(false)]
	public delegate void IStemDetectorEvents_IsEnabledChangedEventHandler([In] bool IsEnabled);
	[ComVisible(false)]
	public delegate void IStemDetectorEvents_OffsetChangedEventHandler([In] double newVal);
	/// <summary>
	/// The .NET events of IStemDetectorEvents, served by IStemDetectorEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(IStemDetectorEvents), typeof(IStemDetectorEvents_EventProvider))]
	public interface IStemDetectorEvents_Event
	{
		/// <summary>
		/// Adding or removing a handler on any of these events goes through
		/// IStemDetectorEvents_EventProvider, as the ComEventInterface attribute names it.
		/// </summary>
		event IStemDetectorEvents_IsAvailableChangedEventHandler IsAvailableChanged;
		event IStemDetectorEvents_IsEnabledChangedEventHandler IsEnabledChanged;
		event IStemDetectorEvents_InsertionStateChangedEventHandler InsertionStateChanged;
		event IStemDetectorEvents_GainChangedEventHandler GainChanged;
		event IStemDetectorEvents_OffsetChangedEventHandler OffsetChanged;
		event IStemDetectorEvents_CollectionAngleRangeChangedEventHandler CollectionAngleRangeChanged;
	}
	/// <summary>
	/// Read-only geometry values, each getter one slot in declaration order; FNonExtensible marks
	/// that the object adds no members to its IDispatch view at run time.
	/// </summary>
	[ComImport]
	[Guid("F26E93C7-2920-42CB-ACA8-75447444C403")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	public interface IStemDetectorGeometry
	{
		[DispId(1610678272)]
		double HoleRadius
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The radius range is returned as a RangeFloat interface wrapper rather than two numbers.
		/// </summary>
		[DispId(1610678273)]
		global::Rendario.Common.gen.RangeFloat RadiusRange
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678274)]
		double DistanceToCrossOver
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
	/// <summary>
	/// Shares its Guid with the StemDetectorSegment coclass interface below, so a cast to either
	/// type asks the native object for the same IID. Gain and offset are get/set method pairs, each
	/// occupying two consecutive slots.
	/// </summary>
	[ComImport]
	[Guid("1DF98F43-A677-4A76-8D48-65B5627F7807")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	public interface IStemDetectorSegment : global::IomAcquisitionCoreRCW.ISegment
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetGain();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetGain([In] double newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetOffset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetOffset([In] double newVal);
	}
	/// <summary>
	/// Indexed, countable collection of segments, with an enumerator for foreach.
	/// </summary>
	[ComImport]
	[Guid("CC79BCD1-C406-48BD-8988-201FBADB8F8B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IStemDetectorSegmentCollection
	{
		/// <summary>
		/// The custom marshaler converts the native IEnumVARIANT into an IEnumerator, so foreach
		/// works on this interface through its GetEnumerator method; Current is typed object, so
		/// each item needs a cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		global::System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 marks the indexer as the default member for late-bound callers; nothing here
		/// checks the index or fixes its base, so both are left to the native object.
		/// </summary>
		[DispId(0)]
		global::IomAcquisitionStemRCW.StemDetectorSegment this[int index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// DispId 1 names Count for late-bound callers; vtable callers reach it by position after
		/// the indexer.
		/// </summary>
		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
	/// <summary>
	/// Segment settings held by a context, separate from the segment's own gain and offset; the
	/// Segment getter returns the core ISegment type, not IStemDetectorSegment.
	/// </summary>
	[ComImport]
	[Guid("9BD07AEE-2A73-42BC-B4DA-719DA076D795")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	public interface IStemDetectorSegmentContext : global::IomAcquisitionCoreRCW.ISegmentContext
	{
		[DispId(1610678272)]
		global::IomAcquisitionCoreRCW.ISegment Segment
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Through this interface the enable state is read-only; it changes through Enable and
		/// Disable below.
		/// </summary>
		[DispId(1610743808)]
		bool IsEnabled
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Enable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Disable();

		/// <summary>
		/// Polarity is a read-write property whose getter and setter take two slots, getter first;
		/// its values are +1 and -1, so (int)StemDetectorSegmentPolarity_Negative is -1.
		/// </summary>
		[ComAliasName("IomAcquisitionStemRCW.StemDetectorSegmentPolarity")]
		[DispId(1610743811)]
		StemDetectorSegmentPolarity Polarity
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("IomAcquisitionStemRCW.StemDetectorSegmentPolarity")]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: ComAliasName("IomAcquisitionStemRCW.StemDetectorSegmentPolarity")]
			set;
		}
	}
	/// <summary>
	/// Same shape as IStemDetectorSegmentCollection, with enumerator, default indexer and Count,
	/// but its items are segment contexts.
	/// </summary>
	[ComImport]
	[Guid("9246B8E2-9E2C-4715-B80F-E63C9AA6E0C3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	public interface IStemDetectorSegmentContextCollection
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		global::System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// The indexer is typed as the context interface, so results need no cast, unlike the
		/// enumerator's items.
		/// </summary>
		[DispId(0)]
		global::IomAcquisitionStemRCW.IStemDetectorSegmentContext this[int index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
	/// <summary>
	/// Callback interface for a single segment; it has no base interface, so its first slot is
	/// GainChanged.
	/// </summary>
	[ComImport]
	[Guid("357956DF-D1C6-4567-BAEA-6733C8F8DFAC")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	public interface IStemDetectorSegmentEvents
	{
		/// <summary>
		/// The double passes by value, so leaving out the [In] attribute used elsewhere makes no
		/// marshaling difference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig]
		void GainChanged(double newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig]
		void OffsetChanged(double newVal);
	}

	/// <summary>
	/// COM-hidden delegate matching the GainChanged callback's single double parameter.
	/// </summary>
	[ComVisible(false)]
	public delegate void IStemDetectorSegmentEvents_GainChangedEventHandler(double newVal);

	[ComVisible(false)]
	public delegate void IStemDetectorSegmentEvents_OffsetChangedEventHandler(double newVal);

	/// <summary>
	/// The .NET events of IStemDetectorSegmentEvents, served by
	/// IStemDetectorSegmentEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(IStemDetectorSegmentEvents), typeof(IStemDetectorSegmentEvents_EventProvider))]
	public interface IStemDetectorSegmentEvents_Event
	{
		/// <summary>
		/// Handlers are added and removed through IStemDetectorSegmentEvents_EventProvider.
		/// </summary>
		event IStemDetectorSegmentEvents_GainChangedEventHandler GainChanged;
		event IStemDetectorSegmentEvents_OffsetChangedEventHandler OffsetChanged;
	}

	/// <summary>
	/// Geometry of one segment: both radius and angle come back as RangeFloat interface wrappers.
	/// </summary>
	[ComImport]
	[Guid("7B3A7695-F5DE-4A4A-BE2F-A78B2DA88487")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	public interface IStemDetectorSegmentGeometry
	{
		[DispId(1610678272)]
		global::Rendario.Common.gen.RangeFloat RadiusRange
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678273)]
		global::Rendario.Common.gen.RangeFloat AngleRange
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	/// <summary>
	/// Coclass interface: new MultiSegmentStemDetector() creates a MultiSegmentStemDetectorClass.
	/// </summary>
	[ComImport]
	[Guid("6D32B3CA-8D6E-45F6-90B6-706A475F7E26")]
	[CoClass(typeof(MultiSegmentStemDetectorClass))]
	public interface MultiSegmentStemDetector : IMultiSegmentStemDetector, IMultiSegmentStemDetectorEvents_Event
	{
	}
	/// <summary>
	/// Creatable class whose Guid is the CLSID the runtime activates for new
	/// MultiSegmentStemDetector(). ClassInterface None means no class interface is generated, so
	/// members are reached through the implemented interfaces. ComSourceInterfaces names the
	/// callback interface, and the two trailing null characters end the list.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E645933C-0BA1-499A-A6D6-8CE58CF9C677")]
	[ComSourceInterfaces("IomAcquisitionStemRCW.IMultiSegmentStemDetectorEvents\0\0")]
	public class MultiSegmentStemDetectorClass : IMultiSegmentStemDetector, MultiSegmentStemDetector, IMultiSegmentStemDetectorEvents_Event
	{
		/// <summary>
		/// Every member of this class is extern with InternalCall, so the runtime forwards each
		/// call to the native object and no .NET code runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsRetractable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
		public virtual extern global::IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();

		/// <summary>
		/// Insertion and retraction each appear as one call and as a Begin/WaitFor pair; this class
		/// adds no state or checks, so any order they need is up to the native object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Insert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginInsert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForInsert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Retract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginRetract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForRetract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForSettling();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsAvailable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsEnabled();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Enable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Disable();

		/// <summary>
		/// This class offers two context factories: CreateContext returns the single-detector
		/// IStemDetectorContext, and CreateMultiSegmentContext below returns the multi-segment
		/// context.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IStemDetectorContext CreateContext();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetGain();

		/// <summary>
		/// No clamping happens here; GetGainRange reports the range from the native object, and
		/// out-of-range values are handled there.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetGain([In] double newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern global::Rendario.Common.gen.RangeFloat GetGainRange();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetOffset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetOffset([In] double newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern global::Rendario.Common.gen.RangeFloat GetOffsetRange();

		/// <summary>
		/// The collection angle range is read-only on this class; changes are reported through the
		/// CollectionAngleRangeChanged event.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern global::Rendario.Common.gen.RangeFloat GetCollectionAngleRange();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IMultiSegmentStemDetectorContext CreateMultiSegmentContext();

		/// <summary>
		/// Extern events: the runtime implements add and remove, and these events sit behind
		/// IMultiSegmentStemDetectorEvents_Event.
		/// </summary>
		public virtual extern event IMultiSegmentStemDetectorEvents_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event IMultiSegmentStemDetectorEvents_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event IMultiSegmentStemDetectorEvents_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event IMultiSegmentStemDetectorEvents_GainChangedEventHandler GainChanged;
		public virtual extern event IMultiSegmentStemDetectorEvents_OffsetChangedEventHandler OffsetChanged;
		public virtual extern event IMultiSegmentStemDetectorEvents_CollectionAngleRangeChangedEventHandler CollectionAngleRangeChanged;
	}

	/// <summary>
	/// Values 0 and 1 match _OffsetMode below member for member, so a cast between the two types
	/// keeps the meaning.
	/// </summary>
	public enum OffsetMode
	{
		OffsetMode_ReferredToAmplifierInput = 0,
		OffsetMode_ReferredToAmplifierOutput = 1
	}

	/// <summary>
	/// Each value is the bit count itself, 8 or 16.
	/// </summary>
	public enum StemDetectorBitDepth
	{
		StemDetectorBitDepth_8 = 8,
		StemDetectorBitDepth_16 = 16
	}
	/// <summary>
	/// Coclass interface: new StemDetector() creates a StemDetectorClass.
	/// </summary>
	[ComImport]
	[Guid("260F8F8D-8032-498B-91E1-D3F4FE0E1896")]
	[CoClass(typeof(StemDetectorClass))]
	public interface StemDetector : IStemDetector, IStemDetectorEvents_Event
	{
	}
	/// <summary>
	/// Creatable class for new StemDetector(); it has the same members as
	/// MultiSegmentStemDetectorClass except CreateMultiSegmentContext, and it raises
	/// IStemDetectorEvents.
	/// </summary>
	[ComImport]
	[Guid("142058B2-167D-4C48-82B8-F309AB316F01")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomAcquisitionStemRCW.IStemDetectorEvents\0\0")]
	public class StemDetectorClass : IStemDetector, StemDetector, IStemDetectorEvents_Event
	{
		/// <summary>
		/// As with the other classes, each extern member is forwarded by the runtime to the native
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsRetractable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
		public virtual extern global::IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Insert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginInsert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForInsert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Retract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginRetract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForRetract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForSettling();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsAvailable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsEnabled();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Enable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Disable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IStemDetectorContext CreateContext();

		/// <summary>
		/// Gain and offset each have a getter, a setter and a range getter; a change is reported
		/// through GainChanged or OffsetChanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetGain();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetGain([In] double newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern global::Rendario.Common.gen.RangeFloat GetGainRange();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetOffset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetOffset([In] double newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern global::Rendario.Common.gen.RangeFloat GetOffsetRange();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern global::Rendario.Common.gen.RangeFloat GetCollectionAngleRange();

		/// <summary>
		/// These event types come from IStemDetectorEvents, so handlers receive the arguments of
		/// those callbacks.
		/// </summary>
		public virtual extern event IStemDetectorEvents_IsAvailableChangedEventHandler IsAvailableChanged;
		public virtual extern event IStemDetectorEvents_IsEnabledChangedEventHandler IsEnabledChanged;
		public virtual extern event IStemDetectorEvents_InsertionStateChangedEventHandler InsertionStateChanged;
		public virtual extern event IStemDetectorEvents_GainChangedEventHandler GainChanged;
		public virtual extern event IStemDetectorEvents_OffsetChangedEventHandler OffsetChanged;
		public virtual extern event IStemDetectorEvents_CollectionAngleRangeChangedEventHandler CollectionAngleRangeChanged;
	}
	/// <summary>
	/// Coclass interface: new StemDetectorSegment() creates a StemDetectorSegmentClass.
	/// </summary>
	[ComImport]
	[Guid("1DF98F43-A677-4A76-8D48-65B5627F7807")]
	[CoClass(typeof(StemDetectorSegmentClass))]
	public interface StemDetectorSegment : IStemDetectorSegment, IStemDetectorSegmentEvents_Event
	{
	}
	/// <summary>
	/// Creatable class for new StemDetectorSegment(); it exposes only gain and offset, and it
	/// raises IStemDetectorSegmentEvents.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomAcquisitionStemRCW.IStemDetectorSegmentEvents\0\0")]
	[Guid("54BFDBD6-88DC-48B6-BE21-AB0122D77573")]
	public class StemDetectorSegmentClass : IStemDetectorSegment, StemDetectorSegment, IStemDetectorSegmentEvents_Event
	{
		/// <summary>
		/// Each extern accessor is forwarded by the runtime to the native segment.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetGain();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetGain([In] double newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetOffset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetOffset([In] double newVal);

		/// <summary>
		/// Add and remove go through the event provider named on IStemDetectorSegmentEvents_Event.
		/// </summary>
		public virtual extern event IStemDetectorSegmentEvents_GainChangedEventHandler GainChanged;
		public virtual extern event IStemDetectorSegmentEvents_OffsetChangedEventHandler OffsetChanged;
	}
	/// <summary>
	/// The values are the sign, +1 or -1, not flags; zero has no member.
	/// </summary>
	public enum StemDetectorSegmentPolarity
	{
		StemDetectorSegmentPolarity_Positive = 1,
		StemDetectorSegmentPolarity_Negative = -1
	}

	/// <summary>
	/// Same values as OffsetMode, so casting an OffsetMode value to this type keeps its meaning.
	/// </summary>
	public enum _OffsetMode
	{
		OffsetMode_ReferredToAmplifierInput = 0,
		OffsetMode_ReferredToAmplifierOutput = 1
	}

	/// <summary>
	/// Same names and values as StemDetectorBitDepth; casting between the two keeps the number, so
	/// 16 stays 16.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomAcquisitionStem_0000_0000_0001
	{
		StemDetectorBitDepth_8 = 8,
		StemDetectorBitDepth_16 = 16
	}
	/// <summary>
	/// Same names and values as StemDetectorSegmentPolarity; casting between the two keeps +1 and
	/// -1.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomAcquisitionStem_0000_0000_0002
	{
		StemDetectorSegmentPolarity_Positive = 1,
		StemDetectorSegmentPolarity_Negative = -1
	}
}
