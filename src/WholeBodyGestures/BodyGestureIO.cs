using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace WholeBodyGestures
{   
    /// <summary>
    /// Input/Output methods for body gestures.
    /// </summary>
    class BodyGestureIO
    {   
        /// <summary>
        /// Callback method for reading the gesture dataset.
        /// </summary>
        /// <param name="progressInPercents">The progress of the reading process in percents: [0, 100]</param>
        public delegate void ReadDatasetCallback(double progressInPercents);

        /// <summary>
        /// Reads a dataset, which is represented as a directory tree.
        /// Every folder corresponds to a given gesture class.
        /// </summary>
        /// <param name="datasetFolder">The directory tree of the dataset.</param>
        /// <param name="callback">A callback function for reporting about the reading progress in percents</param>
        /// <param name="gestureTypes">A list of gesture types to keep</param>
        /// <returns>An array of body pose sequences for every gesture class.</returns>
        public static List<List<BodyGesture>> ReadDataset(string datasetFolder, ReadDatasetCallback callback = null, string[] gestureTypes = null)
        {
            List<List<BodyGesture>> result = new List<List<BodyGesture>>();
            string[] subdirectries = Directory.GetDirectories(datasetFolder);
            // Directory listing order is not guaranteed. Ordinal sorting keeps class indices and
            // file order stable between runs and machines.
            Array.Sort(subdirectries, StringComparer.Ordinal);
            for (int i = 0; i < subdirectries.Length; i++) 
            {
                List<BodyGesture> gestureClass = new List<BodyGesture>();
                // Only .xml files directly inside each class folder are read.
                string[] files = Directory.GetFiles(subdirectries[i], "*.xml");
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    BodyGesture g = ReadBodyGesture(file);
                    if (g.Poses.Count != 0) // ignore empty gestures
                    {
                        // The filter checks the gesture Name attribute, not the folder name. Each
                        // folder still adds a list, possibly empty, so result indices stay aligned
                        // with the sorted folders.
                        if (gestureTypes != null)
                        {
                            if (Array.IndexOf<string>(gestureTypes, g.Name) >= 0)
                            {
                                gestureClass.Add(g);
                            }
                        }
                        else
                        {
                            gestureClass.Add(g);
                        } 
                    }                    
                }
                result.Add(gestureClass);
                if (callback != null)
                {
                    // Reported after each folder as i * 100 / count, so 100 itself is never sent;
                    // four folders report 0, 25, 50 and 75.
                    callback.Invoke(i * 100.0 / subdirectries.Length);
                }
            }
            return result;
        }

        /// <summary>
        /// Read a body gesture, which is represented as an .xml file.
        /// </summary>
        /// <param name="fileName">Path to the .xml file</param>
        /// <returns>The gesture containing a sequence of body poses and its name.</returns>
        public static BodyGesture ReadBodyGesture(string fileName)
        {
            BodyGesture result = new BodyGesture();
            result.Poses = new List<BodyPose>();
            
            BodyPose cPose = null;
            using (XmlTextReader reader = new XmlTextReader(fileName))
            {
                // With no resolver, external DTDs and entities are not fetched.
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Element names match case-insensitively, but attribute names such as Time
                        // and X are still case-sensitive.
                        switch (reader.Name.ToUpperInvariant())
                        {
                            case "BODYGESTURE":
                                result.Name = reader["Name"];
                                break;
                            case "BODYPOSTURE":
                                // A pose is committed when the next one starts, and the final one
                                // after the loop. A Joint element before any BodyPosture throws.
                                if (cPose != null)
                                {
                                    result.Poses.Add(cPose);
                                }
                                cPose = new BodyPose();
                                // Invariant culture makes '.' the decimal separator on every
                                // locale, matching WriteBodyGesture.
                                cPose.Timestamp = double.Parse(reader["Time"], CultureInfo.InvariantCulture);                                
                                break;
                            case "JOINT":                                
                                // Both Y and Z are negated on read, and WriteBodyGesture negates
                                // both back.
                                cPose.Joints.Add(new Point3D()
                                {
                                    X = double.Parse(reader["X"], CultureInfo.InvariantCulture),
                                    Y = -double.Parse(reader["Y"], CultureInfo.InvariantCulture), // inverted y-axis for Kinect v1
                                    Z = -double.Parse(reader["Z"], CultureInfo.InvariantCulture),
                                    JointType = (JointType)Enum.Parse(typeof(JointType), reader["Type"])
                                });
                                break;
                        }
                    }
                }
                if (cPose != null)
                {
                    result.Poses.Add(cPose);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Writes a gesture and its poses to an .xml file.
        /// </summary>
        /// <param name="fileName">Path to the .xml file.</param>
        /// <param name="gesture">The body gesture to write</param>
        public static void WriteBodyGesture(string fileName, BodyGesture gesture)
        {
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                // The Postures and Joints counts are written, but ReadBodyGesture ignores them.
                writer.WriteLine("<BodyGesture Name=\"{0}\" Postures=\"{1}\">", gesture.Name, gesture.Poses.Count);
                foreach (BodyPose pose in gesture.Poses)
                {
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, "\t<BodyPosture Time=\"{0}\" Joints=\"{1}\">", pose.Timestamp, pose.Joints.Count));
                    foreach (Point3D joint in pose.Joints)
                    {
                        writer.WriteLine(String.Format(CultureInfo.InvariantCulture, "\t\t<Joint Type=\"{0}\" X=\"{1}\" Y=\"{2}\" Z=\"{3}\" />", joint.JointType.ToString(), joint.X, -joint.Y, -joint.Z)); // y and z inverted back, as in ReadBodyGesture
                    }
                    writer.WriteLine("\t</BodyPosture>");
                }
                writer.WriteLine("</BodyGesture>");
            }
        }
    }
}
