namespace CyraTor.Infrastructure
{
    /// <summary>
    /// A published version of the application: its version text, the id of its installer and the
    /// installer's size in bytes.
    /// </summary>
    public class AppVersion
    {
        public string Version { get; set; }

        public string AppId { get; set; }

        public long Appsize { get; set; }
    }
}
