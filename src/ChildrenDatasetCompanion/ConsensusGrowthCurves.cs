/*
 * Computes, for each gesture type in a dataset, how the share of agreeing participant pairs grows
 * as a dissimilarity threshold rises, and writes these curves to a CSV file. ComputeGrowthCurves
 * chooses a dissimilarity measure by name, resamples and normalizes the cloned gestures held by
 * this object, then calls ComputeDissimilarityConsensus. That method builds one symmetric
 * participant-by-participant matrix per gesture type, aggregating all instance-to-instance
 * dissimilarities with the given Aggregator. Consensus then turns each matrix into a percentage at
 * each threshold. NormalizeGestures must run before the matrices are built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using WholeBodyGestures;

namespace ChildrenDatasetCompanion {
    class ConsensusGrowthCurves
    {
        /// <summary>
        /// Reduces the list of every instance-pair dissimilarity between two participants to one
        /// value. Its method name becomes part of the output file name. The list it receives is
        /// never empty, because pairs where either participant lacks the gesture are marked before
        /// aggregation.
        /// </summary>
        public delegate double Aggregator(List<double> values);

        private Dataset dataset;

        /// <summary>
        /// The Participants list is shared, but each participant's gesture list is rebuilt from
        /// clones in the same order. This keeps Data[p] matched to Participants[p].
        /// </summary>
        public ConsensusGrowthCurves(Dataset dataset)
        {
            // a copy, as the gestures are resampled and normalized in place
            this.dataset = new Dataset() { Participants = dataset.Participants, Data = dataset.Data.Select(pp => pp.Select(g => g.Clone()).ToList()).ToList() };
        }

        /// <summary>
        /// Returns the CSV file name, e.g. "HAUSDORFF-AverageAggregator.csv". A name that matches
        /// no case computes and writes nothing, but the name is still returned.
        /// </summary>
        public string ComputeGrowthCurves(string dissimilarityFunction, Aggregator aggregatorFunction)
        {
            // variables setting the dissimilarity computation precision.
            int numJoints = 20;
            int resampleFactor = 25;
            double[] unitWeights = WeightsArray.GenerateUnitWeights(numJoints);
            string filename = string.Format("{0}-{1}.csv", dissimilarityFunction, aggregatorFunction.Method.Name);

            Console.WriteLine();
            Console.WriteLine("Computing dissimilarity-consensus growth curves {0} x {1} ...",
                dissimilarityFunction, aggregatorFunction.Method.Name);
            
            // since normalization of the gestures' height is dependent on the number of joints,
	        // and we want it to consistent between algorithms we want to increase the number of
	        // points per joint for the algorithm we use as base for normalization
            switch (dissimilarityFunction)
            {
                case "EUCLIDEAN":
                    // The cast truncates 4.293 * 25 = 107.325 to 107. Euclidean gestures therefore
                    // get a fixed 107 poses, and each distance is divided by 107 * 20 = 2140.
                    resampleFactor = (int)(4.293 * resampleFactor);
                    NormalizeGestures(true, resampleFactor);

                    ComputeDissimilarityConsensus(
                        BodyGesture.EuclideanDistance,
                        unitWeights,
                        resampleFactor * numJoints,
                        aggregatorFunction,
                        filename);
                    break;

                case "NORMALIZEDDTW":
                    // Here the rate is 25 poses per second of production time, so a 2-second
                    // gesture gets 50 poses. Distances are divided only by the 20 joints.
                    NormalizeGestures(false, resampleFactor);

                    ComputeDissimilarityConsensus(
                        BodyGesture.NormalizedDTW,
                        unitWeights,
                        numJoints,
                        aggregatorFunction,
                        filename);
                    break;

                case "HAUSDORFF":
                    NormalizeGestures(false, resampleFactor);

                    ComputeDissimilarityConsensus(
                        BodyGesture.Hausdorff,
                        unitWeights,
                        numJoints,
                        aggregatorFunction,
                        filename);
                    break;

                case "MODIFIEDHAUSDORFF":
                    NormalizeGestures(false, resampleFactor);

                    ComputeDissimilarityConsensus(
                        BodyGesture.ModifiedHausdorff,
                        unitWeights,
                        numJoints,
                        aggregatorFunction,
                        filename);
                    break;
            }

            Console.WriteLine("done.");

            return filename;
        }

        private void ComputeDissimilarityConsensus(BodyGesture.BodyGestureDissimilarity dissimilarityFunction,
            double[] jointWeights, 
            double normalizationFactor, 
            Aggregator aggregatorFunction,
            string outputFileName,
            int group=-1)
        {
            // get the data
            List<string> gestureNames = dataset.Data[0].Select(x => x.Name).Distinct().ToList();
            var dissimilarityMatrices = new List<double[,]>();

            // for every gesture type
            foreach (string gestureType in gestureNames)
            {
                Console.Write("  processing gesture \"{0}\" ", gestureType);

                // get gestures of this type
                var gestureInstances = new List<List<BodyGesture>>();

                for (int p = 0; p < dataset.Data.Count; p++)
                {
                    // A group of -1 includes every participant. Matrix index i is the i-th
                    // included participant, not the dataset index.
                    if ( (dataset.Participants[p].Group == group) || (group == -1) )
                    {
                        gestureInstances.Add(dataset.Data[p].Where(x => x.Name.CompareTo(gestureType) == 0).ToList());
                    }
                }

                Console.WriteLine("[using data from " + gestureInstances.Count + " participants] ...");
                // calculate dissimilarity
                double[,] dissimilarity = new double[gestureInstances.Count, gestureInstances.Count];

                for (int i = 0; i < gestureInstances.Count; i++)
                {
                    // Only the upper triangle is computed and then mirrored, so the diagonal stays
                    // 0.
                    for (int j = i + 1; j < gestureInstances.Count; j++)
                    {
                        double dissim = 0;
                        // double.MinValue marks a pair in which one participant has no instance of
                        // this gesture. Consensus leaves such pairs out of both its count and its
                        // total.
                        if (gestureInstances[i].Count == 0 || gestureInstances[j].Count == 0)
                            dissim = double.MinValue;
                        else
                        {
                            // measure dissimilarity between all instances in the two lists
                            var diss = new List<double>();
                            foreach (var gestA in gestureInstances[i])
                            {
                                foreach (var gestB in gestureInstances[j])
                                {
                                    // Every instance of participant i is compared with every
                                    // instance of participant j. Two participants with 3 and 4
                                    // instances give 12 values to aggregate.
                                    diss.Add(dissimilarityFunction(gestA, gestB, jointWeights) / normalizationFactor);
                                }
                            }

                            dissim = aggregatorFunction(diss);
                        }

                        dissimilarity[i, j] = dissim;
                        dissimilarity[j, i] = dissim;
                    }
                }
                // Matrices are added in the order of gestureNames, so gestIndex below selects the
                // matching matrix.
                dissimilarityMatrices.Add(dissimilarity);
            }

            using (StreamWriter writer = new StreamWriter(outputFileName))
            {
                // for every possible threshold compute consensus
                int pointsCount = 50;

                writer.WriteLine("Gesture,Threshold,Consensus");
                for (int gestIndex = 0; gestIndex < gestureNames.Count; gestIndex++)
                {
                    double[,] dissimilarity = dissimilarityMatrices[gestIndex];

                    // The maximum includes the zero diagonal and the MinValue markers. If no pair
                    // is above 0, max is 0, the loop below writes no rows, and only the final row
                    // is written.
                    double max = Enumerable.Max(dissimilarity.Cast<double>());
                    // With 50 points, a max of 4.9 gives a step of 0.1. The thresholds then run 0,
                    // 0.1, … up to just below 4.9; floating-point accumulation decides whether the
                    // last step lands just under max.
                    double coeff = max / (pointsCount - 1);
                    double threshold = 0;

                    while (threshold < max)
                    {
                        // InvariantCulture keeps the decimal point as '.', so commas in the output
                        // stay column separators. The format writes three decimals with no leading
                        // zero, e.g. ".250".
                        writer.WriteLine(String.Format(CultureInfo.InvariantCulture, "{0},{1:.000},{2:.000}", gestureNames[gestIndex], threshold, Consensus(dissimilarity, threshold)));
                        threshold += coeff;
                    }

                    // make sure we cover the full range of thresholds until 100% of correspondences are found (consensus >= 1.0)
                    writer.WriteLine(String.Format(CultureInfo.InvariantCulture, "{0},{1:.000},{2:.000}", gestureNames[gestIndex], max, Consensus(dissimilarity, max*1.01)));
                }
            }
        }

        static public double MinAggregator(List<double> values)
        {
            return values.Min();
        }

        static public double MaxAggregator(List<double> values)
        {
            return values.Max();
        }
        
        static public double AverageAggregator(List<double> values)
        {
            return values.Average();
        }

        /// <summary>
        /// Returns the percentage (0 to 100) of marked-valid pairs whose dissimilarity is at most
        /// t. For example, with pairs 0.2, 0.5 and one marker, and t = 0.3, one of two pairs
        /// counts, giving 50.
        /// </summary>
        private double Consensus(double[,] dissimilarity, double t)
        {
            // count how many pairs of gestures have dissimilarity less than t
            int N = dissimilarity.GetLength(0);
            double count = 0;
            double consideredN = 0; // will contain actual number of considered gestures (some of them could have been discarted, e.g. DTW)

            for (int i = 0; i < N; i++)
            {
                for (int j = i + 1; j < N; j++)
                {
                    if (dissimilarity[i, j] != double.MinValue)
                    {
                        if (dissimilarity[i, j] <= t)
                        {
                            count++;
                        }
                        consideredN++;
                    }
                }
            }

            // If every pair is a marker, consideredN is 0 and the floating-point division gives
            // NaN.
            count = count / consideredN * 100;

            return count;
        }

        /// <summary>
        /// FPS is a fixed pose count when useFixedNumberOfPoses is true, and otherwise poses per
        /// second scaled by each gesture's duration. Each gesture is resampled first, then
        /// height-normalized, then moved to the origin.
        /// </summary>
        private void NormalizeGestures(bool useFixedNumberOfPoses, int FPS)
        {
            foreach (var ppData in dataset.Data)
            {
                foreach (var g in ppData)
                {
                    // resample gesture and normalize its height
                    g.Resample(useFixedNumberOfPoses? FPS : (int) ((g.GetProductionTimeInMilliseconds() / 1000.0) * FPS));
                    g.NormalizeHeight();
                    // translate gesture to origin
                    g.TranslateToOrigin();
                }
            }
        }
    }
}
