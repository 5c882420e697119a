/*
 * Carries request data to before-execute handlers; the shown client sets only HttpRequestMessage
 * and leaves the other fields null.
 */
using System;
using System.Net.Http;

namespace FennoLix.RestApi
{
    public class BeforeExecuteEventArgs : EventArgs
    {
        #region Properties

        public string RelativePath;

        public string RequestParameters;

        public HttpMethod HttpMethod;

        public HttpRequestMessage HttpRequestMessage;

        #endregion
    }
}
