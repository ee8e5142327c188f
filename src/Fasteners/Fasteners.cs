using System;
using System.Collections.Generic;
using System.Globalization;

namespace ShearConnectionsManager.Fasteners
{
    /// <summary>
    /// Bolt and weld tables of AISC 360 and CSA S16. Every value is returned in the model's units:
    /// "us" in, in², ksi; "si" cm, cm², MPa; "me" cm, cm², kg/cm².
    /// </summary>
    public class Fasteners
    {
        private readonly string _units;

        /// <summary>
        /// units is UnitsVariables.Units: "us", "si" or "me".
        /// </summary>
        public Fasteners(string units)
        {
            _units = units;
        }

        /// <summary>
        /// "AISC 360-16", "AISC 360-10" or "CSA S16-19"; set before the tables load.
        /// </summary>
        public string SteelCode { get; set; }

        #region Bolt
        public double Diameter { get; set; }

        public double Ab { get; set; }

        public double HoleDiameter { get; set; }

        public double Edge { get; set; }

        public double Fnt { get; set; }

        /// <summary>
        /// Nominal shear stress, threads included in the shear plane.
        /// </summary>
        public double Fnv { get; set; }

        /// <summary>
        /// Nominal shear stress, threads excluded from the shear plane.
        /// </summary>
        public double Fnv_X { get; set; }

        public double FuAnchor { get; set; }
        #endregion

        #region Weld
        public double WeldLegSize { get; set; }

        public double WeldSize_Min { get; set; }

        public double GrooveWeldSize_Min { get; set; }

        public double WeldShelf_Min { get; set; }
        #endregion

        #region Tables
        /// <summary>
        /// AISC 360 Table J3.2: Fnt, Fnv, Fnv_X and Fu, in ksi and in MPa.
        /// </summary>
        private static readonly Dictionary<string, double[]> BoltMaterialsKsi = new Dictionary<string, double[]>
        {
            { "A307", new double[] { 45, 27, 27, 60 } },
            { "A325", new double[] { 90, 54, 68, 120 } },
            { "A490", new double[] { 113, 68, 84, 150 } },
        };

        private static readonly Dictionary<string, double[]> BoltMaterialsMPa = new Dictionary<string, double[]>
        {
            { "A307", new double[] { 310, 188, 188, 414 } },
            { "A325", new double[] { 620, 372, 469, 827 } },
            { "A490", new double[] { 780, 469, 579, 1034 } },
        };

        /// <summary>
        /// AISC 360 Table J3.4 minimum edge distance: bolt diameter, edge (in); metric in mm.
        /// </summary>
        private static readonly Dictionary<double, double> EdgeInches = new Dictionary<double, double>
        {
            { 0.5, 0.75 }, { 0.625, 0.875 }, { 0.75, 1 }, { 0.875, 1.125 }, { 1, 1.25 }, { 1.125, 1.5 }, { 1.25, 1.625 },
        };

        private static readonly Dictionary<double, double> EdgeMillimetres = new Dictionary<double, double>
        {
            { 16, 22 }, { 20, 26 }, { 22, 28 }, { 24, 30 }, { 27, 34 }, { 30, 38 }, { 36, 46 },
        };

        /// <summary>
        /// Sets Fnt, Fnv, Fnv_X and FuAnchor for "A307", "A325" or "A490". Under CSA S16-19 clause
        /// 13.12 the shear and tension stresses follow from Fu.
        /// </summary>
        public void BoltMaterialTable(string boltMaterial)
        {
            double[] values;
            if (!(_units == "us" ? BoltMaterialsKsi : BoltMaterialsMPa).TryGetValue(boltMaterial, out values))
            {
                return;
            }

            double factor = _units == "me" ? 10.197 : 1;
            FuAnchor = values[3] * factor;
            if (SteelCode == "CSA S16-19")
            {
                Fnt = 0.75 * FuAnchor;
                Fnv = 0.42 * FuAnchor;
                Fnv_X = 0.60 * FuAnchor;
            }
            else
            {
                Fnt = values[0] * factor;
                Fnv = values[1] * factor;
                Fnv_X = values[2] * factor;
            }
        }

        /// <summary>
        /// Sets Diameter, Ab, HoleDiameter (standard hole, Table J3.3) and Edge (Table J3.4) from
        /// an inch string such as 3/4", 1" or 1-1/8", or a metric one such as M20.
        /// </summary>
        public void BoltDiameterTable(string boltDiameterString)
        {
            double d;
            if (boltDiameterString.StartsWith("M"))
            {
                if (!double.TryParse(boltDiameterString.Substring(1), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                {
                    return;
                }

                double edge;
                Diameter = d * MillimetreToModel();
                HoleDiameter = (d + (d <= 22 ? 2 : 3)) * MillimetreToModel();
                if (EdgeMillimetres.TryGetValue(d, out edge) || d > 36)
                {
                    Edge = (d > 36 ? 1.25 * d : edge) * MillimetreToModel();
                }
            }
            else
            {
                if (!TryParseInches(boltDiameterString, out d))
                {
                    return;
                }

                double edge;
                Diameter = d * InchToModel();
                HoleDiameter = (d + (d >= 1 && SteelCode != "AISC 360-10" ? 0.125 : 0.0625)) * InchToModel();
                if (EdgeInches.TryGetValue(d, out edge) || d > 1.25)
                {
                    Edge = (d > 1.25 ? 1.25 * d : edge) * InchToModel();
                }
            }

            Ab = Math.PI * Diameter * Diameter / 4;
        }

        /// <summary>
        /// Sets WeldLegSize from a string such as 1/4" or 6mm, and WeldShelf_Min, the flat width
        /// the fillet needs beside the part it joins: the leg plus 1/16 in (2 mm).
        /// </summary>
        public void WeldTable(string weldSizeString)
        {
            double leg;
            if (weldSizeString.EndsWith("mm"))
            {
                if (!double.TryParse(weldSizeString.Substring(0, weldSizeString.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out leg))
                {
                    return;
                }

                WeldLegSize = leg * MillimetreToModel();
                WeldShelf_Min = (leg + 2) * MillimetreToModel();
            }
            else if (TryParseInches(weldSizeString, out leg))
            {
                WeldLegSize = leg * InchToModel();
                WeldShelf_Min = (leg + 0.0625) * InchToModel();
            }
        }

        /// <summary>
        /// Sets WeldSize_Min, Table J2.4 minimum fillet weld size, from the thinner part joined.
        /// </summary>
        public void WeldLimitSize(double thickness)
        {
            if (_units == "us")
            {
                WeldSize_Min = thickness <= 0.25 ? 0.125 : thickness <= 0.5 ? 0.1875 : thickness <= 0.75 ? 0.25 : 0.3125;
            }
            else
            {
                double t = thickness * 10;
                WeldSize_Min = (t <= 6 ? 3 : t <= 13 ? 5 : t <= 19 ? 6 : 8) / 10.0;
            }
        }

        /// <summary>
        /// Sets GrooveWeldSize_Min, Table J2.3 minimum effective throat, from the thinner part
        /// joined.
        /// </summary>
        public void GrooveWeldLimitSize(double thickness)
        {
            if (_units == "us")
            {
                GrooveWeldSize_Min = thickness <= 0.25 ? 0.125 : thickness <= 0.5 ? 0.1875 : thickness <= 0.75 ? 0.25 :
                    thickness <= 1.5 ? 0.3125 : thickness <= 2.25 ? 0.375 : thickness <= 6 ? 0.5 : 0.625;
            }
            else
            {
                double t = thickness * 10;
                GrooveWeldSize_Min = (t <= 6 ? 3 : t <= 13 ? 5 : t <= 19 ? 6 : t <= 38 ? 8 : t <= 57 ? 10 : t <= 150 ? 13 : 16) / 10.0;
            }
        }
        #endregion

        #region Units
        private double InchToModel()
        {
            return _units == "us" ? 1 : 2.54;
        }

        private double MillimetreToModel()
        {
            return _units == "us" ? 1 / 25.4 : 0.1;
        }

        /// <summary>
        /// Reads 3/4", 1", 1-1/8" or 1 1/8" as inches.
        /// </summary>
        private static bool TryParseInches(string text, out double inches)
        {
            inches = 0;
            foreach (string part in text.Replace("\"", "").Trim().Split('-', ' '))
            {
                string[] fraction = part.Split('/');
                double numerator, denominator = 1;
                if (!double.TryParse(fraction[0], NumberStyles.Float, CultureInfo.InvariantCulture, out numerator) ||
                    (fraction.Length == 2 && !double.TryParse(fraction[1], NumberStyles.Float, CultureInfo.InvariantCulture, out denominator)))
                {
                    return false;
                }

                inches += numerator / denominator;
            }

            return true;
        }
        #endregion
    }
}
