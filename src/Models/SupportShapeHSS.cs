/*
 * Describes an HSS support section by its designation, width, height and wall thickness, prefilled
 * with values for the default designation.
 */
using System;

namespace ShearConnectionsManager.Models
{
    public class SupportShapeHSS
    {
        public string Type { get; set; } = "HSS";
        public string SupportDesignation { get; set; } = "HSS10X10X1/2";
        public double B_HSS_support { get; set; } = 10;
        public double Ht_HSS_support { get; set; } = 10;
        public double T_HSS_support { get; set; } = 0.465;
    }
}
