// Stand-in for the acquisition system's scanning interop assembly, which can't be had here. It
// declares only the base interface that IomAcquisitionStemRCW uses, under a GUID of its own.
using System.Runtime.InteropServices;

namespace IomAcquisitionScanRCW
{
	[ComImport]
	[Guid("E137FA92-4D48-4EB5-97F5-FF6691BD9F96")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IScanningDetectorContext
	{
	}
}
