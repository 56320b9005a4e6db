// Example host: does the MES client shell's part (login values, a window holding the module with its
// function in Tag). Windows only, as WPF is.
namespace ExampleHost
{
    using MES.ClientUtility;
    using MES.Modules;
    using ProductWarehouseIOReport;
    using System;
    using System.Configuration;
    using System.Windows;

    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            ClientUtilities.EmployeeNo = ConfigurationManager.AppSettings["EmployeeNo"];
            ClientUtilities.EmployeeID = ConfigurationManager.AppSettings["EmployeeID"];
            ClientUtilities.LanguageType = ConfigurationManager.AppSettings["LanguageType"];
            new Application().Run(new Window { Title = "Product Warehouse IO Report", Content = new MainUserControl { Tag = new FunctionBundleEntity() } });
        }
    }
}
