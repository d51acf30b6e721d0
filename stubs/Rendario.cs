// Stand-in for the common and imaging interop types that IomAcquisitionStemRCW uses, which can't
// be had here. GUIDs are the stand-in's own; the native stand-in (ole32.c) answers them.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.Common.gen
{
	/// <summary>
	/// A closed range of floats, owned and updated by the native side.
	/// </summary>
	[ComImport]
	[Guid("0D28F308-4AE2-407F-8047-08C96CB9154A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface RangeFloat
	{
		float Min
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		float Max
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}

namespace Rendario.Imaging.gen.Pipeline
{
	[ComImport]
	[Guid("68965C2F-B35C-4307-B55C-86FB978B1AA7")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPipelineSource
	{
	}
}
