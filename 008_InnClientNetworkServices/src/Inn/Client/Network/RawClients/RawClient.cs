using System;
using System.Collections.Generic;

using gartaVel.Engine.Log;
using gartaVel.Engine.Serialize;
using Inn.Network.API.Definitions.Network;
using Inn.Network.API.Definitions.Network.RawClients;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions;

namespace Inn.Client.Network.RawClients
{
    /// <summary>
    /// 통신 함수 모듈러레이션을 위해 만든 함수 모듈러 클래스입니다.
    /// Request와 Response를 규격화하고 Request를 만칠 수 있도록 제작되었습니다.
    /// </summary>
    public class RawClient
    {
        /// <summary>
        /// 패킷 처리 완료 시 Invoke 되는 델리게이트.
        /// </summary>
        public event HttpResponseDelegate Success;

        /// <summary>
        /// 패킷 처리 실패 발생 시 Invoke 되는 델리게이트.
        /// </summary>
        public event RawClientFailDelegate RawClientProcessFailed;

        /// <summary>
        /// Request 도우미
        /// </summary>
        public RawClientRequestHelper RequestHelper { get; private set; }

        /// <summary>
        /// 헤더 딕셔너리
        /// </summary>
        private readonly Dictionary<string, string> headerDictionary = new Dictionary<string, string>();

        /// <summary>
        /// 실행예정인 요청 목록.
        /// </summary>
        private readonly Queue<RawClientRequestContext> requestQueue = new Queue<RawClientRequestContext>();

        /// <summary>
        /// 웹 클라이언트.
        /// </summary>
        private IWebClient client;

        /// <summary>
        /// 서버 주소.
        /// </summary>
        private string serverUrl;

        /// <summary>
        /// 현재 처리하고 있는 Request
        /// 현재 처리하고 있는게 없으면 Null
        /// </summary>
        private RawClientRequestContext currentRequest;

        /// <summary>
        /// 기본 Failover
        /// </summary>
        FailoverDelegate defaultFailover;

        /// <summary>
        /// 버젼 정보.
        /// </summary>
        private VersionInfo version;

        /// <summary>
        /// 패킷 인덱스
        /// </summary>
        public int PacketIndex { get; private set; }

        /// <summary>
        /// API 키
        /// </summary>
        public string ApiKey { get; set; }

        /// <summary>
        /// The client starts with an empty ApiKey, so payloads go out unsigned until a key is set.
        /// A null ApiKey makes Request drop calls silently.
        /// </summary>
        public RawClient(string serverUrl, VersionInfo version, IWebClient client, FailoverDelegate defaultFailover)
        {
            this.version = version;
            this.serverUrl = serverUrl;
            this.defaultFailover = defaultFailover;
            this.client = client;
            this.ApiKey = string.Empty;

            // Numbering restarts at zero. The index only advances after a request succeeds.
            InitPacketIndex();

            RequestHelper = new RawClientRequestHelper(this, defaultFailover);
        }

        public void SetHeader(string key, string value)
        {
            // This overwrites any earlier value for the key. Each send copies the dictionary when
            // it runs, so a change reaches requests that have not yet been sent.
            headerDictionary[key] = value;
        }

        public void InitPacketIndex()
        {
            PacketIndex = 0;
        }

        /// <summary>
        /// 새로운 요청을 던짐.
        /// </summary>
        /// <typeparam name="inT"> 요청에 사용될 패킷의 종류. </typeparam>
        /// <typeparam name="outT"> 응답에 사용될 패킷의 종류. </typeparam>
        /// <param name="path"> 요청의 주소. </param>
        /// <param name="requestContent"> 요청 객체. </param>
        /// <param name="callback"> 응답을 받았을때 Invoked 되는 DatageDelegate. </param>
        /// <param name="failOver"> Failover 발생시 Invoked 되는 FailoverDelegate. Null 이라면 기본값이 실행됨. </param>
        public void Request<inT, outT>(string path, inT requestContent, CallbackDelegate<outT> callback, FailoverDelegate failOver)
        {
            // A null key drops the request without any callback or failover, so no loading
            // indicator is released for it.
            if (ApiKey == null)
            {
                return;
            }

            // The lock guards the queue and currentRequest against callers on other threads.
            // Requests are sent strictly one at a time, in the order they were queued.
            lock (this)
            {
                try
                {
                    RequestPacket<inT> requestPacket = new RequestPacket<inT>() { Content = requestContent, Version = version };

                    var action = new Action(() =>
                    {
                        try
                        {
                            // The headers are copied so that adding "packetindex" never changes
                            // the shared dictionary.
                            var headerDic = new Dictionary<string, string>(headerDictionary);
                            // The index is read when the action runs, not when the request is
                            // queued. A retry therefore resends the same index, because it only
                            // grows on success.
                            var packetIndex = PacketIndex;

                            headerDic["packetindex"] = packetIndex.ToString();

                            //serializing and encaps
                            string requestJson = null;

                            // This serializes currentRequest.Packet rather than the captured
                            // requestPacket. It relies on TryNextRequest setting currentRequest to
                            // this context before the action runs.
                            requestJson = JsonSerializer.Serialize(currentRequest.Packet);

                            // An empty ApiKey means the body is sent as plain JSON. Any other
                            // value wraps the JSON in a JWT signed with that key.
                            if (ApiKey != string.Empty)
                            {
                                requestJson = JWT.JsonWebToken.Encode(requestJson, ApiKey);
                            }

                            client.Request(serverUrl + path, requestJson, headerDic, (status, responseContent, responseHeader) =>
                            {
                                try
                                {
                                    if (status == 200)
                                    {
										if (ApiKey != string.Empty)
										{
											// The response is decoded with the same key, with
											// verification on. A bad signature throws into the
											// catch below, where it is reported as a client
											// processing failure because the status was 200.
											responseContent = JWT.JsonWebToken.Decode(responseContent, ApiKey, true);
										}
										ResponsePacket<outT> responsePacket = JsonSerializer.Deserialize<ResponsePacket<outT>>(responseContent);

                                        // The index advances only after decoding and deserializing
                                        // both succeed. For example, three successful calls from a
                                        // fresh client send indices 0, 1 and 2.
                                        PacketIndex++;

                                        // The slot is freed and the next request starts before
                                        // this callback runs. A request queued from inside the
                                        // callback therefore goes behind requests that were
                                        // already waiting.
                                        currentRequest = null;
                                        TryNextRequest();

                                        if (Success != null)
                                        {
                                            Success(packetIndex, status, responseContent, responseHeader);
                                        }

                                        if (callback != null)
                                        {
                                            callback(responsePacket.ReturnValue);
                                        }
                                    }
                                    else
                                    {
                                        OnFailOver(failOver, status, responseContent, responseHeader, false);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // With status 200 an exception here calls no failover. One
                                    // thrown before the slot was freed (a bad signature or body)
                                    // frees it; one from the callback leaves the next request be.
                                    if (status == 200)
                                    {
                                        OnClientProcessFailed(e);
                                        ReleaseRequest(requestPacket);
                                    }
                                    else
                                    {
                                        OnFailOver(failOver, status, e.ToString(), responseHeader, false);
                                    }
                                }
                            });
                        }
                        catch (Exception e)
                        {
                            // A failure while building or sending the request frees the slot
                            // for the next queued request.
                            OnClientProcessFailed(e);
                            ReleaseRequest(requestPacket);
                        }
                    });

                    //enqueue request
                    requestQueue.Enqueue(new RawClientRequestContext(requestPacket, action));
                }
                catch (Exception e)
                {
                    OnClientProcessFailed(e);
                }

                // Every call tries to start the queue, but this does nothing while another request
                // is still in flight.
                TryNextRequest();
            }
        }

        /// <summary>
        /// 클라이언트 단에서 프로세싱 실패 발생시 Invoke 됨.
        /// </summary>
        /// <param name="e"> 페일 일으킨 익셉셩 </param>
        private void OnClientProcessFailed(Exception e)
        {
            if (RawClientProcessFailed != null)
            {
                RawClientProcessFailed(e);
            }
        }

        /// <summary>
        /// 실패 발생시 Invoked 됨.
        /// </summary>
        /// <param name="status"> 통신 결과 상태 코드 </param>
        /// <param name="content"> 통신 결과 본문 </param>
        void OnFailOver(FailoverDelegate failOver, int status, string content, Dictionary<string, string> header, bool runDefaultFailover)
        {
            // NotExist is the default when the server sends no failure type and the status is not
            // 408.
            ServerFailureType failureType = ServerFailureType.NotExist;

            string failureString;
            if (header.TryGetValue("failuretype", out failureString))
            {
                // A name this client does not know leaves NotExist.
                ServerFailureType parsedValue;
                if (Enum.TryParse(failureString, out parsedValue))
                {
                    failureType = parsedValue;
                }
            }
            else if (status == 408)
            {
                failureType = ServerFailureType.ClientTimeOut;
            }

            string logId = string.Empty;
            header.TryGetValue("failureid", out logId);
            LoggerLT.Warning(string.Format("[ErrorFailureType] {0} [LogID] {1}", failureType, logId));

            // runDefaultFailover is true only on the recursive call, which stops a
            // RunDefaultFailover result from looping back to the caller's handler.
            if (failOver == null || runDefaultFailover)
            {
                failOver = defaultFailover;
            }

            FailoverActions action = failOver(failureType);

            if (action == FailoverActions.Retry)
            {
                // The thread is blocked for one second, then the same queued action runs again.
                // The packet index and the payload are unchanged.
                System.Threading.Thread.Sleep(1000);
                currentRequest.Action();
            }
            else if (action == FailoverActions.NONE)
            {
                // After giving up, the failed request is dropped and the queue moves on, with no
                // callback for it. Any other action value leaves currentRequest set and stalls the
                // queue.
                currentRequest = null;
                TryNextRequest();
            }
            else if (action == FailoverActions.RunDefaultFailover)
            {
                // This runs again with the default failover. If the default also returns
                // RunDefaultFailover, the recursion never ends.
                OnFailOver(failOver, status, content, header, true);
            }
        }

        /// <summary>
        /// Frees the slot if the request of this packet still holds it, and starts the next one.
        /// </summary>
        private void ReleaseRequest(object packet)
        {
            if (currentRequest != null && currentRequest.Packet == packet)
            {
                currentRequest = null;
                TryNextRequest();
            }
        }

        /// <summary>
        /// 다음 요청 시도
        /// </summary>
        private void TryNextRequest()
        {
            lock (this)
            {
                // A new request starts only when none is in flight.
                if (currentRequest == null && requestQueue.Count > 0)
                {
                    currentRequest = requestQueue.Dequeue();
                    currentRequest.Action();
                }
            }
        }
    }

    /// <summary>
    /// 관리 되는 요청의 정보
    /// </summary>
    class RawClientRequestContext
    {
        /// <summary>
        /// The packet is kept as object so that queue entries of different generic types can share
        /// one queue.
        /// </summary>
        public RawClientRequestContext(object packet, Action action)
        {
            Packet = packet;
            Action = action;
        }

        public Action Action { get; private set; }
        public object Packet { get; private set; }
    }
}
