using System;
using System.Collections.Generic;
using IomAcquisitionCoreRCW;
using Rendario.Common.gen;
using Xunit;

namespace IomAcquisitionStemRCW.Tests
{
	public class DetectorTests
	{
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

			detector.SetGain(2.5);
			detector.SetOffset(-1.25);
			Assert.Equal(2.5, detector.GetGain());
			Assert.Equal(-1.25, detector.GetOffset());
			AssertRange(0, 10, detector.GetGainRange());
			AssertRange(-5, 5, detector.GetOffsetRange());
			AssertRange(10, 50, detector.GetCollectionAngleRange());

			var geometry = (IStemDetectorGeometry)detector;
			Assert.Equal(0.5, geometry.HoleRadius);
			AssertRange(0.5f, 3, geometry.RadiusRange);
			Assert.Equal(120.0, geometry.DistanceToCrossOver);
		}

		internal static void AssertRange(float min, float max, RangeFloat range)
		{
			Assert.Equal(min, range.Min);
			Assert.Equal(max, range.Max);
		}
	}
}
