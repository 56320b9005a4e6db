// Stand-in for ClientUtilities of the MES client framework, which the MES client shell brings and no
// registry serves: only the members that the module calls. The SQL runs for real through the ADO.NET
// provider and connection string named "MES" in the host's config.
namespace MES.ClientUtility
{
    using MES.Core;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;
    using System.Media;
    using System.Windows;

    public static class ClientUtilities
    {
        public static string EmployeeNo { get; set; }

        public static string EmployeeID { get; set; }

        public static string LanguageType { get; set; }

        private static DbProviderFactory Factory
        {
            get { return DbProviderFactories.GetFactory(ConfigurationManager.ConnectionStrings["MES"].ProviderName); }
        }

        public static DataTable ExeSql(string sql)
        {
            DataTable table = new DataTable();
            using (DbConnection connection = Open())
            using (DbDataAdapter adapter = Factory.CreateDataAdapter())
            {
                adapter.SelectCommand = connection.CreateCommand();
                adapter.SelectCommand.CommandText = sql;
                adapter.Fill(table);
            }
            return table;
        }

        public static void ExeSQLs(List<string> sqls)
        {
            using (DbConnection connection = Open())
            using (DbTransaction transaction = connection.BeginTransaction())
            {
                foreach (string sql in sqls)
                {
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
        }

        public static void ShowMessageWPF(string message, MsgType type, bool showDialog)
        {
            MessageBox.Show(message, type.ToString(), MessageBoxButton.OK, type == MsgType.Error ? MessageBoxImage.Error : MessageBoxImage.Information);
        }

        public static void ShowMessageAndBeepWPF(string message, MsgType type, bool showDialog)
        {
            SystemSounds.Beep.Play();
            ShowMessageWPF(message, type, showDialog);
        }

        private static DbConnection Open()
        {
            DbConnection connection = Factory.CreateConnection();
            connection.ConnectionString = ConfigurationManager.ConnectionStrings["MES"].ConnectionString;
            connection.Open();
            return connection;
        }
    }
}
