/*
 * Holds the dimensions and section properties of an HSS beam as settable values, each preset so
 * that a new instance already describes one complete section with Type "HSS".
 */
using System;

namespace ShearConnectionsManager.Models
{
    public class BeamShapeHSS
    {
        public string Type { get; set; } = "HSS";

        public string BeamDesignation { get; set; } = "HSS10X5X5/16";

        public double B_HSS_beam { get; set; } = 5d;

        public double Ht_HSS_beam { get; set; } = 10d;

        public double T_HSS_beam { get; set; } = 0.291d;

        public double Ix_HSS { get; set; } = 104d;

        public double Sx_HSS { get; set; } = 20.8d;

        public double Zx_HSS { get; set; } = 26d;

        public double Rx_HSS { get; set; } = 3.56d;
    }
}
