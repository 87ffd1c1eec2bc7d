/*
 * Metadata of one person in a dataset: identifier, gender, age and age group.
 */
namespace WholeBodyGestures
{
    class Participant
    {
        public string ID;
        
        public Gender Gender;

        public double Age;

        public int Group;
    }
}
