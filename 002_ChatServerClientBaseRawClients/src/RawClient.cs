/*
 * Serializes calls to a web endpoint so that at most one request per RawClient is in flight.
 * RawRequest wraps each call in a packet plus a send action and queues it, and TryNextRequest
 * starts the head of the queue only when currentRequest is empty. A 200 reply is deserialized and
 * merged into the shared UserDataHolder by OnSuccess, and the next queued request starts before
 * the caller's callback runs. Any other status goes to a failover delegate whose answer decides
 * whether the same request is resent, dropped, or handed to the default failover. Queue and slot
 * changes happen under lock(this).
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Inn.Network.API.Definitions.Network;
using gartaVel.Engine.Serialize;
using gartaVel.Engine.Serialize.SerializerWrapper;
using ChatServer.Definition.Packet;

namespace ChatServer.Client.Base.RawClients
{
    /// <summary>
    /// Pairs a queued packet with the closure that sends it; the closure serializes
    /// currentRequest.Packet, so it must only run while its own context occupies the current slot.
    /// </summary>
    internal class RawClientRequestContext
    {
        object packet;
        Action action;

        public RawClientRequestContext(object packet, Action action)
        {
            this.Packet = packet;
            this.Action = action;
        }

        public object Packet
        {
            get { return packet; }
            private set { packet = value; }
        }

        public Action Action
        {
            get { return action; }
            private set { action = value; }
        }
    }

    public class RawClient
    {
        IWebClient client;
        /// <summary>
        /// Copied into the packet at each send and raised by OnSuccess only after a successful
        /// request that carried a token, so a retry resends with the same index as the failed
        /// attempt.
        /// </summary>
        long packetIndex = 0;
        int idempotentChannel;
        UserDataHolder userDataHolder;

        Queue<RawClientRequestContext> requestQueue = new Queue<RawClientRequestContext>();
        /// <summary>
        /// The single request in flight; null means TryNextRequest may start the next queued one.
        /// </summary>
        RawClientRequestContext currentRequest;

        FailoverDelegate defaultFailover;
        ISerializerWrapper jsonSerializerWrapper;

        /// <summary>
        /// RawClient초기화
        /// </summary>
        public RawClient(IWebClient client, ISerializerWrapper jsonSerializerWrapper, UserDataHolder userDataHolder, int idempotentChannel, FailoverDelegate defaultFailover)
        {
            this.idempotentChannel = idempotentChannel;
            this.userDataHolder = userDataHolder;
            this.defaultFailover = defaultFailover;
            this.client = client;
            this.jsonSerializerWrapper = jsonSerializerWrapper;
        }

        /// <summary>
        /// Untyped overload: the reply's return value is discarded and only haltReason reaches the
        /// callback.
        /// </summary>
        public void RawRequest(string path, object[] parameters, CallbackDelegate callback, FailoverDelegate failOver)
        {
            RawRequest<object>(path, parameters, (ret, haltReason) =>
            {
                if (callback != null)
                {
                    callback(haltReason);
                }
            }, failOver);
        }

        public void RawRequest(string path, object[] parameters, CallbackDelegate callback)
        {
            RawRequest(path, parameters, callback, defaultFailover);
        }

        public void RawRequest<T>(string path, object[] parameters, CallbackDelegate<T> callback)
        {
            RawRequest<T>(path, parameters, callback, defaultFailover);
        }

        /// <summary>
        /// The token is read when the request is queued, not when it is sent, so a request queued
        /// before login goes out without a token even if login completes first.
        /// </summary>
        public void RawRequest<T>(string path, object[] parameters, CallbackDelegate<T> callback, FailoverDelegate failOver)
        {
            lock (this)
            {
                try
                {
                    string token = null;

                    if(userDataHolder.UserData != null)
                    {
                        token = userDataHolder.UserData.Token;
                    }

                    RequestPacket packet = new RequestPacket()
                    {
                        IdempotentChannel = idempotentChannel,
                        Token = token,
                        Parameters = parameters
                    };

                    Action action = () =>
                    {
                        // Set inside the action rather than when the packet is built, so each
                        // send, including a retry, picks up the counter as it stands then.
                        packet.PacketIndex = packetIndex;

                        string postContent = jsonSerializerWrapper.Serialize(currentRequest.Packet);

                        client.Request(path, postContent, new Dictionary<string, String>(), (status, content, responseHeader) =>
                        {
                            lock (this)
                            {
                                try
                                {
                                    if (status == 200)
                                    {
                                        ResponsePacket<T> responsePacket = JsonSerializer.Deserialize<ResponsePacket<T>>(content);

                                        // Runs before TryNextRequest, so the next queued request
                                        // sends the already advanced packetIndex.
                                        OnSuccess(token, responsePacket);

                                        currentRequest = null;
                                        // Starting the next request before the callback means work
                                        // the callback queues lands behind whatever is already
                                        // waiting.
                                        TryNextRequest();

                                        if(callback != null)
                                        {
                                            callback(responsePacket.ReturnValue, responsePacket.HaltReason);
                                        }
                                    }
                                    else
                                    {
                                        // currentRequest stays set here, so the queue stays
                                        // blocked until the failover answers Retry or NONE.
                                        OnFailOver(failOver, status, content, false);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Once the reply was taken the slot is free or holds the next
                                    // request: the failover hears of the callback's exception, but
                                    // what it answers acts on no request.
                                    if (currentRequest != null && currentRequest.Packet == packet)
                                    {
                                        OnFailOver(failOver, status, e.ToString(), false);
                                    }
                                    else
                                    {
                                        (failOver ?? defaultFailover)(status, e.ToString());
                                    }
                                }
                            }
                        });
                    };

                    requestQueue.Enqueue(new RawClientRequestContext(packet, action));
                }
                catch (Exception e)
                {
                    // Building the request failed: the failover hears status 0, its answer is
                    // ignored, and TryNextRequest still runs for anything already queued.
                    if(failOver == null)
                    {
                        failOver = defaultFailover;
                    }

                    failOver(0, "Uncaughted Exception:" + e.ToString());
                }

                TryNextRequest();
            }
        }

        void OnSuccess<T>(string token, ResponsePacket<T> responsePacket)
        {
            // A request sent without a token, such as a login, does not advance packetIndex.
            if (token != null)
            {
                packetIndex++;
            }

            // 1. UserData가 이미 null인 경우
            // 처음 로그인을 하는 과정. UserData의 모든 내용을 덮어씌운다.
            if (userDataHolder.UserData == null)
            {
                userDataHolder.UserData = responsePacket.UserData;
                return;
            }

            // 2. UserData가 이미 존재하는 경우
            // 로그인 과정이 아닌, 다른 기능을 사용한 경우. UserData의 변화한 부분만 수정, 추가해준다.
            // 그와 반대로 UserData가 null인 경우는 로그인뿐이다.

            // token을 보내지 않는 요청에 대해서는 로그인 된 사용자에 대한 요청인 경우에도 token이 오지 않으므로, UserData에 저장된 token을 갱신해준다.
            if (responsePacket.UserData.Token != null)
            {
                token = responsePacket.UserData.Token;
            }

            userDataHolder.PartialUpdateUserData(responsePacket.UserData);
        }

        void OnFailOver(FailoverDelegate failOver, int status, string content, bool runDefaultFailover)
        {
            if (failOver == null || runDefaultFailover)
            {
                failOver = defaultFailover;
            }

            FailoverActions action = failOver(status, content);

            if(action == FailoverActions.Retry)
            {
                // Sleeps one second while the caller's lock(this) is still held, so other
                // RawRequest calls on this client wait out the pause.
                Thread.Sleep(1000);

                // 같은 요청을 다시 수행함
                if(currentRequest != null)
                {
                    // Re-runs the send closure, which re-reads packetIndex and serializes the same
                    // packet again.
                    currentRequest.Action();
                }
            }
            else if(action == FailoverActions.NONE)
            {
                // 현재 요청을 포기하고 다음 요청으로 넘어감
                currentRequest = null;
                TryNextRequest();
            }
            else if(action == FailoverActions.RunDefaultFailover)
            {
                // Example: a custom failover answering RunDefaultFailover leads to a second pass
                // where defaultFailover gets the same status and content, and its own answer is
                // acted on.
                OnFailOver(failOver, status, content, true);
            }
        }

        /// <summary>
        /// Does nothing while a request is in flight or the queue is empty; lock(this) is
        /// reentrant, so calling it from code already holding the lock, as the reply handler does,
        /// does not deadlock.
        /// </summary>
        public void TryNextRequest()
        {
            // 스레드 환경 동기화를 위해 lock(this) 사용
            lock (this)
            {
                // 이전 요청이 끝나고, 다음 요청이 있는 경우만 수행함
                if(currentRequest == null && requestQueue.Count > 0)
                {
                    currentRequest = requestQueue.Dequeue();

                    if(currentRequest != null)
                    {
                        // 다음 요청을 수행함
                        currentRequest.Action();
                    }
                }
            }
        }
    }
}
