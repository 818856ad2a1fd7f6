namespace TorviMex.Racing
{
    /// <summary>
    /// The shape of a level's course.
    /// </summary>
    public enum CourseType
    {
        Circuit,
        Sprint
    }
}
