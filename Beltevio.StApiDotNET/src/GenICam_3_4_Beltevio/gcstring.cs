using System;
using System.Runtime.InteropServices;
using global::System.Runtime.CompilerServices;

namespace GenICam_3_4_Beltevio
{
   #pragma warning disable 1591

   // gcstring.h 
   #pragma warning disable 414, 169

   [StructLayout(LayoutKind.Sequential, Size = 80)]
   [Microsoft.VisualC.DebugInfoInPDB]
   [NativeCppClass]
   [Microsoft.VisualC.MiscellaneousBits(64)]
   [global::System.Runtime.CompilerServices.UnsafeValueType]
   internal struct gcstring
   {
      /// <summary>
      /// The declared struct size is 80 bytes, and this field only holds the start of that block.
      /// The layout must match the native object exactly.
      /// </summary>
      private long m_Data;

      [SpecialName]
      public static unsafe void Assign(gcstring* This, gcstring* source)
      {
         // Works on raw native memory, so both pointers must refer to live objects.
         // The old text is freed after the copy, so a string assigned to itself keeps it.
         gcstring old = *This;
         Module1.ConstructGcString(This, source);
         Module1.DestroyGcString(&old);
      }

      [SpecialName]
      public static unsafe void Destroy(gcstring* This)
      {
         // After this call the memory at This must not be used as a string.
         Module1.DestroyGcString(This);
      }

      [StructLayout(LayoutKind.Sequential, Size = 8)]
      [Microsoft.VisualC.MiscellaneousBits(64)]
      [NativeCppClass]
      [CLSCompliant(false)]
      [Microsoft.VisualC.DebugInfoInPDB]
      public struct gcwchar
      {
         /// <summary>
         /// The struct is fixed at 8 bytes to match the native layout.
         /// </summary>
         private long m_Data;
      };
   }
}
