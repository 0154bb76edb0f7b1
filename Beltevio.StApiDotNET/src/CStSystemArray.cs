using System;

// System
using System.Collections;
using System.Collections.Generic;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi リソースコンテナ クラス
    /// 
    ///  関連 Beltevio.StApiDotNET.CStResource クラス
    /// </summary>
    public partial class CStSystemArray : IEnumerable<CStSystem>, IDisposable
    {

        /// <summary>
        /// Opens the first device that any system of the array has available.
        /// </summary>
        public CStDevice CreateFirstStDevice(eDeviceAccessFlags deviceAccessFlags)
        {
            Beltevio.GenApiDotNET.CStGenTLErrorException last = null;
            foreach (CStSystem system in m_List)
            {
                try
                {
                    return system.CreateFirstStDevice(deviceAccessFlags);
                }
                catch (Beltevio.GenApiDotNET.CStGenTLErrorException e)
                {
                    last = e;
                }
            }
            throw last ?? new Beltevio.GenApiDotNET.CStGenTLErrorException((int)eGC_Error.ERR_NO_DATA, "CreateFirstStDevice", "The array holds no system.", "", 0);
        }

        #region コンストラクタ

        /// <summary>
        ///  CStSystemArray コンストラクタ
        /// </summary>
        public CStSystemArray()
        {
            // The array owns every system registered into it and disposes them when it is
            // disposed.
            m_List = new List<CStSystem>();
        }

        #endregion

        #region デストラクタ

        /// <summary>
        /// 資源の解放
        /// </summary>
        /// <param name="disposing">Dispose() から呼び出された場合 true</param>
        protected virtual void Dispose( bool disposing )
        {
            // Both paths end in the same loop, which disposes the contained systems.
            if ( disposing )
            {
                DisposeResources();
            }
            else
            {
                ReleaseUnmanagedMemory();
            }
        }

        /// <summary>
        /// CStSystemArray デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Prevents the finalizer from disposing the same systems again.
            GC.SuppressFinalize( this );
        }

        #endregion

        #region メンバメソッド

        /// <summary>
        /// 資源の解放
        /// </summary>
        private void ReleaseUnmanagedMemory()
        {
            // Items are removed before being disposed, so a system whose Dispose throws is not
            // retried on a later call.
            while( m_List.Count != 0 )
            {
                // This branch never runs inside the loop, since the loop condition already
                // requires a non-zero count.
                if( m_List.Count <= 0 )
                {
                    throw new IndexOutOfRangeException();
                }

                CStSystem system = m_List[0];
                m_List.RemoveAt( 0 );
                // Null entries are allowed in the list and are skipped.
                if( system != null )
                {
                    system.Dispose();
                }
            }
        }

        /// <summary>
        /// 資源の破棄
        /// </summary>
        private void DisposeResources()
        {
            ReleaseUnmanagedMemory();
        }

        /// <summary>
        /// ファイナライザー
        /// </summary>
        ~CStSystemArray()
        {
            // Runs the same disposal loop as explicit Dispose, including disposing contained
            // systems.
            Dispose( false );
        }

        /// <summary>
        /// Beltevio.StApiDotNET.CStSystem インスタンスの登録
        /// </summary>
        /// <param name="item">管理対象に登録する Beltevio.StApiDotNET.CStSystem インスタンス</param>
        /// <returns>登録した Beltevio.StApiDotNET.CStSystem インスタンスのインデックス</returns>
        public uint Register( CStSystem item )
        {
            // Null items and the same system twice are both accepted; a duplicate would be
            // disposed twice on release.
            m_List.Add( item );
            // Returns the index of the added item: the first registration returns 0.
            return (uint)( m_List.Count - 1 );
        }

        /// <summary>
        /// Beltevio.StApiDotNET.CStSystem インスタンスの登録解除
        /// </summary>
        /// <param name="index">登録 Beltevio.StApiDotNET.CStSystem インスタンスのインデックス</param>
        /// <returns>登録を解除した Beltevio.StApiDotNET.CStSystem インスタンス</returns>
        public CStSystem Deregister( uint index )
        {
            // The uint index is compared with the count, so any index at or past the end throws.
            if ( m_List.Count <= index )
            {
                throw new IndexOutOfRangeException();
            }

            CStSystem item = m_List[(int)index];
            // Removal shifts later items down one place, so indexes held by callers for later
            // items drop by one.
            m_List.RemoveAt( (int)index );
            // The returned system is no longer owned by the array; the caller must dispose it.
            return item;
        }

        /// <summary>
        ///  最初の使用可能なデバイスを保持する Beltevio.StApiDotNET.CStDevice インスタンスの新規生成
        /// </summary>
        /// <returns>Beltevio.StApiDotNET.CStDevice インスタンス</returns>
        public CStDevice CreateFirstStDevice()
        {
            // Opens the first available device with CONTROL access.
            return this.CreateFirstStDevice( eDeviceAccessFlags.CONTROL );
        }
        #endregion
        #region メンバメソッド (IEnumerable<T> インターフェイス 実装)

        #endregion

        #region メンバメソッド (IEnumerable インターフェイス 実装)

        /// <summary>
        /// {IEnumerable} の実装
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorImpl();
        }
        #endregion
        #region メンバ変数

        #endregion
    }
}
