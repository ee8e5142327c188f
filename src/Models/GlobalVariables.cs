/*
 * Carries job information, report layout options, logo and watermark images, user details, units,
 * version and page count in one mutable holder. Every string except WideScreen, which defaults to
 * "y", has no initializer and starts null.
 */
using System;
using Image = System.Drawing.Image;
namespace ShearConnectionsManager.Models
{
    /// <summary>
    /// Image is the System.Drawing alias declared above, so Logo and Watermark hold GDI+ images,
    /// and both start null.
    /// </summary>
    public class GlobalVariables
    {
        //Job Info
        public string Project { get; set; }
        public string Engineer { get; set; }
        public string Description { get; set; }
        public string Notes { get; set; }
        public string CalcName { get; set; }

        //  WIDE SCREEN
        public string WideScreen { get; set; } = "y";

        //LOGO
        public Image Logo { get; set; }

        public string IncludeLogo { get; set; }

        //COMPANY/USER INFORMATION
        public string IncludeCompanyName { get; set; }
        public string CompanyName { get; set; }
        public string Key { get; set; }
        public string Demo { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string First { get; set; }

        //UNITS
        public string UnitsGlobal { get; set; }

        //ADMIN
        public string Version { get; set; }

        //CERTIFICATION-WATERMARK
        public Image Watermark { get; set; }

        //Page Setup
        public int TotalPages { get; set; }
    }



}
