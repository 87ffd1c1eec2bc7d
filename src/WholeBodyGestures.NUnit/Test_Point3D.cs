using NUnit.Framework;

namespace WholeBodyGestures.NUnit
{
    [TestFixture]
    class Test_Point3D
    {
        /// <summary>
        /// Test the basic constructor of the 'Point3D' class 
        /// </summary>
        [Test]
        public void Constructor_0()
        {
            Point3D point_1 = new Point3D();
            Assert.AreEqual(0, point_1.X);
            Assert.AreEqual(0, point_1.Y);
            Assert.AreEqual(0, point_1.Z);
            // The default joint is Unknown (-1), not HipCenter, even though HipCenter is 0.
            Assert.AreEqual(JointType.Unknown, point_1.JointType);
        }

        /// <summary>
        /// Test the full constructor of the 'Point3D' class 
        /// </summary>
        [Test]
        public void Constructor_1()
        {
            Point3D point_2 = new Point3D(1, 2.7, -3.5, JointType.ElbowLeft);
            Assert.AreEqual(1, point_2.X);
            Assert.AreEqual(2.7, point_2.Y);
            Assert.AreEqual(-3.5, point_2.Z);
            Assert.AreEqual(JointType.ElbowLeft, point_2.JointType);
        }

        /// <summary>
        /// Test the 'Clone()' method of the 'Point3D' class
        /// </summary>
        [Test]
        public void Clone_1()
        {
            Point3D original = new Point3D(1, 2.7, -3.5, JointType.ElbowLeft);
            Point3D copy = original.Clone();

            // Modify the original after cloning it
            original.X = 5;
            original.Y = 6.5;
            original.Z = -1.2;
            original.JointType = JointType.ElbowRight;

            // Make sure that the clone still holds the original values
            Assert.AreEqual(1, copy.X);
            Assert.AreEqual(2.7, copy.Y);
            Assert.AreEqual(-3.5, copy.Z);
            Assert.AreEqual(JointType.ElbowLeft, copy.JointType);
        }

        /// <summary>
        /// Validate the 'EuclideanDistance()' and 'SqrEuclideanDistance()' methods of the 'Measurements' class
        /// </summary>
        [Test]
        public void Test_EuclideanDistance_1()
        {
            Point3D p_1 = new Point3D { X = 10.1, Y = 2.3, Z = -7.6 };
            Point3D p_2 = new Point3D { X = 10.1, Y = 2.3, Z = -7.6 };
            // Equal coordinates in separate objects, and a point measured against itself, must
            // both give exactly zero.
            Assert.AreEqual(0.0, Measurements.EuclideanDistance(p_1, p_2));
            Assert.AreEqual(0.0, Measurements.SqrEuclideanDistance(p_1, p_2));
            Assert.AreEqual(0.0, Measurements.EuclideanDistance(p_1, p_1));
            Assert.AreEqual(0.0, Measurements.SqrEuclideanDistance(p_1, p_1));
            Assert.AreEqual(0.0, Measurements.EuclideanDistance(p_2, p_2));
            Assert.AreEqual(0.0, Measurements.SqrEuclideanDistance(p_2, p_2));
        }

        /// <summary>
        /// Validate the 'EuclideanDistance()' and 'SqrEuclideanDistance()' methods of the 'Measurements' class
        /// </summary>
        [Test]
        public void Test_EuclideanDistance_2()
        {
            Point3D p_1 = new Point3D { X = 2.2, Y = -2.3, Z = 12.6 };
            Point3D p_2 = new Point3D { X = 10.1, Y = 2.3, Z = -7.6 };
            // This is sqrt(491.61), about 22.17228, checked to within 0.00001.
            Assert.AreEqual(/* EuclideanDistance */ 22.17227999, Measurements.EuclideanDistance(p_1, p_2), 0.00001);
            // Differences 7.9, 4.6 and -20.2 square to 62.41 + 21.16 + 408.04 = 491.61. The
            // literal is that sum after double rounding and has no tolerance, so the result must
            // match it exactly.
            Assert.AreEqual(/* SqrEuclideanDistance */ 491.60999999999996, Measurements.SqrEuclideanDistance(p_1, p_2));
        }

        /// <summary>
        /// Validate the 'EuclideanDistance()' and 'SqrEuclideanDistance()' methods of the 'Measurements' class
        /// </summary>
        [Test]
        public void Test_EuclideanDistance_3()
        {
            Point3D p_1 = new Point3D { X = 10, Y = 8, Z = 2 };
            Point3D p_2 = new Point3D { X = 20, Y = 4, Z = 5 };
            Assert.AreEqual(11.1803398874, Measurements.EuclideanDistance(p_1, p_2), 0.00001);
            // Differences 10, -4 and 3 give 100 + 16 + 9 = 125, whose root is 11.1803398874.
            Assert.AreEqual(/* SqrEuclideanDistance */ 125, Measurements.SqrEuclideanDistance(p_1, p_2));
        }

        /// <summary>
        /// Validate the 'ToString()' method of Point3D
        /// </summary>
        [Test]
        public void Test_Point3D_ToString()
        {
            Point3D p_1 = new Point3D { X = 10, Y = 80, Z = 50 };
            // Each coordinate is printed with two decimal places.
            Assert.AreEqual("X = 10.00 Y = 80.00 Z = 50.00", p_1.ToString());
        }
    }
}
