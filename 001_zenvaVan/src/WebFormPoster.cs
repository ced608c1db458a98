/*
 * Posts name/value form data to a URL with WebClient, optionally with a per-request timeout, and
 * keeps the decoded response, last exception message and a status code on the instance for the
 * getters to read. Each upload returns true on success or false on a WebException and passes the
 * exception message out; a static call reports whether Windows sees an Internet connection.
 */
using System;
using System.Net;
using System.Text;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

internal sealed class WebFormPoster
{
    /*Tries to determine whether there is a connection established between the local system and the Internet. C#*/

    [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
    static extern bool InternetGetConnectedState(
    out int description, int reservedValue);


    public static int StatusNone = 0;
    public static int BadRequest = 400;
    public static int Unauthorized = 401;
    public static int MethodNotAllowed = 405;




    //Privaite Fields
    private int _status;
    private string _response = string.Empty;
    private string _error = string.Empty;


    //Public Functions


    #region " Public Static Functions "

   
    public static bool IsOnline()
    {
        int desc;
        // The flags written to desc are discarded; only the boolean result is returned.
        bool state = InternetGetConnectedState(out desc, 0);

        return state;
    }



    #endregion

    #region " Public Functions "


    public string GetLastError()
    {
       return _error;
    }

    public int GetLastStatus()
    {
        return _status;
    }

    public string GetLastResponse()
    {
        return _response;
    }


    public bool TryUpload(string URL, NameValueCollection NameValueArray, out string status)
    {

        bool is_connection_esteablished = false;
        string failed_status = string.Empty;

        using ( WebClient webinn = new WebClient())
        {
            try
            {

                // UploadValues sends the collection as a POST form body and blocks until the reply
                // arrives; the bytes are decoded as UTF-8 whatever charset the server declares.
                byte[] responseArray = webinn.UploadValues(URL, NameValueArray);

                this._response = Encoding.UTF8.GetString(responseArray);

                // Only success writes _status, and always with StatusNone (0); after a failure
                // _response still holds the previous reply.
                _status = StatusNone;

                is_connection_esteablished =true;
            }
            catch(WebException ex)
            {
                // Only WebException is caught; other exception types reach the caller.
                this._error = ex.Message;

                is_connection_esteablished = false;

                failed_status = ex.Message;
            }

        }

        // Empty on success, the exception message on failure.
        status = failed_status;

        return is_connection_esteablished;
    }

    /*Overrload for connection TimeOut Request*/


    public bool TryUploadWithTimeout(string URL, NameValueCollection NameValueArray, int TimeOutinMilliSeconds, out string status)
    {

        bool is_connection_esteablished = false;
        string failed_status = string.Empty;

        using (TimeoutWebClient webinn = new TimeoutWebClient())
        {
            try
            {
                // Must run before UploadValues, because GetWebRequest reads the value when the
                // request is built.
                webinn.SetTimeout(TimeOutinMilliSeconds);

                byte[] responseArray = webinn.UploadValues(URL, NameValueArray);

                this._response = Encoding.UTF8.GetString(responseArray);

                _status = StatusNone;

                is_connection_esteablished = true;
            }
            catch (WebException ex)
            {
                this._error = ex.Message;

                is_connection_esteablished = false;

                failed_status = ex.Message;
            }

        }

        status = failed_status;

        return is_connection_esteablished;
    }


    #endregion


    #region " Provisioned Classesrs "

    private sealed class TimeoutWebClient : WebClient
    {
        private int _Timeout;

        public void SetTimeout(int timeout)
        {
            _Timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest wr = base.GetWebRequest(uri);

            // Milliseconds; _Timeout stays 0 if SetTimeout was never called.
            wr.Timeout = _Timeout;

            return wr;
        }

    }

    #endregion
}
