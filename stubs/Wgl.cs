// Stand-in for the Windows GL context calls (GetDC, wglCreateContext, wglMakeCurrent,
// SwapBuffers), made with GLX on the X window behind the view's Control.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
    [DllImport("libX11.so.6")] private static extern int XDefaultScreen(IntPtr display);
    [DllImport("libX11.so.6")] private static extern int XSync(IntPtr display, bool discard);
    [DllImport("opengl32.dll")] private static extern IntPtr glXChooseVisual(IntPtr display, int screen, int* attributes);
    [DllImport("opengl32.dll")] private static extern IntPtr glXCreateContext(IntPtr display, IntPtr visual, IntPtr share, bool direct);
    [DllImport("opengl32.dll")] private static extern bool glXMakeCurrent(IntPtr display, IntPtr drawable, IntPtr context);
    [DllImport("opengl32.dll")] private static extern void glXSwapBuffers(IntPtr display, IntPtr drawable);

    private static IntPtr glxDisplay;
    private static readonly System.Collections.Generic.List<IntPtr> glxContexts = new System.Collections.Generic.List<IntPtr> { IntPtr.Zero };

    /// <summary>GetDC: the device context of a window is the window's own handle here.</summary>
    internal static int GetDC(int hWnd) => hWnd;

    private static IntPtr XWindow(int hdc) => AfxWindow(hdc).Handle;

    /// <summary>wglCreateContext: a GLX context (RGBA, double-buffered, depth) for the window's display.</summary>
    internal static int wglCreateContext(int hdc)
    {
        if (glxDisplay == IntPtr.Zero)
        {
            glxDisplay = XOpenDisplay(IntPtr.Zero);
        }
        // GLX_RGBA, GLX_DOUBLEBUFFER, GLX_DEPTH_SIZE 16, None.
        int* attributes = stackalloc int[] { 4, 5, 12, 16, 0 };
        glxContexts.Add(glXCreateContext(glxDisplay, glXChooseVisual(glxDisplay, XDefaultScreen(glxDisplay), attributes), IntPtr.Zero, true));
        return glxContexts.Count - 1;
    }

    internal static int wglMakeCurrent(int hdc, int context)
    {
        return glXMakeCurrent(glxDisplay, XWindow(hdc), glxContexts[context]) ? 1 : 0;
    }

    internal static int SwapBuffers(int hdc)
    {
        glXSwapBuffers(glxDisplay, XWindow(hdc));
        return 1;
    }
}
