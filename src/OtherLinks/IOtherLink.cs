namespace ProductWarehouseIOReport.OtherLinks {
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="OtherLinks.IOtherLink")]
    public interface IOtherLink {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOtherLink/DoWork", ReplyAction="http://tempuri.org/IOtherLink/DoWorkResponse")]
        string DoWork();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOtherLink/ExeSqlERP", ReplyAction="http://tempuri.org/IOtherLink/ExeSqlERPResponse")]
        System.Data.DataTable ExeSqlERP(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOtherLink/ExeSqlNoQueryERP", ReplyAction="http://tempuri.org/IOtherLink/ExeSqlNoQueryERPResponse")]
        string ExeSqlNoQueryERP(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOtherLink/ExeSqlsERP", ReplyAction="http://tempuri.org/IOtherLink/ExeSqlsERPResponse")]
        string ExeSqlsERP(string[] sqls);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOtherLink/ExeSqlERPStock", ReplyAction="http://tempuri.org/IOtherLink/ExeSqlERPStockResponse")]
        System.Data.DataTable ExeSqlERPStock(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOtherLink/ExeSqlNoQueryERPStock", ReplyAction="http://tempuri.org/IOtherLink/ExeSqlNoQueryERPStockResponse")]
        string ExeSqlNoQueryERPStock(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOtherLink/ExeSqlsERPStock", ReplyAction="http://tempuri.org/IOtherLink/ExeSqlsERPStockResponse")]
        string ExeSqlsERPStock(string[] sqls);
    }
}
