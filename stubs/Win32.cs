// Stand-in for the Win32 calls the program makes, on Windows Forms: timers, redraw, posted and
// sent messages, cursors, enabling windows, the interlocked increment. The sound windows (MCI,
// the model's +752/+756) are a device: a plain stand-in that accepts its messages and plays nothing.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    private static readonly Dictionary<(int, uint), System.Windows.Forms.Timer> timers = new Dictionary<(int, uint), System.Windows.Forms.Timer>();
    private static readonly Cursor[] cursors = { Cursors.Arrow, Cursors.Hand };
    internal static int CurrentCursor;

    /// <summary>SetTimer: a Forms timer that sends WM_TIMER to the window; the same id replaces the timer.</summary>
    internal static uint SetTimer(int hWnd, uint id, uint elapse, int timerProc)
    {
        if (!(AfxWindow(hWnd) is ViewControl view))
        {
            return 0;
        }
        if (!timers.TryGetValue((hWnd, id), out var timer))
        {
            timer = new System.Windows.Forms.Timer();
            timer.Tick += (sender, args) => view.Timer(id);
            timers[(hWnd, id)] = timer;
        }
        timer.Interval = (int)Math.Max(1u, elapse);
        timer.Start();
        return id;
    }

    internal static int RedrawWindow(int hWnd, int updateRect, int updateRegion, uint flags)
    {
        AfxWindow(hWnd)?.Invalidate(true);
        return 1;
    }

    /// <summary>PostMessageA: WM_CLOSE closes the window once the current message is handled.</summary>
    internal static int PostMessageA(int hWnd, uint message, uint wParam, int lParam)
    {
        Control window = AfxWindow(hWnd);
        if (window == null)
        {
            return 0;
        }
        if (message == WM_CLOSE)
        {
            window.BeginInvoke((Action)(() => window.FindForm()?.Close()));
        }
        return 1;
    }

    /// <summary>SendMessageA to a sound window: the MCI device stand-in takes the message and plays nothing.</summary>
    internal static int SendMessageA(int hWnd, uint message, uint wParam, int lParam)
    {
        return 0;
    }

    internal static int SendMessageA(uint hWnd, uint message, uint wParam, int lParam) => SendMessageA((int)hWnd, message, wParam, lParam);

    private static int nextSoundWindow = 0x7f00;

    /// <summary>MCIWndCreateA: a sound window of the device stand-in, named by a new handle.</summary>
    internal static int MCIWndCreateA(int parent, int instance, int style, sbyte* file)
    {
        return ++nextSoundWindow;
    }

    /// <summary>LoadCursorA: the system arrow (32512) and hand (32649) as handles 1 and 2.</summary>
    internal static int LoadCursorA(int instance, int cursorName)
    {
        return cursorName == 32649 ? 2 : 1;
    }

    /// <summary>SetCursor: the cursor shows over the views; the previous one is returned.</summary>
    internal static int SetCursor(int cursor)
    {
        int previous = CurrentCursor;
        CurrentCursor = cursor;
        foreach (Control window in windows.Values)
        {
            if (window is ViewControl && cursor > 0)
            {
                window.Cursor = cursors[cursor - 1];
            }
        }
        return previous;
    }

    internal static int EnableWindow(int hWnd, int enable)
    {
        Control window = AfxWindow(hWnd);
        if (window == null)
        {
            return 0;
        }
        bool wasDisabled = !window.Enabled;
        window.Enabled = enable != 0;
        return wasDisabled ? 1 : 0;
    }

    internal static int InterlockedIncrement(int* value)
    {
        return Interlocked.Increment(ref *value);
    }
}
