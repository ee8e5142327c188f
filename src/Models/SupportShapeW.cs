/*
 * Describes a W-shape support section by its designation, depth, web and flange sizes; its member
 * names match the support members of Properties, whose defaults give a different section.
 */
using System;

namespace ShearConnectionsManager.Models
{
    public class SupportShapeW
    {
        public string Type { get; set; } = "W";
        public string SupportDesignation { get; set; } = "W14X53";
        public double Depth_support { get; set; } = 13.9;
        public double Tw_support { get; set; } = 0.37;
        public double Bf_support { get; set; } = 8.06;
        public double Tf_support { get; set; } = 0.66;
        public double Kdes_support { get; set; } = 1.25;
    }
}
