/*
 * Holds version numbers and a protocol CRC and formats them as one version string.
 */
using System;

namespace Inn.Network.API.Definitions
{
    public class VersionInfo
    {
        public int AssetRevision { get; set; }
        public int BinaryRevision { get; set; }
        public Int64 ProtocolCRC { get; set; }

        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }

        /// <summary>
        /// Order is Major, Minor, BinaryRevision, AssetRevision, ProtocolCRC; the values 1, 2, 30,
        /// 45 and 9876 give v1.2.30.45.9876.
        /// </summary>
        public override string ToString()
        {
            return string.Format("v{0}.{1}.{2}.{3}.{4}", MajorVersion, MinorVersion, BinaryRevision, AssetRevision, ProtocolCRC);
        }
    }
}
