/*
 * Adds and reads rows of the Device table, which hold Dev_LK and License_Key values, through the
 * OleDb connection ASconn inherited from DBA. InsertLK counts the rows that match and inserts a
 * new row only when that count is zero. SelectLK loads the whole table into a DataTable. Each
 * method opens the connection with ASConnect and closes it with ASDisConnect in its finally block.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;
using EvneRex;
namespace EvneRex
{
    class LK : DBA
    {
        private OleDbCommand AScmd;
        private OleDbDataAdapter da;
        private DataTable dt;
        /// <summary>
        /// Returns the count from the first query, so 0 means a row was inserted; 0 is also
        /// returned when any step throws.
        /// </summary>
        public int InsertLK(String user_LK, String sensor_LK)
        {
            int recordcount = 0;
            try
            {
                ASConnect();
                string sql = "SELECT count(*) FROM  Device where Dev_LK = user_LK ";
                AScmd = new OleDbCommand(sql, ASconn);
                OleDbParameter par1 = new OleDbParameter("Dev_LK", user_LK);
                AScmd.Parameters.Add(par1);
                recordcount = Convert.ToInt32(AScmd.ExecuteScalar());
                if (recordcount == 0)
                {
                    string sql2 = "INSERT INTO [Device](Dev_LK,License_Key) VALUES(@Lk,@LicenseKey)";
                    AScmd = new OleDbCommand(sql2, ASconn);
                    // OleDb binds parameters by position, not by name, so par2 and par3 must be
                    // added in the same order as the VALUES list.
                    OleDbParameter par2 = new OleDbParameter("@Lk", user_LK);
                    OleDbParameter par3 = new OleDbParameter("@LicenseKey", sensor_LK);
                    AScmd.Parameters.Add(par2);
                    AScmd.Parameters.Add(par3);
                    AScmd.ExecuteNonQuery();
                }
                return recordcount;
            }
            catch (Exception)
            {
                return recordcount = 0;
            }
            finally
            {
                // Runs after both the normal return and the catch, so the connection is closed on
                // every path.
                this.ASDisConnect();
            }




        }
        public DataTable SelectLK()
        {

            try
            {
                // A new table is made on each call, so if Fill fails the caller gets an empty or
                // partly filled table rather than null.
                dt = new DataTable();
                ASConnect();
                string sql = "SELECT * FROM  Device";
                AScmd = new OleDbCommand(sql, ASconn);
                da = new OleDbDataAdapter(AScmd);
                da.Fill(dt);
            }
            catch (Exception)
            {
            }
            finally
            {


                ASDisConnect();

            }

            return dt;

        }
    }
}
