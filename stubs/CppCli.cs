// Stand-in for the C++/CLI start-up helpers (<CrtImplementationDetails>) the program holds.
namespace CrtImplementationDetails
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
    internal static bool DefaultDomainInitializedPerProcess;
    internal static bool DefaultDomainInitializedNative;
    internal static CrtImplementationDetails.Progress.State CurrentDomainInitializedPerAppDomain;
    internal static CrtImplementationDetails.Progress.State CurrentDomainInitializedNative;
    internal static CrtImplementationDetails.Progress.State CurrentDomainInitializedVtables;
    internal static CrtImplementationDetails.Progress.State CurrentDomainInitializedPerProcess;
    // The closed-file value (-1) of the stream buffer's state.
    internal static int FileBufferInitialState = -1;

    internal static bool DefaultDomainHasPerProcess() => CurrentDomainUninitialized != 0;
    internal static bool DefaultDomainHasNative() => CurrentDomainInitialized != 0;
    internal static void DefaultDomainInitialize()
    {
    }
    internal static void LanguageSupportDomainUnload(object sender, System.EventArgs e)
    {
        LanguageSupportUninitializeAppDomain();
    }
    /// <summary>
    /// Empty in this stub, unlike the C++/CLI runtime's callback, which runs the functions
    /// registered through _atexit_m; here _atexit_m hooks each function to ProcessExit itself.
    /// </summary>
    internal static void _app_exit_callback()
    {
    }
    internal static void StringGcrootAssign(StringGcroot* errorMessage, string failureText)
    {
    }
}
