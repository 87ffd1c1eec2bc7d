/*
 * A mutable 3D position labelled with the joint it belongs to, used for joints, box corners and
 * centroids.
 */
namespace WholeBodyGestures
{
    class Point3D
    {
        public double X;
        public double Y;
        public double Z;
        public JointType JointType;

        /// <summary>
        /// Origin, with JointType.Unknown.
        /// </summary>
        public Point3D()
        {
            X = 0;
            Y = 0;
            Z = 0;
            JointType = JointType.Unknown;
        }

        public Point3D(double x, double y, double z, JointType type)
        {
            X = x;
            Y = y;
            Z = z;
            JointType = type;
        }

        /// <summary>
        /// New instance with the same coordinates and label.
        /// </summary>
        public Point3D Clone()
        {
            return new Point3D(X, Y, Z, JointType);
        }

        /// <summary>
        /// The custom format ".00" gives two decimals and omits a zero integer part, so 0.5 prints
        /// as ".50". It uses the current culture's decimal separator.
        /// </summary>
        public override string ToString()
        {
            return string.Format("X = {0:.00} Y = {1:.00} Z = {2:.00}", X, Y, Z);
        }
    }
}
