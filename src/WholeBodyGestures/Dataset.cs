/*
 * Groups the gesture data with the metadata of the people who performed it, and provides one
 * predefined participant table.
 */
using System.Collections.Generic;
using System.Linq;

namespace WholeBodyGestures
{
    /// <summary>
    /// The static instance sets only Participants, so its Data stays null until a caller assigns
    /// it, for example from BodyGestureIO.ReadDataset.
    /// </summary>
    class Dataset
    {
        /// <summary>
        /// Outer list: one entry per gesture class (folder). Inner list: the gestures of that class
        /// in file-name order, as ReadDataset returns them.
        /// </summary>
        public List<List<BodyGesture>> Data;

        /// <summary>
        /// In the predefined table there are 30 entries with IDs "1" to "30". Group equals the
        /// whole-year part of Age in every entry, for example 4.99 in group 4, which gives groups
        /// 3, 4 and 5.
        /// </summary>
        public Participant[] Participants;

        /// <summary>
        /// List of participant information from the CHI 2019 study with children
        /// </summary>
        public static Dataset CHI_2019_Children = new Dataset()
        {
            Participants = new Participant[] {
                new Participant() { ID = "1", Gender = Gender.Male, Age = 5.48, Group = 5 },
                new Participant() { ID = "2", Gender = Gender.Female, Age = 3.55, Group = 3 },
                new Participant() { ID = "3", Gender = Gender.Male, Age = 3.71, Group = 3 },
                new Participant() { ID = "4", Gender = Gender.Male, Age = 3.21, Group = 3 },
                new Participant() { ID = "5", Gender = Gender.Male, Age = 4.70, Group = 4 },
                new Participant() { ID = "6", Gender = Gender.Male, Age = 4.02, Group = 4 },
                new Participant() { ID = "7", Gender = Gender.Male, Age = 3.25, Group = 3 },
                new Participant() { ID = "8", Gender = Gender.Female, Age = 4.53, Group = 4 },
                new Participant() { ID = "9", Gender = Gender.Female, Age = 3.55, Group = 3 },
                new Participant() { ID = "10", Gender = Gender.Female, Age = 4.18, Group = 4 },
                new Participant() { ID = "11", Gender = Gender.Female, Age = 5.42, Group = 5 },
                new Participant() { ID = "12", Gender = Gender.Female, Age = 4.73, Group = 4 },
                new Participant() { ID = "13", Gender = Gender.Male, Age = 5.02, Group = 5 },
                new Participant() { ID = "14", Gender = Gender.Male, Age = 4.81, Group = 4 },
                new Participant() { ID = "15", Gender = Gender.Female, Age = 4.71, Group = 4 },
                new Participant() { ID = "16", Gender = Gender.Male, Age = 3.50, Group = 3 },
                new Participant() { ID = "17", Gender = Gender.Male, Age = 5.08, Group = 5 },
                new Participant() { ID = "18", Gender = Gender.Male, Age = 5.39, Group = 5 },
                new Participant() { ID = "19", Gender = Gender.Female, Age = 5.61, Group = 5 },
                new Participant() { ID = "20", Gender = Gender.Male, Age = 4.61, Group = 4 },
                new Participant() { ID = "21", Gender = Gender.Female, Age = 3.04, Group = 3 },
                new Participant() { ID = "22", Gender = Gender.Female, Age = 3.03, Group = 3 },
                new Participant() { ID = "23", Gender = Gender.Female, Age = 5.48, Group = 5 },
                new Participant() { ID = "24", Gender = Gender.Female, Age = 3.77, Group = 3 },
                new Participant() { ID = "25", Gender = Gender.Male, Age = 4.10, Group = 4 },
                new Participant() { ID = "26", Gender = Gender.Male, Age = 3.14, Group = 3 },
                new Participant() { ID = "27", Gender = Gender.Female, Age = 4.99, Group = 4 },
                new Participant() { ID = "28", Gender = Gender.Male, Age = 5.45, Group = 5 },
                new Participant() { ID = "29", Gender = Gender.Female, Age = 5.49, Group = 5 },
                new Participant() { ID = "30", Gender = Gender.Female, Age = 5.59, Group = 5 }
            }  
        };
    }
}
