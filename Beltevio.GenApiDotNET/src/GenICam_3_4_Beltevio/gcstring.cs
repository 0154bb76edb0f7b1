/*
 * Static helpers for native strings. Assign reads the source as a C string and assigns it into the
 * target, and Release disposes the target; both go through Module1.
 */
using System.Runtime.InteropServices;

namespace GenICam_3_4_Beltevio
{
    internal partial struct gcstring
    {

        public static unsafe void Assign(gcstring* target, gcstring* source)
        {
            Module1.AssignGcStringFromSBytes(target, Module1.GetStringCStr(source));
        }

        public static unsafe void Release(gcstring* target)
        {
            Module1.DisposeGcString(target);
        }

        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct gcwchar
        {
            private long data;
        }
    }
}
