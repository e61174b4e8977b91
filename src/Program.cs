/*
 * Hands a single BankaEntegrasyon instance to ServiceBase.Run, which dispatches the service's
 * start and stop.
 */
using System.ServiceProcess;

namespace IxvoFen
{
    static class Program
    {
        static void Main()
        {
            ServiceBase[] ServicesToRun = new ServiceBase[]
            {
                new BankaEntegrasyon()
            };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
