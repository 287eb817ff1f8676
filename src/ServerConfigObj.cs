/*
 * Holds server, folder and device settings as plain get/set properties. Their starting values are
 * set in the Fields region. The class does no parsing or saving of its own: Filename and
 * xmlDocument are only stored references, and every property accepts any value without checks.
 */
using System;
using System.Xml;

namespace LorveLio
{
    public class ServerConfigObj
    {
        #region Properties

        /// <summary>
        /// These three fields have no initializer, so FolderRoot, FolderUSB and InOut stay null
        /// until assigned, unlike the properties backed by the Fields region.
        /// </summary>
        private String sfolderroot;
        private String sfolderUSB;
        private String sinout;

        public String Filename
        {
            get { return _filename; }
            set { _filename = value; }
        }

        /// <summary>
        /// Only keeps a reference. Setting it does not load anything or update the other
        /// properties.
        /// </summary>
        public XmlDocument xmlDocument
        {
            get { return _xmlDocument; }
            set { _xmlDocument = value; }
        }

        public String TicketType
        {
            get { return sTickettype; }
            set { sTickettype = value; }
        }

        public String Version
        {
            get { return sVersion; }
            set { sVersion = value; }
        }

        public String ServerAdd
        {
            get { return sServerAdd; }
            set { sServerAdd = value; }
        }

        public String ServerAdd2
        {
            get { return sServerAdd2; }
            set { sServerAdd2 = value; }
        }

        public String FolderName
        {
            get { return sFolderName; }
            set { sFolderName = value; }
        }

        /// <summary>
        /// RFID1, RFID2, LED1 and LED2 start at 1, 2, 4 and 5. They are plain integers with no
        /// range check.
        /// </summary>
        public int RFID1
        {
            get { return sRFID1; }
            set { sRFID1 = value; }
        }

        public int RFID2
        {
            get { return sRFID2; }
            set { sRFID2 = value; }
        }

        public int LED1
        {
            get { return sLED1; }
            set { sLED1 = value; }
        }

        public int LED2
        {
            get { return sLED2; }
            set { sLED2 = value; }
        }

        public int Camera1
        {
            get { return camera1; }
            set { camera1 = value; }
        }

        public int Camera2
        {
            get { return camera2; }
            set { camera2 = value; }
        }

        public int PORTPARIE
        {
            get { return sPORTPARIE; }
            set { sPORTPARIE = value; }
        }

        /// <summary>
        /// Held as strings, so a value such as "0100" keeps its leading zero.
        /// </summary>
        public String VALUEPARIE1
        {
            get { return sVALUEPARIE1; }
            set { sVALUEPARIE1 = value; }
        }

        public String VALUEPARIE2
        {
            get { return sVALUEPARIE2; }
            set { sVALUEPARIE2 = value; }
        }

        public String FolderRoot
        {
            get { return sfolderroot; }
            set { sfolderroot = value; }
        }

        public String FolderUSB
        {
            get { return sfolderUSB; }
            set { sfolderUSB = value; }
        }

        public String InOut
        {
            get { return sinout; }
            set { sinout = value; }
        }

        public String Location
        {
            get { return sLocation; }
            set { sLocation = value; }
        }

        public int ANPR
        {
            get { return sANPR; }
            set { sANPR = value; }
        }

        public int WriteRFID
        {
            get { return sWriteRFID; }
            set { sWriteRFID = value; }
        }

        #endregion

        #region Fields

        private String _filename = null;
        private XmlDocument _xmlDocument = null;
        /// <summary>
        /// TicketType is text, starting at "0", not an integer.
        /// </summary>
        private String sTickettype = "0";
        private String sVersion = "C";
        private String sServerAdd = "192.168.1.39";
        /// <summary>
        /// Both server addresses start with the same value until one is changed.
        /// </summary>
        private String sServerAdd2 = "192.168.1.39";
        private String sFolderName = "Images";
        private int sRFID1 = 1;
        private int sRFID2 = 2;
        private int sLED1 = 4;
        private int sLED2 = 5;
        /// <summary>
        /// Camera1 and Camera2 start at 0 and 1.
        /// </summary>
        private int camera1 = 0;
        private int camera2 = 1;
        private int sPORTPARIE = 6;
        private String sVALUEPARIE1 = "0100";
        private String sVALUEPARIE2 = "1000";
        /// <summary>
        /// Location starts as "DEFAULT". ANPR and WriteRFID below start at 0.
        /// </summary>
        private String sLocation = "DEFAULT";
        private int sANPR = 0;
        private int sWriteRFID = 0;

        #endregion
    }
}
