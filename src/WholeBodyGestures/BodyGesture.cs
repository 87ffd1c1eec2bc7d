/*
 * Holds a recorded gesture as a time-ordered list of body poses, with the preprocessing and
 * comparison steps applied to it. Clone, Resample, TranslateToOrigin and NormalizeHeight copy or
 * rewrite the pose list in place. The static measures compare two gestures by summing or
 * minimising BodyPose.EuclideanDistance between poses, and the cuboid and centroid helpers
 * aggregate the per-pose versions from BodyPose. That pose distance pairs joints by index, so all
 * poses are expected to list the same joints in the same order. The plain Euclidean measure also
 * needs both gestures to have the same number of poses, for example after Resample with the same
 * n.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WholeBodyGestures
{
    class BodyGesture
    {
        /// <summary>
        /// Shared signature of EuclideanDistance, DTW, NormalizedDTW, Hausdorff and
        /// ModifiedHausdorff, so a caller can switch measures. A null jointWeights means every
        /// joint weighs 1.
        /// </summary>
        public delegate double BodyGestureDissimilarity(BodyGesture gesture1, BodyGesture gesture2, double[] jointWeights = null);

        /// <summary>
        /// Kept in timestamp order: GetProductionTimeInMilliseconds and Resample read only the
        /// first and last timestamps and step forward through the list.
        /// </summary>
        public List<BodyPose> Poses;
        public string Name;

        public BodyGesture()
        {
            Poses = new List<BodyPose>();
            Name = "";
        }

        /// <summary>
        /// Deep copy: each pose is cloned through BodyPose.Clone, so changing the clone's joints
        /// leaves this gesture unchanged.
        /// </summary>
        public BodyGesture Clone()
        {
            BodyGesture clone = new BodyGesture();
            for (int p = 0; p < this.Poses.Count; p++)
            {
                clone.Poses.Add(this.Poses[p].Clone());
            }
            clone.Name = this.Name;
            return clone;
        }

        /// <summary>
        /// The start values are inverted (minimum at MaxValue, maximum at MinValue), so the first
        /// pose's box replaces them on every axis. With no poses, that inverted box is returned and
        /// its extents come out negative.
        /// </summary>
        public Cuboid GetBoundingCuboid()
        {
            Cuboid result = new Cuboid()
            {
                TopLeft = new Point3D()
                {
                    X = double.MaxValue,
                    Y = double.MaxValue,
                    Z = double.MaxValue
                },
                BottomRight = new Point3D()
                {
                    X = double.MinValue,
                    Y = double.MinValue,
                    Z = double.MinValue
                }
            };
            foreach (BodyPose pose in Poses)
            {
                Cuboid bbox = pose.GetBoundingCuboid();
                result.TopLeft.X = Math.Min(result.TopLeft.X, bbox.TopLeft.X);
                result.TopLeft.Y = Math.Min(result.TopLeft.Y, bbox.TopLeft.Y);
                result.TopLeft.Z = Math.Min(result.TopLeft.Z, bbox.TopLeft.Z);
                result.BottomRight.X = Math.Max(result.BottomRight.X, bbox.BottomRight.X);
                result.BottomRight.Y = Math.Max(result.BottomRight.Y, bbox.BottomRight.Y);
                result.BottomRight.Z = Math.Max(result.BottomRight.Z, bbox.BottomRight.Z);
            }
            return result;
        }

        /// <summary>
        /// Last timestamp minus first, so the list must be in time order. A single pose gives 0.
        /// </summary>
        public double GetProductionTimeInMilliseconds()
        {
            if (Poses.Count == 0)
            {
                return 0;
            } else
            {
                return Poses[Poses.Count - 1].Timestamp - Poses[0].Timestamp;
            }            
        }

        /// <summary>
        /// Mean of all joints of the averaged pose, which equals the mean of every joint over every
        /// pose when all poses have the same joint count.
        /// </summary>
        public Point3D GetCentroidPoint()
        {
            return GetCentroidBodyPose().GetCentroid();
        }

        /// <summary>
        /// Builds a pose whose joint i is the mean of joint i over all poses, and whose timestamp
        /// is the mean timestamp. The joint list and joint types come from the first pose, and each
        /// pose is expected to have the same number of joints. With no poses, the result has no
        /// joints and timestamp 0.
        /// </summary>
        public BodyPose GetCentroidBodyPose()
        {
            BodyPose counts = new BodyPose();
            if (Poses.Count > 0)
            {
                for (int i = 0; i < Poses[0].Joints.Count; i++)
                {
                    counts.Joints.Add(new Point3D(0, 0, 0, Poses[0].Joints[i].JointType));
                }
                foreach (BodyPose pose in Poses)
                {
                    for (int i = 0; i < pose.Joints.Count; i++)
                    {
                        counts.Joints[i].X += pose.Joints[i].X;
                        counts.Joints[i].Y += pose.Joints[i].Y;
                        counts.Joints[i].Z += pose.Joints[i].Z;
                    }
                    counts.Timestamp += pose.Timestamp;
                }
                // Divides by the pose count, not the joint count: the sums above run over poses
                // for each joint. For example, joint X values 1, 2 and 6 in three poses give 3.
                for (int i = 0; i < counts.Joints.Count; i++)
                {
                    counts.Joints[i].X /= Poses.Count;
                    counts.Joints[i].Y /= Poses.Count;
                    counts.Joints[i].Z /= Poses.Count;
                }
                counts.Timestamp /= Poses.Count;
            }
            return counts;
        }

        /// <summary>
        /// Replaces Poses with poses spaced evenly in time, interpolated linearly between
        /// neighbouring originals. The step is the production time divided by n - 1. For example,
        /// timestamps 0, 100 and 200 with n = 5 give a step of 50. Pose 1 yields new poses at 50
        /// and 100, and pose 2 yields poses at 150 and 200, five poses in all. The first pose is
        /// reused by reference, not copied. The method expects n of at least 2 and poses that span
        /// a positive time.
        /// </summary>
        public void Resample(int n)
        {
            if (Poses.Count == 0)
            {
                return;
            }
            List<BodyPose> result = new List<BodyPose>();
            // The gap between consecutive output timestamps. n - 1 gaps lie between n samples.
            double timeDuration = GetProductionTimeInMilliseconds() / (n - 1);
            result.Add(Poses[0]);
            for (int i = 1; i < Poses.Count; i++)
            {
                // Measured from the last pose already emitted, which can be an interpolated one,
                // not from the previous original pose.
                double timeDifference = Poses[i].Timestamp - result[result.Count - 1].Timestamp;
                // Emits as many samples as fit before the original pose i. Each pass moves the
                // start point to the new sample and shortens the remaining gap by one step.
                while (timeDifference >= timeDuration)
                {
                    // The fraction of the way from the last emitted pose towards pose i. A gap of
                    // 100 with a step of 50 gives r = 0.5. On the next pass the gap is 50, so r =
                    // 1 and the sample lands on pose i itself.
                    double r = timeDuration / timeDifference;
                    BodyPose pose = new BodyPose();
                    for (int j = 0; j < Poses[i].Joints.Count; j++)
                    {
                        pose.Joints.Add(new Point3D()
                        {
                            X = (1 - r) * result[result.Count - 1].Joints[j].X + r * Poses[i].Joints[j].X,
                            Y = (1 - r) * result[result.Count - 1].Joints[j].Y + r * Poses[i].Joints[j].Y,
                            Z = (1 - r) * result[result.Count - 1].Joints[j].Z + r * Poses[i].Joints[j].Z,
                            JointType = result[result.Count - 1].Joints[j].JointType
                        });
                    }
                    // Interpolated with the same r as the joints, so the new timestamp lies
                    // exactly one step after the previous sample.
                    pose.Timestamp = (1 - r) * result[result.Count - 1].Timestamp + r * Poses[i].Timestamp;
                    result.Add(pose);
                    timeDifference -= timeDuration;
                }
            }
            // Floating-point rounding can leave the final remaining gap a little below one step,
            // so the last sample would be missed. In that case the original last pose is appended
            // to reach n.
            if (result.Count == n - 1)
            {
                result.Add(Poses[Poses.Count - 1]);
            }
            // The new list replaces the old one. The first pose, and the last pose when it is
            // appended, are the same objects as in the old list.
            Poses = result;
        }

        /// <summary>
        /// Shifts every joint of every pose by the same vector, so the averaged pose's centroid
        /// moves to (0, 0, 0). Relative motion and timestamps are unchanged.
        /// </summary>
        public void TranslateToOrigin()
        {                      
            // Computed once, before any joint moves. It is a new Point3D, so the subtraction below
            // does not change it.
            Point3D center = GetCentroidPoint();
            foreach (BodyPose pose in Poses)
            {
                foreach (var joint in pose.Joints)
                {
                    joint.X -= center.X;
                    joint.Y -= center.Y;
                    joint.Z -= center.Z;
                }
            }
        }

        /// <summary>
        /// Scales every pose by the same factor, 1 divided by the first pose's bounding height.
        /// After this the first pose is 1 unit tall, and later poses keep their heights relative to
        /// it. Each pose is scaled about its own minimum corner, so that corner stays where it was.
        /// The first pose must have a nonzero height.
        /// </summary>
        public void NormalizeHeight()
        {
            if (Poses.Count == 0)
            {
                return;
            }
            double newHeight = 1.0 / Poses[0].GetBoundingCuboid().Height;          
            foreach (BodyPose pose in Poses)
            {
                Cuboid bbox = pose.GetBoundingCuboid();
                foreach (var joint in pose.Joints)
                {
                    // Scales about the pose's minimum corner. With a factor of 2 and a corner Y of
                    // -0.2, a joint at Y 0.3 moves to (0.3 + 0.2) * 2 - 0.2 = 0.8.
                    joint.X = (joint.X - bbox.TopLeft.X) * newHeight + bbox.TopLeft.X;
                    joint.Y = (joint.Y - bbox.TopLeft.Y) * newHeight + bbox.TopLeft.Y;
                    joint.Z = (joint.Z - bbox.TopLeft.Z) * newHeight + bbox.TopLeft.Z;
                }
            }                
        }

        /// <summary>
        /// Sums the pose distances of poses paired by position, without aligning them in time. An
        /// empty gesture on either side gives 0, and different non-zero pose counts throw.
        /// </summary>
        public static double EuclideanDistance(BodyGesture gesture1, BodyGesture gesture2, double[] jointWeights = null)
        {
            int n1 = gesture1.Poses.Count;
            int n2 = gesture2.Poses.Count;
            if (n1 == 0 || n2 == 0)
            {
                return 0;
            }
            if (n1 != n2 )
            {
                throw new ArgumentException(string.Format("The two gestures should have the same number of body poses in order to compute the Euclidean distance ({0} vs. {1} poses)", n1, n2));
            }
            double dissimilarity = 0;
            for (int i = 0; i < n1; i++)
            {
                dissimilarity += BodyPose.EuclideanDistance(gesture1.Poses[i], gesture2.Poses[i], jointWeights);
            }
            return dissimilarity;
        }

        /// <summary>
        /// Dynamic time warping. matrixD[i, j] holds the lowest total pose distance of any monotone
        /// alignment of the first i + 1 poses of gesture1 with the first j + 1 poses of gesture2.
        /// The alignment may advance diagonally, vertically or horizontally at each step. The
        /// result is the bottom-right cell, and it uses n1 * n2 doubles of memory.
        /// </summary>
        public static double DTW(BodyGesture gesture1, BodyGesture gesture2, double[] jointWeights = null)
        {
            int n1 = gesture1.Poses.Count;
            int n2 = gesture2.Poses.Count;
            if (n1 == 0 || n2 == 0)
            {
                return 0;
            }
            double[,] matrixD = new double[n1, n2];
            matrixD[0, 0] = BodyPose.EuclideanDistance(gesture1.Poses[0], gesture2.Poses[0], jointWeights);
            // The first row and the first column have only one possible predecessor, so they are
            // running sums along the edge.
            for (int j = 1; j < n2; j++)
            {
                matrixD[0, j] = matrixD[0, j - 1] + BodyPose.EuclideanDistance(gesture1.Poses[0], gesture2.Poses[j], jointWeights);
            }
            for (int i = 1; i < n1; i++)
            {
                matrixD[i, 0] = matrixD[i - 1, 0] + BodyPose.EuclideanDistance(gesture1.Poses[i], gesture2.Poses[0], jointWeights);
            }
            for (int i = 1; i < n1; i++)
            {
                for (int j = 1; j < n2; j++)
                {
                    // The cheapest of the three predecessor cells: diagonal (both advance), up
                    // (only gesture1 advances) or left (only gesture2 advances).
                    double minDissimilarity = Math.Min(matrixD[i - 1, j - 1], Math.Min(matrixD[i - 1, j], matrixD[i, j - 1]));
                    matrixD[i, j] = minDissimilarity + BodyPose.EuclideanDistance(gesture1.Poses[i], gesture2.Poses[j], jointWeights);
                }
            }
            return matrixD[n1 - 1, n2 - 1];
        }

        /// <summary>
        /// Same recurrence as DTW, but it also records in matrixW how many pose pairs the chosen
        /// path contains, and returns the total cost divided by that count. The count lies between
        /// max(n1, n2) and n1 + n2 - 1, so the result is the mean pose distance along the path.
        /// </summary>
        public static double NormalizedDTW(BodyGesture gesture1, BodyGesture gesture2, double[] jointWeights = null)
        {
            int n1 = gesture1.Poses.Count;
            int n2 = gesture2.Poses.Count;
            if (n1 == 0 || n2 == 0)
            {
                return 0;
            }
            double[,] matrixD = new double[n1, n2];
            // Path length to each cell: 1 at the origin, growing by 1 with every step.
            int[,] matrixW = new int[n1, n2];
            matrixD[0, 0] = BodyPose.EuclideanDistance(gesture1.Poses[0], gesture2.Poses[0], jointWeights);
            matrixW[0, 0] = 1;
            for (int j = 1; j < n2; j++)
            {
                matrixD[0, j] = matrixD[0, j - 1] + BodyPose.EuclideanDistance(gesture1.Poses[0], gesture2.Poses[j], jointWeights);
                matrixW[0, j] = matrixW[0, j - 1] + 1;
            }
            for (int i = 1; i < n1; i++)
            {
                matrixD[i, 0] = matrixD[i - 1, 0] + BodyPose.EuclideanDistance(gesture1.Poses[i], gesture2.Poses[0], jointWeights);
                matrixW[i, 0] = matrixW[i - 1, 0] + 1;
            }
            for (int i = 1; i < n1; i++)
            {
                for (int j = 1; j < n2; j++)
                {
                    // The diagonal starts as the choice, and the strict comparisons below replace
                    // it only with a strictly cheaper cell. On ties the path length therefore
                    // comes from diagonal first, then up, then left.
                    double minDissimilarity = matrixD[i - 1, j - 1];
                    int minWeight = matrixW[i - 1, j - 1];
                    if (minDissimilarity > matrixD[i - 1, j])
                    {
                        minDissimilarity = matrixD[i - 1, j];
                        minWeight = matrixW[i - 1, j];
                    }
                    if (minDissimilarity > matrixD[i, j - 1])
                    {
                        minDissimilarity = matrixD[i, j - 1];
                        minWeight = matrixW[i, j - 1];
                    }
                    matrixD[i, j] = minDissimilarity + BodyPose.EuclideanDistance(gesture1.Poses[i], gesture2.Poses[j], jointWeights);
                    matrixW[i, j] = minWeight + 1;
                }
            }
            // For example, a total cost of 12 over a 6-step path gives 2.
            return matrixD[n1 - 1, n2 - 1] / matrixW[n1 - 1, n2 - 1];
        }

        /// <summary>
        /// Symmetric Hausdorff distance: the larger of the two directed distances, because each
        /// direction alone can be small when one gesture covers only part of the other.
        /// </summary>
        public static double Hausdorff(BodyGesture gesture1, BodyGesture gesture2, double[] jointWeights = null)
        {
            return Math.Max(ComputeHausdorff(gesture1, gesture2, jointWeights), ComputeHausdorff(gesture2, gesture1, jointWeights));
        }

        /// <summary>
        /// Directed distance: for each pose of gesture1, finds the nearest pose of gesture2 and
        /// returns the largest of these nearest distances. It returns 0 when either gesture is
        /// empty.
        /// </summary>
        private static double ComputeHausdorff(BodyGesture gesture1, BodyGesture gesture2, double[] jointWeights = null)
        {
            int n1 = gesture1.Poses.Count;
            int n2 = gesture2.Poses.Count;
            if (n1 == 0 || n2 == 0)
            {
                return 0;
            }
            // Since n1 is at least 1 here, the first nearest distance always replaces this start
            // value.
            double maxOfMin = double.MinValue;
            for (int i = 0; i < n1; i++)
            {
                double min = double.MaxValue;
                for (int j = 0; j < n2; j++)
                {
                    min = Math.Min(min, BodyPose.EuclideanDistance(gesture1.Poses[i], gesture2.Poses[j], jointWeights));
                }
                maxOfMin = Math.Max(min, maxOfMin);
            }
            return maxOfMin;
        }

        /// <summary>
        /// The larger of the two directed averages. Averaging makes a single far-off pose count
        /// less than it does in Hausdorff.
        /// </summary>
        public static double ModifiedHausdorff(BodyGesture gesture1, BodyGesture gesture2, double[] jointWeights = null)
        {
            return Math.Max(ComputeModifiedHausdorff(gesture1, gesture2, jointWeights), ComputeModifiedHausdorff(gesture2, gesture1, jointWeights));
        }

        /// <summary>
        /// Directed measure: the mean, over the poses of gesture1, of the distance to the nearest
        /// pose of gesture2. Empty input gives 0.
        /// </summary>
        private static double ComputeModifiedHausdorff(BodyGesture gesture1, BodyGesture gesture2, double[] jointWeights = null)
        {
            int n1 = gesture1.Poses.Count;
            int n2 = gesture2.Poses.Count;
            if (n1 == 0 || n2 == 0)
            {
                return 0;
            }
            double averageOfMin = 0;
            for (int i = 0; i < n1; i++)
            {
                double min = double.MaxValue;
                for (int j = 0; j < n2; j++)
                {
                    min = Math.Min(min, BodyPose.EuclideanDistance(gesture1.Poses[i], gesture2.Poses[j], jointWeights));
                }
                averageOfMin += min;
            }
            // For example, nearest distances 1, 2 and 6 give 3.
            averageOfMin /= n1;
            return averageOfMin;
        }
    }
}
