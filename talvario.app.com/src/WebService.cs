//------------------------------------------------------------------------------
// The web reference's client proxy of the upload web service (WebService.asmx, SOAP 1.1 at
// http://tempuri.org/). Its address is the app's setting webServiceUrl.
//------------------------------------------------------------------------------

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace talvario.app.com.cn.telroro.anquanyinhuan
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WebService : System.ComponentModel.Component
    {
        /// <summary>
        /// One client is shared by every proxy instance, so disposing a WebService does not end a
        /// call still running on a worker thread.
        /// </summary>
        static readonly HttpClient http = new HttpClient();
        /// <summary>
        /// The SOAP 1.1 envelope namespace; faults are looked up in it as well.
        /// </summary>
        static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        /// <summary>
        /// The method element, its parameter elements and the result element all live in this
        /// namespace, and it also starts the SOAPAction header.
        /// </summary>
        static readonly XNamespace tempuri = "http://tempuri.org/";

        /// <summary>
        /// Created on the first async call and reused after it; it runs
        /// OnuploadfileOperationCompleted in the caller's synchronization context.
        /// </summary>
        private System.Threading.SendOrPostCallback uploadfileOperationCompleted;

        public WebService()
        {
            // The address is read from the app's string resources whenever a proxy is made;
            // setting Url afterwards redirects later calls.
            this.Url = Android.App.Application.Context.GetString(Resource.String.webServiceUrl);
        }

        public string Url { get; set; }

        public event uploadfileCompletedEventHandler uploadfileCompleted;

        /// <summary>
        /// Blocks until the server answers and returns the result element's text; transport, HTTP
        /// status and SOAP fault errors are thrown to the caller.
        /// </summary>
        public string uploadfile(byte[] data, string ext)
        {
            object[] results = this.Invoke("uploadfile", new object[] {
                        data,
                        ext});
            return ((string)(results[0]));
        }

        /// <summary>
        /// Returns at once; the outcome arrives only through uploadfileCompleted.
        /// </summary>
        public void uploadfileAsync(byte[] data, string ext)
        {
            this.uploadfileAsync(data, ext, null);
        }

        public void uploadfileAsync(byte[] data, string ext, object userState)
        {
            if ((this.uploadfileOperationCompleted == null))
            {
                this.uploadfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadfileOperationCompleted);
            }
            this.InvokeAsync("uploadfile", new object[] {
                        data,
                        ext}, this.uploadfileOperationCompleted, userState);
        }

        private void OnuploadfileOperationCompleted(object arg)
        {
            // With no handler attached, the outcome is dropped, including any error.
            if ((this.uploadfileCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.uploadfileCompleted(this, new uploadfileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        // The SOAP call: the method's parameters as the elements of the method's element (bytes in
        // base64); a fault answer throws with the server's fault text.
        object[] Invoke(string methodName, object[] parameters)
        {
            // Element names come by reflection from the public method called methodName, so the
            // values in parameters must follow its signature, data then ext.
            var names = this.GetType().GetMethod(methodName).GetParameters();
            // Byte arrays are sent as base64 and other values as their text, so data {1,2,3} with
            // ".bin" becomes uploadfile containing data "AQID" and ext ".bin".
            var body = new XElement(tempuri + methodName, parameters.Select((p, i) =>
                new XElement(tempuri + names[i].Name, p is byte[] bytes ? Convert.ToBase64String(bytes) : p)));
            var envelope = new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap), new XElement(soap + "Body", body)));
            var request = new HttpRequestMessage(HttpMethod.Post, Url)
            {
                Content = new StringContent(envelope.Declaration + envelope.ToString(SaveOptions.DisableFormatting), new UTF8Encoding(false), "text/xml")
            };
            // SOAP 1.1 sends the action as a quoted URI.
            request.Headers.Add("SOAPAction", "\"http://tempuri.org/" + methodName + "\"");
            // Send is synchronous and blocks the calling thread; InvokeAsync runs it on a worker
            // thread instead.
            using (var response = http.Send(request))
            {
                XDocument answer;
                try
                {
                    // The body is parsed before the status is checked, because a SOAP fault can
                    // come with an error status, and its fault text should be the one reported.
                    answer = XDocument.Load(response.Content.ReadAsStream());
                }
                catch (XmlException)
                {
                    // When the body is not XML, an error status is reported in its place; with a
                    // success status, the parse error is rethrown.
                    response.EnsureSuccessStatusCode();
                    throw;
                }
                var fault = answer.Descendants(soap + "Fault").FirstOrDefault();
                if (fault != null)
                    throw new InvalidOperationException("soap:Fault " + (string)fault.Element("faultstring"));
                response.EnsureSuccessStatusCode();
                // The first uploadfileResult element anywhere in the answer is taken, and only its
                // text is returned, as the one item of the array.
                var result = answer.Descendants(tempuri + methodName + "Result").FirstOrDefault()
                    ?? throw new InvalidOperationException("no " + methodName + "Result in the answer");
                return new object[] { result.Value };
            }
        }

        // Calls on a worker thread and reports through the caller's synchronization context; the
        // call goes on when the proxy is disposed.
        void InvokeAsync(string methodName, object[] parameters, SendOrPostCallback callback, object userState)
        {
            // Made on the calling thread so that it captures that thread's synchronization
            // context; the completion is posted there.
            AsyncOperation operation = AsyncOperationManager.CreateOperation(userState);
            Task.Run(() =>
            {
                object[] results = null;
                Exception error = null;
                try
                {
                    // Any exception is kept as the operation's error instead of escaping the
                    // worker task.
                    results = this.Invoke(methodName, parameters);
                }
                catch (Exception e)
                {
                    error = e;
                }
                // Cancelled is always false, since nothing here can cancel a call.
                operation.PostOperationCompleted(callback, new InvokeCompletedEventArgs(results, error, false, userState));
            });
        }

        /// <summary>
        /// Carries the results array from the worker thread to OnuploadfileOperationCompleted.
        /// </summary>
        class InvokeCompletedEventArgs : AsyncCompletedEventArgs
        {
            public InvokeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                    base(exception, cancelled, userState)
            {
                this.Results = results;
            }

            public object[] Results { get; }
        }
    }

    public delegate void uploadfileCompletedEventHandler(object sender, uploadfileCompletedEventArgs e);

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class uploadfileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal uploadfileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// RaiseExceptionIfNecessary throws when Error is set or the call was cancelled, so check
        /// Error before reading this.
        /// </summary>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
