/*
 * Loads and saves the software-update settings row for a location through UsingSql. Load looks up
 * the server config's location, and Save uses the object's own Location; both fall back to
 * "DEFAULT" when the value is blank. Save tries an update first and inserts only when the update
 * reports no rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace LorveLio
{
    /// <summary>
    /// The software-update settings of a location (table AppUpdateConfig), which
    /// ConnectionConfigurationForm edits beside the machine settings.
    /// </summary>
    public static class UpdateConfigurationProcess
    {
        /// <summary>
        /// Only Save sets this: a message after a failed write, null after a successful one.
        /// </summary>
        public static string LastError { get; private set; }

        /// <summary>The settings of this machine's location, or null when none are stored.</summary>
        public static UpdateConfiguration Load()
        {
            string location = MyServerConfig.serverConfigObj == null ? null : MyServerConfig.serverConfigObj.Location;
            DataTable table = UsingSql.Query("select top 1 Location, ApiBaseUrl, AppCode, Enabled from AppUpdateConfig where Location = @Location",
                new SqlParameter("@Location", string.IsNullOrWhiteSpace(location) ? "DEFAULT" : location.Trim()));
            if (table == null || table.Rows.Count == 0)
                return null;
            DataRow row = table.Rows[0];
            return new UpdateConfiguration
            {
                Location = row["Location"].ToString(),
                ApiBaseUrl = row["ApiBaseUrl"].ToString(),
                AppCode = row["AppCode"].ToString(),
                Enabled = Convert.ToBoolean(row["Enabled"])
            };
        }

        public static bool Save(UpdateConfiguration update)
        {
            // This is a factory rather than one array because a SqlParameter can sit in only one
            // command's collection, so each Execute needs fresh parameters.
            Func<SqlParameter[]> parameters = () => new[]
            {
                new SqlParameter("@Location", string.IsNullOrWhiteSpace(update.Location) ? "DEFAULT" : update.Location.Trim()),
                new SqlParameter("@ApiBaseUrl", update.ApiBaseUrl ?? string.Empty),
                new SqlParameter("@AppCode", update.AppCode ?? string.Empty),
                new SqlParameter("@Enabled", update.Enabled)
            };
            int affected = UsingSql.Execute("update AppUpdateConfig set ApiBaseUrl = @ApiBaseUrl, AppCode = @AppCode, Enabled = @Enabled where Location = @Location", parameters());
            // A result of 0 means either no row exists for the location or the update failed,
            // since Execute maps errors to 0; in both cases the insert is tried.
            if (affected == 0)
                affected = UsingSql.Execute("insert into AppUpdateConfig (Location, ApiBaseUrl, AppCode, Enabled) values (@Location, @ApiBaseUrl, @AppCode, @Enabled)", parameters());
            LastError = affected > 0 ? null : "Không ghi được cấu hình cập nhật vào database.";
            return affected > 0;
        }
    }
}
