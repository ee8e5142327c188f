/*
 * Holds the editable geometry of a shear connection as mutable properties with defaults:
 * connection and support kind, beam setback and copes, bolt layout, weld lengths, and sizes for
 * angle, plate and tee parts. Choices such as connection type, coped flags and bolted or welded
 * sides are strings rather than enums, so no value is checked when it is set.
 */
using System;

namespace ShearConnectionsManager.Models
{
    public class Geometry
    {
        /// <summary>
        /// ThroughPlate is the only boolean here and has no initializer, so it starts false.
        /// </summary>
        public bool ThroughPlate { get; set; }
        public string ConnectionType { get; set; } = "Double-Angle";
        public string SupportType { get; set; } = "Beam-Web";
        /// <summary>
        /// Yes/no flags are strings such as "n" rather than bools, and nothing in this class limits
        /// them to two values.
        /// </summary>
        public string ConnOtherSideSupport { get; set; } = "n";
        public double BeamSetback { get; set; } = 0.5;
        public string BeamIsCopedTop { get; set; } = "n";
        /// <summary>
        /// Cope sizes keep their defaults of 6 and 2 even while the matching coped flag is "n".
        /// </summary>
        public double CopeLengthTop { get; set; } = 6;
        public double CopeHeightTop { get; set; } = 2;
        public string BeamIsCopedBottom { get; set; } = "n";
        public double CopeLengthBottom { get; set; } = 6;
        public double CopeHeightBottom { get; set; } = 2;
        public double AngleLegOnSupportDim { get; set; } = 4;
        public double AngleLegOnBeamDim { get; set; } = 3.5;
        public double AngleThickness { get; set; } = 0.375;
        public double AngleEccToBeamCL { get; set; } = 2;
        public double AngleLengthWelded { get; set; } = 9;
        public double AngleVerticalEdge { get; set; } = 1.25;
        public double AngleHorizontalEdge { get; set; } = 1.25;
        public string AngleLegOnSupportConn { get; set; } = "Bolted";
        public string AngleLegOnBeamConn { get; set; } = "Bolted";

        /// <summary>
        /// Bolt counts are ints, while the other dimensions are doubles; the defaults give 3 rows
        /// and 1 column at the beam.
        /// </summary>
        public int BoltRows { get; set; } = 3;
        public int BoltColumnsAtBeam { get; set; } = 1;

        public double BoltVerticalSpacing { get; set; } = 3;
        public double BoltHorSpacing { get; set; } = 3;
        /// <summary>
        /// The letter suffixes a, b and k are kept as they stand; all three weld values default to
        /// 3.
        /// </summary>
        public double WeldBeamTop_a { get; set; } = 3;
        public double WeldBeamBottom_b { get; set; } = 3;
        public double WeldSupportBottom_k { get; set; } = 3;
        /// <summary>
        /// The plate, angle and tee groups share the same defaults: eccentricity 2, welded length 9
        /// and edge distances 1.25.
        /// </summary>
        public double PlateWidth { get; set; } = 4;
        public double PlateThickness { get; set; } = 0.375;
        public double PlateEccToBeamCL { get; set; } = 2;
        public double PlateLengthWelded { get; set; } = 9;
        public double PlateVerticalEdge { get; set; } = 1.25;
        public double PlateHorizontalEdge { get; set; } = 1.25;
        public string PlateBeamConn { get; set; } = "Bolted";

        public double TeeEccToBeamCL { get; set; } = 2;
        public double TeeLengthWelded { get; set; } = 9;
        public double TeeVerticalEdge { get; set; } = 1.25;
        public double TeeHorizontalEdge { get; set; } = 1.25;
        public string TeeSupportConn { get; set; } = "Bolted";
        public string TeeBeamConn { get; set; } = "Bolted";
        public string BeamType { get; set; } = "W-Beam";
        public string ConnectingFace { get; set; } = "Short Face";
    }
}
