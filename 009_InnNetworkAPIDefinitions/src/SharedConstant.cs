/*
 * Holds InvalidInstanceID, a compile-time zero, so code comparing instance ids uses one shared
 * value.
 */
namespace Inn.Network.API.Definitions
{
    public class SharedConstant
    {
        public const long InvalidInstanceID = 0;
    }
}
