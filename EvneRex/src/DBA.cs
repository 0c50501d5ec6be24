using System.Configuration;
using System.Data;
using System.Data.OleDb;

namespace EvneRex
{
    /// <summary>
    /// Base class of the data classes: opens and closes the connection named "EvneRex" in App.config.
    /// </summary>
    class DBA
    {
        protected OleDbConnection ASconn;

        public void ASConnect()
        {
            ASconn = new OleDbConnection(ConfigurationManager.ConnectionStrings["EvneRex"].ConnectionString);
            ASconn.Open();
        }

        public void ASDisConnect()
        {
            if (ASconn != null && ASconn.State == ConnectionState.Open)
            {
                ASconn.Close();
            }
        }
    }
}
