/*
 * Presents a mail for display only: sender, a string type, send and expiry times, string
 * parameters, and read and locked flags, all as settable properties.
 */
using gartaVel.Engine.Time;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class MailInfoViewOnly
    {
        public long ID { get; set; }
        public string SenderName { get; set; }
        public string MailType { get; set; }
        public UTCDateTime SendTime { get; set; }
        public UTCDateTime ExpireTime { get; set; }
        public Dictionary<string, string> Parameters { get; set; }
        public bool TextMailRead { get; set; }
        public bool IsLocked { get; set; }
    }
}
