namespace ProductWarehouseIOReport.OtherLinks {
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OtherLinkClient : System.ServiceModel.ClientBase<ProductWarehouseIOReport.OtherLinks.IOtherLink>, ProductWarehouseIOReport.OtherLinks.IOtherLink {
        
        public OtherLinkClient() {
        }
        
        public OtherLinkClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OtherLinkClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OtherLinkClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OtherLinkClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string DoWork() {
            return base.Channel.DoWork();
        }
        
        public System.Data.DataTable ExeSqlERP(string sql) {
            return base.Channel.ExeSqlERP(sql);
        }
        
        public string ExeSqlNoQueryERP(string sql) {
            return base.Channel.ExeSqlNoQueryERP(sql);
        }
        
        public string ExeSqlsERP(string[] sqls) {
            return base.Channel.ExeSqlsERP(sqls);
        }
        
        public System.Data.DataTable ExeSqlERPStock(string sql) {
            return base.Channel.ExeSqlERPStock(sql);
        }
        
        public string ExeSqlNoQueryERPStock(string sql) {
            return base.Channel.ExeSqlNoQueryERPStock(sql);
        }
        
        public string ExeSqlsERPStock(string[] sqls) {
            return base.Channel.ExeSqlsERPStock(sqls);
        }
    }
}
