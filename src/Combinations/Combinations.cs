using System.Globalization;

namespace ShearConnectionsManager.Combinations
{
    /// <summary>
    /// Load-combination factor tables. Each row holds the factors of D, L, Lr, S, W and E, in that
    /// order; FactoredFactors has 12 rows (strength design), ServiceFactors 13 (allowable stress
    /// design).
    /// </summary>
    public class Combinations
    {
        public string CombinationsCode { get; set; }

        /// <summary>
        /// Kept as set; LoadCombinations always sets "n".
        /// </summary>
        public string SeismicProvisions { get; set; }

        /// <summary>
        /// The live-load factor, as text, that ASCE 7 lets the F1 rows take as 0.5.
        /// </summary>
        public string F1 { get; set; }

        public double[,] ServiceFactors_UserDefined { get; set; }

        public double[,] FactoredFactors_UserDefined { get; set; }

        public double[,] FactoredFactors { get; set; } = new double[12, 6];

        public double[,] ServiceFactors { get; set; } = new double[13, 6];

        /// <summary>
        /// Factored rows whose live-load factor is F1.
        /// </summary>
        private static readonly int[] F1Rows = { 3, 4, 7, 8, 9 };

        /// <summary>
        /// Fills both tables for CombinationsCode: ASCE 7-10 sections 2.3.2 and 2.4.1, each "or"
        /// written out as its own row.
        /// </summary>
        public void Populate()
        {
            if (CombinationsCode == "ASCE 7-10/16" || CombinationsCode == "ASCE 7-10")
            {
                FactoredFactors = new double[12, 6]
                {
                    { 1.4, 0, 0, 0, 0, 0 },
                    { 1.2, 1.6, 0.5, 0, 0, 0 },
                    { 1.2, 1.6, 0, 0.5, 0, 0 },
                    { 1.2, 0, 1.6, 0, 0, 0 },
                    { 1.2, 0, 0, 1.6, 0, 0 },
                    { 1.2, 0, 1.6, 0, 0.5, 0 },
                    { 1.2, 0, 0, 1.6, 0.5, 0 },
                    { 1.2, 0, 0.5, 0, 1.0, 0 },
                    { 1.2, 0, 0, 0.5, 1.0, 0 },
                    { 1.2, 0, 0, 0.2, 0, 1.0 },
                    { 0.9, 0, 0, 0, 1.0, 0 },
                    { 0.9, 0, 0, 0, 0, 1.0 },
                };
                ServiceFactors = new double[13, 6]
                {
                    { 1, 0, 0, 0, 0, 0 },
                    { 1, 1, 0, 0, 0, 0 },
                    { 1, 0, 1, 0, 0, 0 },
                    { 1, 0, 0, 1, 0, 0 },
                    { 1, 0.75, 0.75, 0, 0, 0 },
                    { 1, 0.75, 0, 0.75, 0, 0 },
                    { 1, 0, 0, 0, 0.6, 0 },
                    { 1, 0, 0, 0, 0, 0.7 },
                    { 1, 0.75, 0.75, 0, 0.45, 0 },
                    { 1, 0.75, 0, 0.75, 0.45, 0 },
                    { 1, 0.75, 0, 0.75, 0, 0.525 },
                    { 0.6, 0, 0, 0, 0.6, 0 },
                    { 0.6, 0, 0, 0, 0, 0.7 },
                };
            }
        }

        /// <summary>
        /// Puts F1 into the live-load column of the F1 rows or, for "User Defined", takes the user
        /// tables instead.
        /// </summary>
        public void AssignValues()
        {
            if (CombinationsCode == "User Defined")
            {
                ServiceFactors = ServiceFactors_UserDefined;
                FactoredFactors = FactoredFactors_UserDefined;
            }
            else
            {
                foreach (int row in F1Rows)
                {
                    FactoredFactors[row, 1] = double.Parse(F1, CultureInfo.InvariantCulture);
                }
            }
        }
    }
}
