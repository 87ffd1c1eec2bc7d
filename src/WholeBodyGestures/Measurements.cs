/*
 * Point-to-point distances in 3D that the pose measures build on. JointType is ignored.
 */
using System;

namespace WholeBodyGestures
{
    class Measurements
    {
        /// <summary>
        /// Square root of the squared distance. For example, (0,0,0) to (3,4,0) gives 5.
        /// </summary>
        public static double EuclideanDistance(Point3D a, Point3D b)
        {
            return Math.Sqrt(SqrEuclideanDistance(a, b));
        }

        public static double SqrEuclideanDistance(Point3D a, Point3D b)
        {
            return (a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z);
        }        
    }
}
