/*
 * Checks that detectors, their contexts and their segments keep and report the state held by their
 * native objects. One theory runs a single sequence of insertion, enabling, gain, offset and
 * geometry on three ways of creating an IStemDetector. Three facts cover a detector context, the
 * four segment contexts of a multi-segment context, and the detector's own segment collection.
 * Each test builds its own objects and relies on the starting state of a new object.
 */
using System;
using System.Collections.Generic;
using IomAcquisitionCoreRCW;
using Rendario.Common.gen;
using Rendario.Imaging.gen.Pipeline;
using Xunit;

namespace IomAcquisitionStemRCW.Tests
{
	public class DetectorTests
	{
		/// <summary>
		/// Yields factories rather than objects, so each theory case creates its object inside the
		/// test; all three classes are then used through IStemDetector.
		/// </summary>
		public static IEnumerable<object[]> Detectors()
		{
			yield return new object[] { new Func<IStemDetector>(() => new StemDetectorClass()) };
			yield return new object[] { new Func<IStemDetector>(() => new StemDetector()) };
			yield return new object[] { new Func<IStemDetector>(() => new MultiSegmentStemDetectorClass()) };
		}

		[Theory]
		[MemberData(nameof(Detectors))]
		public void Detector_IsDriven(Func<IStemDetector> create)
		{
			IStemDetector detector = create();

			Assert.True(detector.IsRetractable());
			Assert.Equal(DetectorInsertionState.DetectorInsertionState_Retracted, detector.GetInsertionState());
			// Insert and Retract go straight to their end state. Each Begin call leaves Inserting
			// or Retracting in place until the matching Wait call.
			detector.Insert();
			Assert.Equal(DetectorInsertionState.DetectorInsertionState_Inserted, detector.GetInsertionState());
			detector.BeginRetract();
			Assert.Equal(DetectorInsertionState.DetectorInsertionState_Retracting, detector.GetInsertionState());
			detector.WaitForRetract();
			Assert.Equal(DetectorInsertionState.DetectorInsertionState_Retracted, detector.GetInsertionState());
			detector.BeginInsert();
			Assert.Equal(DetectorInsertionState.DetectorInsertionState_Inserting, detector.GetInsertionState());
			detector.WaitForInsert();
			detector.WaitForSettling();
			detector.Retract();
			Assert.Equal(DetectorInsertionState.DetectorInsertionState_Retracted, detector.GetInsertionState());

			Assert.True(detector.IsAvailable());
			detector.Disable();
			Assert.False(detector.IsEnabled());
			detector.Enable();
			Assert.True(detector.IsEnabled());

			// 2.5 and -1.25 are exact in binary, so the doubles read back below compare equal with
			// no tolerance.
			detector.SetGain(2.5);
			detector.SetOffset(-1.25);
			Assert.Equal(2.5, detector.GetGain());
			Assert.Equal(-1.25, detector.GetOffset());
			// These ranges belong to the object and are not derived from the values set above; 2.5
			// lies inside 0..10 and -1.25 inside -5..5.
			AssertRange(0, 10, detector.GetGainRange());
			AssertRange(-5, 5, detector.GetOffsetRange());
			AssertRange(10, 50, detector.GetCollectionAngleRange());

			// The cast queries the same native object for IStemDetectorGeometry.
			var geometry = (IStemDetectorGeometry)detector;
			Assert.Equal(0.5, geometry.HoleRadius);
			AssertRange(0.5f, 3, geometry.RadiusRange);
			Assert.Equal(120.0, geometry.DistanceToCrossOver);
		}

		[Fact]
		public void Context_KeepsItsBitDepth_AndNamesItsDetectorAndOutput()
		{
			// SetGain comes before CreateContext so that Detector can be checked against 3.5,
			// which shows that the context refers back to this detector.
			var detector = new StemDetectorClass();
			detector.SetGain(3.5);
			IStemDetectorContext context = detector.CreateContext();

			Assert.Equal(StemDetectorBitDepth.StemDetectorBitDepth_8, context.GetBitDepth());
			context.SetBitDepth(StemDetectorBitDepth.StemDetectorBitDepth_16);
			Assert.Equal(StemDetectorBitDepth.StemDetectorBitDepth_16, context.GetBitDepth());
			Assert.Equal(3.5, ((IStemDetector)context.Detector).GetGain());
			Assert.True(context.Output is IPipelineSource);
		}

		[Fact]
		public void MultiSegmentContext_WalksAndSetsItsSegmentContexts()
		{
			MultiSegmentStemDetector detector = new MultiSegmentStemDetector();
			IStemDetectorSegmentContextCollection segmentContexts = detector.CreateMultiSegmentContext().SegmentContexts;
			var walked = new List<IStemDetectorSegmentContext>();
			foreach (IStemDetectorSegmentContext segmentContext in segmentContexts)
			{
				walked.Add(segmentContext);
			}

			Assert.Equal(4, segmentContexts.Count);
			Assert.Equal(4, walked.Count);
			IStemDetectorSegmentContext second = segmentContexts[1];
			Assert.True(second.IsEnabled);
			second.Disable();
			Assert.False(second.IsEnabled);
			// Disabling the context at index 1 must leave the context at index 0, taken from the
			// enumerator, enabled.
			Assert.True(walked[0].IsEnabled);
			second.Enable();
			Assert.True(second.IsEnabled);
			Assert.Equal(StemDetectorSegmentPolarity.StemDetectorSegmentPolarity_Positive, second.Polarity);
			second.Polarity = StemDetectorSegmentPolarity.StemDetectorSegmentPolarity_Negative;
			// Reading index 1 again, not second, shows that the polarity is kept by the native
			// context rather than by one wrapper.
			Assert.Equal(StemDetectorSegmentPolarity.StemDetectorSegmentPolarity_Negative, segmentContexts[1].Polarity);
			AssertRange(90, 180, ((IStemDetectorSegmentGeometry)second.Segment).AngleRange);
			// Index 4 equals Count and is the first index out of range, so the indexer must throw
			// ArgumentException.
			Assert.Throws<ArgumentException>(() => segmentContexts[4]);
		}

		[Fact]
		public void Segments_KeepGainAndOffset_AndShowTheirGeometry()
		{
			var detector = new MultiSegmentStemDetectorClass();
			// This segment, reached through context 2, is read back below through the detector's
			// collection at index 2, so 6 and -0.5 appear only if both paths lead to one segment.
			var segment = (IStemDetectorSegment)detector.CreateMultiSegmentContext().SegmentContexts[2].Segment;
			segment.SetGain(6);
			segment.SetOffset(-0.5);

			var segments = (IStemDetectorSegmentCollection)detector;
			Assert.Equal(4, segments.Count);
			Assert.Equal(6, segments[2].GetGain());
			Assert.Equal(-0.5, segments[2].GetOffset());
			// Segment 1 was never set, so 1 is its starting gain.
			Assert.Equal(1, segments[1].GetGain());
			var angles = new List<float>();
			foreach (StemDetectorSegment each in segments)
			{
				angles.Add(((IStemDetectorSegmentGeometry)each).AngleRange.Min);
			}
			// The minima 0, 90, 180 and 270, in this order, show that the enumerator yields the
			// segments by index.
			Assert.Equal(new[] { 0f, 90f, 180f, 270f }, angles);
			AssertRange(0.5f, 3, ((IStemDetectorSegmentGeometry)segment).RadiusRange);

			var lone = new StemDetectorSegmentClass();
			lone.SetGain(2);
			lone.SetOffset(0.25);
			Assert.Equal(2, lone.GetGain());
			Assert.Equal(0.25, lone.GetOffset());
		}

		internal static void AssertRange(float min, float max, RangeFloat range)
		{
			Assert.Equal(min, range.Min);
			Assert.Equal(max, range.Max);
		}
	}
}
