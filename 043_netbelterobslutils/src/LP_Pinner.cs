using System;
using System.Runtime.InteropServices;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// GCHandle을 사용하여 object 를 고정.
    /// 사용할 때 곤련을 추적해야 함으로 정말로 majanai 할 때에만 사용해야 함
    /// </summary>
    class LP_Pinner : IDisposable
    {
        private GCHandle handle;
        private bool disposed = false;
        private IntPtr ptr = IntPtr.Zero;
        /// <summary>
        /// obj stays pinned until Dispose. Ptr is valid only until then. Objects that cannot be
        /// pinned make Alloc throw.
        /// </summary>
        public LP_Pinner(object obj)
        {
            handle = GCHandle.Alloc(obj, GCHandleType.Pinned);
            ptr = handle.AddrOfPinnedObject();
        }

        /// <summary>
        /// Frees the handle if Dispose was never called.
        /// </summary>
        ~LP_Pinner()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (!disposed)
            {
                // Set first so later calls do nothing.
                disposed = true;
                handle.Free();
                ptr = IntPtr.Zero;
            }
        }

        public IntPtr Ptr
        {
            get { return ptr; }
        }
    }
}
