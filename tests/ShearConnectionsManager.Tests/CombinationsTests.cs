/*
 * Checks the load combinations that CalculationsService builds from unfactored loads. The cases
 * cover the governing LRFD result, the generated labels and counts for LRFD and ASD, and a
 * user-defined factor table that replaces the code combinations. Combinations are numbered from
 * index 1, so P_MaxIndex and the Combo labels share the same numbering.
 */
using ShearConnectionsManager.Models;
using ShearConnectionsManager.Services;
using Xunit;

namespace ShearConnectionsManager.Tests
{
    public class CombinationsTests
    {
        /// <summary>
        /// PreCombined "n" makes the service generate combinations instead of treating the loads as
        /// already factored. Only LoadCombinations runs, so no strength checks are computed.
        /// </summary>
        private static ShearConnectionsModel Combine(string designMethod)
        {
            ShearConnectionsModel model = new ShearConnectionsModel();
            model.Loads.DesignMethod = designMethod;
            model.Loads.PreCombined = "n";
            new CalculationsService().LoadCombinations(model);
            return model;
        }

        [Fact]
        public void GoverningLrfdCombinationIsDeadPlusLive()
        {
            ShearConnectionsModel model = new ShearConnectionsModel();
            model.Loads.DesignMethod = "LRFD";
            model.Loads.PreCombined = "n";
            model.Loads.P_Dead = 10;
            model.Loads.P_Live = 20;

            CalculationsServiceTests.Calculate(model);

            // 1.2 x 10 + 1.6 x 20
            Assert.Equal(44, model.Calculations.P_Max, 6);
            // Index 2 is the slot whose label is 1.2D+1.6L+0.5Lr in the label test below.
            Assert.Equal(2, model.Calculations.P_MaxIndex);
        }

        [Fact]
        public void LrfdLabelsFollowAsce7WithF1OnTheLiveLoad()
        {
            ShearConnectionsModel model = Combine("LRFD");

            Assert.Equal("1.2D+1.6L+0.5Lr", model.CombinationsVariables.Combo[2]);
            Assert.Equal("1.2D+0.5L+1.6Lr", model.CombinationsVariables.Combo[4]);
            // LRFD yields twelve combinations here, against thirteen for ASD in the next test.
            Assert.Equal(12, model.CombinationsVariables.NumberOfCombs);
        }

        [Fact]
        public void AsdLabelsFollowAsce7()
        {
            ShearConnectionsModel model = Combine("ASD");

            Assert.Equal("D+0.75L+0.75Lr+0.45W", model.CombinationsVariables.Combo[9]);
            Assert.Equal(13, model.CombinationsVariables.NumberOfCombs);
        }

        [Fact]
        public void UserDefinedTablesReplaceTheCode()
        {
            ShearConnectionsModel model = new ShearConnectionsModel();
            model.Loads.DesignMethod = "LRFD";
            model.Loads.PreCombined = "n";
            model.CriteriaVariables.CombinationsCode = "User Defined";
            // Row 0 puts 1.3 on dead load, and row 1 puts 1 on both dead and live. A factor of 1
            // is written without a coefficient, as in D+L. Rows left at zero are not counted,
            // which leaves two combinations.
            model.CombinationsVariables.FactoredFactors_UserDefined[0, 0] = 1.3;
            model.CombinationsVariables.FactoredFactors_UserDefined[1, 0] = 1;
            model.CombinationsVariables.FactoredFactors_UserDefined[1, 1] = 1;

            new CalculationsService().LoadCombinations(model);

            Assert.Equal("1.3D", model.CombinationsVariables.Combo[1]);
            Assert.Equal("D+L", model.CombinationsVariables.Combo[2]);
            Assert.Equal(2, model.CombinationsVariables.NumberOfCombs);
        }
    }
}
