/*
 * Saves and restores a WPF window's position and show state as JSON text, using the Win32
 * GetWindowPlacement and SetWindowPlacement calls. The extension methods take a window's native
 * handle and pass it to WindowPlacement, which converts between the interop struct and JSON. RECT
 * and WINDOWPLACEMENT opt into serialization, so only their fields marked JsonProperty are
 * written.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;

using Newtonsoft.Json;

using CyraTor.Infrastructure;

namespace CyraTor.Desktop
{
    /// <summary>
    /// Holds the restored rectangle inside WINDOWPLACEMENT. The field order Left, Top, Right,
    /// Bottom must match the native layout.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public struct RECT
    {
        [JsonProperty]
        public int Left;
        [JsonProperty]
        public int Top;
        [JsonProperty]
        public int Right;
        [JsonProperty]
        public int Bottom;

        public RECT(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }

    /// <summary>
    /// Interop WINDOWPLACEMENT structure: the show state and the minimized, maximized and restored
    /// positions of a window. Opt-in serialization stores every field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [JsonObject(MemberSerialization.OptIn)]
    public struct WINDOWPLACEMENT
    {
        [JsonProperty]
        public int length;
        [JsonProperty]
        public int flags;
        [JsonProperty]
        public int showCmd;
        [JsonProperty]
        public POINT minPosition;
        [JsonProperty]
        public POINT maxPosition;
        [JsonProperty]
        public RECT normalPosition;
    }
    
    public static class WindowPlacement
    {
        #region  Private

        [DllImport("user32.dll")]
        private static extern bool SetWindowPlacement(IntPtr hWnd, [In] ref WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll")]
        private static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);

        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMINIMIZED = 2;
        
        private static Encoding encoding = new UTF8Encoding();
        
        #endregion


        #region  Public

        public static void SetPlacement(IntPtr windowHandle, string placementJson)
        {
            if (string.IsNullOrWhiteSpace(placementJson)) return;

            // Malformed JSON throws JsonReaderException, which is swallowed so the window keeps
            // its default position.
            try
            {
                WINDOWPLACEMENT placement = JsonConvert.DeserializeObject<WINDOWPLACEMENT>(placementJson);
                // The native call needs length to hold the struct size, so it is set here rather
                // than taken from the stored JSON; flags are cleared.
                placement.length = Marshal.SizeOf(typeof(WINDOWPLACEMENT));
                placement.flags = 0;
                // A window saved while minimized is restored in its normal state instead of
                // opening minimized.
                placement.showCmd = placement.showCmd == SW_SHOWMINIMIZED ? SW_SHOWNORMAL : placement.showCmd;

                SetWindowPlacement(windowHandle, ref placement);
            }
            catch (JsonReaderException)
            {
            }
        }

        public static string GetPlacement(IntPtr windowHandle)
        {
            WINDOWPLACEMENT placement;
            GetWindowPlacement(windowHandle, out placement);

            return JsonConvert.SerializeObject(placement);
        }

        #endregion
    }
    
    public static class WindowPlacementExtensions
    {
        public static void SetPlacement(this Window window, string placementJson)
        {
            // The handle comes from the window's HwndSource, so these calls need a window whose
            // source already exists.
            WindowPlacement.SetPlacement(new WindowInteropHelper(window).Handle, placementJson);
        }
        
        public static string GetPlacement(this Window window)
        {
            return WindowPlacement.GetPlacement(new WindowInteropHelper(window).Handle);
        }
    }
}
