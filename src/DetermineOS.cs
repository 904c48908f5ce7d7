/*
 * Maps the platform and version reported by Environment.OSVersion to a Windows release name, and
 * separately tests for NT major version 6 or above. Both methods read the version again on each
 * call and share no state, so they can be called in any order.
 */
using Microsoft.Win32;
using System;

namespace PaperHanger
{
    class DetermineOS
    {
        /// <summary>
        /// Picks a fixed name first by platform, then by version number. Any case with no match
        /// falls out of the switch to the generic string at the end.
        /// </summary>
        public static string Display()
        {           
            OperatingSystem osinfo = Environment.OSVersion;
            switch (osinfo.Platform)
            {
                case System.PlatformID.Win32Windows: //1
                        // The 9x family is told apart by minor version alone: 0, 10 and 90 are
                        // recognised.
                        switch (osinfo.Version.Minor)
                        {
                            case 0:
                                return "Windows 95";
                            case 10:                                
                                if (osinfo.Version.Revision.ToString() == "2222A")
                                {
                                    return "Windows 98 Second Edition";
                                }
                                else
                                {
                                    return "Windows 98";
                                }
                            case 90:
                                return "Windows Me";
                        }
                        // An unknown 9x minor version ends up here and reaches the fallback name
                        // below.
                        break;
                case System.PlatformID.Win32NT: //2
                        switch (osinfo.Version.Major)
                        {
                            //windows nt versions:
                            case 3:
                                return "Windows NT 3.51";
                            case 4:
                                return "Windows NT 4.0";
                            //windows versions:
                            case 5:
                                if (osinfo.Version.Minor == 0)
                                {
                                    return "Windows 2000";
                                }
                                else
                                {
                                    return "Windows XP";
                                }
                            // Major 6 with minor 0 gives Vista. Every other minor, for example 6.1
                            // or 6.2, is reported as Win7.
                            case 6:
                                if (osinfo.Version.Minor == 0)
                                {
                                    return "Windows Vista";
                                }                                
                                else 
                                {
                                    return "Win7";
                                }                                                          
                        }
                        break;
                }
            // Reached for unmatched 9x minors, for NT major versions outside 3 to 6, and for any
            // other platform, so non-Windows platforms get this name too.
            return "Newer than Win7";
        }

        /// <summary>
        /// True for NT major version 6 or higher, so Windows 10 and later count too.
        /// </summary>
        public static bool VistaOrNewer()
        {
            OperatingSystem osinfo = Environment.OSVersion;
            // The platform check means a 9x version never counts, whatever its major number.
            if (osinfo.Platform == PlatformID.Win32NT && osinfo.Version.Major >= 6)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
