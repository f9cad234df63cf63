using System;
using System.IO;
using System.Net;

namespace Renlarix.XmlDialogEditor
{
    /// <summary>
    /// Moves dialog files to and from the FTP server of the settings, by file name in the folder
    /// the login starts in. Failures throw.
    /// </summary>
    public class FtpClient
    {
        private string _server;
        private int _port;
        private string _username;
        private string _password;

        public FtpClient(string server, int port, string username, string password)
        {
            this._server = server;
            this._port = port;
            this._username = username;
            this._password = password;
        }

        /// <summary>
        /// Sends the local file fn to the server under its file name.
        /// </summary>
        public void Upload(string fn)
        {
            FtpWebRequest request = this.createRequest(fn, WebRequestMethods.Ftp.UploadFile);
            using (Stream local = File.OpenRead(fn))
            using (Stream remote = request.GetRequestStream())
            {
                local.CopyTo(remote);
            }
            request.GetResponse().Close();
        }

        /// <summary>
        /// Fetches the server's file named as fn into the local path fn.
        /// </summary>
        public void Download(string fn)
        {
            FtpWebRequest request = this.createRequest(fn, WebRequestMethods.Ftp.DownloadFile);
            using (WebResponse response = request.GetResponse())
            using (Stream remote = response.GetResponseStream())
            using (Stream local = File.Create(fn))
            {
                remote.CopyTo(local);
            }
        }

        private FtpWebRequest createRequest(string fn, string method)
        {
#pragma warning disable SYSLIB0014 // FtpWebRequest is obsolete but still works, and needs no package
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new UriBuilder("ftp", this._server, this._port, Path.GetFileName(fn)).Uri);
#pragma warning restore SYSLIB0014
            request.Method = method;
            request.Credentials = new NetworkCredential(this._username, this._password);
            request.UseBinary = true;
            return request;
        }
    }
}
