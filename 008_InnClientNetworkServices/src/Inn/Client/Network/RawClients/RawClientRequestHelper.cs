/*
 * Turns short calls into RawClient requests, filling in any body, callback or failover the caller
 * leaves out, and can pair each request with loading indicator events. A RequestWithLoading
 * overload raises NeedLoadingIndicator first. It then wraps the callback and failover so
 * ReleaseLoadingIndicator is raised once the reply is handed back or the failover gives the
 * request up. Every Request overload funnels into the four-argument generic one, which hands the
 * call to the RawClient unchanged.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Client.Network.RawClients
{
    public class RawClientRequestHelper
    {
        RawClient rawClient;
        /// <summary>
        /// This is the same delegate the RawClient was built with. The loading failover wrapper is
        /// never null, so the RawClient's own null-to-default fallback never applies to loading
        /// requests; the wrapper calls this delegate itself when the caller passed none.
        /// </summary>
        FailoverDelegate defaultFailover;

        public event System.Action NeedLoadingIndicator;
        /// <summary>
        /// Raised by the wrapped callback before the caller's callback runs, or by the wrapped
        /// failover when its action is anything but Retry.
        /// </summary>
        public event System.Action ReleaseLoadingIndicator;

        public RawClientRequestHelper(RawClient rawClient, FailoverDelegate defaultFailover)
        {
            this.rawClient = rawClient;
            this.defaultFailover = defaultFailover;
        }

        public void ExecuteNeedLoadingIndicatorEvent()
        {
            // The event is null when nothing is subscribed, and this check lets requests run with
            // no handler attached.
            if (NeedLoadingIndicator != null)
            {
                NeedLoadingIndicator();
            }
        }

        public void ExecuteReleaseLoadingIndicatorEvent()
        {
            if (ReleaseLoadingIndicator != null)
            {
                ReleaseLoadingIndicator();
            }
        }

        public void RequestWithLoading(string path)
        {
            ExecuteNeedLoadingIndicatorEvent();

            // The overloads without content send a fresh object as the body, while the outT-only
            // overloads send null through Request<outT>. The release callback is used even with no
            // caller callback, so the indicator still ends.
            Request(path, new object(), GenerateReleaseLoadingCallback(null), GenerateReleaseLoadingFailover(null));
        }

        public void RequestWithLoading(string path, CallbackDelegate callback)
        {
            ExecuteNeedLoadingIndicatorEvent();

            Request(path, new object(), GenerateReleaseLoadingCallback(callback), GenerateReleaseLoadingFailover(null));
        }

        public void RequestWithLoading<outT>(string path, CallbackDelegate<outT> callback)
        {
            ExecuteNeedLoadingIndicatorEvent();

            Request<outT>(path, GenerateReleaseLoadingCallback<outT>(callback), GenerateReleaseLoadingFailover(null));
        }

        public void RequestWithLoading(string path, FailoverDelegate failOver)
        {
            ExecuteNeedLoadingIndicatorEvent();

            Request(path, new object(), GenerateReleaseLoadingCallback(null), GenerateReleaseLoadingFailover(failOver));
        }

        public void RequestWithLoading<outT>(string path, CallbackDelegate<outT> callback, FailoverDelegate failOver)
        {
            ExecuteNeedLoadingIndicatorEvent();

            Request<outT>(path, GenerateReleaseLoadingCallback<outT>(callback), GenerateReleaseLoadingFailover(failOver));
        }

        public void RequestWithLoading<inT, outT>(string path, inT requestContent, CallbackDelegate<outT> callback)
        {
            ExecuteNeedLoadingIndicatorEvent();

            Request<inT, outT>(path, requestContent, GenerateReleaseLoadingCallback<outT>(callback), GenerateReleaseLoadingFailover(null));
        }

        public void RequestWithLoading<inT>(string path, inT requestContent, CallbackDelegate callback)
        {
            ExecuteNeedLoadingIndicatorEvent();

            Request(path, requestContent, GenerateReleaseLoadingCallback(callback), GenerateReleaseLoadingFailover(null));
        }

        public void RequestWithLoading<inT>(string path, inT requestContent, FailoverDelegate failOver)
        {
            ExecuteNeedLoadingIndicatorEvent();

            Request(path, requestContent, GenerateReleaseLoadingCallback(null), GenerateReleaseLoadingFailover(failOver));
        }

        public void RequestWithLoading<inT, outT>(string path, inT requestContent, CallbackDelegate<outT> callback, FailoverDelegate failOver)
        {
            ExecuteNeedLoadingIndicatorEvent();

            // Uses the generic wrapper so the server's return value reaches the caller's callback
            // after the release.
            Request(path, requestContent, GenerateReleaseLoadingCallback<outT>(callback), GenerateReleaseLoadingFailover(failOver));
        }

        public void RequestWithLoading<inT>(string path, inT requestContent, CallbackDelegate callback, FailoverDelegate failOver)
        {
            ExecuteNeedLoadingIndicatorEvent();

            Request(path, requestContent, GenerateReleaseLoadingCallback(callback), GenerateReleaseLoadingFailover(failOver));
        }

        private CallbackDelegate GenerateReleaseLoadingCallback(CallbackDelegate callback)
        {
            // The release comes before the caller's callback, so the indicator ends even if that
            // callback throws. The RawClient then reports the exception through
            // RawClientProcessFailed.
            return () =>
            {
                ExecuteReleaseLoadingIndicatorEvent();
                if (callback != null)
                {
                    callback();
                }
            };
        }

        private CallbackDelegate<T> GenerateReleaseLoadingCallback<T>(CallbackDelegate<T> callback)
        {
            return (ret) =>
            {
                ExecuteReleaseLoadingIndicatorEvent();
                if (callback != null)
                {
                    callback(ret);
                }
            };
        }

        /// <summary>
        /// Release fires when the failover gives the request up; a Retry keeps the indicator for the
        /// retried request, whose own end releases it, so each Need gets one Release.
        /// </summary>
        private FailoverDelegate GenerateReleaseLoadingFailover(FailoverDelegate failover)
        {
            return (failureType) =>
            {
                FailoverActions action;
                if (failover != null)
                {
                    action = failover(failureType);
                }
                else
                {
                    // With no caller failover, the helper's default decides, since the RawClient
                    // only ever sees this non-null wrapper.
                    action = defaultFailover(failureType);
                }
                // Example: an action of NONE releases the indicator here, and the RawClient frees
                // the slot and starts the next queued request. Retry skips the release, and the
                // RawClient sleeps one second and reruns the same request, whose own end does the
                // release.
                if (action != FailoverActions.Retry)
                {
                    ExecuteReleaseLoadingIndicatorEvent();
                }
                return action;
            };
        }

        public void Request(string path)
        {
            // Sends a null body with no callback and no failover. On success nothing is called,
            // and on failure the RawClient falls back to its default failover.
            Request<object, object>(path, null, null, null);
        }

        public void Request(string path, FailoverDelegate failOver)
        {
            Request<object, object>(path, null, null, failOver);
        }

        public void Request<inT>(string path, inT requestContent)
        {
            Request<inT, object>(path, requestContent, null, null);
        }

        public void Request<inT>(string path, inT requestContent, CallbackDelegate callbackDelegate)
        {
            Request<inT>(path, requestContent, callbackDelegate, null);
        }

        public void Request<inT>(string path, inT requestContent, FailoverDelegate failOver)
        {
            Request<inT, object>(path, requestContent, null, failOver);
        }

        public void Request<inT>(string path, inT requestContent, CallbackDelegate callbackDelegate, FailoverDelegate failOver)
        {
            // Adapts a valueless callback to CallbackDelegate<object>, discarding the server's
            // return value. A null callbackDelegate makes the adapter do nothing.
            Request<inT, object>(path, requestContent,
                (r) =>
                {
                    if (callbackDelegate != null)
                    {
                        callbackDelegate();
                    }
                },
                failOver);
        }

        public void Request<outT>(string path, CallbackDelegate<outT> callback)
        {
            Request<object, outT>(path, null, callback, null);
        }

        public void Request<outT>(string path, CallbackDelegate<outT> callback, FailoverDelegate failOver)
        {
            Request<object, outT>(path, null, callback, failOver);
        }

        public void Request<inT, outT>(string path, inT requestContent, CallbackDelegate<outT> callback)
        {
            Request<inT, outT>(path, requestContent, callback, null);
        }

        public void Request<inT, outT>(string path, inT requestContent, CallbackDelegate<outT> callback, FailoverDelegate failOver)
        {
            // When ApiKey is not null, the RawClient queues the request and starts it only when no
            // other request is in flight. Requests therefore go out one at a time in call order.
            rawClient.Request<inT, outT>(path, requestContent, callback, failOver);
        }
    }
}
