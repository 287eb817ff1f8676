/*
 * Loads and saves two settings, a change flag and a twelve-character key, between an XML file and
 * a shared static PorttableObj. InitServer must run first: it creates the object and keeps the
 * loaded document. SaveServerConfig edits that document and writes it back to the same file. The
 * Key getter normalizes the stored key each time it is read.
 */
using System;
using System.Xml;

namespace LorveLio
{
    public class PorttableObj
    {
        private string _filename = null;
        private XmlDocument _xmlDocument = null;

        /// <summary>
        /// Initial values, which stay in place when the XML load fails.
        /// </summary>
        private string sIsChangeKey = "0";
        private string sKey = "FFFFFFFFFFFF";

        public string Filename
        {
            set
            {
                _filename = value;
            }
            get
            {
                return _filename;
            }
        }

        public XmlDocument xmlDocument
        {
            set
            {
                _xmlDocument = value;
            }
            get
            {
                return _xmlDocument;
            }
        }

        public string IsChangeKey
        {
            set
            {
                sIsChangeKey = value;
            }
            get
            {
                return sIsChangeKey;
            }
        }

        public string Key
        {
            set
            {
                sKey =  value;
            }
            get
            {
                // Pads on the left with F to twelve characters, then sets every even position to F
                // and keeps the odd ones; characters past the twelfth are dropped. For example,
                // "123456" pads to "FFFFFF123456" and becomes "FFFFFFF2F4F6". The result is stored
                // back, so repeated reads return the same value.
                while(sKey.Length < 12)
                    sKey = "F" + sKey ;
                sKey = "F" + sKey[1] + "F" + sKey[3] + "F" + sKey[5] + "F" + sKey[7] + "F" + sKey[9] + "F" + sKey[11];
                return sKey;
            }
        }

        

    }

    public class PorttableConfig
    {
        private static PorttableObj _PorttableObj = null;
        public static PorttableObj PorttableObj
        {
            set
            {
                _PorttableObj = value;
            }
            get
            {
                return _PorttableObj;
            }
        }

        public static void InitServer(string filename)
        {
            _PorttableObj = new PorttableObj();
            _PorttableObj.Filename = filename;

            try
            {
                _PorttableObj.xmlDocument = new System.Xml.XmlDocument();
                _PorttableObj.xmlDocument.Load(_PorttableObj.Filename);

                // A missing element yields a null node and throws into the empty catch, so the
                // object keeps its initial values.
                XmlNode ischangekey = _PorttableObj.xmlDocument.GetElementsByTagName("ISCHANGEKEY")[0];
                XmlNode key = _PorttableObj.xmlDocument.GetElementsByTagName("KEY")[0];

                _PorttableObj.IsChangeKey = ischangekey.InnerText;
                _PorttableObj.Key = key.InnerText;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Writes into the document that InitServer loaded. With a freshly created empty document
        /// the nodes are null, the assignment throws, and false is returned.
        /// </summary>
        public static bool SaveServerConfig(PorttableObj myserver)
        {
            if (_PorttableObj.xmlDocument == null)
                _PorttableObj.xmlDocument = new XmlDocument();

            try
            {
                XmlNode ischangekey = _PorttableObj.xmlDocument.GetElementsByTagName("ISCHANGEKEY")[0];
                XmlNode key = _PorttableObj.xmlDocument.GetElementsByTagName("KEY")[0];

                ischangekey.InnerText = myserver.IsChangeKey.ToString();
                // Key is read through the getter, so the normalized form is what reaches the file
                // and the shared object.
                key.InnerText = myserver.Key.ToString();


                _PorttableObj.IsChangeKey = myserver.IsChangeKey.ToString();
                _PorttableObj.Key = myserver.Key.ToString();

                _PorttableObj.xmlDocument.Save(_PorttableObj.Filename);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        
    }
}
