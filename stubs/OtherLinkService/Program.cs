// Stand-in for the ERP's OtherLink server: hosts OtherLinkService at the address that App.config sets,
// until Enter is pressed or the process is ended.
namespace OtherLinkService
{
    using MES.ClientUtility;
    using ProductWarehouseIOReport.OtherLinks;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.ServiceModel;

    public static class Program
    {
        public static void Main()
        {
            using (ServiceHost host = Start(ConfigurationManager.AppSettings["OtherLinkAddress"]))
            {
                Console.WriteLine("ERP OtherLink stand-in at " + host.Description.Endpoints[0].Address + "; press Enter to stop.");
                Console.ReadLine();
            }
        }

        public static ServiceHost Start(string address)
        {
            ClientUtilities.ExeSQLs(new List<string> { File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")) });
            ServiceHost host = new ServiceHost(typeof(OtherLinkService));
            host.AddServiceEndpoint(typeof(IOtherLink), new BasicHttpBinding(), address);
            host.Open();
            return host;
        }
    }
}
