using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Class to handle CStImageDisplayWnd as an array.
    /// </summary>
    public partial class CStImageDisplayWndArray : IEnumerable<CStImageDisplayWnd>, IDisposable
    {
        // Constructor
        /// <summary>
        /// CStWnd管理クラスのコンストラクタ
        /// </summary>
        /// <remarks>
        /// アプリケーション初期化ルーチンで実施する
        /// </remarks>
        public CStImageDisplayWndArray()
        {
            // The list exists from construction on, so every other member may use it without a
            // null check.
            m_List = new List<CStImageDisplayWnd>();
        }

        /// <summary>
        /// Delete all objects allocated by this instance and has been stored in this instance.
        /// </summary>
        private void Cleanup()
        {
            // Each item is taken off the list before it is disposed, so an exception from Dispose
            // leaves only the items not yet handled in the list; null entries are removed without
            // a call.
            while (0 < m_List.Count)
            {
                CStImageDisplayWnd image_display_window = m_List[0];
                m_List.RemoveAt(0);
                if (null != image_display_window)
                {
                    image_display_window.Dispose();
                }
            }
        }

        /// <summary>
        /// Register object to this instance.
        /// </summary>
        /// <param name="item">CStImageDisplayWnd object to register this instance.</param>
        /// <returns>Number of objects registered.</returns>
        public UInt32 Register(CStImageDisplayWnd item)
        {
            // Null and duplicate items are accepted; a duplicate is disposed once per entry by
            // Cleanup.
            m_List.Add(item);
            // The count after adding, so the first registration returns 1, not the index 0.
            return (UInt32)m_List.Count;
        }

        /// <summary>
        /// Deregister object from this instance.
        /// </summary>
        /// <param name="index">Index of object to deregister.</param>
        /// <returns>CStImageDisplayWnd object to deregister.</returns>
        public CStImageDisplayWnd Deregister(UInt32 index)
        {
            // The comparison is done on the unsigned index, so any value at or past the count
            // throws before the cast to int can go negative.
            if (m_List.Count <= index)
            {
                throw new IndexOutOfRangeException();
            }

            // The removed item is handed back undisposed; from here on the caller owns it and must
            // dispose it.
            CStImageDisplayWnd image_display_window = m_List[(int)index];
            m_List.RemoveAt((int)index);
            return image_display_window;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches run the same cleanup, so finalizer and explicit disposal dispose the
            // held windows alike.
            if (disposing)
            {
                Cleanup();
            }
            else
            {
                Cleanup();
            }
        }
    }
}
