/*
 * Holds database connection settings as plain read/write properties that XmlSerializer maps to the
 * elements Dsn, DriverName, Url, Uid and Pwd. Each property only stores and returns its backing
 * field, with no validation or defaults, so every value stays null until it is set or
 * deserialized.
 */
using System.Xml.Serialization;

namespace App.Core
{
    public class DatabaseSettings
    {
        private string _dsn;
        [XmlElement("Dsn")]
        public string Dsn
        {
            get
            {
                return this._dsn;
            }
            set
            {
                this._dsn = value;
            }
        }

        private string _driverName;
        [XmlElement("DriverName")]
        public string DriverName
        {
            get
            {
                return this._driverName;
            }
            set
            {
                this._driverName = value;
            }
        }

        private string _url;
        [XmlElement("Url")]
        public string Url
        {
            get
            {
                return this._url;
            }
            set
            {
                this._url = value;
            }
        }

        private string _uid;
        [XmlElement("Uid")]
        public string Uid
        {
            get
            {
                return this._uid;
            }
            set
            {
                this._uid = value;
            }
        }

        private ProtectedValue _pwd;
        /// <summary>
        /// The element is named Pwd while the property is Password, so the XmlElement name, not the
        /// property name, has to match the stored data; being a ProtectedValue, its content is
        /// serialized as child data under that element.
        /// </summary>
        [XmlElement("Pwd")]
        public ProtectedValue Password
        {
            get
            {
                return this._pwd;
            }
            set
            {
                this._pwd = value;
            }
        }
    }
}
