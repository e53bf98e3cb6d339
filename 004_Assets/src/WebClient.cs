/*
 * Unity component that sends POST requests through BestHTTP and reports the outcome to a callback
 * as a status code, body text and response headers. Request starts RequestCourotine, which builds
 * and sends the request and waits on it as a coroutine. It then flattens the response headers with
 * GetResponseHeader and maps the final request state to a callback call. ServerUrl has to be set
 * before a request, since each path is appended to it.
 */
using Inn.Network.API.Definitions.Network;
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using UnityEngine;

public class WebClient : MonoBehaviour, IWebClient
{
    private Dictionary<string, string> defaultRequestHeader = new Dictionary<string, string>()
    {
        { "Content-Type", "text/json" },
    };

    public string ServerUrl
    {
        get; set;
    }

    public void Request(string path, string content, Dictionary<string, string> requestHeader, WebCallback callback)
    {
        StartCoroutine(RequestCourotine(path, content, requestHeader, callback));
    }

    /// <summary>
    /// Keeps only the first value of each header name; every value list must be non-empty.
    /// </summary>
    public Dictionary<string, string> GetResponseHeader(Dictionary<string, List<string>> originHeader)
    {
        var keyValues = originHeader.ToArray();
        Dictionary<string, string> result = new Dictionary<string, string>();
        for (int i = 0; i < keyValues.Length; ++i)
        {
            result.Add(keyValues[i].Key, keyValues[i].Value[0]);
        }
        return result;
    }

    public IEnumerator RequestCourotine(string path, string content, Dictionary<string, string> requestHeader, WebCallback callback)
    {
        // The request is disposed when the coroutine finishes.
        using (var httpRequest = new BestHTTP.HTTPRequest(new Uri(ServerUrl + path)))
        {
            httpRequest.IsKeepAlive = true;
            httpRequest.MethodType = BestHTTP.HTTPMethods.Post;
            httpRequest.DisableCache = true;

            // requestHeader and content must be non-null. The caller's headers are added as given.
            var requestHeaderList = requestHeader.ToArray();
            for (int i = 0; i < requestHeaderList.Length; ++i)
            {
                httpRequest.AddHeader(requestHeaderList[i].Key, requestHeaderList[i].Value);
            }

            httpRequest.RawData = Encoding.UTF8.GetBytes(content);
            httpRequest.Timeout = TimeSpan.FromSeconds(60);

            httpRequest.Send();

            // BestHTTP's HTTPRequest is itself an enumerator, so this waits until the request
            // completes.
            yield return StartCoroutine(httpRequest);

            BestHTTP.HTTPResponse httpResponse = httpRequest.Response;
            Dictionary<string, string> responseHeader = new Dictionary<string, string>();
            if (httpResponse != null)
            {
                responseHeader = GetResponseHeader(httpResponse.Headers);
            }

            // Connection errors and aborts are reported as 408 with "unknown error", and timeouts
            // as 408 with "timeout" and no headers. A finished request passes its real status and
            // body. States not listed here invoke no callback, and only the timeout branch checks
            // the callback for null.
            switch (httpRequest.State)
            {
                case BestHTTP.HTTPRequestStates.Error:
                case BestHTTP.HTTPRequestStates.Aborted:
                    DebugLath.LogWarning($"[{path} Error] Connection Error");
                    callback((Int32)HttpStatusCode.RequestTimeout, "unknown error", responseHeader);
                    break;
                case BestHTTP.HTTPRequestStates.ConnectionTimedOut:
                case BestHTTP.HTTPRequestStates.TimedOut:
                    if (callback != null)
                    {
                        callback((Int32)HttpStatusCode.RequestTimeout, "timeout", new Dictionary<string, string>());
                    }
                    break;
                case BestHTTP.HTTPRequestStates.Finished:
                    // Non-200 responses are logged but still forwarded with their status code and
                    // body, so callers decide how to handle them.
                    if (httpResponse.StatusCode == (int)HttpStatusCode.OK)
                    {
                        callback((Int32)HttpStatusCode.OK, httpResponse.DataAsText, responseHeader);
                    }
                    else
                    {
                        DebugLath.LogWarning($"[{path} Error] {httpResponse.StatusCode} {httpResponse.DataAsText}");
                        callback(httpResponse.StatusCode, httpResponse.DataAsText, responseHeader);
                    }
                    break;
            }
        }
    }
}
