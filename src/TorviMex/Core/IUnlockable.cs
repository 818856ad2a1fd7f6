namespace TorviMex.Core
{
    /// <summary>
    /// Something that is locked until the player unlocks it.
    /// </summary>
    public interface IUnlockable
    {
        bool Unlocked { get; set; }
    }
}
