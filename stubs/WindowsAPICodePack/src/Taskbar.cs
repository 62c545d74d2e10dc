// Stand-in for Microsoft.WindowsAPICodePack.Taskbar (Windows API Code Pack, not served for net48): the taskbar
// progress and thumbnail tool-bar members the repo calls. There is no Windows taskbar here: IsPlatformSupported is
// false, so callers skip the taskbar; the members keep what they are given.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public enum TaskbarProgressBarState { NoProgress = 0, Indeterminate = 1, Normal = 2, Error = 4, Paused = 8 }

    public class TaskbarManager
    {
        private static readonly TaskbarManager instance = new TaskbarManager();
        public static TaskbarManager Instance => instance;
        public static bool IsPlatformSupported => false;

        public TaskbarProgressBarState ProgressState { get; private set; }
        public int ProgressValue { get; private set; }
        public int ProgressMaximum { get; private set; }
        public ThumbnailToolBarManager ThumbnailToolBars { get; } = new ThumbnailToolBarManager();

        public void SetProgressState(TaskbarProgressBarState state, IntPtr windowHandle) { ProgressState = state; }
        public void SetProgressValue(int currentValue, int maximumValue) { ProgressValue = currentValue; ProgressMaximum = maximumValue; }
    }

    public class ThumbnailToolBarManager
    {
        private readonly Dictionary<IntPtr, List<ThumbnailToolBarButton>> buttons = new Dictionary<IntPtr, List<ThumbnailToolBarButton>>();

        public void AddButtons(IntPtr windowHandle, params ThumbnailToolBarButton[] buttons)
        {
            if (!this.buttons.ContainsKey(windowHandle)) this.buttons[windowHandle] = new List<ThumbnailToolBarButton>();
            this.buttons[windowHandle].AddRange(buttons);
        }
    }

    public class ThumbnailButtonClickedEventArgs : EventArgs
    {
        public ThumbnailButtonClickedEventArgs(IntPtr windowHandle, ThumbnailToolBarButton button) { WindowHandle = windowHandle; ThumbnailButton = button; }
        public IntPtr WindowHandle { get; }
        public ThumbnailToolBarButton ThumbnailButton { get; }
    }

    public class ThumbnailToolBarButton
    {
        public ThumbnailToolBarButton(Icon icon, string tooltip) { Icon = icon; Tooltip = tooltip; }
        public Icon Icon { get; set; }
        public string Tooltip { get; set; }
        public event EventHandler<ThumbnailButtonClickedEventArgs> Click;
    }
}
