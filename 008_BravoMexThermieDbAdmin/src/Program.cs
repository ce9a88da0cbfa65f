/*
 * Parses the command-line arguments into options, runs the chosen action, and prints any escaping
 * exception in full.
 */
using System;

namespace BravoMex.Thermie.DbAdmin
{
    class Program
    {
        static void Main(string[] args)
        {
            var dbAdmin = new DbAdminActions(new DbAdminOptions(args));

            try
            {
                dbAdmin.Run();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
    }
}
