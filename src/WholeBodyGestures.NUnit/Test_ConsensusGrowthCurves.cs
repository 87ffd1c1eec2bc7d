/*
 * Runs ConsensusGrowthCurves over a small synthetic dataset for each dissimilarity measure name
 * and checks the CSV it writes. The file needs a Gesture,Threshold,Consensus header and rows that
 * group into one curve per gesture, with thresholds that never fall and consensus that ends at
 * 100. The test changes the process's current directory and the thread culture, so the finally
 * block restores both and then removes the temp folder.
 */
using ChildrenDatasetCompanion;
using NUnit.Framework;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace WholeBodyGestures.NUnit
{
    [TestFixture]
    class Test_ConsensusGrowthCurves
    {
        /// <summary>
        /// Test 'ComputeGrowthCurves()' for every dissimilarity measure: one curve per gesture,
        /// thresholds never falling, consensus in [0, 100] and reaching 100 at the end of each curve,
        /// written with dot decimals under a culture with comma decimals, and the dataset left as it was
        /// </summary>
        [Test]
        public void Test_ComputeGrowthCurves()
        {
            string currentDirectory = Directory.GetCurrentDirectory();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // ComputeGrowthCurves returns a bare file name that is read relative to the current
            // directory. Switching to the temp folder keeps the CSV files out of the working
            // directory and lets the cleanup delete them.
            Directory.SetCurrentDirectory(folder);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German uses comma decimals, so any number written with the current culture would
            // split into extra fields and fail the three-column check below.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Dataset dataset = new Dataset() { Participants = Dataset.CHI_2019_Children.Participants, Data = new List<List<BodyGesture>>() };
                for (int p = 1; p <= 3; p++)
                {
                    // Three participants each perform wave with 11, 12 and 13 poses at offsets 1,
                    // 2 and 3, and jump with 20 poses at offsets -1, -4 and -9, which gives
                    // gestures of different lengths and drift.
                    dataset.Data.Add(new List<BodyGesture>() { Test_BodyGestureIO.MakeGesture("wave", 10 + p, p), Test_BodyGestureIO.MakeGesture("jump", 20, -p * p) });
                }
                ConsensusGrowthCurves gcc = new ConsensusGrowthCurves(dataset);

                foreach (string measure in new[] { "EUCLIDEAN", "NORMALIZEDDTW", "HAUSDORFF", "MODIFIEDHAUSDORFF" })
                {
                    string fileName = gcc.ComputeGrowthCurves(measure, ConsensusGrowthCurves.AverageAggregator);

                    Assert.AreEqual(measure + "-AverageAggregator.csv", fileName);
                    string[] lines = File.ReadAllLines(fileName);
                    Assert.AreEqual("Gesture,Threshold,Consensus", lines[0]);
                    // Rows are grouped by gesture name while keeping file order, so each list is
                    // one curve in the order it was written.
                    var curves = new Dictionary<string, List<double[]>>();
                    for (int i = 1; i < lines.Length; i++)
                    {
                        string[] row = lines[i].Split(',');
                        Assert.AreEqual(3, row.Length, lines[i]);
                        if (!curves.ContainsKey(row[0]))
                        {
                            curves[row[0]] = new List<double[]>();
                        }
                        curves[row[0]].Add(new[] { double.Parse(row[1], CultureInfo.InvariantCulture), double.Parse(row[2], CultureInfo.InvariantCulture) });
                    }
                    CollectionAssert.AreEquivalent(new[] { "wave", "jump" }, curves.Keys);
                    foreach (List<double[]> curve in curves.Values)
                    {
                        for (int i = 0; i < curve.Count; i++)
                        {
                            Assert.That(curve[i][1], Is.InRange(0, 100));
                            // The first point has nothing to compare with, and every later
                            // threshold must be at least the previous one.
                            Assert.That(i == 0 || curve[i][0] >= curve[i - 1][0], measure);
                        }
                        Assert.Greater(curve.Count, 2);
                        Assert.AreEqual(100, curve[curve.Count - 1][1]);
                    }
                }
                // Participant 1's wave was built with 11 poses and must still have 11 after every
                // measure has run, which shows the computation leaves the gestures stored in the
                // dataset unchanged.
                Assert.AreEqual(11, dataset.Data[0][0].Poses.Count);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Directory.SetCurrentDirectory(currentDirectory);
                Directory.Delete(folder, true);
            }
        }
    }
}
