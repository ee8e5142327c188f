/*
 * Drives CalculationsService end to end on a default ShearConnectionsModel and changes only the
 * inputs each case needs. It then compares single values in Calculations with hand calculations
 * worked in the comments. The shared Calculate helper runs LoadCombinations and then Calcs on the
 * same instance, so every test reads its results from the model it built. The cases cover the
 * support end distance to the bottom hole, eccentric bolt bearing, and coped beam flexural
 * yielding and local buckling, including whether buckling strength is the same in SI units.
 */
using ShearConnectionsManager.Models;
using ShearConnectionsManager.Services;
using Xunit;

namespace ShearConnectionsManager.Tests
{
    public class CalculationsServiceTests
    {
        /// <summary>
        /// Combines the loads and runs the checks, as the main window does.
        /// </summary>
        internal static ShearConnectionsModel Calculate(ShearConnectionsModel model)
        {
            // A new service is created on each call. Results are written into the model passed in,
            // and that same reference is returned, so callers and the Fasteners and Combinations
            // tests can read it directly.
            CalculationsService calculationsService = new CalculationsService();
            calculationsService.LoadCombinations(model);
            calculationsService.Calcs(model);
            return model;
        }

        [Theory]
        [InlineData("Double-Angle")]
        [InlineData("Tee")]
        public void SupportEndDistanceIsMeasuredToTheEdgeOfTheBottomHole(string connectionType)
        {
            ShearConnectionsModel model = new ShearConnectionsModel();
            model.Geometry.ConnectionType = connectionType;
            model.Materials.BoltDiameterString = "3/4\"";
            model.Geometry.AngleEccToBeamCL = connectionType == "Tee" ? 2 : 0;
            model.Geometry.TeeEccToBeamCL = 0;
            model.Properties.Depth = 12;
            // With a 13/16 in hole for the 3/4 in bolt, 10.5 - 9 - 0.40625 = 1.09375, which
            // matches the asserted 1.094 to three places.
            model.Properties.Depth_support = 10.5;

            Calculate(model);

            // bottom bolt 12 / 2 + 3 = 9 in down; 10.5 - 9 - 13/16 / 2
            Assert.Equal(1.094, model.Calculations.Lc2_support, 3);
        }

        /// <summary>
        /// Bearing is summed row by row and scaled by C / n. The asserted total holds only if the
        /// end row, whose clear distance to the cut end differs from the interior spacing, is
        /// scaled by the same coefficient as the interior rows.
        /// </summary>
        [Fact]
        public void EccentricBeamBoltsReduceTheEndRowBearingToo()
        {
            ShearConnectionsModel model = new ShearConnectionsModel();
            model.Geometry.BoltRows = 6;
            model.Geometry.AngleLegOnBeamDim = 7.25;
            model.Geometry.AngleEccToBeamCL = 0;
            model.Properties.Depth = 24;

            Calculate(model);

            // Table 7-6: ex = 7.25 - 1.25 = 6 in, n = 6, C = 3.55. Interior rows: Lc = 3 - 1.125,
            // 1.2 x 1.875 x 0.37 x 65 = 54.11; end row: Lc = 12 - 7.5 - 0.5625 = 3.94 in, so
            // 2.4 x 1 x 0.37 x 65 = 57.72 governs. 3.55 / 6 x (5 x 54.11 + 57.72)
            Assert.Equal(194.2, model.Calculations.Rn_beamHoleBearing, 0.5);
        }

        [Fact]
        public void SlenderDoubleCopedBeamBucklesNoHigherThanItsPlasticMoment()
        {
            ShearConnectionsModel model = new ShearConnectionsModel();
            model.Geometry.BeamIsCopedTop = "y";
            model.Geometry.BeamIsCopedBottom = "y";
            // Only the web thickness differs from the default model; depth, copes and setback stay
            // at the values used in the worked comment below.
            model.Properties.Tw = 0.17;

            Calculate(model);

            // ho = 10.1 - 2 - 2 = 6.1 in; c ho / tw² = 1266 > 1.9 E / Fy, so elastic Fcr = 86.5 ksi
            // is capped by Fy Znet = 50 x 0.17 x 6.1² / 4 = 79.07 kip-in; e = 6 + 0.5 in
            Assert.Equal(12.16, model.Calculations.Rn_beamFlexuralLocalBuckling, 2);
        }

        /// <summary>
        /// Two top-cope cases with different web thicknesses under AISC 360-16 and one bottom-cope
        /// case under AISC 360-10 each reach a different buckling expression. Each of them must
        /// convert consistently.
        /// </summary>
        [Theory]
        [InlineData("AISC 360-16", "y", "n", 0.37)]
        [InlineData("AISC 360-16", "y", "n", 0.6)]
        [InlineData("AISC 360-10", "n", "y", 0.37)]
        public void CopedBeamLocalBucklingIsTheSameStrengthInSiUnits(string steelCode, string copedTop, string copedBottom, double tw)
        {
            ShearConnectionsModel us = new ShearConnectionsModel();
            ShearConnectionsModel si = new ShearConnectionsModel();
            // Inputs common to both models are set in one pass, so the two models differ only in
            // units and in the scaled dimensions below.
            foreach (ShearConnectionsModel model in new[] { us, si })
            {
                model.CriteriaVariables.SteelCode = steelCode;
                model.Geometry.BeamIsCopedTop = copedTop;
                model.Geometry.BeamIsCopedBottom = copedBottom;
                model.Properties.Tw = tw;
            }
            // Each SI input is a US value converted at 2.54 cm per inch and 6.894757 MPa per ksi.
            // The US model keeps its defaults, so the comparison holds only if those defaults
            // carry these inch and ksi values.
            si.UnitsVariables.Units = "si";
            si.Geometry.CopeLengthTop = 6 * 2.54;
            si.Geometry.CopeHeightTop = 2 * 2.54;
            si.Geometry.CopeLengthBottom = 6 * 2.54;
            si.Geometry.CopeHeightBottom = 2 * 2.54;
            si.Geometry.BeamSetback = 0.5 * 2.54;
            si.Properties.Depth = 10.1 * 2.54;
            si.Properties.Tw = tw * 2.54;
            si.Properties.Bf = 10 * 2.54;
            si.Properties.Tf = 0.615 * 2.54;
            si.Materials.BeamFy = 50 * 6.894757;
            si.Materials.BeamEs = 29000 * 6.894757;

            // One decimal place of tolerance in kN absorbs the rounding in the conversion factors.
            Calculate(us);
            Calculate(si);

            // 1 kip = 4.448222 kN
            Assert.Equal(us.Calculations.Rn_beamFlexuralLocalBuckling * 4.448222, si.Calculations.Rn_beamFlexuralLocalBuckling, 1);
        }

        [Fact]
        public void BeamCopedAtTheBottomOnlyYieldsOverTheDepthLeftAboveTheCope()
        {
            ShearConnectionsModel model = new ShearConnectionsModel();
            // Under AISC 360-10 a bottom-only cope is checked for yielding over the depth left
            // above it. With Snet = 4.046 in³ that gives 4.046 x 50 / 6.5 = 31.12 kips.
            model.CriteriaVariables.SteelCode = "AISC 360-10";
            model.Geometry.BeamIsCopedBottom = "y";

            Calculate(model);

            // ho = 10.1 - 2 = 8.1 in; Snet = 0.37 x 8.1² / 6 = 4.046 in³; e = 6 + 0.5 in
            Assert.Equal(31.12, model.Calculations.Rn_beamFlexuralYielding, 2);
        }

        [Fact]
        public void BeamCopedAtTheBottomOnlyHasNoLocalBucklingUnderAisc36016()
        {
            ShearConnectionsModel model = new ShearConnectionsModel();
            // SteelCode stays at its default, which the test name and the 360-10 case above treat
            // as AISC 360-16. The expected result is the fixed 10000 that the service reports here
            // instead of a computed strength.
            model.Geometry.BeamIsCopedBottom = "y";

            Calculate(model);

            Assert.Equal(10000, model.Calculations.Rn_beamFlexuralLocalBuckling);
        }
    }
}
