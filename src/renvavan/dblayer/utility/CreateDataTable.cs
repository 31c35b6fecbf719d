using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace renvavan.dblayer.utility
{
    /// <summary>
    /// Runs statements on the connection that the caller puts in Conn.
    /// </summary>
    public class CreateDataTable
    {
        public static MySqlConnection Conn = null;

        /// <summary>
        /// Returns true when the server accepts the statement and false when it refuses it. A
        /// refusal shows errorMessage to the user, unless it is "".
        /// </summary>
        public static bool runSQLCommand(string sql, string errorMessage)
        {
            try
            {
                new MySqlCommand(sql, Conn).ExecuteNonQuery();
                return true;
            }
            catch (MySqlException)
            {
                if (!errorMessage.Equals(""))
                    MessageBox.Show(errorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
    }
}
