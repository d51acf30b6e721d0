/*
 * Checks that every event of the three _Event interfaces reaches only its own handler. It also
 * checks that removing all handlers stops delivery and leaves no connection on the source. Each
 * detector test subscribes six handlers that append tagged strings, makes the changes in
 * ChangeEverything, and compares the list with EveryChange in order. The segment test does the
 * same for its two events.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace IomAcquisitionStemRCW.Tests
{
	public class EventTests
	{
		/// <summary>
		/// One entry per event, in the order ChangeEverything makes the changes. The text comes
		/// from default ToString, so a gain of 4 prints as 4 and an enum prints by name.
		/// </summary>
		static readonly string[] EveryChange = { "available False", "enabled False", "state DetectorInsertionState_Inserted", "gain 4", "offset 2", "angle 20..80" };

		/// <summary>
		/// Makes each of the six changes that a detector reports, the device's own among them.
		/// </summary>
		static void ChangeEverything(IStemDetector detector)
		{
			// Each change is expected to raise exactly one event; Insert reports only Inserted and
			// not Inserting. Availability and collection angle are changed through Stand, since
			// the detector has no methods for them.
			Stand.StubSetAvailable(detector, false);
			detector.Disable();
			detector.Insert();
			detector.SetGain(4);
			detector.SetOffset(2);
			Stand.StubSetCollectionAngleRange(detector, 20, 80);
		}

		[Fact]
		public void DetectorEvents_ReachTheirOwnHandlers()
		{
			var detector = new StemDetectorClass();
			var events = Stand.Events<IStemDetectorEvents_Event>(detector);
			var seen = new List<string>();
			// The handlers are kept in locals, so the same delegates can be removed at the end.
			IStemDetectorEvents_IsAvailableChangedEventHandler available = v => seen.Add("available " + v);
			IStemDetectorEvents_IsEnabledChangedEventHandler enabled = v => seen.Add("enabled " + v);
			IStemDetectorEvents_InsertionStateChangedEventHandler state = v => seen.Add("state " + v);
			IStemDetectorEvents_GainChangedEventHandler gain = v => seen.Add("gain " + v);
			IStemDetectorEvents_OffsetChangedEventHandler offset = v => seen.Add("offset " + v);
			IStemDetectorEvents_CollectionAngleRangeChangedEventHandler angle = r => seen.Add("angle " + r.Min + ".." + r.Max);
			events.IsAvailableChanged += available;
			events.IsEnabledChanged += enabled;
			events.InsertionStateChanged += state;
			events.GainChanged += gain;
			events.OffsetChanged += offset;
			events.CollectionAngleRangeChanged += angle;

			ChangeEverything(detector);

			Assert.Equal(EveryChange, seen);
			events.IsAvailableChanged -= available;
			events.IsEnabledChanged -= enabled;
			events.InsertionStateChanged -= state;
			events.GainChanged -= gain;
			events.OffsetChanged -= offset;
			events.CollectionAngleRangeChanged -= angle;
			// With every handler removed, SetGain(5) must add nothing to the six entries, and the
			// source must report no connections.
			detector.SetGain(5);
			Assert.Equal(6, seen.Count);
			Assert.Equal(0, Stand.StubConnections(detector));
		}

		[Fact]
		public void MultiSegmentDetectorEvents_ReachTheirOwnHandlers()
		{
			// ChangeEverything takes an IStemDetector, which this class also implements, so the
			// same changes and expected list apply through the multi-segment delegate types.
			var detector = new MultiSegmentStemDetectorClass();
			var events = Stand.Events<IMultiSegmentStemDetectorEvents_Event>(detector);
			var seen = new List<string>();
			IMultiSegmentStemDetectorEvents_IsAvailableChangedEventHandler available = v => seen.Add("available " + v);
			IMultiSegmentStemDetectorEvents_IsEnabledChangedEventHandler enabled = v => seen.Add("enabled " + v);
			IMultiSegmentStemDetectorEvents_InsertionStateChangedEventHandler state = v => seen.Add("state " + v);
			IMultiSegmentStemDetectorEvents_GainChangedEventHandler gain = v => seen.Add("gain " + v);
			IMultiSegmentStemDetectorEvents_OffsetChangedEventHandler offset = v => seen.Add("offset " + v);
			IMultiSegmentStemDetectorEvents_CollectionAngleRangeChangedEventHandler angle = r => seen.Add("angle " + r.Min + ".." + r.Max);
			events.IsAvailableChanged += available;
			events.IsEnabledChanged += enabled;
			events.InsertionStateChanged += state;
			events.GainChanged += gain;
			events.OffsetChanged += offset;
			events.CollectionAngleRangeChanged += angle;

			ChangeEverything(detector);

			Assert.Equal(EveryChange, seen);
			events.IsAvailableChanged -= available;
			events.IsEnabledChanged -= enabled;
			events.InsertionStateChanged -= state;
			events.GainChanged -= gain;
			events.OffsetChanged -= offset;
			events.CollectionAngleRangeChanged -= angle;
			detector.SetGain(5);
			Assert.Equal(6, seen.Count);
			Assert.Equal(0, Stand.StubConnections(detector));
		}

		[Fact]
		public void SegmentEvents_ReachTheirOwnHandlers()
		{
			// A segment raises only gain and offset events, so only those two are subscribed and
			// checked.
			var segment = new StemDetectorSegmentClass();
			var events = Stand.Events<IStemDetectorSegmentEvents_Event>(segment);
			var seen = new List<string>();
			IStemDetectorSegmentEvents_GainChangedEventHandler gain = v => seen.Add("gain " + v);
			IStemDetectorSegmentEvents_OffsetChangedEventHandler offset = v => seen.Add("offset " + v);
			events.GainChanged += gain;
			events.OffsetChanged += offset;

			segment.SetGain(4);
			segment.SetOffset(2);

			Assert.Equal(new[] { "gain 4", "offset 2" }, seen);
			events.GainChanged -= gain;
			events.OffsetChanged -= offset;
			segment.SetGain(5);
			Assert.Equal(2, seen.Count);
			Assert.Equal(0, Stand.StubConnections(segment));
		}
	}
}
