namespace TorviMex.Racing
{
    /// <summary>
    /// A car's category, one per list of RaceGameDatabase.CarsDatabase.
    /// </summary>
    public enum CarType
    {
        Everyday,
        Suv,
        Muscle,
        Sport,
        GT,
        Exotic
    }
}
