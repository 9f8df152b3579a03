// Stand-in for the proxy of the activation web service (a web reference of the activation
// wizard), whose server cannot be had here. It sends the serial number nowhere and always
// refuses: each request completes, on the caller's thread as a web service call would, with
// the error that the service cannot be reached, so it never answers 1.
using System;
using System.ComponentModel;
using System.Net;

namespace Mideria.ProductActivation.mideriawebservice
{
    public delegate void ActivateProductCompletedEventHandler(object sender, ActivateProductCompletedEventArgs e);

    public class ActivateProductCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] _Results;

        internal ActivateProductCompletedEventArgs(object[] results, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            _Results = results;
        }

        /// <summary>
        /// The service's answer (1 activates); throws the request's error when there is none.
        /// </summary>
        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (int)_Results[0];
            }
        }
    }

    public class activation : Component
    {
        public event ActivateProductCompletedEventHandler ActivateProductCompleted;

        public void ActivateProductAsync(string serialNumber)
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            Exception error = new WebException("The activation service cannot be reached.", WebExceptionStatus.ConnectFailure);
            operation.PostOperationCompleted(this.OnActivateProductCompleted,
                new ActivateProductCompletedEventArgs(null, error, false, null));
        }

        private void OnActivateProductCompleted(object arg)
        {
            if (this.ActivateProductCompleted != null)
            {
                this.ActivateProductCompleted(this, (ActivateProductCompletedEventArgs)arg);
            }
        }
    }
}
