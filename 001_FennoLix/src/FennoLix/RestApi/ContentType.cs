namespace FennoLix.RestApi
{
    /// <summary>
    /// Media type strings compared case-insensitively when choosing how to encode a request body.
    /// </summary>
    public static class ContentType
    {
        /// <summary>
        /// The "application/json" media type is the generic JavaScript Object Notation format. 
        /// The body (content) used for this type is generally a JSON-encoded object or array. 
        /// This media type replaces application/x-javascript.
        /// </summary>
        public static string JSON = "application/json";

        /// <summary>
        /// The MIME type "application/x-www-form-urlencoded" can be used as the HTTP content type to indicate that the body of an HTTP request has the form of a list of key-value pairs encoded according to the method described by the URL specification.
        /// Encoding form data
        /// HTML forms (when supported by browser) will ask to upload data always encoded in an algorithm based on the percent-encoding scheme. 
        /// Browsers are required by the HTML standard to encode all form data except that file data is not encoded, but sent as it is.
        /// The key-value pairs take the form of keys and values as defined above, in which the keys correspond to the name attributes given to all valid input, select, and textarea elements in a form, and the values correspond to the user input to these inputs.
        /// </summary>
        public static string FormUrlEncodedContent = "application/x-www-form-urlencoded";
    }
}
