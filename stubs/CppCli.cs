// Stand-in for the C++/CLI start-up helpers (<CrtImplementationDetails>) the program holds.
namespace d
{
    internal unsafe struct LanguageSupport { }
    internal static class Progress
    {
        internal enum State { NotStarted, Started, Finished }
    }
    internal class ModuleLoadExceptionHandlerException : System.Exception
    {
        internal System.Exception NestedException;
        internal ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }
    }
    internal static class ModuleUninitializer
    {
        internal static class _ModuleUninitializer
        {
            internal static void AddHandler(System.EventHandler handler)
            {
                System.AppDomain.CurrentDomain.DomainUnload += handler;
                System.AppDomain.CurrentDomain.ProcessExit += handler;
            }
        }
    }
}
namespace dp
{
    internal static class ATL
    {
        // The CString base (CSimpleStringT) as the program's Module1.5.cs names it.
        internal struct au
        {
            internal int data;
        }
    }
}

internal unsafe partial class Module1
{
    // Start-up state of the C++/CLI module: the DllMain and vcclrit reasons are unset (all ones)
    // in a managed program, and the native start-up state is 0 (not started).
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static int __native_startup_state;
    internal static int bzn;
    internal static int bzx;
    internal static bool bzs;
    internal static bool caf;
    internal static bool cah;
    internal static d.Progress.State bzq;
    internal static d.Progress.State bzv;
    internal static d.Progress.State caa;
    internal static d.Progress.State cad;
    // The closed-file value (-1) of the stream buffer's state.
    internal static int buv = -1;

    internal static bool dke() => bzn != 0;
    internal static bool dkf() => bzx != 0;
    internal static void dkh()
    {
    }
    internal static void dkz(object sender, System.EventArgs e)
    {
        dkw();
    }
    internal static void _app_exit_callback()
    {
    }
    internal static void dlg(gc* step, string failureText)
    {
    }
}
