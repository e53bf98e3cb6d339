namespace Inn.Network.API.Definitions.PacketInfo
{
}
