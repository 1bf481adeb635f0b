using System;
using System.ServiceModel;
using System.ServiceModel.Description;


namespace Lab_3_Web_Service_1._0
{
    class Program
    {
        static void Main(string[] args)
        {
            //Creates the Host Service and Cross Domain Service
            ServiceHost host = new ServiceHost(typeof(Service1));
            // Each host reads its endpoints and bindings from configuration, since none are added
            // in code here.
            ServiceHost crossDomainHost = new ServiceHost(typeof(CrossDomainService));

            //Opens the Host Service and Cross Domain Service
            host.Open();
            crossDomainHost.Open();

            //Displays that the web service is now running
            System.Console.WriteLine("T9WebService is now running!");
            System.Console.WriteLine("");
            System.Console.WriteLine("Press any key to exit this server...");
            // Blocks until a key is pressed; both hosts stay open only while this waits.
            System.Console.ReadKey();
        }
    }
}
