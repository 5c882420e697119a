/*
 * Exception type for the REST client, thrown by its constructor when the service url is blank.
 */
using System;

namespace FennoLix.RestApi
{
    public class RestApiClientException : Exception
    {
        public RestApiClientException(string message) : base(message) { }
        public RestApiClientException(string message, Exception innerException) : base(message, innerException) { }
    }
}
