/*
 * Checks bolt and weld values from the Fasteners tables. Some go through a full Calculate on a
 * default model, and others call Fasteners directly with a units string. Direct calls must set
 * SteelCode before the lookup, because the lookup reads it. The cases cover bolt area, hole size,
 * minimum edge distance and nominal shear stress in US and SI units, plus the minimum fillet and
 * groove weld sizes on each side of their table limits.
 */
using ShearConnectionsManager.Models;
using Xunit;

namespace ShearConnectionsManager.Tests
{
    public class FastenersTests
    {
        [Fact]
        public void BoltShearRuptureOfTheDefaultDoubleAngleWithoutEccentricityIsTwoPlanesOfThreeBolts()
        {
            ShearConnectionsModel model = new ShearConnectionsModel();
            // The product 2 x 3 x 54 x 0.7854 comes to 254.47 kips, which the assertion accepts to
            // one decimal place.
            model.CriteriaVariables.NeglectBoltsEccSupportDoubleAngle = "y";

            CalculationsServiceTests.Calculate(model);

            // 2 angles x 3 bolts x Fnv 54 ksi x Ab 0.7854 in² (1" A325-N)
            Assert.Equal(254.5, model.Calculations.Rn_boltRuptureSupport_Min, 1);
        }

        [Fact]
        public void ThreeQuarterInchA325UnderAisc36016ReadsTablesJ32J33J34()
        {
            ShearConnectionsModel model = new ShearConnectionsModel();
            // Only the diameter changes from the default. Ab = π x 0.75² / 4 = 0.4418 in², the
            // hole is 0.75 + 1/16 = 0.8125 in, and Fnv_X holds 68 ksi beside Fnv at 54 ksi.
            model.Materials.BoltDiameterString = "3/4\"";

            CalculationsServiceTests.Calculate(model);

            Fasteners.Fasteners fastener = model.Calculations.Fastener;
            Assert.Equal(0.4418, fastener.Ab, 4);
            Assert.Equal(0.8125, fastener.HoleDiameter, 4);
            Assert.Equal(1.0, model.Calculations.MinEdge, 4);
            Assert.Equal(54, fastener.Fnv, 4);
            Assert.Equal(68, fastener.Fnv_X, 4);
        }

        [Theory]
        [InlineData("AISC 360-16", "1\"", 1.125)]
        [InlineData("AISC 360-10", "1\"", 1.0625)]
        [InlineData("AISC 360-16", "1-1/8\"", 1.25)]
        [InlineData("AISC 360-16", "7/8\"", 0.9375)]
        public void StandardHoleFollowsTheSteelCode(string steelCode, string diameter, double hole)
        {
            // The initializer sets SteelCode before BoltDiameterTable runs, which is why the same
            // 1 in bolt gets a 1-1/8 in hole under 360-16 and a 1-1/16 in hole under 360-10. A 7/8
            // in bolt still gets 15/16 in under 360-16.
            Fasteners.Fasteners fastener = new Fasteners.Fasteners("us") { SteelCode = steelCode };

            fastener.BoltDiameterTable(diameter);

            Assert.Equal(hole, fastener.HoleDiameter, 4);
        }

        [Fact]
        public void MetricBoltInSiUnitsIsInCentimetresAndMegapascals()
        {
            ShearConnectionsModel model = new ShearConnectionsModel();
            model.UnitsVariables.Units = "si";
            model.Materials.BoltDiameterString = "M20";

            // In SI units the results are in centimetres and megapascals: an M20 bolt has a 2.0 cm
            // diameter, a 2.2 cm hole, a 2.6 cm minimum edge and an Fnv of 372 MPa.
            CalculationsServiceTests.Calculate(model);

            Assert.Equal(2.0, model.Calculations.BoltDiameter, 4);
            Assert.Equal(2.2, model.Calculations.Fastener.HoleDiameter, 4);
            Assert.Equal(2.6, model.Calculations.MinEdge, 4);
            Assert.Equal(372, model.Calculations.F_nv_ShearConn, 4);
        }

        [Fact]
        public void CsaShearStressIsPointFourTwoOfFu()
        {
            ShearConnectionsModel model = new ShearConnectionsModel();
            model.CriteriaVariables.SteelCode = "CSA S16-19";

            CalculationsServiceTests.Calculate(model);

            // 0.60 x 0.70 x 120 ksi
            Assert.Equal(50.4, model.Calculations.F_nv_ShearConn, 4);
        }

        /// <summary>
        /// Each pair sits on either side of a table limit. A 0.25 in part still takes 1/8 in while
        /// 0.26 in takes 3/16 in, and 0.75 in takes 1/4 in while 0.76 in takes 5/16 in, so the
        /// upper limit of each thickness range is inclusive.
        /// </summary>
        [Theory]
        [InlineData(0.25, 0.125)]
        [InlineData(0.26, 0.1875)]
        [InlineData(0.75, 0.25)]
        [InlineData(0.76, 0.3125)]
        public void MinimumFilletWeldFollowsTableJ24(double thickness, double weld)
        {
            Fasteners.Fasteners fastener = new Fasteners.Fasteners("us");

            fastener.WeldLimitSize(thickness);

            Assert.Equal(weld, fastener.WeldSize_Min, 4);
        }

        /// <summary>
        /// The US cases sit exactly on the upper limit of a range (0.5, 1.5, 2.25 and 6 in) or just
        /// past the last one, which checks that the limits are inclusive. The SI thicknesses and
        /// throats are in centimetres.
        /// </summary>
        [Theory]
        [InlineData("us", 0.5, 0.1875)]
        [InlineData("us", 1.5, 0.3125)]
        [InlineData("us", 2.25, 0.375)]
        [InlineData("us", 6, 0.5)]
        [InlineData("us", 6.5, 0.625)]
        [InlineData("si", 1.9, 0.6)]
        [InlineData("si", 15.1, 1.6)]
        public void MinimumGrooveWeldThroatFollowsTableJ23(string units, double thickness, double throat)
        {
            Fasteners.Fasteners fastener = new Fasteners.Fasteners(units);

            fastener.GrooveWeldLimitSize(thickness);

            Assert.Equal(throat, fastener.GrooveWeldSize_Min, 4);
        }
    }
}
