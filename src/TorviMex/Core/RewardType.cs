namespace TorviMex.Core
{
    /// <summary>
    /// What a reward pays in: the two parts of Currency.
    /// </summary>
    public enum RewardType
    {
        Money,
        Gold
    }
}
