/*
 * Builds per-joint weight arrays indexed like BodyPose.Joints, for the weighted pose distances.
 */
using System;

namespace WholeBodyGestures
{
    class WeightsArray
    {
        /// <summary>
        /// All ones, the default used when no weights are given.
        /// </summary>
        public static double[] GenerateUnitWeights(int n)
        {
            double[] weights = new double[n];
            for (int i = 0; i < n; i++)
            {
                weights[i] = 1;
            }
            return weights;
        }

        /// <summary>
        /// Weights only the two hand joints with 1 and every other joint with 0. n must be larger
        /// than both hand enum values.
        /// </summary>
        public static double[] GenerateHandsWeights(int n)
        {
            double[] weights = new double[n];
            Array.Clear(weights, 0, weights.Length);
            weights[(int)JointType.HandLeft] = 1;
            weights[(int)JointType.HandRight] = 1;
            return weights;
        }
    }
}
