/*
 * Shuts StApi down when the object is disposed. Dispose(true) and the finalizer path both call
 * finalize, which calls StApiTerminate and then sets a flag, so later calls do nothing.
 */
using System;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStApiAutoInit クラス
  /// usingブロックを抜け出すときにStApiを自動終了させます。
  /// </summary>
  public sealed partial class CStApiAutoInit : IDisposable
  {

    /// <summary>
    /// Set once termination has run; it is never cleared, so one object can end StApi only once.
    /// </summary>
    private bool disposed;

    private void allDispose()
    {
      finalize();
    }

    private void finalize()
    {
      // A second Dispose finds the flag set and skips StApiTerminate.
      if (!disposed)
      {
        CStApiDotNet.StApiTerminate();

        disposed = true;
      }
    }

    /// <summary>
    /// リソースを開放する
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // Both branches do the same thing, so termination does not depend on whether Dispose or
      // finalization started it.
      if (disposing) {           // IDisposable::Dispose
        this.finalize ();
      }
      else {                    // Finalizer
        this.finalize ();
      }
    }

    /// <summary>
    /// リソースを開放する
    /// </summary>
    public void Dispose()
    {
      // Finalization is suppressed next because termination has already run here.
      this.Dispose (true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize (this);
    }
  }
}
