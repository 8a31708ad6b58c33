using System;
using System.IO;
using AlveNix.Mellalio.Common.NetworkMonitoring;
using Newtonsoft.Json;

namespace Example
{
    /// <summary>
    /// Reads the monitoring document named on the command line, prints each device's status, then
    /// writes the document back out as JSON.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- FILE.json");
                return 2;
            }

            var document = JsonConvert.DeserializeObject<SnmpDocumentStruct>(File.ReadAllText(args[0]));
            foreach (var group in document.Groups)
            {
                foreach (var device in group.Devices)
                {
                    Console.WriteLine("{0}\t{1}\t{2}\t{3}", group.Name, device.Name, device.IPAddress, device.Status);
                }
            }

            Console.WriteLine(JsonConvert.SerializeObject(document, Formatting.Indented));
            return 0;
        }
    }
}
