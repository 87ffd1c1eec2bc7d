/*
 * Represents one captured skeleton frame as an indexed list of 3D joints with a timestamp. It
 * supplies the per-pose pieces the gesture code builds on: deep copy, bounding box, centroid, and
 * weighted joint-by-joint distances that pair joints by list index. ToBitmap draws the skeleton
 * into a new image with an orthographic projection that drops Z. It looks up bone endpoints by
 * casting JointType values to list indices, so drawing needs Joints stored in enum order with an
 * entry at every index it names. The nested settings struct carries the drawing options, including
 * the gesture-wide box and centroid that the caller computes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace WholeBodyGestures
{
    class BodyPose
    {
        public delegate double BodyPoseDissimilarity(BodyPose pose1, BodyPose pose2, double[] jointWeights = null);

        /// <summary>
        /// Drawing options passed by value to ToBitmap. The parameterless default (all zero) has
        /// ZoomLevel 0, which maps every point to the image centre, so callers normally use the
        /// two-argument constructor.
        /// </summary>
        public struct BodyPoseToBitmapDrawingSettings
        {
            /// <summary>
            /// Width in pixels of the white outline drawn around each joint circle.
            /// </summary>
            public int JointBorderThickness;
            /// <summary>
            /// Width in pixels of the bone lines between joints.
            /// </summary>
            public int JointLineThickness;
            /// <summary>
            /// The boxes and the centroid dot are drawn only when this is true and both GestureBBox
            /// and GestureCentroid are set.
            /// </summary>
            public bool ShowGestureBBox;
            /// <summary>
            /// Usually the owning gesture's GetBoundingCuboid result, drawn in gray next to this
            /// pose's own box.
            /// </summary>
            public Cuboid GestureBBox;
            public Point3D GestureCentroid;
            public bool ShowAxes;
            /// <summary>
            /// Multiplies coordinates before they are mapped to pixels. At 1.0 the range -1..1
            /// fills the image, and at 2.0 the range -0.5..0.5 does.
            /// </summary>
            public double ZoomLevel;

            public BodyPoseToBitmapDrawingSettings(int jointBorderThickness, int jointLineThickness)
            {
                JointBorderThickness = jointBorderThickness;
                JointLineThickness = jointLineThickness;
                ShowGestureBBox = false;
                ShowAxes = true;
                GestureBBox = null;
                GestureCentroid = null;
                ZoomLevel = 1.0;
            }
        }

        /// <summary>
        /// Position in this list is the joint's identity for the distance methods and for ToBitmap,
        /// which indexes it by (int)JointType.
        /// </summary>
        public List<Point3D> Joints;
        public double Timestamp;

        public BodyPose()
        {
            Joints = new List<Point3D>();
            Timestamp = 0.0;
        }

        /// <summary>
        /// Copies each joint through Point3D.Clone, so the copy shares no Point3D with this pose.
        /// </summary>
        public BodyPose Clone()
        {
            BodyPose clone = new BodyPose();
            for (int p = 0; p < this.Joints.Count; p++)
            {
                clone.Joints.Add(Joints[p].Clone());
            }
            clone.Timestamp = Timestamp;
            return clone;
        }

        /// <summary>
        /// True when every joint is exactly at the origin, and also when there are no joints.
        /// </summary>
        public bool IsEmpty()
        {
            foreach (Point3D joint in Joints)
            {
                if (joint.X != 0 || joint.Y != 0 || joint.Z != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// TopLeft collects the minimum and BottomRight the maximum on each axis. With no joints
        /// the inverted start values remain.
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
            foreach (var joint in Joints)
            {
                if (result.TopLeft.X > joint.X)
                {
                    result.TopLeft.X = joint.X;
                }
                if (result.TopLeft.Y > joint.Y)
                {
                    result.TopLeft.Y = joint.Y;
                }
                if (result.TopLeft.Z > joint.Z)
                {
                    result.TopLeft.Z = joint.Z;
                }
                if (result.BottomRight.X < joint.X)
                {

                    result.BottomRight.X = joint.X;
                }
                if (result.BottomRight.Y < joint.Y)
                {

                    result.BottomRight.Y = joint.Y;
                }
                if (result.BottomRight.Z < joint.Z)
                {

                    result.BottomRight.Z = joint.Z;
                }
            }
            return result;
        }

        /// <summary>
        /// Unweighted mean of the joint positions, tagged JointType.Centroid. No joints gives the
        /// origin rather than a division by zero.
        /// </summary>
        public Point3D GetCentroid()
        {    
            Point3D result = new Point3D()
            {
                X = 0,
                Y = 0,
                Z = 0,
                JointType = JointType.Centroid
            };
            if (Joints.Count > 0)
            {
                foreach (Point3D joint in Joints)
                {
                    result.X += joint.X;
                    result.Y += joint.Y;
                    result.Z += joint.Z;
                }
                result.X /= Joints.Count;
                result.Y /= Joints.Count;
                result.Z /= Joints.Count;
            }
            return result;
        }

        /// <summary>
        /// Weighted sum of per-joint distances, pairing joint j of pose1 with joint j of pose2. The
        /// loop follows pose1's joint count, so pose2 and jointWeights need at least that many
        /// entries. For example, two joints at distances 3 and 4 with weights {1, 0} give 3. Null
        /// weights become all ones.
        /// </summary>
        public static double EuclideanDistance(BodyPose pose1, BodyPose pose2, double[] jointWeights = null)
        {
            if (jointWeights == null)
            {
                jointWeights = WeightsArray.GenerateUnitWeights(pose1.Joints.Count);
            }
            double dissimilarity = 0;
            for (int j = 0; j < pose1.Joints.Count; j++)
            {
                dissimilarity += jointWeights[j] * Measurements.EuclideanDistance(pose1.Joints[j], pose2.Joints[j]);
            }
            return dissimilarity;
        }

        /// <summary>
        /// Weighted sum of squared per-joint distances, which is not the square of
        /// EuclideanDistance. Distances 3 and 4 give 9 + 16 = 25 here, but (3 + 4)² = 49.
        /// </summary>
        public static double SqrEuclideanDistance(BodyPose pose1, BodyPose pose2, double[] jointWeights = null)
        {
            if (jointWeights == null)
            {
                jointWeights = WeightsArray.GenerateUnitWeights(pose1.Joints.Count);
            }
            double dissimilarity = 0;
            for (int j = 0; j < pose1.Joints.Count; j++)
            {
                dissimilarity += jointWeights[j] * Measurements.SqrEuclideanDistance(pose1.Joints[j], pose2.Joints[j]);
            }
            return dissimilarity;
        }

        /// <summary>
        /// Renders the pose into a new Bitmap of the given size, which the caller owns and
        /// disposes. The order is: white background, optional axes, bone lines, then joint circles
        /// sorted by depth, then the optional boxes and centroid.
        /// </summary>
        public Bitmap ToBitmap(int width, int height, BodyPoseToBitmapDrawingSettings drawingSettings)
        {
            Bitmap picture = new Bitmap(width, height);
            // Base joint radius in pixels, 1.25% of the width. At a width of 400 this is 5; the
            // head then gets (int)(5 * 2.375) = 11 and each hand (int)(5 * 1.5) = 7.
            int jointPen = (int)(width * 0.0125);
            using (Graphics graphic = Graphics.FromImage(picture))
                using (Pen jointBorderPen = new Pen(System.Drawing.Color.White, drawingSettings.JointBorderThickness))
                    using (Pen jointFillPen = new Pen(System.Drawing.Color.Wheat, drawingSettings.JointLineThickness))
                    {              
                        graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        graphic.Clear(System.Drawing.Color.White);
                        if (drawingSettings.ShowAxes)
                        {
                            // The axes cross at the image centre, which is where Point3DToScreen
                            // places coordinate 0.
                            graphic.DrawLine(Pens.LightGray, 0, height / 2, width, height / 2);
                            graphic.DrawLine(Pens.LightGray, width / 2, 0, width / 2, height);
                        }
                        
                        // Paired with secondJoints by index: bone j runs from firstJoints[j] to
                        // secondJoints[j]. Both arrays have 19 entries and must stay the same
                        // length.
                        JointType[] firstJoints = new JointType[] {
                        JointType.Head, JointType.ShoulderCenter, JointType.ShoulderCenter,
                        JointType.ShoulderLeft, JointType.ElbowLeft, JointType.WristLeft,
                        JointType.ShoulderRight, JointType.ElbowRight, JointType.WristRight,
                        JointType.ShoulderCenter, JointType.Spine, JointType.HipCenter, JointType.HipCenter,
                        JointType.HipLeft, JointType.KneeLeft, JointType.AnkleLeft,
                        JointType.HipRight, JointType.KneeRight, JointType.AnkleRight };
                        JointType[] secondJoints = new JointType[] {
                        JointType.ShoulderCenter, JointType.ShoulderLeft, JointType.ShoulderRight,
                        JointType.ElbowLeft, JointType.WristLeft, JointType.HandLeft,
                        JointType.ElbowRight, JointType.WristRight, JointType.HandRight,
                        JointType.Spine, JointType.HipCenter, JointType.HipLeft, JointType.HipRight,
                        JointType.KneeLeft, JointType.AnkleLeft, JointType.FootLeft,
                        JointType.KneeRight, JointType.AnkleRight, JointType.FootRight };
                        for (int j = 0; j < firstJoints.Length; j++)
                        {
                            graphic.DrawLine(jointFillPen, Point3DToScreen(Joints[(int)firstJoints[j]], width, height, drawingSettings.ZoomLevel), Point3DToScreen(Joints[(int)secondJoints[j]], width, height, drawingSettings.ZoomLevel));
                        }
                        

                        // Sorts copies, so the Joints list keeps its index order, which other
                        // methods rely on.
                        Point3D[] jointsDepth = new Point3D[Joints.Count];
                        double[] depthKeys = new double[Joints.Count];
                        for (int p = 0; p < Joints.Count; p++)
                        {
                            jointsDepth[p] = new Point3D()
                            {
                                X = Joints[p].X,
                                Y = Joints[p].Y,
                                Z = Joints[p].Z,
                                JointType = Joints[p].JointType
                            };
                            depthKeys[p] = -jointsDepth[p].Z;
                        }
                        // Array.Sort with a key array reorders jointsDepth along with depthKeys.
                        // Sorting by -Z draws joints with larger Z first, and joints with smaller
                        // Z are painted over them.
                        Array.Sort(depthKeys, jointsDepth);
                        foreach (Point3D joint in jointsDepth)
                        {
                            Point jointPosition = Point3DToScreen(joint, width, height, drawingSettings.ZoomLevel);
                            // Any joint other than the head or a hand keeps black with the base
                            // radius.
                            Brush jointColor = Brushes.Black;
                            int jointThickness = jointPen;
                            switch (joint.JointType)
                            {
                                case JointType.Head:
                                    jointColor = Brushes.Wheat;
                                    jointThickness = (int)(jointPen * 2.375);
                                    break;
                                case JointType.HandLeft:
                                    jointColor = Brushes.Orange;
                                    jointThickness = (int)(jointPen * 1.5);
                                    break;
                                case JointType.HandRight:
                                    jointColor = Brushes.DarkRed;
                                    jointThickness = (int)(jointPen * 1.5);
                                    break;
                            }
                            // A filled disc centred on the joint with radius jointThickness, then
                            // the white outline from jointBorderPen over it.
                            graphic.FillEllipse(jointColor, jointPosition.X - jointThickness, jointPosition.Y - jointThickness, 2 * jointThickness, 2 * jointThickness);
                            graphic.DrawEllipse(jointBorderPen, jointPosition.X - jointThickness, jointPosition.Y - jointThickness, 2 * jointThickness, 2 * jointThickness);
                        }
                        // Draws the pose's own XY box in light gray, then the gesture's box in
                        // gray, then a gray dot of base radius at the gesture centroid. Z is
                        // ignored for all three.
                        if (drawingSettings.ShowGestureBBox && drawingSettings.GestureCentroid != null && drawingSettings.GestureBBox != null)
                        {
                            Cuboid bbox = GetBoundingCuboid();
                            Point poseTopLeft = Point3DToScreen(bbox.TopLeft, width, height, drawingSettings.ZoomLevel);
                            Point poseBottomRight = Point3DToScreen(bbox.BottomRight, width, height, drawingSettings.ZoomLevel);
                            graphic.DrawRectangle(Pens.LightGray, poseTopLeft.X, poseTopLeft.Y, poseBottomRight.X - poseTopLeft.X, poseBottomRight.Y - poseTopLeft.Y);
                            bbox = drawingSettings.GestureBBox;
                            Point gestureTopLeft = Point3DToScreen(bbox.TopLeft, width, height, drawingSettings.ZoomLevel);
                            Point gestureBottomRight = Point3DToScreen(bbox.BottomRight, width, height, drawingSettings.ZoomLevel);
                            graphic.DrawRectangle(Pens.Gray, gestureTopLeft.X, gestureTopLeft.Y, gestureBottomRight.X - gestureTopLeft.X, gestureBottomRight.Y - gestureTopLeft.Y);
                            Point gestureCenter = Point3DToScreen(drawingSettings.GestureCentroid, width, height, drawingSettings.ZoomLevel);
                            graphic.FillEllipse(Brushes.Gray, gestureCenter.X - jointPen, gestureCenter.Y - jointPen, 2 * jointPen, 2 * jointPen);

                        }
                    }
            return picture;
        }

        /// <summary>
        /// Maps X and Y from the range -1..1, after zooming, to 0..width and 0..height. The cast
        /// truncates toward zero. For example, X = 0.5 at zoom 1 and width 400 gives (0.5 + 1) / 2
        /// * 400 = 300. A larger Y is lower on the screen, and Z is dropped.
        /// </summary>
        private System.Drawing.Point Point3DToScreen(Point3D point, int width, int height, double zoomLevel)
        {
            return new Point((int)((point.X * zoomLevel + 1) / 2 * width), (int)((point.Y * zoomLevel + 1) / 2 * height)); 
        }
    }
}
