/*
 * Builds a NoahAction and logs each property-change notification as its fields and private data
 * are set, then prints the ManufacturerId read from that data. It then builds NoahProperties and
 * prints both versions and one blob limit.
 */
using System;
using System.Text;
using Privevex.Noah.JournalModule.Business;

namespace Privevex.Noah.JournalModule.Example
{
    public static class Program
    {
        public static void Main()
        {
            NoahAction action = new NoahAction(1, new DateTime(2026, 12, 10), 42, "AB");
            action.PropertyChanged += (sender, args) => Console.WriteLine("PropertyChanged: " + args.PropertyName);

            action.Description = "Fitting session";
            action.DataTypeCode = 3;
            // Header: field lengths 2 and 3, byte 2 is 15 so the first field starts at byte 3, one byte between the fields.
            action.PrivateData = Encoding.ASCII.GetBytes("\u0002\u0003\u000F12-345");
            Console.WriteLine("ManufacturerId: " + action.ManufacturerId);

            // The argument order is the one the properties tests check: client version; then the
            // big, manufacturer, setup and small blob limits; then the patient flag and the server
            // version.
            NoahProperties properties = new NoahProperties(new NoahProperties.NoahVersion(120, 4, 9, 0, "SP1"),
                                                           4194304, null, null, 65536, true,
                                                           new NoahProperties.NoahVersion(118, 4, 9, 0, ""));
            Console.WriteLine("Client version: " + Describe(properties.ClientVersion));
            Console.WriteLine("Server version: " + Describe(properties.ServerVersion));
            // The manufacturer limit was passed as null, so this line prints "not loaded".
            Console.WriteLine("Max manufacturer blob size: " + (properties.MaxManufacturerBlobSize?.ToString() ?? "not loaded"));
        }

        private static string Describe(NoahProperties.NoahVersion version)
        {
            return version.FileMajorPart + "." + version.FileMinorPart + "." + version.FileBuildPart + "." + version.FilePrivatePart + " " + version.PatchVersion;
        }
    }
}
