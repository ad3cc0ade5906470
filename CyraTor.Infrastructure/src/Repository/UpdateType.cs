namespace Repository
{
    /// <summary>
    /// Type of the storage update
    /// </summary>
    public enum UpdateType
    {
        Add,
        Set
    }
}
