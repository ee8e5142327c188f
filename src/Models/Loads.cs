/*
 * Holds load input with defaults: a "y" pre-combined flag with its single value, ASD as the design
 * method, separate dead, live, snow, wind and seismic loads, and 12-entry imported wind and
 * seismic arrays.
 */
namespace ShearConnectionsManager.Models
{
    public class Loads
    {
        public string PreCombined { get; set; } = "y";
        public string DesignMethod { get; set; } = "ASD";
        public double P_preCombined { get; set; } = 10;
        public double P_Dead { get; set; } = 10;
        public double P_RLive { get; set; } = 0;
        public double P_Live { get; set; } = 10;
        public double P_Snow { get; set; } = 0;
        public double P_Wind { get; set; } = 0;
        public double P_Seismic { get; set; } = 0;
        public double[] P_WindImport { get; set; } = new double[12];
        public double[] P_SeismicImport { get; set; } = new double[12];
    }
}
