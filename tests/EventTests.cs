using System;
using System.Collections.Generic;
using IomAcquisitionCoreRCW;
using Xunit;

namespace IomAcquisitionStemRCW.Tests
{
	public class EventTests
	{
		[Fact]
		public void DetectorEvents_ReachTheirOwnHandlers()
		{
			var detector = new StemDetectorClass();
			var events = Stand.Events<IStemDetectorEvents_Event>(detector);
			var seen = new List<string>();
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

			Stand.StubSetAvailable(detector, false);
			detector.Disable();
			detector.Insert();
			detector.SetGain(4);
			detector.SetOffset(2);
			Stand.StubSetCollectionAngleRange(detector, 20, 80);

			Assert.Equal(new[] { "available False", "enabled False", "state DetectorInsertionState_Inserted", "gain 4", "offset 2", "angle 20..80" }, seen);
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
		public void MultiSegmentDetectorEvents_ReachTheirOwnHandlers()
		{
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

			Stand.StubSetAvailable(detector, false);
			detector.Disable();
			detector.BeginInsert();
			detector.SetGain(4);
			detector.SetOffset(2);
			Stand.StubSetCollectionAngleRange(detector, 20, 80);

			Assert.Equal(new[] { "available False", "enabled False", "state DetectorInsertionState_Inserting", "gain 4", "offset 2", "angle 20..80" }, seen);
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
	}
}
