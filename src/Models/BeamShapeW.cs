/*
 * Holds the dimensions and section properties of a W-shape beam as settable values, each preset so
 * that a new instance already describes one complete section with Type "W".
 */
using System;

namespace ShearConnectionsManager.Models
{
    public class BeamShapeW
    {
        public string Type { get; set; } = "W";

        /// <summary>
        /// The default designation matches the preset numbers below, but these are independent
        /// auto-properties, so changing the designation alone leaves every dimension as it was.
        /// </summary>
        public string BeamDesignation { get; set; } = "W12X26";

        /// <summary>
        /// beam depth
        /// </summary>
        public double Depth { get; set; } = 12.2d;

        /// <summary>
        /// beam web
        /// </summary>
        public double Tw { get; set; } = 0.23d;

        /// <summary>
        /// beam width
        /// </summary>
        public double Bf { get; set; } = 6.490d;

        /// <summary>
        /// beam flange
        /// </summary>
        public double Tf { get; set; } = 0.38d;

        public double Kdes { get; set; } = 0.68d;

        public double Ix { get; set; } = 204d;

        public double Sx { get; set; } = 33.4d;

        public double Zx { get; set; } = 37.2d;

        public double Rx { get; set; } = 5.17d;
    }
}
