/*
 * Defines an exception that carries a ServerFailureType with the usual message, and puts that type
 * first when the exception is turned into text.
 */
using System;
using System.Runtime.Serialization;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Exceptions
{
    public class GameServerException : Exception
    {
        public ServerFailureType FailureType;

        protected GameServerException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// Without a message, the base Exception supplies its default message.
        /// </summary>
        public GameServerException(ServerFailureType failType)
        {
            FailureType = failType;
        }

        public GameServerException(ServerFailureType failType, string message)
            : base(message)
        {
            FailureType = failType;
        }

        public override string ToString()
        {
            // The failure type goes on its own line ahead of the base text.
            return "FailureType: " + FailureType + "\n" + base.ToString();
        }
    }
}
