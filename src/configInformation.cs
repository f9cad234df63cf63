/*
 * Holds remote connection settings (server, username, password, port) and a language string as
 * get/set properties over private fields; only the port setter filters its input.
 */
using System.Xml.Serialization;

namespace Renlarix.XmlDialogEditor {
    public class configInformation {
        private string _remoteServer;
        private string _remoteUsername;
        private string _remotePassword;
        private string _language;
        private int _remotePort;

        public string RemotePassword {
            get { return this._remotePassword; }
            set { this._remotePassword = value; }
        }

        public string RemoteUsername {
            get { return this._remoteUsername; }
            set { this._remoteUsername = value; }
        }

        public string RemoteServer {
            get { return this._remoteServer; }
            set { this._remoteServer = value; }
        }

        public string Language {
            get { return this._language; }
            set { this._language = value; }
        }

        public int RemotePort {
            get { return this._remotePort; }
            // Zero or negative values are ignored, so the port keeps its last accepted value:
            // setting 8080 then -1 leaves 8080, and a new instance stays at 0.
            set { if (value > 0) this._remotePort = value; }
        }
    }
}
