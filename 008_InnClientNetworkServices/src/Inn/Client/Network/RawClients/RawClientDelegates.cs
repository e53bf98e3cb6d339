/*
 * Declares two callback signatures: a failure handler that takes an exception, and an HTTP
 * response handler that takes the packet index, status, body and headers.
 */
namespace Inn.Client.Network.RawClients
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// RawClient 독자적인 델리게이트
    /// </summary>
    /// <param name="e"></param>
    public delegate void RawClientFailDelegate(Exception e);

    public delegate void HttpResponseDelegate(int packetIndex, int status, string content, Dictionary<string, string> header);
}
