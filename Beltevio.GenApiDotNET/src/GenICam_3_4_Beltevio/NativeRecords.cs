/*
 * Declares fixed-size value types that stand in for native records, a few exception types for
 * module load failures, and a process-wide list of cleanup handlers. Each record struct has one
 * private field plus a StructLayout Size, so the managed type takes exactly the declared number of
 * bytes without exposing any contents. Code that uses them, such as Node.DisplayName with
 * gcstring, passes them only by pointer into Module1 calls. ModuleUninitializer is a singleton
 * Stack whose handlers run under one lock when the app domain unloads or the process exits.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.Threading;
using System.Security;
using System.Collections;


#pragma warning disable 0169, 1591, 0465


namespace GenICam_3_4_Beltevio
{
    #region struct gcstring

    [StructLayout(LayoutKind.Sequential, Size = 80)]
    [NativeCppClass, UnsafeValueType]
    partial struct gcstring
    {
        /// <summary>
        /// This is the only field, and nothing here reads it. The declared Size of 80 pads the
        /// struct to 80 bytes, so a gcstring declared on the stack, as in Node.DisplayName, has
        /// room for the native object that Module1 fills in.
        /// </summary>
        private long data;

        /// <summary>
        /// Hands the pointer to Module1.DisposeGcString. Node.DisplayName copies the text into a
        /// managed string before calling this, which keeps the returned string valid after the
        /// native one is released.
        /// </summary>
        [SpecialName]
        public unsafe static void Destroy(gcstring* _this)
        {
            Module1.DisposeGcString(_this);
        }

        /// <summary>
        /// Follows the same opaque pattern. Its one long field exactly fills the declared 8 bytes,
        /// so there is no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        [CLSCompliant(false), NativeCppClass]
        public struct WideCharValue
        {
            private long data;
        }
    }

    #endregion

}

namespace CrtImplementationDetails
{
    #region internal class ModuleLoadException

    /// <summary>
    /// A serializable exception with the usual three constructors: one for deserialization, one
    /// with a message and an inner exception, and one with a message only.
    /// </summary>
    [Serializable]
    internal class ModuleLoadException : Exception, ISerializable
    {
        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ModuleLoadException(string message) : base(message)
        {
        }

        /// <summary>
        /// This constant is message text for a failure that happens after the primary one. No
        /// member of this class uses it.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

    }

    #endregion

    #region internal class ModuleLoadExceptionHandlerException

    /// <summary>
    /// Carries a second exception, NestedException, beside the standard InnerException, so that
    /// both failures are kept.
    /// </summary>
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Restores NestedException from the "NestedException" entry that GetObjectData writes. The
        /// two key strings must match, or deserialization fails to find the value.
        /// </summary>
        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            this.NestedException = nestedException;
        }

        public Exception NestedException
        {
            get
            {
                return this.nestedException;
            }
            set
            {
                this.nestedException = value;
            }
        }

        /// <summary>
        /// Builds the text from the type, the message, the inner exception and the nested
        /// exception. Each missing part becomes an empty string, so with neither inner nor nested
        /// exception set the start and end markers still appear with blank sections between them.
        /// </summary>
        public override string ToString()
        {
            string text;
            string nestedText;
            if (base.InnerException != null)
            {
                text = base.InnerException.ToString();
            }
            else
            {
                text = string.Empty;
            }
            if (this.NestedException != null)
            {
                nestedText = this.NestedException.ToString();
            }
            else
            {
                nestedText = string.Empty;
            }
            // The array order must match the {0} to {3} placeholders in formatString.
            object[] args = new object[4];
            args[0] = base.GetType();
            args[1] = ((base.Message == null) ? string.Empty : base.Message);
            args[2] = ((text == null) ? string.Empty : text);
            args[3] = ((nestedText == null) ? string.Empty : nestedText);
            return string.Format(ModuleLoadExceptionHandlerException.formatString, args);
        }

        /// <summary>
        /// The base data is written first, then the nested exception. Because the backing field is
        /// NonSerialized, this explicit AddValue is the only way the nested exception survives
        /// serialization.
        /// </summary>
        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("NestedException", this.NestedException, typeof(Exception));
        }

        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        [NonSerialized]
        private Exception nestedException;
    }

    #endregion

    #region internal class ModuleUninitializer

    /// <summary>
    /// Stores EventHandler delegates on a Stack. Enumerating a Stack yields items newest first, so
    /// handlers run in reverse order of registration.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        /// <summary>
        /// The static constructor creates the single instance. As a result, the subscriptions below
        /// are made once per type initialization.
        /// </summary>
        [SecurityCritical]
        static ModuleUninitializer()
        {
            ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
        }

        /// <summary>
        /// Subscribes the same handler to both DomainUnload and ProcessExit, so either event starts
        /// the run over the stacked handlers.
        /// </summary>
        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler value = new EventHandler(this.SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += value;
            AppDomain.CurrentDomain.ProcessExit += value;
        }

        /// <summary>
        /// Takes the shared lock, invokes every pushed handler newest first, then disposes the
        /// enumerator and releases the lock in finally blocks. If one handler throws, the remaining
        /// handlers are skipped and the exception propagates after the lock is released.
        /// </summary>
        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            object obj = ModuleUninitializer.@lock;
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // The ref lockTaken form sets the flag only once the lock is actually held. The
                // finally block checks that flag, so it never calls Exit on a lock it does not
                // own.
                Monitor.Enter(obj, ref lockTaken);
                IEnumerator enumerator = base.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ((EventHandler)enumerator.Current)(source, arguments);
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }
        }

        /// <summary>
        /// Uses the same lock as SingletonDomainUnload. A push from another thread therefore waits
        /// until a running enumeration has finished.
        /// </summary>
        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                object obj = ModuleUninitializer.@lock;
                Monitor.Enter(obj, ref lockTaken);
                // Prepares the delegate at registration time, so the handler does not need
                // preparing later while the unload callback is running.
                RuntimeHelpers.PrepareDelegate(handler);
                base.Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(ModuleUninitializer.@lock);
                }
            }
        }

        /// <summary>
        /// Holds the single instance that the static constructor sets. Callers register handlers
        /// through this field's AddHandler.
        /// </summary>
        internal static ModuleUninitializer _ModuleUninitializer;

        /// <summary>
        /// A private static lock object shared by AddHandler and SingletonDomainUnload. It is never
        /// exposed outside the class.
        /// </summary>
        private static object @lock = new object();
    }

    #endregion

}


#region struct NativeRecordXL

/// <summary>
/// Opaque record: the single long field gives the struct 8-byte alignment, and Size pads it to 158
/// bytes. The record structs that follow repeat this pattern with their own sizes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 158)]
[UnsafeValueType, NativeCppClass]
unsafe struct NativeRecordXL
{
    private long data;
}

#endregion

#region struct NativeRecordM

/// <summary>
/// Only the Size attribute differs between this record and the ones around it. Changing it changes
/// how many bytes pointer arithmetic and copies of the struct cover.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType, NativeCppClass]
unsafe struct NativeRecordM
{
    private long data;
}

#endregion

#region struct NativeRecordA

[StructLayout(LayoutKind.Sequential, Size = 42)]
[UnsafeValueType, NativeCppClass]
unsafe struct NativeRecordA
{
    private long data;
}

#endregion

#region struct NativeRecordB

[StructLayout(LayoutKind.Sequential, Size = 47)]
[UnsafeValueType, NativeCppClass]
unsafe struct NativeRecordB
{
    private long data;
}

#endregion

#region struct NativeRecordC

[StructLayout(LayoutKind.Sequential, Size = 48)]
[UnsafeValueType, NativeCppClass]
unsafe struct NativeRecordC
{
    private long data;
}

#endregion

#region struct NativeRecordD

[StructLayout(LayoutKind.Sequential, Size = 49)]
[UnsafeValueType, NativeCppClass]
unsafe struct NativeRecordD
{
    private long data;
}

#endregion

#region struct NativeRecordE

[StructLayout(LayoutKind.Sequential, Size = 50)]
[UnsafeValueType, NativeCppClass]
unsafe struct NativeRecordE
{
    private long data;
}

#endregion

#region struct NativeRecordF

[StructLayout(LayoutKind.Sequential, Size = 51)]
[UnsafeValueType, NativeCppClass]
unsafe struct NativeRecordF
{
    private long data;
}

#endregion

#region struct NativeRecordG

[StructLayout(LayoutKind.Sequential, Size = 52)]
[UnsafeValueType, NativeCppClass]
unsafe struct NativeRecordG
{
    private long data;
}

#endregion

#region struct NativeRecordH

[StructLayout(LayoutKind.Sequential, Size = 53)]
[UnsafeValueType, NativeCppClass]
unsafe struct NativeRecordH
{
    private long data;
}

#endregion

#region struct NativeRecordI

[StructLayout(LayoutKind.Sequential, Size = 54)]
[UnsafeValueType, NativeCppClass]
unsafe struct NativeRecordI
{
    private long data;
}

#endregion

#region struct NativeRecordJ

[StructLayout(LayoutKind.Sequential, Size = 55)]
[UnsafeValueType, NativeCppClass]
unsafe struct NativeRecordJ
{
    private long data;
}

#endregion

#region struct NativeRecordK

/// <summary>
/// The attribute order differs here from the structs above, but the layout is the same: one long
/// field padded to the declared 59 bytes.
/// </summary>
[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 59)]
unsafe struct NativeRecordK
{
    private long data;
}

#endregion

#region struct NativeRecordL

[UnsafeValueType, NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 60)]
unsafe struct NativeRecordL
{
    private long data;
}

#endregion

#region struct NativeRecordN

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 62)]
unsafe struct NativeRecordN
{
    private long data;
}

#endregion

#region struct NativeRecordO

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 63)]
[UnsafeValueType]
unsafe struct NativeRecordO
{
    private long data;
}

#endregion

#region struct NativeRecordP

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
unsafe struct NativeRecordP
{
    private long data;
}

#endregion

#region struct NativeRecordQ

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 67)]
unsafe struct NativeRecordQ
{
    private long data;
}

#endregion

#region struct NativeRecordR

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 68)]
unsafe struct NativeRecordR
{
    private long data;
}

#endregion

#region struct NativeRecordS

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 89)]
[UnsafeValueType]
unsafe struct NativeRecordS
{
    private long data;
}

#endregion

#region struct NativeRecordT

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 93)]
unsafe struct NativeRecordT
{
    private long data;
}

#endregion

#region struct NativeRecordU

/// <summary>
/// From here the opaque records use an int field instead of a long, so their natural alignment is 4
/// bytes. Size still pads each one to the declared length.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
unsafe struct NativeRecordU
{
    private int data;
}

#endregion

#region struct NativeRecordV

[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
unsafe struct NativeRecordV
{
    private int data;
}

#endregion

#region struct NativeRecordW

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
unsafe struct NativeRecordW
{
    private int data;
}

#endregion

#region struct NativeRecordX

[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
unsafe struct NativeRecordX
{
    private int data;
}

#endregion

#region struct NativeRecordY

[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
unsafe struct NativeRecordY
{
    private int data;
}

#endregion

#region struct NativeRecordZ

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
unsafe struct NativeRecordZ
{
    private int data;
}

#endregion

#region struct NativeRecordAA

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
unsafe struct NativeRecordAA
{
    private int data;
}

#endregion

#region struct EHExceptionRecord

/// <summary>
/// Same opaque pattern: 64 bytes with a leading long field.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
unsafe struct EHExceptionRecord
{
    private long data;
}

#endregion

#region struct ICLRRuntimeHost

/// <summary>
/// The one long field exactly fills the declared 8 bytes, so nothing is padded. The two structs
/// after this one are laid out the same way.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
unsafe struct ICLRRuntimeHost
{
    private long data;
}

#endregion

#region struct ICorRuntimeHost

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
unsafe struct ICorRuntimeHost
{
    private long data;
}

#endregion

#region struct IUnknown

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
unsafe struct IUnknown
{
    private long data;
}

#endregion

#region struct _EXCEPTION_POINTERS

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
unsafe struct _EXCEPTION_POINTERS
{
    private long data;
}

#endregion

#region struct _GUID

/// <summary>
/// Sixteen bytes with a leading int field. The next struct has an identical layout.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
unsafe struct _GUID
{
    private int data;
}

#endregion

#region struct __s_GUID

[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType, NativeCppClass]
unsafe struct __s_GUID
{
    private int data;
}

#endregion

#region struct _s__CatchableType

/// <summary>
/// The RTTI and throw-info records from here to the end all use an int field with 20, 28 or 36 byte
/// sizes. None of them exposes members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType, NativeCppClass]
unsafe struct _s__CatchableType
{
    private int data;
}

#endregion

#region struct _s__RTTIBaseClassDescriptor

[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType, NativeCppClass]
unsafe struct _s__RTTIBaseClassDescriptor
{
    private int data;
}

#endregion

#region struct _s__RTTIClassHierarchyDescriptor

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
unsafe struct _s__RTTIClassHierarchyDescriptor
{
    private int data;
}

#endregion

#region struct _s__RTTICompleteObjectLocator2

[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
unsafe struct _s__RTTICompleteObjectLocator2
{
    private int data;
}

#endregion

#region struct _s__ThrowInfo

[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
unsafe struct _s__ThrowInfo
{
    private int data;
}

#endregion

#region struct CallbackHandle

/// <summary>
/// The one long field exactly fills the declared 8 bytes. MessageHandle below uses the same layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
unsafe struct CallbackHandle
{
    private long data;
}

#endregion

#region struct MessageHandle

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
unsafe struct MessageHandle
{
    private long data;
}

#endregion

#pragma warning restore 0169, 1591, 0465
