/*
 * Records and reports release rollbacks in the ReleaseStatusLogDetails table of an OLE DB
 * database, reached through the "AccessDBConnectionString" config entry. SaveRollbackedStatus
 * inserts or updates one row per ServerID, EnvironmentID and ReleaseID combination.
 * GetReleaseRollbackedStatus reads the rows for a server name that are marked 'Not Applied' and
 * need a database restore, and turns them into a message. The two methods share only the table and
 * the config entry. Each call opens and disposes its own connection, so no state is kept between
 * calls.
 */
using System;
using PELTANIX.VUE.DeploymentManager.Service.Contracts;
using System.Data;
using System.Data.OleDb;
using System.Configuration;

namespace PELTANIX.VUE.DeploymentManager.Windows
{
	/// <summary>
	/// This helper is to capture if any release is rollbacked and 
	/// if so any database restoration needed, ask the DB Administration to do appropriately
	/// </summary>
    public static class AccessDBHelper
    {
        /// <summary>
        /// Returns "Success" when the write changed at least one row, "Failed" when it changed
        /// none, and "No Connection String" when the config entry is absent. Any null text argument
        /// is stored as an empty string.
        /// </summary>
        public static string SaveRollbackedStatus(int ServerId, int EnvironmentId, int ReleaseId, string ServerName, string EnvironmentName,
            string ReleaseName, string ProjectName, string Status, string ActionLogWithReleaseIDFilePath, string IsRequiredToRestoreDatabase,
            string strDatabaseNamesToRestore)
        {
            int iResult = 0;
            string connectionString = string.Empty;
            string strResult = string.Empty;

            try
            {
                // When the entry is missing, the database is never touched.
                if (ConfigurationManager.ConnectionStrings["AccessDBConnectionString"] != null)
                {
                    connectionString = ConfigurationManager.ConnectionStrings["AccessDBConnectionString"].ConnectionString;

                    using (OleDbConnection conn = new OleDbConnection(connectionString))
                    {
                        // A newly constructed connection is always Closed, so this block runs on
                        // every call; if it were skipped, iResult would stay 0 and the result
                        // would be "Failed".
                        if (conn.State == ConnectionState.Closed)
                        {
                            conn.Open();

                            string sql = "SELECT 1 FROM ReleaseStatusLogDetails WHERE ServerID = " + ServerId.ToString() +
                                " AND EnvironmentID = " + EnvironmentId.ToString() + " AND ReleaseID = " + ReleaseId.ToString();

                            OleDbCommand command = new OleDbCommand(sql, conn);
                            // ExecuteScalar returns null when no row matches, and
                            // Convert.ToInt32(null) gives 0, so a missing row leads to the INSERT
                            // branch; a match gives 1.
                            int hasRows = Convert.ToInt32(command.ExecuteScalar());

                            string strQuery = string.Empty;
                            if (hasRows > 0)
                            {
                                // OLE DB binds '?' placeholders by position, not by name. The
                                // parameters added below must therefore follow this order: Status,
                                // IsRequiredToRestoreDatabase, DatabaseNamesToRestore,
                                // ActionLogFilePath.
                                strQuery = "UPDATE ReleaseStatusLogDetails SET Status =?, " +
                                    "IsRequiredToRestoreDatabase =?, " +
                                    "DatabaseNamesToRestore =?, " +
                                    "ActionLogFilePath =? " +
                                    " WHERE ServerID = " + ServerId.ToString() +
                                    " AND EnvironmentID = " + EnvironmentId.ToString() + " AND ReleaseID = " + ReleaseId.ToString();
                            }
                            else
                            {
                                // The three ids are written inline. The eight '?' placeholders
                                // fill ServerName, EnvironmentName, ReleaseName, ProjectName,
                                // Status, ActionLogFilePath, IsRequiredToRestoreDatabase and
                                // DatabaseNamesToRestore, in that order.
                                strQuery = "INSERT INTO ReleaseStatusLogDetails(ServerID,ServerName,EnvironmentID,EnvironmentName,ReleaseID,ReleaseName,ProjectName,Status,ActionLogFilePath,IsRequiredToRestoreDatabase,DatabaseNamesToRestore)" +
                                    " VALUES(" + ServerId.ToString() + ",?," + EnvironmentId.ToString() + ",?," + ReleaseId.ToString() + ",?,?,?,?,?,?)";
                            }

                            OleDbCommand cmd = new OleDbCommand(strQuery, conn);
                            // This must pick the same branch as the query choice above, or the
                            // parameter count and order will not match the SQL text.
                            if (hasRows > 0)
                            {
                                cmd.Parameters.AddWithValue("@Status", Status ?? string.Empty);
                                cmd.Parameters.AddWithValue("@IsRequiredToRestoreDatabase", IsRequiredToRestoreDatabase ?? string.Empty);
                                cmd.Parameters.AddWithValue("@DatabaseNamesToRestore", strDatabaseNamesToRestore ?? string.Empty);
                                cmd.Parameters.AddWithValue("@ActionLogFilePath", ActionLogWithReleaseIDFilePath ?? string.Empty);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@ServerName", ServerName ?? string.Empty);
                                cmd.Parameters.AddWithValue("@EnvironmentName", EnvironmentName ?? string.Empty);
                                cmd.Parameters.AddWithValue("@ReleaseName", ReleaseName ?? string.Empty);
                                cmd.Parameters.AddWithValue("@ProjectName", ProjectName ?? string.Empty);
                                cmd.Parameters.AddWithValue("@Status", Status ?? string.Empty);
                                cmd.Parameters.AddWithValue("@ActionLogFilePath", ActionLogWithReleaseIDFilePath ?? string.Empty);
                                cmd.Parameters.AddWithValue("@IsRequiredToRestoreDatabase", IsRequiredToRestoreDatabase ?? string.Empty);
                                cmd.Parameters.AddWithValue("@DatabaseNamesToRestore", strDatabaseNamesToRestore ?? string.Empty);
                            }
                            // For example, inserting a new row returns 1, which produces
                            // "Success".
                            iResult = cmd.ExecuteNonQuery();
                        }
                    }

                    strResult = iResult > 0 ? "Success" : "Failed";
                }
                else
                {
                    strResult = "No Connection String";
                }

            }
            catch (Exception ex)
            {
                // Errors from the config, the connection or the SQL reach the caller as
                // exceptions, not as a status string.
                throw ex;
            }

            return strResult;
        }

        /// <summary>
        /// Returns an empty string when nothing needs restoring or when the config entry is
        /// missing.
        /// </summary>
        public static string GetReleaseRollbackedStatus(string HostName)
        {
            string strRollbackedStatus = "";
            string connectionString = string.Empty;

            try
            {
                if (ConfigurationManager.ConnectionStrings["AccessDBConnectionString"] != null)
                {
                    connectionString = ConfigurationManager.ConnectionStrings["AccessDBConnectionString"].ConnectionString;

                    using (OleDbConnection conn = new OleDbConnection(connectionString))
                    {
                        if (conn.State == ConnectionState.Closed)
                        {
                            conn.Open();

                            #region "To avoid SQL Injection"
                            // Matches only the exact text values 'Not Applied' and 'True'. Callers
                            // of SaveRollbackedStatus must therefore pass those strings for a row
                            // to be reported here. DISTINCT removes only fully identical rows.
                            OleDbCommand cmd = new OleDbCommand("SELECT DISTINCT * FROM ReleaseStatusLogDetails WHERE ServerName=@serverName AND Status='Not Applied' AND IsRequiredToRestoreDatabase='True'", conn);
                            // The host name is bound as a parameter value rather than joined into
                            // the SQL text.
                            OleDbParameter serverNameParameter = new OleDbParameter("@serverName", OleDbType.VarChar);
                            serverNameParameter.Value = HostName;
                            cmd.Parameters.Add(serverNameParameter);
                            #endregion

                            OleDbDataAdapter objdb = new OleDbDataAdapter(cmd);
                            DataSet ds = new DataSet();
                            objdb.Fill(ds);

                            // Filling from a single SELECT creates one table, so Tables[0] exists
                            // even when no rows match.
                            DataTable dtRollbacked = ds.Tables[0];
                            if (dtRollbacked.Rows.Count > 0)
                            {
                                strRollbackedStatus = "Please restore the below database(s) for the release(s): '";

                                string strReleaseList = string.Empty;
                                string strDatabaseList = string.Empty;
                                // Example: rows (R1, "DbA") and (R2, "DbB,DbC") give a release
                                // list of "R1,R2," and a database list of "DbA\nDbB,DbC\n".
                                for (int r = 0; r < dtRollbacked.Rows.Count; r++)
                                {
                                    strReleaseList = strReleaseList + dtRollbacked.Rows[r]["ReleaseName"].ToString() + ",";
                                    strDatabaseList = strDatabaseList + dtRollbacked.Rows[r]["DatabaseNamesToRestore"].ToString() + "\n";
                                }

                                // With the example above, the result is "Please restore the below
                                // database(s) for the release(s): 'R1,R2'\nDbA\nDbB,DbC\n".
                                strRollbackedStatus = strRollbackedStatus + strReleaseList.TrimEnd(',') + "'\n" + strDatabaseList;
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }

            return strRollbackedStatus;
        }
    }
}
