namespace CyraTor
{
    /// <summary>
    /// The outcome of an operation: Error stays None when it succeeded.
    /// </summary>
    public class ExecutionResult
    {
        public ErrorTypes Error { get; set; }

        public bool HasError
        {
            get { return Error != ErrorTypes.None; }
        }

        public bool Success
        {
            get { return !HasError; }
        }
    }

    /// <summary>
    /// An outcome that carries a value; the copy constructor takes over another outcome's error.
    /// </summary>
    public class ExecutionResult<T> : ExecutionResult
    {
        public ExecutionResult()
        {
        }

        public ExecutionResult(ExecutionResult other)
        {
            Error = other.Error;
        }

        public T Result { get; set; }

        public bool HasResult
        {
            get { return Result != null; }
        }
    }
}
