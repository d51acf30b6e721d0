using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using IomAcquisitionStemRCW;

/// <summary>
/// Creates a detector, subscribes to GainChanged and InsertionStateChanged, sets the gain given as
/// the first argument, inserts the detector, and prints what the events and the getters report.
/// </summary>
static class Program
{
	static void Main(string[] args)
	{
		double gain = double.Parse(args[0], CultureInfo.InvariantCulture);
		StemDetector detector = new StemDetector();

		// The step the runtime takes when a caller casts the detector to IStemDetectorEvents_Event,
		// which Mono leaves to the caller: create the provider that the interface names.
		var attribute = (ComEventInterfaceAttribute)typeof(IStemDetectorEvents_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
		var events = (IStemDetectorEvents_Event)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { detector }, null);
		events.GainChanged += value => Console.WriteLine("GainChanged: " + value.ToString(CultureInfo.InvariantCulture));
		events.InsertionStateChanged += state => Console.WriteLine("InsertionStateChanged: " + state);

		detector.SetGain(gain);
		detector.Insert();
		Console.WriteLine("GetGain: " + detector.GetGain().ToString(CultureInfo.InvariantCulture));
		Console.WriteLine("GetInsertionState: " + detector.GetInsertionState());
		((IDisposable)events).Dispose();
	}
}
