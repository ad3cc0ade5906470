// Stand-in for the Windows API Code Pack: Microsoft.WindowsAPICodePack.Shell.KnownFolders and IKnownFolder.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.WindowsAPICodePack.Shell
{
    /// <summary>
    /// A shell known folder.
    /// </summary>
    public interface IKnownFolder
    {
        /// <summary>
        /// The folder's file-system path.
        /// </summary>
        string Path { get; }
    }

    public static class KnownFolders
    {
        /// <summary>
        /// FOLDERID_Downloads.
        /// </summary>
        private static readonly Guid DownloadsId = new Guid("374DE290-123F-4565-9164-39C4925E467B");

        /// <summary>
        /// The user's Downloads folder, as the shell knows it (the user may have moved it).
        /// </summary>
        public static IKnownFolder Downloads
        {
            get { return new KnownFolder(GetPath(DownloadsId, "Downloads")); }
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken, out IntPtr ppszPath);

        /// <summary>
        /// Asks the shell for the folder's path; where there is no shell (not Windows), the
        /// folder of that name in the user's profile.
        /// </summary>
        private static string GetPath(Guid folderId, string profileSubfolder)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                IntPtr pathPointer;
                if (SHGetKnownFolderPath(folderId, 0, IntPtr.Zero, out pathPointer) == 0)
                {
                    try
                    {
                        return Marshal.PtrToStringUni(pathPointer);
                    }
                    finally
                    {
                        Marshal.FreeCoTaskMem(pathPointer);
                    }
                }
            }

            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), profileSubfolder);
        }

        private sealed class KnownFolder : IKnownFolder
        {
            public KnownFolder(string path)
            {
                Path = path;
            }

            public string Path { get; private set; }
        }
    }
}
