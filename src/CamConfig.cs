/*
 * Reads four camera entries from an XML file into a shared static holder. InitServer replaces the
 * holder with a fresh camObjects and loads the file. It reads the elements IPn, USERNAMEn,
 * PASSWORDn, DEFAULTCAMn and PORTn for n from 1 to 4 and parses the numeric ones. Only after all
 * four entries are built does it append them to camlist, in order 1 to 4. Any failure is logged
 * through Trace and leaves the list empty.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace LorveLio
{
    /// <summary>
    /// Holder for the file name, its parsed XmlDocument and the camera list; the list starts as an
    /// empty List, not null, so Add works on a fresh instance.
    /// </summary>
    public class camObjects
    {
        private string _filename = null;
        private XmlDocument _xmlDocument = null;
        private List<camobject> _camlist = new List<camobject>();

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

        public List<camobject> camlist
        {
            set
            {
                _camlist = value;
            }
            get
            {
                return _camlist;
            }
        }
    }

    public class CamConfig
    {
        /// <summary>
        /// Shared by every caller. It is null until InitServer runs, and each InitServer call
        /// replaces it, so a reference taken earlier keeps pointing at the old list.
        /// </summary>
        private static camObjects _camObj = null;
        public static camObjects camObj
        {
            set
            {
                _camObj = value;
            }
            get
            {
                return _camObj;
            }
        }

        /// <summary>
        /// The holder is assigned before the try, so camObj is never null after this call, even
        /// when the file cannot be read.
        /// </summary>
        public static void InitServer(string filename)
        {
            _camObj = new camObjects();
            _camObj.Filename = filename;

            try
            {
                _camObj.xmlDocument = new System.Xml.XmlDocument();
                _camObj.xmlDocument.Load(_camObj.Filename);

                // Each lookup takes the first element with that name anywhere in the document.
                // When none exists the XmlNodeList indexer yields null, and the later InnerText
                // read throws into the catch.
                XmlNode ip1 = _camObj.xmlDocument.GetElementsByTagName("IP1")[0];
                XmlNode username1 = _camObj.xmlDocument.GetElementsByTagName("USERNAME1")[0];
                XmlNode password1 = _camObj.xmlDocument.GetElementsByTagName("PASSWORD1")[0];
                XmlNode defaultcam1 = _camObj.xmlDocument.GetElementsByTagName("DEFAULTCAM1")[0];
                XmlNode port1 = _camObj.xmlDocument.GetElementsByTagName("PORT1")[0];

                XmlNode ip2 = _camObj.xmlDocument.GetElementsByTagName("IP2")[0];
                XmlNode username2 = _camObj.xmlDocument.GetElementsByTagName("USERNAME2")[0];
                XmlNode password2 = _camObj.xmlDocument.GetElementsByTagName("PASSWORD2")[0];
                XmlNode defaultcam2 = _camObj.xmlDocument.GetElementsByTagName("DEFAULTCAM2")[0];
                XmlNode port2 = _camObj.xmlDocument.GetElementsByTagName("PORT2")[0];

                XmlNode ip3 = _camObj.xmlDocument.GetElementsByTagName("IP3")[0];
                XmlNode username3 = _camObj.xmlDocument.GetElementsByTagName("USERNAME3")[0];
                XmlNode password3 = _camObj.xmlDocument.GetElementsByTagName("PASSWORD3")[0];
                XmlNode defaultcam3 = _camObj.xmlDocument.GetElementsByTagName("DEFAULTCAM3")[0];
                XmlNode port3 = _camObj.xmlDocument.GetElementsByTagName("PORT3")[0];

                XmlNode ip4 = _camObj.xmlDocument.GetElementsByTagName("IP4")[0];
                XmlNode username4 = _camObj.xmlDocument.GetElementsByTagName("USERNAME4")[0];
                XmlNode password4 = _camObj.xmlDocument.GetElementsByTagName("PASSWORD4")[0];
                XmlNode defaultcam4 = _camObj.xmlDocument.GetElementsByTagName("DEFAULTCAM4")[0];
                XmlNode port4 = _camObj.xmlDocument.GetElementsByTagName("PORT4")[0];

                camobject camobj1 = new camobject();
                camobj1.ip = ip1.InnerText;
                camobj1.username = username1.InnerText;
                camobj1.password = password1.InnerText;
                // int.Parse and ushort.Parse throw on non-numeric text. A port outside 0 to 65535,
                // such as 70000, throws OverflowException.
                camobj1.defaulcam = int.Parse( defaultcam1.InnerText);
                camobj1.port = ushort.Parse(port1.InnerText);

                camobject camobj2 = new camobject();
                camobj2.ip = ip2.InnerText;
                camobj2.username = username2.InnerText;
                camobj2.password = password2.InnerText;
                camobj2.defaulcam = int.Parse(defaultcam2.InnerText);
                camobj2.port = ushort.Parse(port2.InnerText);

                camobject camobj3 = new camobject();
                camobj3.ip = ip3.InnerText;
                camobj3.username = username3.InnerText;
                camobj3.password = password3.InnerText;
                camobj3.defaulcam = int.Parse(defaultcam3.InnerText);
                camobj3.port = ushort.Parse(port3.InnerText); ;

                camobject camobj4 = new camobject();
                camobj4.ip = ip4.InnerText;
                camobj4.username = username4.InnerText;
                camobj4.password = password4.InnerText;
                camobj4.defaulcam = int.Parse(defaultcam4.InnerText);
                camobj4.port = ushort.Parse(port4.InnerText);
                // The adds run only after all twenty values are read and parsed, so a failure
                // anywhere leaves camlist empty rather than half filled. Index 0 is camera 1.
                camObj.camlist.Add(camobj1);
                camObj.camlist.Add(camobj2);
                camObj.camlist.Add(camobj3);
                camObj.camlist.Add(camobj4);
            }
            catch (Exception ex)
            {
                // The file name and exception are logged and the method returns normally, so
                // callers see a failed load only as an empty camlist.
                System.Diagnostics.Trace.TraceError("Camera config load failed for '" + filename + "': " + ex);

            }
        }
    }
}
