/*
 * Keeps one machine's server settings in a shared static object, seeded from an XML file and
 * reconciled with a SQL Server table keyed by machine name. InitServer fills the object from XML.
 * LoadServerConfigFromDatabase creates the table if needed and moves an XML location into a blank
 * or DEFAULT row. It then either overlays the stored row onto the object or inserts the object as
 * the first row. SaveServerConfig writes the database first and only then mirrors the values into
 * the shared object and the XML file. Errors caught by the public methods are reported through
 * LastError.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace LorveLio
{
    public class MyServerConfig
    {
        /// <summary>
        /// Shared settings object. It is null until InitServer, LoadServerConfigFromDatabase or
        /// SaveServerInOut creates it.
        /// </summary>
        private static ServerConfigObj _serverConfigObj = null;
        public static ServerConfigObj serverConfigObj
        {
            set
            {
                _serverConfigObj = value;
            }
            get
            {
                return _serverConfigObj;
            }
        }
        /// <summary>
        /// Message of the last caught failure. Only the successful database load and save paths set
        /// it back to null.
        /// </summary>
        public static string LastError { get; private set; }
    
        /// <summary>
        /// The shared object is replaced before reading, so even a failed load leaves a new object
        /// whose Filename is set for later XML writes.
        /// </summary>
        public static void InitServer(string filename)
        {
            _serverConfigObj = new ServerConfigObj();
            _serverConfigObj.Filename = filename;

            try
            {
                _serverConfigObj.xmlDocument = new System.Xml.XmlDocument();
                _serverConfigObj.xmlDocument.Load(_serverConfigObj.Filename);

                // All nodes are looked up before any value is assigned. A missing element yields a
                // null node, and its InnerText read below throws into the catch.
                XmlNode ticketype = _serverConfigObj.xmlDocument.GetElementsByTagName("TICKETTYPE")[0];
                XmlNode version = _serverConfigObj.xmlDocument.GetElementsByTagName("VERSION")[0];

                XmlNode serveradd = _serverConfigObj.xmlDocument.GetElementsByTagName("SERVERNAME")[0];
                XmlNode serveradd2 = _serverConfigObj.xmlDocument.GetElementsByTagName("SERVERNAME2")[0];

                XmlNode foldername = _serverConfigObj.xmlDocument.GetElementsByTagName("IMAGEFOLDERNAME")[0];

                XmlNode rfid1 = _serverConfigObj.xmlDocument.GetElementsByTagName("RFID1")[0];
                XmlNode rfid2 = _serverConfigObj.xmlDocument.GetElementsByTagName("RFID2")[0];

                XmlNode led1 = _serverConfigObj.xmlDocument.GetElementsByTagName("LED1")[0];
                XmlNode led2 = _serverConfigObj.xmlDocument.GetElementsByTagName("LED2")[0];

                XmlNode cam1 = _serverConfigObj.xmlDocument.GetElementsByTagName("Camera1")[0];
                XmlNode cam2 = _serverConfigObj.xmlDocument.GetElementsByTagName("Camera2")[0];

                XmlNode portparie = _serverConfigObj.xmlDocument.GetElementsByTagName("PORTPARIE")[0];

                XmlNode value_park1 = _serverConfigObj.xmlDocument.GetElementsByTagName("VALUEPARIE1")[0];
                XmlNode value_park2 = _serverConfigObj.xmlDocument.GetElementsByTagName("VALUEPARIE2")[0];

                XmlNode fldRoot = _serverConfigObj.xmlDocument.GetElementsByTagName("FolderRoot")[0];
                XmlNode fldUSB = _serverConfigObj.xmlDocument.GetElementsByTagName("FolderUSB")[0];
                XmlNode InOut = _serverConfigObj.xmlDocument.GetElementsByTagName("IO")[0];
                XmlNode anpr = _serverConfigObj.xmlDocument.GetElementsByTagName("ANPR")[0];
                XmlNode writerfid = _serverConfigObj.xmlDocument.GetElementsByTagName("WRITERFID")[0];
                // LOCATION is read as a list, so a missing element is tolerated instead of failing
                // the whole load.
                XmlNodeList locations = _serverConfigObj.xmlDocument.GetElementsByTagName("LOCATION");

                // Values are assigned in this order, so a parse failure at RFID1, for example,
                // leaves TicketType through FolderName set and every later field at its initial
                // value.
                _serverConfigObj.TicketType = ticketype.InnerText;
                _serverConfigObj.Version = version.InnerText;
                _serverConfigObj.ServerAdd = serveradd.InnerText;
                _serverConfigObj.ServerAdd2 = serveradd2.InnerText;
                _serverConfigObj.FolderName = foldername.InnerText;

                // Convert.ToInt32 and Int32.Parse both throw on text that is not an integer, such
                // as "abc".
                _serverConfigObj.RFID1 = Convert.ToInt32(rfid1.InnerText);
                _serverConfigObj.RFID2 = Convert.ToInt32(rfid2.InnerText);

                _serverConfigObj.LED1 = Convert.ToInt32(led1.InnerText);
                _serverConfigObj.LED2 = Convert.ToInt32(led2.InnerText);

                _serverConfigObj.Camera1 = Int32.Parse(cam1.InnerText);
                _serverConfigObj.Camera2 = Int32.Parse(cam2.InnerText);

                _serverConfigObj.PORTPARIE = Int32.Parse(portparie.InnerText);

                _serverConfigObj.VALUEPARIE1 = value_park1.InnerText;
                _serverConfigObj.VALUEPARIE2 = value_park2.InnerText;

                _serverConfigObj.FolderRoot = fldRoot.InnerText;
                _serverConfigObj.FolderUSB = fldUSB.InnerText;

                _serverConfigObj.InOut = InOut.InnerText;
                _serverConfigObj.ANPR = Int32.Parse(anpr.InnerText);
                _serverConfigObj.WriteRFID = Int32.Parse(writerfid.InnerText);
                // Only a present, non-blank LOCATION replaces the object's initial Location. For
                // example, " B2 " is stored as "B2".
                if (locations.Count > 0 && !string.IsNullOrWhiteSpace(locations[0].InnerText))
                    _serverConfigObj.Location = locations[0].InnerText.Trim();

            }
            catch (Exception ex)
            {
                // Only the message is kept. Fields assigned before the failure stay on the shared
                // object.
                LastError = ex.Message;
            }
        }

        /// <summary>
        /// Creates a bare object when InitServer was never called. With no row in the table, that
        /// object is then inserted, with blanks replaced as in AddConfigParameters.
        /// </summary>
        public static bool LoadServerConfigFromDatabase()
        {
            if (_serverConfigObj == null)
                _serverConfigObj = new ServerConfigObj();

            // Checked before any connection is opened. On failure it returns false with LastError
            // set and the shared object unchanged.
            string connectionString = GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                LastError = "Chưa có kết nối database.";
                return false;
            }

            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    // Order matters. The table and its Location column must exist before the
                    // migration and the select. The migration runs before the select so that a
                    // location from XML replaces a blank or DEFAULT stored value and is then read
                    // back.
                    EnsureConfigTable(connection);
                    MigrateLocation(connection, _serverConfigObj.Location);

                    const string sql = @"
select top (1)
    TicketType, AppVersion, ServerAddress, ServerAddress2, ImageFolderName,
    RFID1, RFID2, LED1, LED2, Camera1, Camera2, BarrierPort,
    BarrierValue1, BarrierValue2, FolderRoot, FolderUSB, InOut, ANPR,
    WriteRFID, Location
from dbo.AppMachineConfig
where MachineName = @MachineName;";

                    using (SqlCommand command = new SqlCommand(sql, connection))
                    {
                        // MachineName is the primary key and this computer's name is used, so each
                        // machine reads only its own row.
                        command.Parameters.Add("@MachineName", SqlDbType.NVarChar, 128)
                            .Value = Environment.MachineName;

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            // When a row exists, its values win. A NULL column keeps the in-memory
                            // value through the fallback; for example, a NULL ServerAddress leaves
                            // the XML SERVERNAME in place.
                            if (reader.Read())
                            {
                                _serverConfigObj.TicketType = ReadString(reader, "TicketType", _serverConfigObj.TicketType);
                                _serverConfigObj.Version = ReadString(reader, "AppVersion", _serverConfigObj.Version);
                                _serverConfigObj.ServerAdd = ReadString(reader, "ServerAddress", _serverConfigObj.ServerAdd);
                                _serverConfigObj.ServerAdd2 = ReadString(reader, "ServerAddress2", _serverConfigObj.ServerAdd2);
                                _serverConfigObj.FolderName = ReadString(reader, "ImageFolderName", _serverConfigObj.FolderName);
                                _serverConfigObj.RFID1 = ReadInt(reader, "RFID1", _serverConfigObj.RFID1);
                                _serverConfigObj.RFID2 = ReadInt(reader, "RFID2", _serverConfigObj.RFID2);
                                _serverConfigObj.LED1 = ReadInt(reader, "LED1", _serverConfigObj.LED1);
                                _serverConfigObj.LED2 = ReadInt(reader, "LED2", _serverConfigObj.LED2);
                                _serverConfigObj.Camera1 = ReadInt(reader, "Camera1", _serverConfigObj.Camera1);
                                _serverConfigObj.Camera2 = ReadInt(reader, "Camera2", _serverConfigObj.Camera2);
                                _serverConfigObj.PORTPARIE = ReadInt(reader, "BarrierPort", _serverConfigObj.PORTPARIE);
                                _serverConfigObj.VALUEPARIE1 = ReadString(reader, "BarrierValue1", _serverConfigObj.VALUEPARIE1);
                                _serverConfigObj.VALUEPARIE2 = ReadString(reader, "BarrierValue2", _serverConfigObj.VALUEPARIE2);
                                _serverConfigObj.FolderRoot = ReadString(reader, "FolderRoot", _serverConfigObj.FolderRoot);
                                _serverConfigObj.FolderUSB = ReadString(reader, "FolderUSB", _serverConfigObj.FolderUSB);
                                _serverConfigObj.InOut = ReadString(reader, "InOut", _serverConfigObj.InOut);
                                _serverConfigObj.ANPR = ReadInt(reader, "ANPR", _serverConfigObj.ANPR);
                                _serverConfigObj.WriteRFID = ReadInt(reader, "WriteRFID", _serverConfigObj.WriteRFID);
                                _serverConfigObj.Location = ReadString(reader, "Location", _serverConfigObj.Location);
                                LastError = null;
                                // Returning here skips the upsert, so loading never rewrites an
                                // existing row.
                                return true;
                            }
                        }
                    }

                    // There is no row for this machine, so the current object, normally seeded
                    // from XML, becomes the stored row.
                    UpsertConfig(connection, _serverConfigObj);
                    LastError = null;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Fields set from the reader before the failure stay set on the shared object.
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The database is written first. CopyConfig and the XML write happen only after the upsert
        /// succeeds, so a database failure leaves the shared object and the file unchanged.
        /// </summary>
        public static bool SaveServerConfig(ServerConfigObj myserver)
        {
            if (myserver == null)
            {
                LastError = "Dữ liệu cấu hình không hợp lệ.";
                return false;
            }

            string connectionString = GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                LastError = "Chưa có kết nối database.";
                return false;
            }

            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    EnsureConfigTable(connection);
                    UpsertConfig(connection, myserver);
                }

                // Copies field by field instead of replacing the reference. Code holding
                // serverConfigObj sees the new values, and the shared object keeps its own
                // Filename and xmlDocument.
                CopyConfig(myserver, _serverConfigObj);
                // XML errors are swallowed inside SaveXmlCache, so true is returned even when the
                // file could not be written.
                SaveXmlCache(_serverConfigObj);
                LastError = null;
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Changes only InOut on the shared object and saves the whole object. Here source and
        /// target of CopyConfig are the same instance. The result is not returned, so check
        /// LastError afterwards.
        /// </summary>
        public static void SaveServerInOut(string InOut)
        {
            if (_serverConfigObj == null)
                _serverConfigObj = new ServerConfigObj();

            _serverConfigObj.InOut = InOut;
            SaveServerConfig(_serverConfigObj);
        }

        /// <summary>
        /// Prefers the non-blank connection string from UsingSql.myConfig, then falls back to
        /// UsingSql.myConn. Returns null when both are null.
        /// </summary>
        private static string GetConnectionString()
        {
            if (UsingSql.myConfig != null && !string.IsNullOrWhiteSpace(UsingSql.myConfig.ConnectionString))
                return UsingSql.myConfig.ConnectionString;

            return UsingSql.myConn == null ? null : UsingSql.myConn.ConnectionString;
        }

        /// <summary>
        /// Both batches check the catalog first, so running this on every load and save leaves an
        /// existing table unchanged.
        /// </summary>
        private static void EnsureConfigTable(SqlConnection connection)
        {
            // The defaults for TicketType, AppVersion and Location match the fallbacks in
            // AddConfigParameters.
            const string sql = @"
if object_id(N'dbo.AppMachineConfig', N'U') is null
begin
    create table dbo.AppMachineConfig
    (
        MachineName nvarchar(128) not null
            constraint PK_AppMachineConfig primary key,
        TicketType nvarchar(20) not null
            constraint DF_AppMachineConfig_TicketType default N'0',
        AppVersion nvarchar(20) not null
            constraint DF_AppMachineConfig_AppVersion default N'C',
        ServerAddress nvarchar(255) null,
        ServerAddress2 nvarchar(255) null,
        ImageFolderName nvarchar(255) null,
        RFID1 int not null constraint DF_AppMachineConfig_RFID1 default 1,
        RFID2 int not null constraint DF_AppMachineConfig_RFID2 default 2,
        LED1 int not null constraint DF_AppMachineConfig_LED1 default 4,
        LED2 int not null constraint DF_AppMachineConfig_LED2 default 5,
        Camera1 int not null constraint DF_AppMachineConfig_Camera1 default 0,
        Camera2 int not null constraint DF_AppMachineConfig_Camera2 default 1,
        BarrierPort int not null
            constraint DF_AppMachineConfig_BarrierPort default 6,
        BarrierValue1 nvarchar(50) null,
        BarrierValue2 nvarchar(50) null,
        FolderRoot nvarchar(500) null,
        FolderUSB nvarchar(500) null,
        InOut nvarchar(50) null,
        ANPR int not null constraint DF_AppMachineConfig_ANPR default 0,
        WriteRFID int not null
            constraint DF_AppMachineConfig_WriteRFID default 0,
        Location nvarchar(50) not null
            constraint DF_AppMachineConfig_Location default N'DEFAULT',
        UpdatedAt datetime not null
            constraint DF_AppMachineConfig_UpdatedAt default getdate(),
        UpdatedBy nvarchar(128) null
    );
end;";

            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.CommandTimeout = 15;
                command.ExecuteNonQuery();
            }

            // Adds Location to a table created without it. Because the new column is NOT NULL with
            // a default, existing rows receive DEFAULT.
            const string locationSql = @"
if col_length(N'dbo.AppMachineConfig', N'Location') is null
    alter table dbo.AppMachineConfig add Location nvarchar(50) not null
        constraint DF_AppMachineConfig_Location default N'DEFAULT';";

            using (SqlCommand command = new SqlCommand(locationSql, connection))
            {
                command.CommandTimeout = 15;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Does nothing when the fallback is blank or equals DEFAULT in any letter case. Otherwise
        /// it updates only a row whose stored Location is null, blank or DEFAULT, so a real stored
        /// location is never overwritten. For example, fallback " B2 " over stored "default" gives
        /// "B2", while a stored "A1" stays. If there is no row, nothing changes.
        /// </summary>
        private static void MigrateLocation(SqlConnection connection, string fallbackLocation)
        {
            if (string.IsNullOrWhiteSpace(fallbackLocation)
                || string.Equals(fallbackLocation.Trim(), "DEFAULT", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            const string sql = @"
update dbo.AppMachineConfig
set Location = @Location,
    UpdatedAt = getdate(),
    UpdatedBy = @UpdatedBy
where MachineName = @MachineName
  and (Location is null or ltrim(rtrim(Location)) = N''
       or upper(ltrim(rtrim(Location))) = N'DEFAULT');";

            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.CommandTimeout = 15;
                command.Parameters.Add("@Location", SqlDbType.NVarChar, 50).Value = fallbackLocation.Trim();
                command.Parameters.Add("@MachineName", SqlDbType.NVarChar, 128).Value = Environment.MachineName;
                command.Parameters.Add("@UpdatedBy", SqlDbType.NVarChar, 128).Value = Environment.UserName;
                command.ExecuteNonQuery();
            }
        }

        private static void UpsertConfig(SqlConnection connection, ServerConfigObj config)
        {
            const string sql = @"
update dbo.AppMachineConfig with (updlock, serializable)
set TicketType = @TicketType,
    AppVersion = @AppVersion,
    ServerAddress = @ServerAddress,
    ServerAddress2 = @ServerAddress2,
    ImageFolderName = @ImageFolderName,
    RFID1 = @RFID1,
    RFID2 = @RFID2,
    LED1 = @LED1,
    LED2 = @LED2,
    Camera1 = @Camera1,
    Camera2 = @Camera2,
    BarrierPort = @BarrierPort,
    BarrierValue1 = @BarrierValue1,
    BarrierValue2 = @BarrierValue2,
    FolderRoot = @FolderRoot,
    FolderUSB = @FolderUSB,
    InOut = @InOut,
    ANPR = @ANPR,
    WriteRFID = @WriteRFID,
    Location = @Location,
    UpdatedAt = getdate(),
    UpdatedBy = @UpdatedBy
where MachineName = @MachineName;

if @@rowcount = 0
begin
    insert into dbo.AppMachineConfig
    (
        MachineName, TicketType, AppVersion, ServerAddress,
        ServerAddress2, ImageFolderName, RFID1, RFID2, LED1, LED2,
        Camera1, Camera2, BarrierPort, BarrierValue1, BarrierValue2,
        FolderRoot, FolderUSB, InOut, ANPR, WriteRFID, Location, UpdatedAt,
        UpdatedBy
    )
    values
    (
        @MachineName, @TicketType, @AppVersion, @ServerAddress,
        @ServerAddress2, @ImageFolderName, @RFID1, @RFID2, @LED1,
        @LED2, @Camera1, @Camera2, @BarrierPort, @BarrierValue1,
        @BarrierValue2, @FolderRoot, @FolderUSB, @InOut, @ANPR,
        @WriteRFID, @Location, getdate(), @UpdatedBy
    );
end;";

            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.CommandTimeout = 15;
                AddConfigParameters(command, config);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Fills every parameter the upsert uses. Blank TicketType, AppVersion and Location get
        /// "0", "C" and "DEFAULT" because those columns are NOT NULL. Other text goes through
        /// DbText, so blanks become NULL. Integers are sent as they are.
        /// </summary>
        private static void AddConfigParameters(SqlCommand command, ServerConfigObj config)
        {
            command.Parameters.Add("@MachineName", SqlDbType.NVarChar, 128).Value = Environment.MachineName;
            command.Parameters.Add("@TicketType", SqlDbType.NVarChar, 20).Value =
                string.IsNullOrWhiteSpace(config.TicketType) ? "0" : config.TicketType.Trim();
            command.Parameters.Add("@AppVersion", SqlDbType.NVarChar, 20).Value =
                string.IsNullOrWhiteSpace(config.Version) ? "C" : config.Version.Trim();
            command.Parameters.Add("@ServerAddress", SqlDbType.NVarChar, 255).Value = DbText(config.ServerAdd);
            command.Parameters.Add("@ServerAddress2", SqlDbType.NVarChar, 255).Value = DbText(config.ServerAdd2);
            command.Parameters.Add("@ImageFolderName", SqlDbType.NVarChar, 255).Value = DbText(config.FolderName);
            command.Parameters.Add("@RFID1", SqlDbType.Int).Value = config.RFID1;
            command.Parameters.Add("@RFID2", SqlDbType.Int).Value = config.RFID2;
            command.Parameters.Add("@LED1", SqlDbType.Int).Value = config.LED1;
            command.Parameters.Add("@LED2", SqlDbType.Int).Value = config.LED2;
            command.Parameters.Add("@Camera1", SqlDbType.Int).Value = config.Camera1;
            command.Parameters.Add("@Camera2", SqlDbType.Int).Value = config.Camera2;
            command.Parameters.Add("@BarrierPort", SqlDbType.Int).Value = config.PORTPARIE;
            command.Parameters.Add("@BarrierValue1", SqlDbType.NVarChar, 50).Value = DbText(config.VALUEPARIE1);
            command.Parameters.Add("@BarrierValue2", SqlDbType.NVarChar, 50).Value = DbText(config.VALUEPARIE2);
            command.Parameters.Add("@FolderRoot", SqlDbType.NVarChar, 500).Value = DbText(config.FolderRoot);
            command.Parameters.Add("@FolderUSB", SqlDbType.NVarChar, 500).Value = DbText(config.FolderUSB);
            command.Parameters.Add("@InOut", SqlDbType.NVarChar, 50).Value = DbText(config.InOut);
            command.Parameters.Add("@ANPR", SqlDbType.Int).Value = config.ANPR;
            command.Parameters.Add("@WriteRFID", SqlDbType.Int).Value = config.WriteRFID;
            command.Parameters.Add("@Location", SqlDbType.NVarChar, 50).Value =
                string.IsNullOrWhiteSpace(config.Location) ? "DEFAULT" : config.Location.Trim();
            command.Parameters.Add("@UpdatedBy", SqlDbType.NVarChar, 128).Value = Environment.UserName;
        }

        /// <summary>
        /// Null or whitespace becomes DBNull; anything else is trimmed. Because ReadString keeps
        /// the fallback on NULL, a field saved blank comes back with its in-memory value on the
        /// next load rather than empty.
        /// </summary>
        private static object DbText(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? (object)DBNull.Value : value.Trim();
        }

        /// <summary>
        /// GetOrdinal throws when the column is not in the select list, so every column name passed
        /// here must appear in the query.
        /// </summary>
        private static string ReadString(SqlDataReader reader, string columnName, string fallback)
        {
            int index = reader.GetOrdinal(columnName);
            return reader.IsDBNull(index) ? fallback : Convert.ToString(reader.GetValue(index));
        }

        /// <summary>
        /// A NULL value yields the fallback. The int columns created by EnsureConfigTable are NOT
        /// NULL, so a row from that table always supplies a value.
        /// </summary>
        private static int ReadInt(SqlDataReader reader, string columnName, int fallback)
        {
            int index = reader.GetOrdinal(columnName);
            return reader.IsDBNull(index) ? fallback : Convert.ToInt32(reader.GetValue(index));
        }

        /// <summary>
        /// Copies the twenty setting fields and does nothing when target is null. A setting missing
        /// from this list would not reach the shared object after a save.
        /// </summary>
        private static void CopyConfig(ServerConfigObj source, ServerConfigObj target)
        {
            if (target == null)
                return;

            target.TicketType = source.TicketType;
            target.Version = source.Version;
            target.ServerAdd = source.ServerAdd;
            target.ServerAdd2 = source.ServerAdd2;
            target.FolderName = source.FolderName;
            target.RFID1 = source.RFID1;
            target.RFID2 = source.RFID2;
            target.LED1 = source.LED1;
            target.LED2 = source.LED2;
            target.Camera1 = source.Camera1;
            target.Camera2 = source.Camera2;
            target.PORTPARIE = source.PORTPARIE;
            target.VALUEPARIE1 = source.VALUEPARIE1;
            target.VALUEPARIE2 = source.VALUEPARIE2;
            target.FolderRoot = source.FolderRoot;
            target.FolderUSB = source.FolderUSB;
            target.InOut = source.InOut;
            target.ANPR = source.ANPR;
            target.WriteRFID = source.WriteRFID;
            target.Location = source.Location;
        }

        /// <summary>
        /// Updates the existing elements of the cached document and writes it back to Filename.
        /// </summary>
        private static void SaveXmlCache(ServerConfigObj config)
        {
            try
            {
                if (config.xmlDocument == null)
                    config.xmlDocument = new XmlDocument();

                // If the document has no root, for example because InitServer failed before Load
                // completed, the file is loaded first so its other elements are kept.
                if (config.xmlDocument.DocumentElement == null)
                    config.xmlDocument.Load(config.Filename);

                SetXmlValue(config.xmlDocument, "TICKETTYPE", config.TicketType);
                SetXmlValue(config.xmlDocument, "VERSION", config.Version);
                SetXmlValue(config.xmlDocument, "SERVERNAME", config.ServerAdd);
                SetXmlValue(config.xmlDocument, "SERVERNAME2", config.ServerAdd2);
                SetXmlValue(config.xmlDocument, "IMAGEFOLDERNAME", config.FolderName);
                SetXmlValue(config.xmlDocument, "RFID1", config.RFID1.ToString());
                SetXmlValue(config.xmlDocument, "RFID2", config.RFID2.ToString());
                SetXmlValue(config.xmlDocument, "LED1", config.LED1.ToString());
                SetXmlValue(config.xmlDocument, "LED2", config.LED2.ToString());
                SetXmlValue(config.xmlDocument, "Camera1", config.Camera1.ToString());
                SetXmlValue(config.xmlDocument, "Camera2", config.Camera2.ToString());
                SetXmlValue(config.xmlDocument, "PORTPARIE", config.PORTPARIE.ToString());
                SetXmlValue(config.xmlDocument, "VALUEPARIE1", config.VALUEPARIE1);
                SetXmlValue(config.xmlDocument, "VALUEPARIE2", config.VALUEPARIE2);
                SetXmlValue(config.xmlDocument, "FolderRoot", config.FolderRoot);
                SetXmlValue(config.xmlDocument, "FolderUSB", config.FolderUSB);
                SetXmlValue(config.xmlDocument, "IO", config.InOut);
                SetXmlValue(config.xmlDocument, "ANPR", config.ANPR.ToString());
                SetXmlValue(config.xmlDocument, "WRITERFID", config.WriteRFID.ToString());
                SetXmlValue(config.xmlDocument, "LOCATION", config.Location);
                // The whole in-memory document overwrites the file, including elements this method
                // does not set.
                config.xmlDocument.Save(config.Filename);
            }
            catch
            {
                // XML is only a local fallback cache. Database is authoritative.
            }
        }

        /// <summary>
        /// Sets only the first element with that name and never creates a missing one, so a file
        /// without LOCATION stays without it. A null value is written as empty text.
        /// </summary>
        private static void SetXmlValue(XmlDocument document, string elementName, string value)
        {
            XmlNodeList nodes = document.GetElementsByTagName(elementName);
            if (nodes.Count > 0)
                nodes[0].InnerText = value ?? string.Empty;
        }
    }
}
