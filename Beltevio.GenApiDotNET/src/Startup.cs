// The C++/CLI module start-up names that Module1's start-up code uses, declared in their plainest
// form. None of this runs: the library has no module initializer.
using System;
using System.Runtime.InteropServices;

namespace CrtImplementationDetails
{
    internal enum Progress
    {
        NotStarted
    }

    internal struct LanguageSupport
    {
        /// <summary>
        /// Only pointers to this 8-byte struct are passed, as to InitializeLanguageSupport, which
        /// does nothing with it.
        /// </summary>
        private long data;
    }

    internal class ThisModule
    {
    }
}

namespace CppImplementationDetails
{
    internal struct __clr_placement_new_t
    {
    }
}

internal enum __scrt_native_startup_state
{
    __uninitialized,
    /// <summary>
    /// Both names have the value 0, which is also the default of
    /// __scrt_current_native_startup_state.
    /// </summary>
    uninitialized = __uninitialized
}

internal unsafe partial class Module1
{
    /// <summary>
    /// These statics hold their default 0, false or null until something assigns them.
    /// </summary>
    internal static uint __scrt_native_dllmain_reason;
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static bool PerProcessInitialized;
    internal static bool NativeInitialized;
    internal static bool NativeStartedFromConstructor;
    internal static bool DefaultDomainEntered;
    internal static int ActiveDomainCount;
    internal static delegate*<void>* ExitListBegin;
    internal static delegate*<void>* ExitListEnd;
    internal static ulong ExitListSize;

    /// <summary>
    /// Both return false, so any check for per-process or native initializers finds none to run.
    /// </summary>
    internal static bool HasPerProcessInitializers() => false;
    internal static bool HasNativeInitializers() => false;
    internal static void InitializeDefaultDomain() { }
    internal static void UninitializeDefaultDomain() { }
    internal static void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* languageSupport) { }
    internal static void _app_exit_callback() { }
    internal static void _exit_callback() { }
    internal static object ReadStoredValue() => GetStoredValue();
    /// <summary>
    /// Each call allocates a new normal GCHandle, which keeps the value alive until that handle is
    /// freed.
    /// </summary>
    internal static void AssignStoredValue(object value) => ValueHolderHandle = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(value));
    internal static void ClearStoredValue() => ValueHolderHandle = null;
}
