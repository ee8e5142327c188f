/*
 * Holds the unit system code, which defaults to "us", and seven unit label strings such as Kip and
 * Ksi that start null until they are assigned.
 */
namespace ShearConnectionsManager.Models
{
    public class UnitsVariables
    {
        public string Units { get; set; } = "us";
        public string Inches { get; set; }
        public string In2 { get; set; }
        public string In3 { get; set; }
        public string In4 { get; set; }
        public string Kip { get; set; }
        public string Ksi { get; set; }
        public string K_ft { get; set; }
    }
}
