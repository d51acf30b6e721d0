/*
 * Checks, on all three event sources, the rules each event provider keeps when GainChanged
 * handlers are added, removed and disposed. Gains creates a provider with reflection, so one test
 * body serves any _Event interface. Each handler is List<double>.Add bound to a list, so the list
 * records every reported gain in order. After each scenario, Stand.StubConnections and
 * Stand.StubConnectionPointHolds show what the provider left on the source.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;

namespace IomAcquisitionStemRCW.Tests
{
	/// <summary>
	/// The subscription rules of each event provider, run on GainChanged, which every source has.
	/// </summary>
	public class EventRuleTests
	{
		/// <summary>
		/// Each case pairs an _Event interface with a factory for its source and with a setter that
		/// raises GainChanged by calling SetGain through the source's own interface.
		/// </summary>
		public static IEnumerable<object[]> Sources()
		{
			yield return new object[] { typeof(IStemDetectorEvents_Event), new Func<object>(() => new StemDetectorClass()), new Action<object, double>((o, v) => ((IStemDetector)o).SetGain(v)) };
			yield return new object[] { typeof(IMultiSegmentStemDetectorEvents_Event), new Func<object>(() => new MultiSegmentStemDetectorClass()), new Action<object, double>((o, v) => ((IMultiSegmentStemDetector)o).SetGain(v)) };
			yield return new object[] { typeof(IStemDetectorSegmentEvents_Event), new Func<object>(() => new StemDetectorSegmentClass()), new Action<object, double>((o, v) => ((IStemDetectorSegment)o).SetGain(v)) };
		}

		/// <summary>
		/// One source's GainChanged, subscribed through the provider that its _Event interface names.
		/// </summary>
		sealed class Gains
		{
			public readonly object Source;
			public readonly object Events;
			readonly EventInfo gainChanged;
			readonly Action<object, double> setGain;

			public Gains(Type eventInterface, Func<object> create, Action<object, double> setGain)
			{
				Source = create();
				// Stand.Events is generic in the interface, so it is closed over eventInterface
				// with MakeGenericMethod and invoked as a static method with the source as its
				// argument.
				Events = typeof(Stand).GetMethod("Events").MakeGenericMethod(eventInterface).Invoke(null, new[] { Source });
				gainChanged = eventInterface.GetEvent("GainChanged");
				this.setGain = setGain;
			}

			public Delegate Handler(List<double> seen)
			{
				// Binds Add to seen, giving a delegate of the event's handler type. Two calls with
				// the same list give equal delegates, because target and method match.
				return Delegate.CreateDelegate(gainChanged.EventHandlerType, seen, typeof(List<double>).GetMethod("Add"));
			}

			public void Add(Delegate handler) { gainChanged.AddEventHandler(Events, handler); }

			public void Remove(Delegate handler) { gainChanged.RemoveEventHandler(Events, handler); }

			public void Set(double gain) { setGain(Source, gain); }
		}

		[Theory]
		[MemberData(nameof(Sources))]
		public void HandlerAddedTwice_GetsEachChangeTwice_AndOnceAfterOneRemove(Type eventInterface, Func<object> create, Action<object, double> setGain)
		{
			var gains = new Gains(eventInterface, create, setGain);
			var seen = new List<double>();
			var handler = gains.Handler(seen);
			// Two adds deliver 1.5 twice. The first Remove takes out one copy, so 2.5 arrives
			// once. The second Remove takes out the last copy, so 3.5 is not seen and the
			// connection count drops to 0.
			gains.Add(handler);
			gains.Add(handler);
			gains.Set(1.5);
			gains.Remove(handler);
			gains.Set(2.5);
			gains.Remove(handler);
			gains.Set(3.5);

			Assert.Equal(new[] { 1.5, 1.5, 2.5 }, seen);
			Assert.Equal(0, Stand.StubConnections(gains.Source));
		}

		[Theory]
		[MemberData(nameof(Sources))]
		public void RemovingAHandlerNeverAdded_ChangesNothing(Type eventInterface, Func<object> create, Action<object, double> setGain)
		{
			var gains = new Gains(eventInterface, create, setGain);
			var seen = new List<double>();
			var handler = gains.Handler(seen);
			// Neither a Remove before any Add nor a Remove of a handler bound to another list may
			// disturb the one real subscription, so 1.5 is seen once and one connection stays.
			gains.Remove(handler);
			gains.Add(handler);
			gains.Remove(gains.Handler(new List<double>()));
			gains.Set(1.5);

			Assert.Equal(new[] { 1.5 }, seen);
			Assert.Equal(1, Stand.StubConnections(gains.Source));
			gains.Remove(handler);
		}

		[Theory]
		[MemberData(nameof(Sources))]
		public void LastRemove_ReleasesTheConnectionPoint_AndTheNextAddFindsItAgain(Type eventInterface, Func<object> create, Action<object, double> setGain)
		{
			var gains = new Gains(eventInterface, create, setGain);
			var seen = new List<double>();
			var handler = gains.Handler(seen);
			gains.Add(handler);
			// Holds is non-zero while a handler is subscribed and zero after the last Remove; the
			// next Add must find the connection point again for 1.5 to arrive.
			Assert.NotEqual(0, Stand.StubConnectionPointHolds(gains.Source));
			gains.Remove(handler);
			Assert.Equal(0, Stand.StubConnectionPointHolds(gains.Source));

			gains.Add(handler);
			gains.Set(1.5);
			Assert.Equal(new[] { 1.5 }, seen);
			gains.Remove(handler);
		}

		[Theory]
		[MemberData(nameof(Sources))]
		public void Dispose_UnadvisesEverySink_AndTheProviderTakesNewHandlers(Type eventInterface, Func<object> create, Action<object, double> setGain)
		{
			var gains = new Gains(eventInterface, create, setGain);
			var seen = new List<double>();
			var handler = gains.Handler(seen);
			gains.Add(handler);
			// Handler(seen) equals handler, so this adds the same handler a second time; Dispose
			// must unadvise both copies.
			gains.Add(gains.Handler(seen));
			((IDisposable)gains.Events).Dispose();
			Assert.Equal(0, Stand.StubConnections(gains.Source));
			Assert.Equal(0, Stand.StubConnectionPointHolds(gains.Source));
			gains.Set(1.5);
			Assert.Empty(seen);

			gains.Add(handler);
			gains.Set(2.5);
			Assert.Equal(new[] { 2.5 }, seen);
			gains.Remove(handler);
		}

		[Theory]
		[MemberData(nameof(Sources))]
		public void ProviderThatNothingHolds_IsCollected_AndItsHandlerStillGetsChanges(Type eventInterface, Func<object> create, Action<object, double> setGain)
		{
			var source = create();
			var seen = new List<double>();
			AddThroughAProviderDroppedAfterwards(eventInterface, source, seen);
			GC.Collect();
			GC.WaitForPendingFinalizers();
			setGain(source, 1.5);

			Assert.Equal(new[] { 1.5 }, seen);
		}

		/// <summary>
		/// NoInlining keeps the Gains object and its provider in a frame that has ended before
		/// GC.Collect runs, so no local in the test keeps them alive.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static void AddThroughAProviderDroppedAfterwards(Type eventInterface, object source, List<double> seen)
		{
			var gains = new Gains(eventInterface, () => source, null);
			gains.Add(gains.Handler(seen));
		}
	}
}
