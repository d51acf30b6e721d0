// Stand-in for the acquisition system's core interop assembly, which can't be had here. It
// declares only what IomAcquisitionStemRCW uses, under GUIDs of the stand-in's own; the native
// stand-in (ole32.c) answers the same GUIDs.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComImport]
	[Guid("FFC0E234-B00E-42AF-8079-BC7348B63DC8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDetector2
	{
	}

	[ComImport]
	[Guid("0B80D239-A070-4D28-9381-6C35ABC06CFC")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface Detector2 : IDetector2
	{
	}

	[ComImport]
	[Guid("DDB3CBA4-4F19-46DF-98A9-57910F3624E8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDetector2Events
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig]
		void IsAvailableChanged([In] bool IsAvailable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig]
		void IsEnabledChanged([In] bool IsEnabled);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig]
		void InsertionStateChanged([In] DetectorInsertionState pValue);
	}

	public enum DetectorInsertionState
	{
		DetectorInsertionState_Retracted = 0,
		DetectorInsertionState_Inserting = 1,
		DetectorInsertionState_Inserted = 2,
		DetectorInsertionState_Retracting = 3
	}

	[ComImport]
	[Guid("73F3E344-A9CE-40C0-85CB-81B8641820F9")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISegment
	{
	}

	[ComImport]
	[Guid("24CFED74-71ED-4EF4-93B9-77C1C05CD95C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISegmentContext
	{
	}
}
