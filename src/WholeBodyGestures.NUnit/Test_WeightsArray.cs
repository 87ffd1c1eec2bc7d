/*
 * NUnit checks of the WeightsArray generators, which produce per-joint weight arrays like those
 * passed to BodyPose's weighted distances.
 */
using NUnit.Framework;
using System.Linq;

namespace WholeBodyGestures.NUnit
{
    [TestFixture]
    class Test_WeightsArray
    {
        /// <summary>
        /// Test the 'GenerateUnitWeights()' method
        /// </summary>
        [Test]
        public void Test_UnitWeights()
        {
            // For every length from 1 through 50, each entry must be exactly 1, so the sum equals
            // the length.
            for (int i = 1; i <= 50; i++)
            {
                double[] weights = WeightsArray.GenerateUnitWeights(i);
                Assert.AreEqual(i, weights.Length);
                for (int j = 0; j < i; j++)
                {
                    Assert.AreEqual(1, weights[j]);
                }
                Assert.AreEqual(i, weights.Sum());
            }
        }

        /// <summary>
        /// Test the 'GenerateHandsWeights()' method
        /// </summary>
        [Test]
        public void Test_HandsWeights()
        {
            double[] weights = WeightsArray.GenerateHandsWeights(20);
            Assert.AreEqual(20, weights.Length);
            // A sum of 2 with both hands at 1 means the other 18 entries must sum to zero.
            Assert.AreEqual(2, weights.Sum());
            Assert.AreEqual(1, weights[(int)JointType.HandLeft]);
            Assert.AreEqual(1, weights[(int)JointType.HandRight]);
        }
    }
}
