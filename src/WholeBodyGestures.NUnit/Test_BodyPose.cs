/*
 * NUnit checks of BodyPose: deep copying, bounding cuboid, centroid, weighted joint distances,
 * emptiness and drawing to a bitmap. Most tests build joints from a closed-form sequence (X = -i,
 * Y = 2i, Z = i² + 2i + 5), so each expected value can be worked out by hand. Every test makes its
 * own poses and shares no state, so the tests can run in any order.
 */
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace WholeBodyGestures.NUnit
{
    [TestFixture]
    class Test_BodyPose
    {
        /// <summary>
        /// Test the 'Clone()' method of the 'BodyPose' class
        /// </summary>
        [Test]
        public void Clone_1()
        {
            BodyPose pose_1 = new BodyPose();
            pose_1.Joints = new List<Point3D>();
            for (int i = 0; i < 100; i++)
            {
                pose_1.Joints.Add(new Point3D { X = -i, Y = 2 * i, Z = i * i + 2 * i + 5 });
            }
            pose_1.Timestamp = 100;
            // The clone is taken before any change. The asserts below therefore require Clone to
            // copy each Point3D and not just the list; if the points were shared, the X writes
            // that follow would show up in clone_1.
            BodyPose clone_1 = pose_1.Clone();

            // Modify the first pose
            for (int i = 0; i < 100; i++)
            {
                pose_1.Joints[i].X = -100005;
            }
            pose_1.Timestamp = 1000;

            // Make sure that the second pose was not modified in the process (e.g. using references)
            for (int i = 0; i < 100; i++)
            {
                Assert.AreEqual(-i, clone_1.Joints[i].X);
                Assert.AreEqual(2 * i, clone_1.Joints[i].Y);
                Assert.AreEqual(i * i + 2 * i + 5, clone_1.Joints[i].Z);
            }
            Assert.AreEqual(100, clone_1.Timestamp);
        }

        /// <summary>
        /// Test the 'GetBoundingCuboid()' method of the 'BodyPose' class
        /// </summary>
        [Test]
        public void Test_GetBoundingCuboid()
        {
            BodyPose pose_1 = new BodyPose();
            pose_1.Joints = new List<Point3D>();
            for (int i = 0; i < 100; i++)
            {
                pose_1.Joints.Add(new Point3D { X = -i, Y = 2 * i, Z = i * i + 2 * i + 5 });
            }
            Cuboid cuboid = pose_1.GetBoundingCuboid();
            // TopLeft must hold the minimum on each axis and BottomRight the maximum. X runs from
            // -99 (i = 99) up to 0, Y from 0 to 198, and Z from 5 (i = 0) to 10004.
            Assert.AreEqual(-99, cuboid.TopLeft.X);
            Assert.AreEqual(0, cuboid.TopLeft.Y);
            Assert.AreEqual(5, cuboid.TopLeft.Z);
            Assert.AreEqual(0, cuboid.BottomRight.X);
            Assert.AreEqual(2 * 99, cuboid.BottomRight.Y);
            Assert.AreEqual(99 * 99 + 2 * 99 + 5, cuboid.BottomRight.Z);
        }

        /// <summary>
        /// Test the 'GetCentroid()' method of the 'BodyPose' class
        /// </summary>
        [Test]
        public void Test_Centroid_1()
        {
            BodyPose pose_1 = new BodyPose();
            pose_1.Joints = new List<Point3D>();
            for (int i = 0; i < 100; i++)
            {
                pose_1.Joints.Add(new Point3D { X = -i, Y = 2 * i, Z = i * i + 2 * i + 5 });
            }
            Point3D centroid = pose_1.GetCentroid();
            // These are means over 100 joints: X = -4950 / 100 = -49.5, Y = 2 × 49.5 = 99, and Z =
            // (328350 + 9900 + 500) / 100 = 3387.5, where 328350 is the sum of i² for i = 0..99.
            Assert.AreEqual(-49.5, centroid.X);
            Assert.AreEqual(99, centroid.Y);
            Assert.AreEqual(3387.5, centroid.Z);
            Assert.AreEqual(JointType.Centroid, centroid.JointType);
        }

        /// <summary>
        /// Test the 'GetCentroid()' method of the 'BodyPose' class
        /// </summary>
        [Test]
        public void Test_Centroid_2()
        {
            BodyPose pose_1 = new BodyPose();
            pose_1.Joints = new List<Point3D>();
            // With no joints, the centroid must come back as the origin instead of the result of a
            // 0 / 0 division, and it must still be tagged as Centroid.
            Point3D centroid = pose_1.GetCentroid();
            Assert.AreEqual(0, centroid.X);
            Assert.AreEqual(0, centroid.Y);
            Assert.AreEqual(0, centroid.Z);
            Assert.AreEqual(JointType.Centroid, centroid.JointType);
        }

        // ====================================================================

        /// <summary>
        /// Test the methods 'EuclideanDistance()' and 'SqrEuclideanDistance()' of the BodyPose class
        /// </summary>
        [Test]
        public void Test_Distances()
        {
            BodyPose pose_1 = new BodyPose();
            BodyPose pose_2 = new BodyPose();
            pose_1.Joints = new List<Point3D>();
            pose_2.Joints = new List<Point3D>();
            // Joint i of the two poses differs by (2i, 5i, 7i), so its squared gap is 78 i² and
            // its distance is √78 · i.
            double[] weights_1 = WeightsArray.GenerateUnitWeights(20);
            for (int i = 0; i < 20; i++)
            {
                pose_1.Joints.Add(new Point3D { X = i, Y = 2 * i, Z = 3 * i });
                pose_2.Joints.Add(new Point3D { X = -i, Y = -3 * i, Z = -4 * i });
            }

            // Distance = SQRT(78) * 19 * 20 / 2 = 1678.03
            Assert.AreEqual(Math.Sqrt(78) * 19 * 20 / 2, BodyPose.EuclideanDistance(pose_1, pose_2), 0.00001);
            // The expected value is a sum of per-joint distances, √78 × (0 + 1 + … + 19), not the
            // root of the summed squares. Unit weights must leave both results unchanged.
            Assert.AreEqual(Math.Sqrt(78) * 19 * 20 / 2, BodyPose.EuclideanDistance(pose_1, pose_2, weights_1), 0.00001);

            // Square distance = 78 * 19 * 20 * 39 / 6 = 192660
            Assert.AreEqual(192660, BodyPose.SqrEuclideanDistance(pose_1, pose_2));
            Assert.AreEqual(192660, BodyPose.SqrEuclideanDistance(pose_1, pose_2, weights_1));

            // A new double array is all zeros, so every joint is weighted out and both distances
            // must be 0.
            double[] weights_2 = new double[20];
            Assert.AreEqual(0, BodyPose.EuclideanDistance(pose_1, pose_2, weights_2));
            Assert.AreEqual(0, BodyPose.SqrEuclideanDistance(pose_1, pose_2, weights_2));

            // Distance = n * SQRT(78) * 19 * 20 / 2
            for (int n = 1; n < 19; n++)
            {
                double[] weights_3 = new double[20];
                for (int i = 0; i < weights_3.Length; i++)
                {
                    weights_3[i] = n;
                }
                // Each weight multiplies its joint's term, so a uniform weight n scales the total
                // by n. The loop stops at 18, so index n never coincides with joint 19 below.
                Assert.AreEqual(Math.Sqrt(78) * n * 19 * 20 / 2, BodyPose.EuclideanDistance(pose_1, pose_2, weights_3), 0.00001);

                Array.Clear(weights_3, 0, weights_3.Length);
                weights_3[n] = 5;
                weights_3[19] = 7.5;
                // Only joints n and 19 count here: 5 · n√78 + 7.5 · 19√78 = (5n + 142.5)√78. For n
                // = 3 that gives 157.5√78.
                Assert.AreEqual((5 * n + 142.5) * Math.Sqrt(78), BodyPose.EuclideanDistance(pose_1, pose_2, weights_3), 0.00001);
                // In the squared form the weight multiplies the squared gap and is not itself
                // squared: 5 · 78n² + 7.5 · 78 · 361 = (5n² + 2707.5) × 78.
                Assert.AreEqual((5 * n * n + 2707.5) * 78, BodyPose.SqrEuclideanDistance(pose_1, pose_2, weights_3), 0.00001);
            }
        }

        /// <summary>
        /// Check the 'IsEmpty()' method of the 'BodyPose' class
        /// </summary>
        [Test]
        public void Test_IsEmpty_1()
        {
            BodyPose pose_1 = new BodyPose();
            for (int i = 0; i < 100; i++)
            {
                // Joints is used without being assigned, so the constructor must create the list.
                // A pose made only of origin points counts as empty, however many joints it has.
                pose_1.Joints.Add(new Point3D());
                Assert.AreEqual(true, pose_1.IsEmpty());
            }

            // One nonzero coordinate makes the pose non-empty, and removing that joint must make
            // it empty again. The two blocks that follow repeat this check for Y and Z.
            pose_1.Joints.Add(new Point3D(5,0,0, JointType.AnkleLeft));
            Assert.AreEqual(false, pose_1.IsEmpty());
            pose_1.Joints.RemoveAt(pose_1.Joints.Count - 1);
            Assert.AreEqual(true, pose_1.IsEmpty());

            pose_1.Joints.Add(new Point3D(0, 7, 0, JointType.AnkleLeft));
            Assert.AreEqual(false, pose_1.IsEmpty());
            pose_1.Joints.RemoveAt(pose_1.Joints.Count - 1);
            Assert.AreEqual(true, pose_1.IsEmpty());

            pose_1.Joints.Add(new Point3D(0, 0, 12, JointType.AnkleLeft));
            Assert.AreEqual(false, pose_1.IsEmpty());
            pose_1.Joints.RemoveAt(pose_1.Joints.Count - 1);
            Assert.AreEqual(true, pose_1.IsEmpty());
        }

        /// <summary>
        /// Check the 'ToBitmap()' method of the 'BodyPose' class: white background, left hand in orange, right hand in dark red
        /// </summary>
        [Test]
        public void Test_ToBitmap()
        {
            BodyPose pose_1 = new BodyPose();
            for (int j = 0; j < 20; j++)
            {
                // The joints form a 5 × 4 grid, with X from -0.6 to 0.6 and Y from -0.45 to 0.45
                // in steps of 0.3. They are ordered so that Joints[(int)type] is the joint of that
                // type.
                pose_1.Joints.Add(new Point3D(0.3 * (j % 5) - 0.6, 0.3 * (j / 5) - 0.45, 2, (JointType)j));
            }

            Bitmap picture = pose_1.ToBitmap(400, 300, new BodyPose.BodyPoseToBitmapDrawingSettings(2, 4));

            Assert.AreEqual(400, picture.Width);
            Assert.AreEqual(300, picture.Height);
            Assert.AreEqual(Color.White.ToArgb(), picture.GetPixel(1, 1).ToArgb());
            Point3D left = pose_1.Joints[(int)JointType.HandLeft];
            Point3D right = pose_1.Joints[(int)JointType.HandRight];
            // Pixels are checked with the mapping ((v + 1) / 2) × size. HandLeft (j = 7) sits at
            // (0, -0.15), which gives pixel (200, 127). HandRight (j = 11) sits at (-0.3, 0.15),
            // which gives pixel (140, 172).
            Assert.AreEqual(Color.Orange.ToArgb(), picture.GetPixel((int)((left.X + 1) / 2 * 400), (int)((left.Y + 1) / 2 * 300)).ToArgb());
            Assert.AreEqual(Color.DarkRed.ToArgb(), picture.GetPixel((int)((right.X + 1) / 2 * 400), (int)((right.Y + 1) / 2 * 300)).ToArgb());

            // the pose's and the gesture's bounding boxes: their left side runs at X = -0.6 from Y = -0.45 to 0.45
            BodyGesture gesture = new BodyGesture();
            gesture.Poses.Add(pose_1);
            BodyPose.BodyPoseToBitmapDrawingSettings settings = new BodyPose.BodyPoseToBitmapDrawingSettings(2, 4);
            settings.ShowGestureBBox = true;
            settings.GestureBBox = gesture.GetBoundingCuboid();
            settings.GestureCentroid = gesture.GetCentroidPoint();
            picture = pose_1.ToBitmap(400, 300, settings);
            // X = -0.6 maps to column 0.2 × 400 = 80, and Y from -0.45 to 0.45 maps to rows 82.5
            // to 217.5. Row 105 therefore lies on the box's left edge and must not be background.
            Assert.AreNotEqual(Color.White.ToArgb(), picture.GetPixel(80, 105).ToArgb());
        }
    }
}
