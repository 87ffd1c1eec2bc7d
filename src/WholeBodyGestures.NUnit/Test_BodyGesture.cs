/*
 * Builds body gestures as lists of poses whose joints follow fixed formulas in the pose index i
 * and joint index j, then checks gesture operations against hand-worked values. The operations
 * covered are cloning, bounding cuboid, production time, centroids, resampling, translation,
 * height normalization and four dissimilarity measures. Each test builds its own gesture, and
 * tests that call an in-place operation repeatedly clone the original first. Many tests rely on a
 * new BodyGesture starting with an empty Poses list and a new BodyPose starting with an empty
 * Joints list.
 */
using System;
using NUnit.Framework;
using System.Collections.Generic;
using System.Linq;

namespace WholeBodyGestures.NUnit
{
	/// <summary>
    /// Tests for class BodyGesture, strongly dependent on BodyPose
    /// </summary>
    [TestFixture]
    class Test_BodyGesture
    {
        /// <summary>
        /// Test cloner
        /// </summary>
        [Test]
        public void Clone_1()
        {
            // Builds 10 poses of 10 joints each, with every coordinate a formula of i and j, so
            // any change that leaks into the clone would alter an asserted value.
            var bodyGesture = new BodyGesture();
            bodyGesture.Poses = new List<BodyPose>();
            for (int i = 0; i < 10; ++i)
            {
                var bodyPose = new BodyPose();
                bodyPose.Joints = new List<Point3D>();
                for (int j = 0; j < 10; ++j)
                {
                    bodyPose.Joints.Add(new Point3D {X = i - j, Y = 2*i + 3*j*j, Z = 4*i*i - 5*j + 30});
                }
                bodyGesture.Poses.Add(bodyPose);
            }
            bodyGesture.Name = "gesture";

            // The clone is taken before any mutation and the original is changed afterwards. The
            // asserts below pass only if the clone does not share the pose list, the poses or the
            // Point3D objects, and keeps its own Name.
            var other = bodyGesture.Clone();

            for (int i = 0; i < bodyGesture.Poses.Count; ++i)
            {
                // Only joint 0 of each pose is overwritten, and the check loop covers every joint,
                // so clones that shared Point3D objects would fail at j = 0.
                bodyGesture.Poses[i].Joints[0].X = 10000;
            }
            bodyGesture.Name = "different gesture";

            for (int i = 0; i < 10; ++i)
            {
                for (int j = 0; j < 10; ++j)
                {
                    // Expected values are recomputed from the same formulas; for example i = 2, j
                    // = 3 gives X = -1, Y = 4 + 27 = 31, Z = 16 - 15 + 30 = 31.
                    Assert.AreEqual(i - j, other.Poses[i].Joints[j].X);
                    Assert.AreEqual(2 * i + 3 * j * j, other.Poses[i].Joints[j].Y);
                    Assert.AreEqual(4 * i * i - 5 * j + 30, other.Poses[i].Joints[j].Z);
                }
            }
            Assert.AreEqual("gesture", other.Name);
        }

        [Test]
        public void Test_GetBoundingCuboid_1()
        {
            var bodyGesture = new BodyGesture();
            bodyGesture.Poses = new List<BodyPose>();
            for (int i = 0; i < 10; ++i)
            {
                var bodyPose = new BodyPose();
                bodyPose.Joints = new List<Point3D>();
                for (int j = 0; j < 10; ++j)
                {
                    bodyPose.Joints.Add(new Point3D { X = i - j, Y = 2 * i + 3 * j * j, Z = 4 * i * i - 5 * j + 30 });
                }
                bodyGesture.Poses.Add(bodyPose);
            }

            // Extremes over all 100 joints: X = i - j runs from -9 (i=0, j=9) to 9 (i=9, j=0). Y
            // runs from 0 (i=j=0) to 18 + 243 = 261. Z runs from 30 - 45 = -15 (i=0, j=9) to 324 +
            // 30 = 354 (i=9, j=0).
            var cuboid = bodyGesture.GetBoundingCuboid();

            // TopLeft holds the minimum on every axis and BottomRight the maximum, as these six
            // asserts show.
            Assert.AreEqual(-9, cuboid.TopLeft.X);
            Assert.AreEqual( 0, cuboid.TopLeft.Y);
            Assert.AreEqual(-15, cuboid.TopLeft.Z);
            Assert.AreEqual( 9, cuboid.BottomRight.X);
            Assert.AreEqual( 261, cuboid.BottomRight.Y);
            Assert.AreEqual(354, cuboid.BottomRight.Z);
        }

        [Test]
        public void Test_GetBoundingCuboid_2()
        {
            var bodyGesture = new BodyGesture();
            bodyGesture.Poses = new List<BodyPose>();
            for (int i = 0; i < 10; ++i)
            {
                var bodyPose = new BodyPose();
                bodyPose.Joints = new List<Point3D>();
                for (int j = 0; j < 10; ++j)
                {
                    // With every joint at the origin the cuboid is degenerate, and the call must
                    // return zero on every axis rather than fail.
                    bodyPose.Joints.Add(new Point3D { X = 0, Y = 0, Z = 0 });
                }
                bodyGesture.Poses.Add(bodyPose);
            }

            var cuboid = bodyGesture.GetBoundingCuboid();

            Assert.AreEqual(0, cuboid.TopLeft.X);
            Assert.AreEqual(0, cuboid.TopLeft.Y);
            Assert.AreEqual(0, cuboid.TopLeft.Z);
            Assert.AreEqual(0, cuboid.BottomRight.X);
            Assert.AreEqual(0, cuboid.BottomRight.Y);
            Assert.AreEqual(0, cuboid.BottomRight.Z);
        }

        [Test]
        public void Test_Time()
        {
            // Poses is not assigned here, unlike in the tests above, so this relies on a new
            // BodyGesture already holding an empty list.
            var bodyGesture = new BodyGesture();
            for (int i = 0; i < 10; ++i)
            {
                var bodyPose = new BodyPose();
                bodyPose.Joints = new List<Point3D>();
                for (int j = 0; j < 10; ++j)
                {
                    bodyPose.Joints.Add(new Point3D { X = i - j, Y = 2 * i + 3 * j * j, Z = 4 * i * i - 5 * j + 30 });
                }
                // Timestamps run 0, 150, ..., 1350 in steps of 150.
                bodyPose.Timestamp = i * 150;
                bodyGesture.Poses.Add(bodyPose);
            }

            // 1350 = 9 × 150 is the span from the first pose (0) to the last; because the first
            // timestamp is 0, this data cannot tell a span apart from the last timestamp alone.
            Assert.AreEqual(1350, bodyGesture.GetProductionTimeInMilliseconds());
        }

        [Test]
        public void Test_CentroidPoint()
        {
            var bodyGesture = new BodyGesture();
            for (int i = 0; i < 10; ++i)
            {
                var bodyPose = new BodyPose();
                bodyPose.Joints = new List<Point3D>();
                for (int j = 0; j < 10; ++j)
                {
                    bodyPose.Joints.Add(new Point3D { X = i - j, Y = 2 * i + 3 * j * j, Z = 4 * i * i - 5 * j + 30 });
                }
                bodyGesture.Poses.Add(bodyPose);
            }

            // The centroid is the mean of all 100 joints, using mean(j²) = 285 / 10 = 28.5. X =
            // 4.5 - 4.5 = 0, Y = 2·4.5 + 3·28.5 = 94.5, and Z = 4·28.5 - 5·4.5 + 30 = 121.5.
            var centroid = bodyGesture.GetCentroidPoint();

            Assert.AreEqual(0, centroid.X);
            Assert.AreEqual(94.5, centroid.Y);
            Assert.AreEqual(121.5, centroid.Z);
            // The returned point is tagged JointType.Centroid rather than carrying any joint's
            // type.
            Assert.AreEqual(JointType.Centroid, centroid.JointType);
        }

        [Test]
        public void Test_CentroidPosture()
        {
            var bodyGesture = new BodyGesture();
            for (int i = 0; i < 10; ++i)
            {
                var bodyPose = new BodyPose();
                bodyPose.Joints = new List<Point3D>();
                for (int j = 0; j < 10; ++j)
                {
                    // Joint j gets JointType 10·j, cast from int, so the averaged pose can be
                    // checked for keeping joint types by position.
                    bodyPose.Joints.Add(new Point3D { X = i - j, Y = 2 * i + 3 * j * j, Z = 4 * i * i - 5 * j + 30, JointType = (JointType)(10*j)});
                }
                bodyPose.Timestamp = i * 150;
                bodyGesture.Poses.Add(bodyPose);
            }

            // The centroid pose averages joint j across all 10 poses, and averages the timestamps
            // as well.
            var centroid = bodyGesture.GetCentroidBodyPose();

            for (int i = 0; i < centroid.Joints.Count; ++i)
            {
                // Here i is the joint index. X is the mean over poses of (p - i), which is 4.5 - i
                // = (45 - 10i)/10. Y = 9 + 3i² = (90 + 30i²)/10, and Z = 4·28.5 - 5i + 30 = 144 -
                // 5i.
                Assert.AreEqual((45 - 10 * i)/10.0, centroid.Joints[i].X);
                Assert.AreEqual((90 + 30 * i * i) / 10.0, centroid.Joints[i].Y);
                Assert.AreEqual(144 - 5*i, centroid.Joints[i].Z);
                // Joint types are taken position by position from the source poses, not averaged
                // into something else.
                Assert.AreEqual(10 * i, (int)centroid.Joints[i].JointType);
            }
            // The mean of 0, 150, ..., 1350 is 4.5 × 150 = 675.
            Assert.AreEqual(675, centroid.Timestamp);

            // Every pose has the same number of joints, so the mean of the per-joint means equals
            // the mean of all 100 joints. Both routes must therefore give the same point, and both
            // are tagged Centroid.
            var centroidPoint = centroid.GetCentroid();
            var referenceCentroid = bodyGesture.GetCentroidPoint();

            Assert.AreEqual(centroidPoint.X, referenceCentroid.X);
            Assert.AreEqual(centroidPoint.Y, referenceCentroid.Y);
            Assert.AreEqual(centroidPoint.Z, referenceCentroid.Z);
            Assert.AreEqual(JointType.Centroid, centroidPoint.JointType);
            Assert.AreEqual(JointType.Centroid, referenceCentroid.JointType);
        }

        [Test]
        public void Test_CentroidPosture_2()
        {
            var bodyGesture = new BodyGesture();
            // Covers the empty-gesture edge case for both centroid methods.
            Assert.AreEqual(0, bodyGesture.Poses.Count);

            // With no poses, both calls must return zeros; a division by the zero count would give
            // NaN and fail these asserts.
            var centroid = bodyGesture.GetCentroidBodyPose();
            var centroidPoint = bodyGesture.GetCentroidPoint();

            Assert.AreEqual(0, centroid.Joints.Count);
            Assert.AreEqual(0, centroid.Timestamp);

            Assert.AreEqual(0, centroidPoint.X);
            Assert.AreEqual(0, centroidPoint.Y);
            Assert.AreEqual(0, centroidPoint.Z);
            Assert.AreEqual(JointType.Centroid, centroidPoint.JointType);
        }

        [Test]
        public void Test_Resample_1()
        {
            var bodyGesture = new BodyGesture();
            Assert.AreEqual(0, bodyGesture.Poses.Count);
            // Resampling an empty gesture to 128 leaves it empty rather than inventing poses.
            bodyGesture.Resample(128);
            Assert.AreEqual(0, bodyGesture.Poses.Count);
        }

        [Test]
        public void Test_Resample_2()
        {
            var bodyGesture = new BodyGesture();
            for (int i = 0; i < 10; ++i)
            {
                var bodyPose = new BodyPose();
                bodyPose.Joints = new List<Point3D>();
                for (int j = 0; j < 10; ++j)
                {
                    bodyPose.Joints.Add(new Point3D { X = i - j, Y = 2 * i + 3 * j * j, Z = 4 * i * i - 5 * j + 30 });
                }
                bodyPose.Timestamp = i * 150;
                bodyGesture.Poses.Add(bodyPose);
            }

            // Running n from 1 to 128 covers downsampling below 10, the same count at 10 and
            // upsampling above it.
            for (int n = 1; n <= 128; ++n)
            {
                // Resample changes the gesture in place, so each round works on a fresh clone. The
                // count check confirms that earlier rounds left the 10-pose original untouched.
                var newGesture = bodyGesture.Clone();
                Assert.AreEqual(10, newGesture.Poses.Count);
                newGesture.Resample(n);
                Assert.AreEqual(n, newGesture.Poses.Count);

                // The first timestamp is kept for every n, including n = 1, where the single pose
                // is the only one checked.
                Assert.AreEqual(bodyGesture.Poses[0].Timestamp, newGesture.Poses[0].Timestamp);

                // Timestamps of the resampled poses must never decrease.
                for (int i = 1; i < n; ++i)
                    Assert.AreEqual(true, newGesture.Poses[i-1].Timestamp <= newGesture.Poses[i].Timestamp);

                // For n > 1, the last pose must land on the original end time of 1350; the 1e-3
                // tolerance allows for floating-point error in computed timestamps.
                if(n > 1)
                    Assert.AreEqual(1350, newGesture.Poses[n-1].Timestamp, 1e-3);
            }
        }

        [Test]
        public void Test_TranslateToOrigin()
        {
            var bodyGesture = new BodyGesture();
            for (int i = 0; i < 10; ++i)
            {
                var bodyPose = new BodyPose();
                bodyPose.Joints = new List<Point3D>();
                for (int j = 0; j < 10; ++j)
                {
                    bodyPose.Joints.Add(new Point3D { X = i - j, Y = 2 * i + 3 * j * j, Z = 4 * i * i - 5 * j + 30 });
                }
                bodyPose.Timestamp = i * 150;
                bodyGesture.Poses.Add(bodyPose);
            }

            // Same data and centroid as Test_CentroidPoint, checked again as the starting point
            // for the translation.
            var centroid = bodyGesture.GetCentroidPoint();
            Assert.AreEqual(0, centroid.X);
            Assert.AreEqual(94.5, centroid.Y);
            Assert.AreEqual(121.5, centroid.Z);
            Assert.AreEqual(JointType.Centroid, centroid.JointType);

            var cuboid = bodyGesture.GetBoundingCuboid();
            // The extents come from the bounding values: width 9 - (-9) = 18, height 261 - 0 =
            // 261, depth 354 - (-15) = 369.
            Assert.AreEqual(18, cuboid.Width);
            Assert.AreEqual(261, cuboid.Height);
            Assert.AreEqual(369, cuboid.Depth);

            // Translation must move the overall centroid to (0, 0, 0) while leaving every extent
            // unchanged, so it is a pure shift with no scaling.
            bodyGesture.TranslateToOrigin();

            var newCentroid = bodyGesture.GetCentroidPoint();
            Assert.AreEqual(0, newCentroid.X);
            Assert.AreEqual(0, newCentroid.Y);
            Assert.AreEqual(0, newCentroid.Z);
            Assert.AreEqual(JointType.Centroid, newCentroid.JointType);

            var newCuboid = bodyGesture.GetBoundingCuboid();
            Assert.AreEqual(18, newCuboid.Width);
            Assert.AreEqual(261, newCuboid.Height);
            Assert.AreEqual(369, newCuboid.Depth);
        }

        [Test]
        public void Test_NormalizeHeight_1()
        {
            var bodyGesture = new BodyGesture();

            Assert.AreEqual(0, bodyGesture.Poses.Count);
            // Normalizing an empty gesture must neither throw nor add poses.
            bodyGesture.NormalizeHeight();
            Assert.AreEqual(0, bodyGesture.Poses.Count);
        }

        [Test]
        public void Test_NormalizeHeight_2()
        {
            var bodyGesture = new BodyGesture();
            for (int i = 0; i < 10; ++i)
            {
                var bodyPose = new BodyPose();
                bodyPose.Joints = new List<Point3D>();
                for (int j = 0; j < 10; ++j)
                {
                    bodyPose.Joints.Add(new Point3D { X = i - j, Y = 2 * i + 3 * j * j, Z = 4 * i * i - 5 * j + 30 });
                }
                bodyPose.Timestamp = i * 150;
                bodyGesture.Poses.Add(bodyPose);
            }

            // Within pose i, Y runs from 2i (j = 0) to 2i + 243 (j = 9), so every pose has height
            // 243 and so does the average.
            double averageHeight = bodyGesture.Poses.Average(x => x.GetBoundingCuboid().Height);
            Assert.AreEqual(243, averageHeight);

            // Afterwards pose 0 and the average both have height 1. Since every pose starts at the
            // same height, this data cannot distinguish one shared scale factor from a per-pose
            // one.
            bodyGesture.NormalizeHeight();

            Assert.AreEqual(1, bodyGesture.Poses[0].GetBoundingCuboid().Height);

            averageHeight = bodyGesture.Poses.Average(x => x.GetBoundingCuboid().Height);
            Assert.AreEqual(1, averageHeight);
        }

        [Test]
        public void Test_DissimilarityMeasures_EmptyGestures()
        {
            // empty1 and empty2 have no poses, empty3 has two and nonEmpty has four, and every one
            // of those poses has no joints.
            var empty1 = new BodyGesture();
            var empty2 = new BodyGesture();
            
            var empty3 = new BodyGesture();
            empty3.Poses.Add(new BodyPose());
            empty3.Poses.Add(new BodyPose());
            
            var nonEmpty = new BodyGesture();
            nonEmpty.Poses.Add(new BodyPose());
            nonEmpty.Poses.Add(new BodyPose());
            nonEmpty.Poses.Add(new BodyPose());
            nonEmpty.Poses.Add(new BodyPose());

            // euclidean distance
            Assert.AreEqual(0, BodyGesture.EuclideanDistance(empty1, empty2));
            // Also checks self-comparison and both argument orders.
            Assert.AreEqual(0, BodyGesture.EuclideanDistance(empty1, empty1));
            Assert.AreEqual(0, BodyGesture.EuclideanDistance(empty2, empty2));
            // Comparing zero poses with two poses gives 0 rather than an exception.
            Assert.AreEqual(0, BodyGesture.EuclideanDistance(empty1, empty3));
            Assert.AreEqual(0, BodyGesture.EuclideanDistance(empty3, empty1));
            Assert.AreEqual(0, BodyGesture.EuclideanDistance(empty2, empty3));
            Assert.AreEqual(0, BodyGesture.EuclideanDistance(empty3, empty2));

            // Two jointless poses against four raises ArgumentException, so the differing pose
            // counts trigger it. DTW and the Hausdorff measures are not called with this pair.
            Assert.Throws(typeof(ArgumentException), () => BodyGesture.EuclideanDistance(empty3, nonEmpty));

            // DTW
            Assert.AreEqual(0, BodyGesture.DTW(empty1, empty2));
            // DTW is held to the same pairs, all expected to give 0.
            Assert.AreEqual(0, BodyGesture.DTW(empty1, empty1));
            Assert.AreEqual(0, BodyGesture.DTW(empty2, empty2));
            Assert.AreEqual(0, BodyGesture.DTW(empty1, empty3));
            Assert.AreEqual(0, BodyGesture.DTW(empty3, empty1));
            Assert.AreEqual(0, BodyGesture.DTW(empty2, empty3));
            Assert.AreEqual(0, BodyGesture.DTW(empty3, empty2));

            // hausdorff
            Assert.AreEqual(0, BodyGesture.Hausdorff(empty1, empty2));
            // Hausdorff is held to the same pairs, all expected to give 0.
            Assert.AreEqual(0, BodyGesture.Hausdorff(empty1, empty1));
            Assert.AreEqual(0, BodyGesture.Hausdorff(empty2, empty2));
            Assert.AreEqual(0, BodyGesture.Hausdorff(empty1, empty3));
            Assert.AreEqual(0, BodyGesture.Hausdorff(empty3, empty1));
            Assert.AreEqual(0, BodyGesture.Hausdorff(empty2, empty3));
            Assert.AreEqual(0, BodyGesture.Hausdorff(empty3, empty2));

            // modified hausdorff
            Assert.AreEqual(0, BodyGesture.ModifiedHausdorff(empty1, empty2));
            // Modified Hausdorff is held to the same pairs, all expected to give 0.
            Assert.AreEqual(0, BodyGesture.ModifiedHausdorff(empty1, empty1));
            Assert.AreEqual(0, BodyGesture.ModifiedHausdorff(empty2, empty2));
            Assert.AreEqual(0, BodyGesture.ModifiedHausdorff(empty1, empty3));
            Assert.AreEqual(0, BodyGesture.ModifiedHausdorff(empty3, empty1));
            Assert.AreEqual(0, BodyGesture.ModifiedHausdorff(empty2, empty3));
            Assert.AreEqual(0, BodyGesture.ModifiedHausdorff(empty3, empty2));



        }

        /// <summary>
        /// All 50 poses in each gesture are identical, so each measure comes down to the distance
        /// between one pose of each gesture.
        /// </summary>
        [Test]
        public void Test_DissimilarityMeasures_1()
        {
            var gesture1 = new BodyGesture();
            var gesture2 = new BodyGesture();
            for (int i = 0; i < 50; ++i)
            {
                var pose1 = new BodyPose();
                var pose2 = new BodyPose();

                for (int j = 0; j < 20; ++j)
                {
                    // Joint j is (j, 2j, 3j) in pose1 and (5j, 10j, 4j) in pose2. Their difference
                    // (4j, 8j, j) has length √(16 + 64 + 1)·j = 9j.
                    pose1.Joints.Add(new Point3D {X = j, Y = 2 * j, Z = 3 * j});
                    pose2.Joints.Add(new Point3D {X = 5 * j, Y = 10 * j, Z = 4 * j});
                }

                gesture1.Poses.Add(pose1);
                gesture2.Poses.Add(pose2);
            }

            Assert.AreEqual(50, gesture1.Poses.Count);
            Assert.AreEqual(50, gesture2.Poses.Count);

            // euclidean distance
            Assert.AreEqual(Math.Sqrt(81)*19*20/2*50   , BodyGesture.EuclideanDistance(gesture1, gesture2));
            // Summing 9j over joints 0 to 19 gives 9 · 190 = 1710 per pose pair, and pairing poses
            // by index over 50 pairs gives 85500. Unit weights leave the value unchanged. Because
            // √81 = 9 and every term is an integer, exact equality is used.
            Assert.AreEqual(Math.Sqrt(81)*19*20/2*50   , BodyGesture.EuclideanDistance(gesture1, gesture2, WeightsArray.GenerateUnitWeights(20)));
            // With hands weights the per-pose value drops to 9 · 18, so the weighted sum of joint
            // indices under those weights is 18.
            Assert.AreEqual(Math.Sqrt(81)*18*50        , BodyGesture.EuclideanDistance(gesture1, gesture2, WeightsArray.GenerateHandsWeights(20)));

            // A gesture compared with itself gives 0, and subtracting the two argument orders
            // checks symmetry.
            Assert.AreEqual(0, BodyGesture.EuclideanDistance(gesture1, gesture1));
            Assert.AreEqual(0, BodyGesture.EuclideanDistance(gesture2, gesture2));
            Assert.AreEqual(0, BodyGesture.EuclideanDistance(gesture1, gesture2) - BodyGesture.EuclideanDistance(gesture2, gesture1));
            

            // dtw
            Assert.AreEqual(Math.Sqrt(81) * 19 * 20 / 2 * 50, BodyGesture.DTW(gesture1, gesture2));
            // With identical poses every warping step costs 1710, so the expected 50 × 1710 is the
            // cost of the 50-step diagonal path and matches the Euclidean value.
            Assert.AreEqual(Math.Sqrt(81) * 19 * 20 / 2 * 50, BodyGesture.DTW(gesture1, gesture2, WeightsArray.GenerateUnitWeights(20)));
            Assert.AreEqual(Math.Sqrt(81) * 18 * 50, BodyGesture.DTW(gesture1, gesture2, WeightsArray.GenerateHandsWeights(20)));

            Assert.AreEqual(0, BodyGesture.DTW(gesture1, gesture1));
            Assert.AreEqual(0, BodyGesture.DTW(gesture2, gesture2));
            Assert.AreEqual(0, BodyGesture.DTW(gesture1, gesture2) - BodyGesture.DTW(gesture2, gesture1));

            // hausdorff
            Assert.AreEqual(Math.Sqrt(81) * 19 * 20 / 2, BodyGesture.Hausdorff(gesture1, gesture2));
            // Hausdorff expects a single pose distance of 1710, not a sum over poses, because each
            // pose's nearest pose in the other gesture is at that same distance.
            Assert.AreEqual(Math.Sqrt(81) * 19 * 20 / 2, BodyGesture.Hausdorff(gesture1, gesture2, WeightsArray.GenerateUnitWeights(20)));
            // Hands weights give 9 · 18 = 162 for the single pose pair.
            Assert.AreEqual(Math.Sqrt(81) * 18, BodyGesture.Hausdorff(gesture1, gesture2, WeightsArray.GenerateHandsWeights(20)));

            Assert.AreEqual(0, BodyGesture.Hausdorff(gesture1, gesture1));
            Assert.AreEqual(0, BodyGesture.Hausdorff(gesture2, gesture2));
            Assert.AreEqual(0, BodyGesture.Hausdorff(gesture1, gesture2) - BodyGesture.Hausdorff(gesture2, gesture1));


            // modified hausdorff
            Assert.AreEqual(Math.Sqrt(81) * 19 * 20 / 2, BodyGesture.ModifiedHausdorff(gesture1, gesture2));
            // All nearest-pose distances are equal here, so the modified measure gives the same
            // 1710 and 162 as plain Hausdorff.
            Assert.AreEqual(Math.Sqrt(81) * 19 * 20 / 2, BodyGesture.ModifiedHausdorff(gesture1, gesture2, WeightsArray.GenerateUnitWeights(20)));
            Assert.AreEqual(Math.Sqrt(81) * 18, BodyGesture.ModifiedHausdorff(gesture1, gesture2, WeightsArray.GenerateHandsWeights(20)));

            Assert.AreEqual(0, BodyGesture.ModifiedHausdorff(gesture1, gesture1));
            Assert.AreEqual(0, BodyGesture.ModifiedHausdorff(gesture2, gesture2));
            Assert.AreEqual(0, BodyGesture.ModifiedHausdorff(gesture1, gesture2) - BodyGesture.ModifiedHausdorff(gesture2, gesture1));
        }

        [Test]
        public void Test_DissimilarityMeasures_2()
        {
            // Each gesture has 100 identical poses. Each pose2 joint is the pose1 joint shifted by
            // (2, 5, 6), so every joint pair is √(4 + 25 + 36) = √65 apart, whatever j is.
            var gesture1 = new BodyGesture();
            var gesture2 = new BodyGesture();
            for (int i = 0; i < 100; ++i)
            {
                var pose1 = new BodyPose();
                var pose2 = new BodyPose();

                for (int j = 0; j < 20; ++j)
                {
                    pose1.Joints.Add(new Point3D { X = j, Y = 2 * j, Z = 3 * j });
                    pose2.Joints.Add(new Point3D { X = j + 2, Y = 2 * j + 5, Z = 3 * j + 6 });
                }

                gesture1.Poses.Add(pose1);
                gesture2.Poses.Add(pose2);
            }

            // Euclidean expects √65 × 20 joints × 100 poses, and both Hausdorff measures expect
            // √65 × 20 for one pose pair. √65 is irrational, so these are compared with a 1e-5
            // tolerance instead of exactly.
            Assert.AreEqual(100, gesture1.Poses.Count);
            Assert.AreEqual(100, gesture2.Poses.Count);

            // the diagonal
            Assert.AreEqual(Math.Sqrt(65) * 20 * 100, BodyGesture.EuclideanDistance(gesture1, gesture2), 0.00001);
            // Exact subtraction works here because both orders add the same joint distances.
            Assert.AreEqual(0, BodyGesture.EuclideanDistance(gesture1, gesture2) - BodyGesture.EuclideanDistance(gesture2, gesture1));

            // dtw - hard to predict, but symmetrical, so at least test that
            Assert.AreEqual(0, BodyGesture.DTW(gesture1, gesture2) - BodyGesture.DTW(gesture2, gesture1));

            // hausdorff - the diagonal
            Assert.AreEqual(Math.Sqrt(65) * 20, BodyGesture.Hausdorff(gesture1, gesture2), 0.00001);
            // Symmetry of Hausdorff is checked within the same 1e-5 tolerance.
            Assert.AreEqual(0, BodyGesture.Hausdorff(gesture1, gesture2) - BodyGesture.Hausdorff(gesture2, gesture1), 0.00001);

            // modified hausdorff - one direction, symmetrical - the diagonal
            Assert.AreEqual(Math.Sqrt(65) * 20, BodyGesture.ModifiedHausdorff(gesture1, gesture2), 0.00001);
            Assert.AreEqual(0, BodyGesture.ModifiedHausdorff(gesture1, gesture2) - BodyGesture.ModifiedHausdorff(gesture2, gesture1), 0.00001);
        }

    }
}
