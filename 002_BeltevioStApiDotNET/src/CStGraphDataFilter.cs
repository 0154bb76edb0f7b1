using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStGraphDataFilter インスタンスを表すクラス
  /// </summary>
  public partial class CStGraphDataFilter : CStFilter, IStGraphDataFilter, IDisposable
  {

    #region メンバ変数

    private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable = null;
    private unsafe StApi.IStGraphDataFilter* m_pIStGraphDataFilter = null;

    #endregion


    #region プロパティ

    #endregion


    #region コンストラクタ・デストラクタ

    #endregion


    #region メソッド

    /// <summary>
    /// デストラクタ処理
    /// </summary>
    private void allDispose()
    {
      // Disposal runs finalize alone; it releases the filter together with its allocator.
      finalize();
    }

    #endregion

    #region IDisposable

    /// <summary>
    /// CStGraphDataFilter デストラクタ
    /// </summary>
    public void Dispose()
    {
      // Both paths release the native filter through finalize.
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize( this );
      // Keeps this wrapper alive until SuppressFinalize has finished.
      GC.KeepAlive( this );
    }

    #endregion

  }
}
