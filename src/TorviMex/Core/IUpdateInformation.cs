namespace TorviMex.Core
{
    /// <summary>
    /// A view that redraws itself from its data.
    /// </summary>
    public interface IUpdateInformation
    {
        void UpdateInformation();
    }
}
