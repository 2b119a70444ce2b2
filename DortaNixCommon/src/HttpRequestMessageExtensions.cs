/*
 * Builds a copy of a request aimed at a new URI, carrying over the method, version, properties and
 * headers.
 */
using System;
using System.Net.Http;

public static class HttpRequestMessageExtensions {
    //Used to Clone the current request to a new request (when following re-directs)
    public static HttpRequestMessage Clone(this HttpRequestMessage req, string newUri) {
        HttpRequestMessage clone = new HttpRequestMessage(req.Method, newUri);
        // GET requests get no body; other methods reuse the same Content object.
        if (req.Method != HttpMethod.Get) {
            clone.Content = req.Content;
        }
        clone.Version = req.Version;

        foreach (var prop in req.Properties) {
            clone.Properties.Add(prop);
        }

        foreach (var header in req.Headers) {
            clone.Headers.TryAddWithoutValidation(header.Key, header.Value);
        }
        // The copied Host header is replaced by newUri's host and port so the two agree.
        clone.Headers.Host = new Uri(newUri).Authority;
        return clone;
    }
}
