using ShearConnectionsManager.Models;
using Xunit;

namespace ShearConnectionsManager.Tests
{
    /// <summary>
    /// Checks the instantaneous center and elastic coefficients against published values of the
    /// AISC Steel Construction Manual (E70 electrodes, load angle 0, inches).
    /// </summary>
    public class InstantaneousCenterTests
    {
        private static InstantaneousCenter.InstantaneousCenter Icr()
        {
            return new InstantaneousCenter.InstantaneousCenter("us", 0, 10);
        }

        #region Bolts

        [Fact]
        public void EccentricSupportBoltsOfTheDoubleAngleTakeTheTable7_6Coefficient()
        {
            ShearConnectionsModel model = new ShearConnectionsModel();
            model.Geometry.BoltRows = 6;
            model.Geometry.AngleLegOnSupportDim = 7.25;

            CalculationsServiceTests.Calculate(model);

            // ex = 7.25 - 1.25 = 6 in: 2 angles x C 3.55 x Fnv 54 ksi x Ab 0.7854 in²
            Assert.Equal(301.1, model.Calculations.Rn_boltRuptureSupport_Min, 0.5);
        }

        [Fact]
        public void IcrBoltsOneColumnMatchesTable7_6()
        {
            // Table 7-6: one column, s = 3 in, n = 6, ex = 6 in.
            Assert.Equal(3.55, Icr().ICR_Bolts(6, 1, 3, 3, 0.442, 120, 6, 0), 0.01);
        }

        [Fact]
        public void IcrBoltsConcentricLoadGivesTheBoltCount()
        {
            Assert.Equal(6.0, Icr().ICR_Bolts(3, 2, 3, 3, 0.442, 120, 0, 0));
        }

        [Fact]
        public void ElasticBoltsOneColumnOfFour()
        {
            // Ip = 45 in², top bolt: 0.25 P down and 6 x 4.5 / 45 = 0.60 P across, resultant
            // 0.65 P, so C = 1 / 0.65.
            Assert.Equal(1.54, Icr().Elastic_Bolts(4, 1, 3, 3, 0.442, 120, 6, 0), 0.01);
        }

        #endregion

        #region Welds

        /// <summary>
        /// Table 8-8: C-shaped weld, vertical line l = 10 in, returns k l at top and bottom, load
        /// at a l from the centroid. a = 0 is the concentric AISC 360 J2.4(b)(2) case.
        /// </summary>
        [Theory]
        [InlineData(0.0, 0.0, 1.86)]
        [InlineData(0.0, 0.2, 1.76)]
        [InlineData(0.0, 0.25, 1.66)]
        [InlineData(0.1, 0.0, 2.23)]
        [InlineData(0.1, 0.2, 2.18)]
        [InlineData(0.2, 0.0, 2.69)]
        [InlineData(0.2, 0.1, 2.78)]
        [InlineData(0.2, 0.25, 2.51)]
        public void IcrWeldMatchesTable8_8(double k, double a, double expected)
        {
            double l = 10;
            double kl = k * l;
            double xBar = (kl * kl / 2 + kl * kl / 2) / (kl + l + kl);
            Assert.Equal(expected, Icr().ICR_Weld(kl, l, kl, 0.25, 70, xBar + a * l, 0), 0.01);
        }

        #endregion
    }
}
