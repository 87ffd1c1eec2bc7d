/*
 * Checks that Cuboid derives its extents, XY area and volume from the corners as maximum minus
 * minimum per axis, using one example with distinct offsets on each axis.
 */
using NUnit.Framework;
using WholeBodyGestures;

namespace WholeBodyGestures.NUnit {
    [TestFixture]
    class Test_Cuboid
    {
        [Test]
        public void Test_Constructor_1()
        {
            Cuboid a = new Cuboid()
            {
                TopLeft = new Point3D()
                {
                    X = 0,
                    Y = 1,
                    Z = 2
                },
                BottomRight = new Point3D()
                {
                    X = 10,
                    Y = 19,
                    Z = 23
                }
            };
            // Width is 10 - 0 = 10, Height is 19 - 1 = 18 and Depth is 23 - 2 = 21; the area is 10
            // * 18 = 180 and the volume is 180 * 21 = 3780.
            Assert.AreEqual(10, a.Width);
            Assert.AreEqual(18, a.Height);
            Assert.AreEqual(21, a.Depth);
            Assert.AreEqual(180, a.AreaXY);
            Assert.AreEqual(3780, a.Volume);
        }
    }
}
