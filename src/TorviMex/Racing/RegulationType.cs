namespace TorviMex.Racing
{
    /// <summary>
    /// Which cars a level lets in: any, or only its regulation car type.
    /// </summary>
    public enum RegulationType
    {
        None,
        CarType
    }
}
