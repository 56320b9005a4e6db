// Stand-in for the ERP's OtherLink service, which cannot be had here: it runs the SQL that it is sent on
// the local database that its config names "MES" (read by ClientUtilities), and answers as the module
// expects: "OK", or the error's text with nothing kept.
namespace OtherLinkService
{
    using MES.ClientUtility;
    using ProductWarehouseIOReport.OtherLinks;
    using System;
    using System.Data;
    using System.Linq;

    public class OtherLinkService : IOtherLink
    {
        public string DoWork()
        {
            throw new NotSupportedException("DoWork is not used by the module.");
        }

        public DataTable ExeSqlERP(string sql)
        {
            DataTable table = ClientUtilities.ExeSql(sql);
            table.TableName = "Result";
            return table;
        }

        public string ExeSqlNoQueryERP(string sql)
        {
            return this.ExeSqlsERP(new[] { sql });
        }

        public string ExeSqlsERP(string[] sqls)
        {
            try
            {
                ClientUtilities.ExeSQLs(sqls.ToList());
                return "OK";
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }

        public DataTable ExeSqlERPStock(string sql)
        {
            return this.ExeSqlERP(sql);
        }

        public string ExeSqlNoQueryERPStock(string sql)
        {
            return this.ExeSqlNoQueryERP(sql);
        }

        public string ExeSqlsERPStock(string[] sqls)
        {
            return this.ExeSqlsERP(sqls);
        }
    }
}
