using System.IO.Hashing;

/// <summary>
/// The CRC-32 the patch list gives for each file.
/// </summary>
public class PatchCRC32
{
    public static readonly PatchCRC32 Instance = new PatchCRC32();

    public uint ComputeChecksum(byte[] bytes)
    {
        return Crc32.HashToUInt32(bytes);
    }
}
