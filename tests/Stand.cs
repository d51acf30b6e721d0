using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace IomAcquisitionStemRCW.Tests
{
	/// <summary>
	/// What a test needs beside the assembly: the runtime's step of creating an event provider,
	/// which Mono leaves to the caller, and the device's own doings, played by the stand-in.
	/// </summary>
	static class Stand
	{
		/// <summary>
		/// Creates the provider that T's [ComEventInterface] names for a COM object, as the runtime
		/// does when a caller casts the object to T.
		/// </summary>
		public static T Events<T>(object comObject)
		{
			var attribute = (ComEventInterfaceAttribute)typeof(T).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
			return (T)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { comObject }, null);
		}

		[DllImport("ole32.dll")]
		public static extern void StubSetAvailable([MarshalAs(UnmanagedType.IUnknown)] object detector, bool available);

		[DllImport("ole32.dll")]
		public static extern void StubSetCollectionAngleRange([MarshalAs(UnmanagedType.IUnknown)] object detector, float min, float max);

		[DllImport("ole32.dll")]
		public static extern int StubConnections([MarshalAs(UnmanagedType.IUnknown)] object source);

		[DllImport("ole32.dll")]
		public static extern int StubConnectionPointHolds([MarshalAs(UnmanagedType.IUnknown)] object source);
	}
}
