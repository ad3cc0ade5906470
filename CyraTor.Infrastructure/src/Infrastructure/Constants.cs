namespace CyraTor.Infrastructure
{
    public static class Constants
    {
        /// <summary>
        /// Names of the update installer: UpdateFileName takes the version, and the file is
        /// downloaded with the .tmp extension and renamed to .exe to run it.
        /// </summary>
        public static class Formats
        {
            public const string UpdateFileName = "CyraTorSetup-{0}";
            public const string FileExtensionTmp = ".tmp";
            public const string FileExtensionExe = ".exe";
        }
    }
}
