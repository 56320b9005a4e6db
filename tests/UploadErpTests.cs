namespace ProductWarehouseIOReport.Tests
{
    using ERP.Transfer.Entity;
    using MES.ClientUtility;
    using ProductWarehouseIOReport.OtherLinks;
    using System.Configuration;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using Xunit;

    public class UploadErpTests
    {
        [Fact]
        public void ExeSqlsERPStoresEveryPartOrNothing()
        {
            string address = ConfigurationManager.AppSettings["OtherLinkAddress"];
            File.Delete("erp-test.db");
            // Start runs schema.sql before opening the host, so the tables exist before the
            // client's first call.
            using (ServiceHost host = OtherLinkService.Program.Start(address))
            {
                OtherLinkClient client = new OtherLinkClient(new BasicHttpBinding(), new EndpointAddress(address));
                Assert.Equal("OK", client.ExeSqlsERP(new[] { Insert("1001", 5), Insert("1002", 3) }));
                // The second statement fails, so the answer is the error text rather than "OK",
                // and the transaction is never committed.
                string answer = client.ExeSqlsERP(new[] { Insert("1003", 1), "INSERT INTO T_NO_SUCH_TABLE VALUES (1)" });
                Assert.Contains("T_NO_SUCH_TABLE", answer);
                DataTable stored = ClientUtilities.ExeSql("select PART_NO, TOTLE_QTY, CREATE_USER from T_MES_WAREHOUSE_IN_WO order by PART_NO");
                // Insert("1001", 5) stores PART_NO 1001, TOTLE_QTY 5 and CREATE_USER E001, joined
                // as "1001 5 E001"; part 1003 is absent because its batch was rolled back.
                Assert.Equal(new[] { "1001 5 E001", "1002 3 E001" }, stored.Select().Select(row => string.Join(" ", row.ItemArray)));
            }
        }

        private static string Insert(string partId, int qty)
        {
            ProductInEntity entity = new ProductInEntity { createUser = "E001", part_no = "P" + partId, part_id = partId, qty = qty, warehouse_id = 2, wo = "WO-1", wo_id = 7 };
            // Each value is quoted and placed in the listed column order; the PART_NO column takes
            // part_id.
            return string.Concat(" INSERT INTO T_MES_WAREHOUSE_IN_WO(WO_ID,WORK_ORDER,PART_NO,TO_WAREHOUSE,TOTLE_QTY,CREATE_USER,CREATE_TIME,CURRENT_STATUS,REMARK,OPERATION_TYPE)\r\nVALUES('", entity.wo_id, "','", entity.wo, "','", entity.part_id, "','", entity.warehouse_id, "','", entity.qty, "','", entity.createUser, "','", entity.createTime, "','", entity.currentStatus, "','", entity.remark, "','", entity.operationType, "') ");
        }
    }
}
