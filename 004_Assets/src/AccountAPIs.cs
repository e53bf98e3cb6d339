/// <summary>
/// The language popup's holder of account calls; the popup makes one and calls none of them (the
/// language is stored on the device and takes effect at the next start).
/// </summary>
public class AccountAPIs
{
}
