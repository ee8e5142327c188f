/*
 * Stores load-combination settings with defaults: a combinations object, a 14-entry label array,
 * two user-defined factor tables of fixed size and combination counts that each start at 1.
 */
namespace ShearConnectionsManager.Models
{
    public class CombinationsVariables
    {
        public string F1 { get; set; } = "0.5";

        public Combinations.Combinations CombDlg { get; set; } = new Combinations.Combinations();

        public string[] Combo { get; set; } = new string[14];
        /// <summary>
        /// 13 rows by 6 columns, while the factored table below has 12 rows.
        /// </summary>
        public double[,] ServiceFactors_UserDefined { get; set; } = new double[13, 6];
        public double[,] FactoredFactors_UserDefined { get; set; } = new double[12, 6];

        public int NumberOfFactoredCombs { get; set; } = 1;
        public int NumberOfServiceCombs { get; set; } = 1;
        public int NumberOfCombs { get; set; } = 1;
    }
}
