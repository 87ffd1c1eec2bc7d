/*
 * Numbers the skeleton joints 0 to 19, so that a value cast to int indexes a pose's joint list.
 * Two negative values mark points that are not tracked joints.
 */
namespace WholeBodyGestures
{
    /// <summary>
    /// These are the kinect joints supported in this framework
    /// </summary>
    public enum JointType
    {
        HipCenter = 0,
        Spine = 1,
        ShoulderCenter = 2,
        Head = 3,
        ShoulderLeft = 4,
        ElbowLeft = 5,
        WristLeft = 6,
        HandLeft = 7,
        ShoulderRight = 8,
        ElbowRight = 9,
        WristRight = 10,
        HandRight = 11,
        HipLeft = 12,
        KneeLeft = 13,
        AnkleLeft = 14,
        FootLeft = 15,
        HipRight = 16,
        KneeRight = 17,
        AnkleRight = 18,
        FootRight = 19,
        /// <summary>
        /// This is the type of a default Point3D, while Centroid tags computed centres.
        /// </summary>
        Unknown = -1,
        Centroid = -2
    }
}
