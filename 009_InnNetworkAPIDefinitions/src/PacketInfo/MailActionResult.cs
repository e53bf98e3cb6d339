namespace Inn.Network.API.Definitions.PacketInfo
{
    /// <summary>
    /// Reply element of /mailbox/runaction, one per mail the action ran on.
    /// </summary>
    public class MailActionResult
    {
    }
}
