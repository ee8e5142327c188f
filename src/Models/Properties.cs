/*
 * Holds section properties for a W beam, a W support, a WT tee, and HSS support and beam sizes,
 * with each group prefilled with defaults. Dimensions are plain doubles with no link to the
 * designation strings, so changing a designation alone leaves the dimensions as they were.
 */
using System;

namespace ShearConnectionsManager.Models
{
    public class Properties
    {

        //W Beam
        public string Type { get; set; } = "W";
        public string BeamDesignation { get; set; } = "W10X54";
        public double Depth { get; set; } = 10.1;
        public double Tw { get; set; } = 0.37;
        public double Bf { get; set; } = 10;
        public double Tf { get; set; } = 0.615;
        public double Kdes { get; set; } = 0.615;
        public double Ix { get; set; } = 303;
        public double Sx { get; set; } = 60;
        public double Zx { get; set; } = 66.6;
        public double Rx { get; set; } = 4.37;

        //W Support
        public string SupportDesignation { get; set; } = "W10x54";
        /// <summary>
        /// Support fields repeat the beam field names with a _support suffix, and these W support
        /// defaults equal the beam defaults above.
        /// </summary>
        public double Depth_support { get; set; } = 10.1;
        public double Tw_support { get; set; } = 0.37;
        public double Bf_support { get; set; } = 10;
        public double Tf_support { get; set; } = 0.615;
        public double Kdes_support { get; set; } = 0.615;

        //WT Properties
        public string TeeDesignation { get; set; } = "WT5x15";
        public double Depth_tee { get; set; } = 5.24;
        public double Tw_tee { get; set; } = 0.3;
        public double Bf_tee { get; set; } = 5.81;
        public double Tf_tee { get; set; } = 0.51;
        public double Kdes_tee { get; set; } = 0.81;

        //HSS Support
        public double Ht_HSS_support { get; set; } = 8;
        /// <summary>
        /// The HSS support and HSS beam groups both default to an 8 by 8 section with a 0.349 wall.
        /// </summary>
        public double b_HSS_support { get; set; } = 8;
        public double t_HSS_support { get; set; } = 0.349;

        //HSS Beam
        public double Ht_HSS_beam { get; set; } = 8;
        public double b_HSS_beam { get; set; } = 8;
        public double t_HSS_beam { get; set; } = 0.349;

        //HSS Beam
        public double Ix_HSS { get; set; } = 303;
        /// <summary>
        /// These default to the same numbers as the W beam's Ix, Sx, Zx and Rx, and nothing here
        /// computes them from the HSS sizes.
        /// </summary>
        public double Sx_HSS { get; set; } = 60;
        public double Zx_HSS { get; set; } = 66.6;
        public double Rx_HSS { get; set; } = 4.37;
    }
}
