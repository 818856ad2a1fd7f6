namespace TorviMex.Core
{
    /// <summary>
    /// Progress kept in PlayerPrefs.
    /// </summary>
    public interface IloadSave
    {
        void Load();
        void Save();
        void Clear();
    }
}
