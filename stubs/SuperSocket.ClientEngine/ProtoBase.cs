// Stand-in for SuperSocket.ProtoBase's IPackageInfo and IReceiveFilter<T> (not served): the two interfaces
// EasyClient takes. The filter is handed the bytes of each read as one segment.
using System;

namespace SuperSocket.ProtoBase
{
    public interface IPackageInfo
    {
    }

    public interface IReceiveFilter<out TPackageInfo> where TPackageInfo : IPackageInfo
    {
        /// <summary>
        /// A whole package, or null when the bytes so far make none (the filter keeps them for the next read);
        /// rest is the count of bytes at the end of data that come after the package and are still to be filtered.
        /// </summary>
        TPackageInfo Filter(ArraySegment<byte> data, out int rest);

        /// <summary>Drops the bytes kept so far (a new connection starts clean).</summary>
        void Reset();
    }
}
