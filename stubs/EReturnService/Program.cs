// Stand-in for the tax department's e-return upload web service (uploadxmlfile.asmx) that
// ReturnForm24 calls: run as `mono EReturnService.exe [port] [data folder]`; it listens on
// 127.0.0.1 only (default port 8724, ReturnForm24's setting) until Enter is pressed.
using System;
using System.IO;

namespace EReturnService
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8724;
            string dataDir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            var server = new EReturnServer(port, dataDir);
            server.Start();
            Console.WriteLine("e-return upload stand-in at http://127.0.0.1:" + port + "/uploadxmlfile.asmx, data in " + dataDir + "; Enter stops it.");
            Console.ReadLine();
            server.Stop();
        }
    }
}
