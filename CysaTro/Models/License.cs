/*
 * Describes bundled third-party libraries and their license terms. Each License is an immutable
 * value holding library name, license kind, holder, year and full text, and the static Licenses
 * array lists four entries whose text is read from the Licenses resources.
 */
using CysaTro.Properties;

namespace CysaTro.Models
{
    internal struct License
    {
        public readonly string LibraryName;
        public readonly LicenseType LicenseType;
        public readonly string Copyright;
        public readonly int Year;
        public readonly string LicenseText;

        public License(string libraryName, LicenseType licenseType, string copyright, int year, string licenseText) => 
            (LibraryName, LicenseType, Copyright, Year, LicenseText) = (libraryName, licenseType, copyright, year, licenseText);
        /// <summary>
        /// Returning the library name lets a list of License values show each entry by its name.
        /// </summary>
        public override string ToString() => LibraryName;

        public static License[] Licenses = 
            [
                new("Newtonsoft Json", LicenseType.MIT, "James Newton-King", 2008, Properties.Licenses.Newtonsoft_Json),
                new("SQLiteNetExtensions", LicenseType.MIT, "TwinCoders S.L.", 2018, Properties.Licenses.SQLiteNetExtensions),
                new("sqlite-net-pcl", LicenseType.MIT, "Krueger Systems, Inc.", 2024, Properties.Licenses.sqlite_net_pcl),
                new("SQLitePCLRaw", LicenseType.Apache_2_0, "Zumero, LLC", 2014, Properties.Licenses.SQLitePCLRaw)
            ];
    }
}
