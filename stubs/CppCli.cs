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
    internal static int CurrentDomainUninitialized;
    internal static int CurrentDomainInitialized;
    internal static bool CurrentDomainIsDefaultDomain;
    internal static bool caf;
    internal static bool cah;
    internal static d.Progress.State CurrentDomainInitializedPerAppDomain;
    internal static d.Progress.State CurrentDomainInitializedNative;
    internal static d.Progress.State CurrentDomainInitializedVtables;
    internal static d.Progress.State CurrentDomainInitializedPerProcess;
    // The closed-file value (-1) of the stream buffer's state.
    internal static int buv = -1;

    internal static bool dke() => CurrentDomainUninitialized != 0;
    internal static bool dkf() => CurrentDomainInitialized != 0;
    internal static void dkh()
    {
    }
    internal static void dkz(object sender, System.EventArgs e)
    {
        LanguageSupportUninitializeAppDomain();
    }
    internal static void _app_exit_callback()
    {
    }
    internal static void dlg(gc* errorMessage, string failureText)
    {
    }
}
