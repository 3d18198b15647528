// OpenGL and GLUT as the program declared them (opengl32.dll, glut32.dll); the app's .config maps
// them to Mesa's libGL.so.1 and freeglut's libglut.so.3.12. GLUT's font numbers of the Windows
// header are turned into the Linux library's font addresses.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    [DllImport("opengl32.dll")] internal static extern void glBegin(uint mode);
    [DllImport("opengl32.dll")] internal static extern void glBindTexture(uint target, uint texture);
    [DllImport("opengl32.dll")] internal static extern void glColor4f(float red, float green, float blue, float alpha);
    [DllImport("opengl32.dll")] internal static extern void glDisable(uint cap);
    [DllImport("opengl32.dll")] internal static extern void glEnable(uint cap);
    [DllImport("opengl32.dll")] internal static extern void glEnd();
    [DllImport("opengl32.dll")] internal static extern void glLoadIdentity();
    [DllImport("opengl32.dll")] internal static extern void glMatrixMode(uint mode);
    [DllImport("opengl32.dll")] internal static extern void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);
    [DllImport("opengl32.dll")] internal static extern void glPopMatrix();
    [DllImport("opengl32.dll")] internal static extern void glPushMatrix();
    [DllImport("opengl32.dll")] internal static extern void glRasterPos2f(float x, float y);
    [DllImport("opengl32.dll")] internal static extern void glRotatef(float angle, float x, float y, float z);
    [DllImport("opengl32.dll")] internal static extern void glScalef(float x, float y, float z);
    [DllImport("opengl32.dll")] internal static extern void glTexCoord2f(float s, float t);
    [DllImport("opengl32.dll")] internal static extern void glTranslatef(float x, float y, float z);
    [DllImport("opengl32.dll")] internal static extern void glVertex2i(int x, int y);
    [DllImport("opengl32.dll")] internal static extern void glViewport(int x, int y, int width, int height);
    [DllImport("opengl32.dll")] internal static extern void glGenTextures(int n, uint* textures);
    [DllImport("opengl32.dll")] internal static extern void glTexImage2D(uint target, int level, int internalFormat, int width, int height, int border, uint format, uint type, void* pixels);
    [DllImport("opengl32.dll")] internal static extern void glTexParameteri(uint target, uint name, int value);
    [DllImport("opengl32.dll")] internal static extern void glBlendFunc(uint source, uint destination);
    [DllImport("opengl32.dll")] internal static extern void glClearColor(float red, float green, float blue, float alpha);
    [DllImport("opengl32.dll")] internal static extern void glClear(uint mask);
    [DllImport("opengl32.dll")] internal static extern void glFlush();

    [DllImport("glut32.dll", EntryPoint = "glutBitmapCharacter")] private static extern void GlutBitmapCharacter(IntPtr font, int character);
    [DllImport("glut32.dll", EntryPoint = "glutInit")] private static extern void GlutInit(int* argc, sbyte** argv);
    [DllImport("libdl.so.2")] private static extern IntPtr dlopen(string file, int mode);
    [DllImport("libdl.so.2")] private static extern IntPtr dlsym(IntPtr handle, string name);

    private static bool glutStarted;
    // Windows GLUT numbers its fonts 0 to 8 (glut.h); Linux GLUT names each by a symbol's address.
    private static readonly string[] glutFonts =
    {
        "glutStrokeRoman", "glutStrokeMonoRoman", "glutBitmap9By15", "glutBitmap8By13",
        "glutBitmapTimesRoman10", "glutBitmapTimesRoman24", "glutBitmapHelvetica10",
        "glutBitmapHelvetica12", "glutBitmapHelvetica18",
    };

    /// <summary>
    /// GLUT expects the program to call glutInit itself; this stub calls it on demand instead, and
    /// glutStarted keeps it to a single call.
    /// </summary>
    internal static void glutInitOnce()
    {
        if (!glutStarted)
        {
            glutStarted = true;
            int argc = 1;
            sbyte* name = stackalloc sbyte[] { (sbyte)'j', (sbyte)'e', (sbyte)'u', 0 };
            sbyte** argv = stackalloc sbyte*[] { name, null };
            GlutInit(&argc, argv);
        }
    }

    /// <summary>
    /// Unlike GLUT's glutBitmapCharacter, which needs glutInit called first, this one starts GLUT
    /// itself; a font value of 0 to 8 is looked up by symbol name in libglut on each call, and any
    /// larger value is passed on as an address.
    /// </summary>
    internal static void glutBitmapCharacter(void* font, int character)
    {
        glutInitOnce();
        IntPtr address = (IntPtr)font;
        if ((ulong)address < (ulong)glutFonts.Length)
        {
            address = dlsym(dlopen("libglut.so.3.12", 1), glutFonts[(int)address]);
        }
        GlutBitmapCharacter(address, character);
    }
}
