namespace CyraTor.Desktop
{
    using Newtonsoft.Json;

    /// <summary>
    /// Interop POINT structure.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public struct POINT
    {
        /// <summary>
        /// Position - X
        /// </summary>
        [JsonProperty]
        public int X;

        /// <summary>
        /// Position - Y
        /// </summary>
        [JsonProperty]
        public int Y;

        /// <summary>
        /// Initializes a new instance of the <see cref="POINT" /> struct.
        /// </summary>
        /// <param name="x">The horizontal coordinate of the point.</param>
        /// <param name="y">The vertical coordinate of the point.</param>
        public POINT(int x, int y)
        {
            // A struct constructor must assign every field before it returns, so both coordinates
            // are set here.
            this.X = x;
            // Under opt-in serialization, X and Y are the only values written to JSON.
            this.Y = y;
        }
    }
}
