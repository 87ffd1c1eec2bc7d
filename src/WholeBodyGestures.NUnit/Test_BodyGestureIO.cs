/*
 * Round-trips body gestures through BodyGestureIO. A synthetic gesture builder produces poses with
 * known joint coordinates. These are written to XML files and read back, either one file at a time
 * or as a dataset of participant folders. The values read back are checked against numbers worked
 * out from the builder's formula, so any change to that formula must be matched in the expected
 * values here and in the growth-curve test that reuses the builder.
 */
using NUnit.Framework;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace WholeBodyGestures.NUnit
{
    [TestFixture]
    class Test_BodyGestureIO
    {
        /// <summary>
        /// Makes a gesture of 20-joint poses, 33 ms apart, whose joints are moved by 'offset' along X
        /// </summary>
        public static BodyGesture MakeGesture(string name, int numPoses, double offset)
        {
            BodyGesture gesture = new BodyGesture() { Name = name };
            for (int i = 0; i < numPoses; i++)
            {
                // Timestamps step by 33 per pose, so pose 1 sits at 33 and pose 3 at 99.
                BodyPose pose = new BodyPose() { Timestamp = 33 * i };
                for (int j = 0; j < 20; j++)
                {
                    // Each joint gets a recognisable position: X = 0.01·i·offset + 0.1·(j mod 5),
                    // Y = 0.1·(j div 5), Z = 2 + 0.01·j. For pose 1, joint 6 and offset 1 this
                    // gives X 0.11, Y 0.1 and Z 2.06, the values both tests check. Only X changes
                    // from pose to pose, so offset sets how fast the gesture drifts.
                    pose.Joints.Add(new Point3D(0.01 * i * offset + 0.1 * (j % 5), 0.1 * (j / 5), 2 + 0.01 * j, (JointType)j));
                }
                gesture.Poses.Add(pose);
            }
            return gesture;
        }

        /// <summary>
        /// Test 'ReadDataset()' on a folder of participant folders written with 'WriteBodyGesture()': read in name order
        /// </summary>
        [Test]
        public void Test_ReadDataset()
        {
            // A random subfolder of the temp directory keeps separate runs apart, and the finally
            // block deletes it recursively together with every participant folder.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                for (int p = 1; p <= 4; p++)
                {
                    string participantFolder = Path.Combine(folder, p.ToString());
                    Directory.CreateDirectory(participantFolder);
                    BodyGestureIO.WriteBodyGesture(Path.Combine(participantFolder, "1.xml"), MakeGesture("p" + p + "-a", 3, p));
                    // Each participant also gets a gesture with no poses, placed between the two
                    // real ones; the name assertions below expect it to be left out of the result.
                    BodyGestureIO.WriteBodyGesture(Path.Combine(participantFolder, "2.xml"), new BodyGesture() { Name = "empty" });
                    BodyGestureIO.WriteBodyGesture(Path.Combine(participantFolder, "3.xml"), MakeGesture("p" + p + "-b", 4, p));
                }
                var progress = new List<double>();

                // progress.Add collects every value the reader reports, and the test expects one
                // report per participant folder, four here.
                List<List<BodyGesture>> data = BodyGestureIO.ReadDataset(folder, progress.Add);

                Assert.AreEqual(4, data.Count);
                Assert.AreEqual(4, progress.Count);
                for (int p = 1; p <= 4; p++)
                {
                    // Gestures must come back in file-name order, 1.xml before 3.xml, and
                    // participants must come back in folder order from 1 to 4.
                    Assert.AreEqual(new[] { "p" + p + "-a", "p" + p + "-b" }, data[p - 1].ConvertAll(g => g.Name));
                    Assert.AreEqual(3, data[p - 1][0].Poses.Count);
                }
                // Participant 1 was built with offset 1, so pose 1, joint 6 has Y 0.1 and Z 2.06,
                // as traced in MakeGesture.
                Point3D joint = data[0][0].Poses[1].Joints[6];
                Assert.AreEqual(JointType.WristLeft, joint.JointType);
                Assert.AreEqual(0.1, joint.Y, 1e-9);
                Assert.AreEqual(2.06, joint.Z, 1e-9);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Test 'WriteBodyGesture()' and 'ReadBodyGesture()' under a culture with comma decimals and a dotted capital i:
        /// the file keeps dot decimals and reads back the same in any culture
        /// </summary>
        [Test]
        public void Test_WriteBodyGesture_Culture()
        {
            string fileName = Path.GetTempFileName();
            // The caller's culture is saved so the finally block can restore it for later tests
            // that run on this thread.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                BodyGesture gesture = MakeGesture("wave", 2, 1);
                // A fractional timestamp makes the decimal separator matter for timestamps as well
                // as for joint coordinates.
                gesture.Poses[1].Timestamp = 33.5;
                // Turkish formats 33.5 as 33,5 and cases the letter i differently, so writing
                // under it checks that the writer does not depend on the current culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
                BodyGestureIO.WriteBodyGesture(fileName, gesture);
                BodyGesture turkish = BodyGestureIO.ReadBodyGesture(fileName);
                // Reading again under the invariant culture shows that the file itself holds dot
                // decimals, not just text that the same culture can parse back.
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                BodyGesture invariant = BodyGestureIO.ReadBodyGesture(fileName);

                foreach (BodyGesture read in new[] { turkish, invariant })
                {
                    Assert.AreEqual(33.5, read.Poses[1].Timestamp, 1e-9);
                    Assert.AreEqual(20, read.Poses[1].Joints.Count);
                    Point3D joint = read.Poses[1].Joints[6];
                    Assert.AreEqual(0.11, joint.X, 1e-9);
                    Assert.AreEqual(0.1, joint.Y, 1e-9);
                    Assert.AreEqual(2.06, joint.Z, 1e-9);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(fileName);
            }
        }
    }
}
