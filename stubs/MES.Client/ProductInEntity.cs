// Stand-in for ProductInEntity of the ERP transfer library: one finished-goods receipt sent to the ERP.
namespace ERP.Transfer.Entity
{
    using System;

    public class ProductInEntity
    {
        public string createUser { get; set; }

        public string part_no { get; set; }

        public string part_id { get; set; }

        public string wo { get; set; }

        public int qty { get; set; }

        public int warehouse_id { get; set; }

        public int wo_id { get; set; }

        public string createTime { get; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        public string currentStatus { get; } = string.Empty;

        public string remark { get; } = string.Empty;

        public string operationType { get; } = string.Empty;
    }
}
