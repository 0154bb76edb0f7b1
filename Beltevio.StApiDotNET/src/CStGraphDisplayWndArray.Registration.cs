/*
 * Keeps a list of graph display windows and disposes of them when the array is disposed or
 * finalized. Register appends a window and returns its index. Deregister removes a window by index
 * and hands it back undisposed, so the caller then owns it. Removal shifts later items down, so an
 * index returned earlier stops naming the same window once a lower index is removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi グラフデータビューアウィンドウ リソースコンテナ クラス
    /// </summary>
    public partial class CStGraphDisplayWndArray : IEnumerable< CStGraphDisplayWnd >, IDisposable
    {
        #region コンストラクタ

        #endregion

        #region デストラクタ

        /// <summary>
        /// 資源の解放
        /// </summary>
        /// <param name="disposing">Dispose() から呼び出された場合 true</param>
        protected virtual void Dispose( bool disposing )
        {
            // Both branches empty and dispose the list the same way.
            if ( disposing )
            {
                ReleaseUnmanagedMemory();
            }
            else
            {
                ReleaseUnmanagedMemory();
            }
        }

        #endregion

        #region メンバメソッド

        /// <summary>
        /// 資源の解放
        /// </summary>
        private void ReleaseUnmanagedMemory()
        {
            // Takes windows from the front until the list is empty, disposing each one. Null
            // entries are dropped without a call.
            while ( m_List.Count != 0 )
            {
                if ( m_List.Count <= 0 )
                {
                    throw new IndexOutOfRangeException();
                }

                CStGraphDisplayWnd wnd = m_List[ 0 ];
                // The window leaves the list before its Dispose runs, so it is already out even if
                // Dispose throws.
                m_List.RemoveAt( 0 );
                if ( wnd != null )
                {
                    wnd.Dispose();
                }
            }
        }

        /// <summary>
        /// ファイナライザー
        /// </summary>
        ~CStGraphDisplayWndArray()
        {
            Dispose( false );
        }

        /// <summary>
        /// Beltevio.StApiDotNET.CStGraphDisplayWnd インスタンスの登録
        /// </summary>
        /// <param name="item">管理対象に登録する Beltevio.StApiDotNET.CStGraphDisplayWnd インスタンス</param>
        /// <returns>登録した Beltevio.StApiDotNET.CStGraphDisplayWnd インスタンスのインデックス</returns>
        public uint Register( CStGraphDisplayWnd item )
        {
            m_List.Add( item );
            // Returns the item's index: the first registration returns 0.
            return ( uint )( m_List.Count - 1 );
        }

        /// <summary>
        /// Beltevio.StApiDotNET.CStGraphDisplayWnd インスタンスの登録解除
        /// </summary>
        /// <param name="index">登録 Beltevio.StApiDotNET.CStGraphDisplayWnd インスタンスのインデックス</param>
        /// <returns>登録を解除した Beltevio.StApiDotNET.CStGraphDisplayWnd インスタンス</returns>
        public CStGraphDisplayWnd Deregister( uint index )
        {
            // Count and index are compared as long values. With two windows, index 2 throws and
            // index 1 is accepted.
            if ( m_List.Count <= index )
            {
                throw new IndexOutOfRangeException();
            }

            // Deregistering index 0 from [A, B, C] returns A and leaves [B, C], so B now sits at
            // index 0.
            CStGraphDisplayWnd item = m_List[ ( int )index ];
            m_List.RemoveAt( ( int )index );
            return item;
        }

        /// <summary>
        /// 配列のインデックスにあるインスタンスを取得します。
        /// </summary>
        /// <param name="index">インデックス</param>
        public CStGraphDisplayWnd this[ uint index ]
        {
            get
            {
                // Same bounds rule as Deregister: valid indexes run from 0 to Count − 1.
                if ( m_List.Count <= index )
                {
                    throw new IndexOutOfRangeException();
                }
                return m_List[ ( int )index ];
            }
        }
        #endregion
        #region メンバメソッド (IEnumerable< CStGraphDisplayWnd > インターフェイス実装)

        /// <summary>
        /// GetEnumeratorの派生クラスを定義するための内部メソッド
        /// </summary>
        protected virtual System.Collections.IEnumerator GetEnumeratorImpl()
        {
            // This is the list's own enumerator. Adding or removing windows while enumerating
            // makes it throw InvalidOperationException.
            return m_List.GetEnumerator();
        }
        #endregion
        #region メンバメソッド (IEnumerable インターフェイス 実装)
        #endregion
        #region メンバ変数

        #endregion
    }
}
