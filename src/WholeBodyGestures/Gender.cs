namespace WholeBodyGestures
{
    /// <summary>
    /// These are the possible genders of the person who performed an example
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is -1, so default(Gender), which is 0, names no member.
        /// </summary>
        Female = 1,
        Male = 2,
        Unknown = -1
    }
}
