namespace Repository
{
    /// <summary>
    /// Represents the write operation that can be done later
    /// </summary>
    public interface IOperation
    {
        void Apply();
    }
}
