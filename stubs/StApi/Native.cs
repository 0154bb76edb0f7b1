// Stand-in for the camera SDK (outside code that cannot be had here): the helpers its native
// objects share. A native object is a block of unmanaged memory whose first 8 bytes hold the
// GCHandle of the managed object behind it; Release frees the handle and the block.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace StApi
{
    /// <summary>
    /// A failure of the SDK: the GenTL error code (GC_ERR_*), the function that raised it and
    /// the place in the source.
    /// </summary>
    public class GenTLException : Exception
    {
        public const int GC_ERR_ERROR = -1001;
        public const int GC_ERR_NOT_INITIALIZED = -1002;
        public const int GC_ERR_NOT_IMPLEMENTED = -1003;
        public const int GC_ERR_RESOURCE_IN_USE = -1004;
        public const int GC_ERR_INVALID_ID = -1007;
        public const int GC_ERR_NO_DATA = -1008;
        public const int GC_ERR_INVALID_PARAMETER = -1009;
        public const int GC_ERR_IO = -1010;
        public const int GC_ERR_TIMEOUT = -1011;
        public const int GC_ERR_NOT_AVAILABLE = -1014;
        public const int GC_ERR_INVALID_INDEX = -1017;

        public GenTLException(int error, string message, [CallerMemberName] string functionName = "", [CallerFilePath] string sourceFileName = "", [CallerLineNumber] int sourceLine = 0)
            : base(message)
        {
            Error = error;
            FunctionName = functionName;
            SourceFileName = sourceFileName;
            SourceLine = sourceLine;
        }

        public int Error { get; }
        public string FunctionName { get; }
        public string SourceFileName { get; }
        public int SourceLine { get; }
    }

    /// <summary>
    /// Creates, reads and frees native objects.
    /// </summary>
    public static unsafe class Native
    {
        static readonly Dictionary<string, IntPtr> cstrs = new Dictionary<string, IntPtr>();

        /// <summary>A new native object for target.</summary>
        public static IntPtr New(object target)
        {
            return GenApi.NativeBlock.Alloc(target);
        }

        /// <summary>The managed object behind a native object's GCHandle.</summary>
        public static T Of<T>(IntPtr handle) where T : class
        {
            return (T)GCHandle.FromIntPtr(handle).Target;
        }

        /// <summary>Disposes the object behind a native object, then frees its handle and block.</summary>
        public static void Release(void* block)
        {
            (GenApi.NativeBlock.Target(block) as IDisposable)?.Dispose();
            GenApi.NativeBlock.Free((IntPtr)block);
        }

        /// <summary>
        /// Calls a method of an object that the caller implements and hands in as a native block
        /// (an allocator): the method of that name on an interface the object implements.
        /// </summary>
        public static object Call(IntPtr block, string name, params object[] args)
        {
            object target = GenApi.NativeBlock.Target(block);
            MethodInfo method = target.GetType().GetInterfaces().Select(i => i.GetMethod(name)).First(m => m != null);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>A null-terminated copy of text that lives as long as the process.</summary>
        public static sbyte* CStr(string text)
        {
            text = text ?? "";
            lock (cstrs)
            {
                if (!cstrs.TryGetValue(text, out IntPtr p))
                {
                    p = Marshal.StringToHGlobalAnsi(text);
                    cstrs.Add(text, p);
                }
                return (sbyte*)p;
            }
        }
    }
}
