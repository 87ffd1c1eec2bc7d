/*
 * An axis-aligned 3D box given by two corners, with extents, XY area and volume derived from them
 * on each read.
 */
namespace WholeBodyGestures
{
    class Cuboid
    {
        /// <summary>
        /// Holds the minimum on each axis, and BottomRight holds the maximum. If they are swapped,
        /// the extents come out negative.
        /// </summary>
        public Point3D TopLeft;
        public Point3D BottomRight;

        public double Width
        {
            get
            {
                return BottomRight.X - TopLeft.X;
            }
        }
        public double Height
        {
            get
            {
                return BottomRight.Y - TopLeft.Y;
            }
        }
        public double Depth
        {
            get
            {
                return BottomRight.Z - TopLeft.Z;
            }
        }

        public double AreaXY
        {
            get
            {
                // The X-by-Y face only, with depth ignored.
                return Width * Height;
            }
        }

        public double Volume
        {
            get
            {
                return Width * Height * Depth;
            }
        }
    }
}
