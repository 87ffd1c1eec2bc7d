/*
 * Lets a user browse a folder-based dataset of recorded whole-body gestures, play them back pose
 * by pose, and export summaries. Loading runs on a BackgroundWorker that fills the shared dataset
 * field off the UI thread, while progress callbacks are marshalled back to the progress bar;
 * completion fills the participant list. Picking a participant fills the gesture list, and picking
 * a gesture sets playbackGesture and starts a timer that steps the trackbar, whose ValueChanged
 * handler draws the current pose. The menu items export a CSV summary or compute curves through
 * ConsensusGrowthCurves and pass the resulting file to an external R script.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WholeBodyGestures;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


namespace ChildrenDatasetCompanion
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shared by every handler. Data is assigned on the worker thread, and the controls that
        /// read it stay hidden or disabled until RunWorkerCompleted runs on the UI thread.
        /// </summary>
        WholeBodyGestures.Dataset dataset = WholeBodyGestures.Dataset.CHI_2019_Children;

        /// <summary>
        /// Null until a gesture is selected; the timer tick checks for this before touching it.
        /// </summary>
        BodyGesture playbackGesture;
        /// <summary>
        /// Index of the next pose to show. Both the timer and the trackbar handler write it, so
        /// dragging the trackbar moves the playback position too.
        /// </summary>
        int playbackFrameIndex;

        public FormMain()
        {
            InitializeComponent();

            folderBrowserDialog.SelectedPath = Application.StartupPath;
            progressBarLoadDataset.Hide();
            lbParticipants.Hide();
            lbGestures.Hide();

            groupBoxGestureInfo.Hide();

            // Index 1 selects "1.25". The trackbar handler parses SelectedItem, so a selection
            // must exist before any frame is drawn.
            cbZoomLevels.SelectedIndex = 1;


            lbParticipant.Hide();
            lbGesture.Hide();

            // Both items read dataset.Data, so they stay off until a load succeeds.
            datasetSummaryToFileToolStripMenuItem.Enabled = false;
            computeDissimilarityconsensusToolStripMenuItem.Enabled = false;
        }

        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                LoadDataset(folderBrowserDialog.SelectedPath);
            }
        }

        private void LoadDataset(string baseFolder)
        {
            // Disabling Load keeps RunWorkerAsync from being called again while the worker is
            // busy, which BackgroundWorker rejects with an InvalidOperationException.
            loadToolStripMenuItem.Enabled = false;
            datasetSummaryToFileToolStripMenuItem.Enabled = false;
            computeDissimilarityconsensusToolStripMenuItem.Enabled = false;

            progressBarLoadDataset.Show();
            progressBarLoadDataset.Value = 0;
            lbParticipants.Hide();
            lbGestures.Hide();

            // Hiding the lists and the viewer stops handlers from indexing into Data while the
            // worker replaces it.
            groupBoxGestureInfo.Hide();

            backgroundWorker1.RunWorkerAsync(baseFolder);
        }

        // Load the dataset - this is called from the thread function
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any exception thrown by the reader is not lost: BackgroundWorker hands it to
            // RunWorkerCompleted as e.Error.
            dataset.Data = BodyGestureIO.ReadDataset((string)e.Argument, onDataLoading, null);
        }

        // Callback notifying us of the loading progress
        private void onDataLoading(double progressInPercents)
        {
            // Forward the notification to the main thread
            if (InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has run this method again, where
                // InvokeRequired is false and the bar gets the value truncated to int (42.9 shows
                // as 42).
                Invoke(new BodyGestureIO.ReadDatasetCallback(onDataLoading), progressInPercents);

                return;
            }

            // No need to forward if we are already in the main thread
            progressBarLoadDataset.Value = (int)progressInPercents;
        }

        // Called back in the main thread by the background worker thread when the dataset has been loaded
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enabled on both paths, so the user can retry after a failed load.
            loadToolStripMenuItem.Enabled = true;
            if (e.Error != null)
            {
                // On failure the lists stay hidden and the other menu items stay disabled, as
                // LoadDataset left them.
                progressBarLoadDataset.Hide();
                System.Windows.Forms.MessageBox.Show("Cannot read the dataset: " + e.Error.Message);
                return;
            }

            // Show statistics
            int numTotalPoses = 0;
            int numTotalGestures = 0;
            double totalDatasetLengthInMS = 0;

            foreach (List<BodyGesture> gl in dataset.Data)
            {
                foreach (BodyGesture g in gl)
                {
                    // Gestures with no poses are skipped, so they add nothing to the gesture, pose
                    // or time totals. The participant count still includes every entry of Data.
                    if (g.Poses.Count > 0)
                    {
                        numTotalGestures++;
                        totalDatasetLengthInMS += g.GetProductionTimeInMilliseconds();
                        numTotalPoses += g.Poses.Count;
                    }
                }
            }

            Console.WriteLine("====================");
            Console.WriteLine("Dataset summary:");
            Console.WriteLine("====================");
            Console.Write("{0} participants, ", dataset.Data.Count);
            Console.Write("{0} total whole-body gestures ", numTotalGestures);
            Console.Write("composed of {0} body poses ", numTotalPoses);
            // The custom format ".0" omits a leading zero, so 1800000 ms prints "1800.0" seconds
            // and ".50" hours. Console output uses the current culture.
            Console.WriteLine("corresponding to {0:.0} seconds ({1:.00} hours) of recording time.",
                totalDatasetLengthInMS / 1000.0,
                (totalDatasetLengthInMS / 1000.0) / 3600.0);
            Console.WriteLine("====================");

            // Update participant ids
            lbParticipants.Items.Clear();
            // The list shows 1-based numbers, but SelectedIndex stays 0-based and is used directly
            // as the index into Data.
            for (int i = 0; i < dataset.Data.Count; i++)
                lbParticipants.Items.Add((i+1).ToString());

            // Setting the index raises SelectedIndexChanged, which fills the gesture list for the
            // first participant.
            if (dataset.Data.Count > 0)
                lbParticipants.SelectedIndex = 0;

            lbParticipant.Show();
            lbGesture.Show();

            lbParticipants.Show();
            lbGestures.Show();
            progressBarLoadDataset.Hide();

            datasetSummaryToFileToolStripMenuItem.Enabled = true;
            // The summary can be written for an empty dataset, giving only the CSV header, but
            // curve computation needs at least one participant.
            computeDissimilarityconsensusToolStripMenuItem.Enabled = dataset.Data.Count > 0;
        }

        private void lbParticipants_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and then the gesture list is left
            // unchanged.
            int iParticipantID = lbParticipants.SelectedIndex;
            if (iParticipantID >= 0)
            {
                lbGestures.Items.Clear();
                for (int i = 0; i < dataset.Data[iParticipantID].Count; i++)
                    lbGestures.Items.Add(dataset.Data[iParticipantID][i].Name);
            }
        }

        private void lbGestures_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbParticipants.SelectedIndex >= 0 && lbGestures.SelectedIndex >= 0)
            {
                // Gesture indices line up with Data[participant] because the list was filled in
                // that order.
                playbackGesture = dataset.Data[lbParticipants.SelectedIndex][lbGestures.SelectedIndex];
                playbackFrameIndex = 0;

                groupBoxGestureInfo.Text = string.Format("{0}: {1} frames, {2:.0} ms",
                    playbackGesture.Name, playbackGesture.Poses.Count, playbackGesture.GetProductionTimeInMilliseconds());

                trackBarPlayback.Minimum = 0;
                // The trackbar spans pose indices, so a gesture of 30 poses uses the range 0..29.
                trackBarPlayback.Maximum = playbackGesture.Poses.Count - 1;

                groupBoxGestureInfo.Show();

                // The frame interval is the production time divided by the number of gaps between
                // poses, shortened by 5%. For 2000 ms over 41 poses: 2000/40 = 50, times 0.95
                // gives 47 ms. Both Max(1, ...) calls keep the divisor and the interval at least
                // 1.
                timerPlayback.Interval = Math.Max(1, (int) ((playbackGesture.GetProductionTimeInMilliseconds() / Math.Max(1, playbackGesture.Poses.Count-1))*0.95));
                timerPlayback.Enabled = true;
            }
        }

        private void timerPlayback_Tick(object sender, EventArgs e)
        {
            if (playbackGesture == null)
            {
                timerPlayback.Enabled = false;
                return;
            }

            // Each tick sets the trackbar, whose ValueChanged handler draws the pose and writes
            // playbackFrameIndex back before it is incremented here. Once the index passes the
            // last pose the timer stops and the last frame stays on screen.
            if (playbackFrameIndex < playbackGesture.Poses.Count)
            {
                UpdateGesturePlayback();

                playbackFrameIndex++;
            }
            else
            {
                timerPlayback.Enabled = false;
            }
        }

        private delegate void UpdateGesturePlaybackDelegate();
        /// <summary>
        /// A Windows Forms Timer ticks on the UI thread, so the Invoke branch only matters for
        /// callers on other threads.
        /// </summary>
        private void UpdateGesturePlayback()
        {
            // Forward the notification to the main thread
            if (InvokeRequired)
            {
                Invoke(new UpdateGesturePlaybackDelegate(UpdateGesturePlayback));

                return;
            }

            trackBarPlayback.Value = playbackFrameIndex;
        }

        private void trackBarPlayback_ValueChanged(object sender, EventArgs e)
        {
            // The percentage is value over maximum, truncated: frame 20 of 40 shows 50%.
            lblPlaybackFrameIndex.Text = string.Format("Frame #{0} of {1} ({2}%)",
                trackBarPlayback.Value,
                trackBarPlayback.Maximum,
                (int)((((double)trackBarPlayback.Value) * 100) / trackBarPlayback.Maximum));

            // Writing the value back means playback continues from a frame the user dragged to.
            playbackFrameIndex = trackBarPlayback.Value;

            // The bounding cuboid and centroid of the whole gesture are passed rather than
            // per-pose values. The zoom text is parsed with the invariant culture so "1.25" reads
            // the same under any locale.
            pbGesture.Image = playbackGesture.Poses[trackBarPlayback.Value].ToBitmap(
                pbGesture.Width,
                pbGesture.Height,
                new BodyPose.BodyPoseToBitmapDrawingSettings()
                {
                    JointLineThickness = 4,
                    JointBorderThickness = 2,
                    GestureBBox = playbackGesture.GetBoundingCuboid(),
                    GestureCentroid = playbackGesture.GetCentroidPoint(),
                    ShowGestureBBox = false,
                    ShowAxes = true,
                    ZoomLevel = Double.Parse(cbZoomLevels.SelectedItem.ToString(), System.Globalization.CultureInfo.InvariantCulture)
                });
        }

        
        private void datasetSummaryToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The relative path writes to the current working directory and replaces any earlier
            // summary there. The writer uses the invariant culture, so decimal points cannot
            // collide with the comma separators.
            using (StreamWriter outFile = new StreamWriter(@"dataset-summary.csv"))
            {
                outFile.WriteLine("ParticipantID,Trial,GestureType,NumPoses,ProductionTime_MS");
                for (int iParticipantID = 0; iParticipantID < dataset.Data.Count; iParticipantID++)
                {
                    for (int iTrialID = 0; iTrialID < dataset.Data[iParticipantID].Count; iTrialID++)
                    {
                        BodyGesture currGesture = dataset.Data[iParticipantID][iTrialID];

                        // Participants[iParticipantID] is read in step with Data[iParticipantID],
                        // so both lists must be in the same participant order.
                        outFile.WriteLine(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4:.00}",
                            dataset.Participants[iParticipantID].ID,
                            iTrialID + 1,
                            currGesture.Name,
                            currGesture.Poses.Count,
                            currGesture.GetProductionTimeInMilliseconds()
                            ));
                    }
                }
            }

            // Display 
            System.Diagnostics.Process.Start("explorer.exe", Environment.CurrentDirectory);
        }


        private void RunRCode(string inputFileName)
        {
            // Both paths are quoted so that folders containing spaces reach the script as single
            // arguments. The script is looked for next to the executable.
            string arg = String.Format("\"{0}\" \"{1}\"", Path.Combine(Application.StartupPath, "growth-curves.R"), Path.GetFullPath(inputFileName));

            System.Diagnostics.Process process = null;
            try
            {
                // If Rscript cannot be started, Process.Start throws Win32Exception. The catch
                // leaves process null so the message below is shown instead of a crash.
                process = System.Diagnostics.Process.Start(@"Rscript", arg);
            }
            catch (Win32Exception)
            {
            }
            // Explorer is opened as soon as the script starts; this method does not wait for R to
            // finish.
            if (process == null)
            {
                System.Windows.Forms.MessageBox.Show("Cannot execute R script. Is R installed?");
                return;
            }
            else
                System.Diagnostics.Process.Start("explorer.exe", Environment.CurrentDirectory);
        }

        /// <summary>
        /// Each curve handler builds a new ConsensusGrowthCurves over the current dataset, names a
        /// dissimilarity measure and an aggregator, and passes the returned file name to RunRCode.
        /// This one uses "EUCLIDEAN" with the minimum aggregator.
        /// </summary>
        private void minToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConsensusGrowthCurves gcc = new ConsensusGrowthCurves(dataset);

            string fileName = gcc.ComputeGrowthCurves("EUCLIDEAN", ConsensusGrowthCurves.MinAggregator);
            RunRCode(fileName);
        }

        private void maxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConsensusGrowthCurves gcc = new ConsensusGrowthCurves(dataset);
            string fileName = gcc.ComputeGrowthCurves("EUCLIDEAN", ConsensusGrowthCurves.MaxAggregator);
            RunRCode(fileName);
        }


        private void averageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConsensusGrowthCurves gcc = new ConsensusGrowthCurves(dataset);
            string fileName = gcc.ComputeGrowthCurves("EUCLIDEAN", ConsensusGrowthCurves.AverageAggregator);
            RunRCode(fileName);
        }


        /// <summary>
        /// The DTW menu entries pass "NORMALIZEDDTW" as the measure name.
        /// </summary>
        private void minToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ConsensusGrowthCurves gcc = new ConsensusGrowthCurves(dataset);
            string fileName = gcc.ComputeGrowthCurves("NORMALIZEDDTW", ConsensusGrowthCurves.MinAggregator);
            RunRCode(fileName);
        }

        private void maxToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ConsensusGrowthCurves gcc = new ConsensusGrowthCurves(dataset);
            string fileName = gcc.ComputeGrowthCurves("NORMALIZEDDTW", ConsensusGrowthCurves.MaxAggregator);
            RunRCode(fileName);
        }

        private void averageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ConsensusGrowthCurves gcc = new ConsensusGrowthCurves(dataset);
            string fileName = gcc.ComputeGrowthCurves("NORMALIZEDDTW", ConsensusGrowthCurves.AverageAggregator);
            RunRCode(fileName);
        }

        /// <summary>
        /// The Hausdorff menu entries pass "HAUSDORFF".
        /// </summary>
        private void minToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ConsensusGrowthCurves gcc = new ConsensusGrowthCurves(dataset);
            string fileName = gcc.ComputeGrowthCurves("HAUSDORFF", ConsensusGrowthCurves.MinAggregator);
            RunRCode(fileName);
        }

        private void maxToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ConsensusGrowthCurves gcc = new ConsensusGrowthCurves(dataset);
            string fileName = gcc.ComputeGrowthCurves("HAUSDORFF", ConsensusGrowthCurves.MaxAggregator);
            RunRCode(fileName);
        }

        private void averageToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ConsensusGrowthCurves gcc = new ConsensusGrowthCurves(dataset);
            string fileName = gcc.ComputeGrowthCurves("HAUSDORFF", ConsensusGrowthCurves.AverageAggregator);
            RunRCode(fileName);
        }

        /// <summary>
        /// The Modified Hausdorff entries pass "MODIFIEDHAUSDORFF", and the same three aggregators
        /// follow.
        /// </summary>
        private void minToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            ConsensusGrowthCurves gcc = new ConsensusGrowthCurves(dataset);
            string fileName = gcc.ComputeGrowthCurves("MODIFIEDHAUSDORFF", ConsensusGrowthCurves.MinAggregator);
            RunRCode(fileName);
        }

        private void maxToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            ConsensusGrowthCurves gcc = new ConsensusGrowthCurves(dataset);
            string fileName = gcc.ComputeGrowthCurves("MODIFIEDHAUSDORFF", ConsensusGrowthCurves.MaxAggregator);
            RunRCode(fileName);
        }

        private void averageToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            ConsensusGrowthCurves gcc = new ConsensusGrowthCurves(dataset);
            string fileName = gcc.ComputeGrowthCurves("MODIFIEDHAUSDORFF", ConsensusGrowthCurves.AverageAggregator);
            RunRCode(fileName);
        }
    }
}
