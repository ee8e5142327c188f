/*
 * Holds design-criteria switches and code selections as strings with defaults; no logic runs here,
 * so the stored text reaches readers exactly as set.
 */
namespace ShearConnectionsManager.Models
{
    public class CriteriaVariables
    {
        /// <summary>
        /// Neglect flags are "n" strings rather than booleans, and this class does not check them;
        /// the six bolt flags and six weld flags cover the support and beam sides of the angle,
        /// plate and tee connections.
        /// </summary>
        public string NeglectBoltsEccSupportSingleAngle { get; set; } = "n";
        public string NeglectBoltsEccBeamSingleAngle { get; set; } = "n";
        public string NeglectBoltsEccSupportDoubleAngle { get; set; } = "n";
        public string NeglectBoltsEccBeamDoubleAngle { get; set; } = "n";
        public string NeglectBoltsEccBeamSinglePlate { get; set; } = "n";
        public string NeglectBoltsEccBeamTee { get; set; } = "n";

        public string NeglectWeldEccSupportSingleAngle { get; set; } = "n";
        public string NeglectWeldEccBeamSingleAngle { get; set; } = "n";
        public string NeglectWeldEccSupportDoubleAngle { get; set; } = "n";
        public string NeglectWeldEccBeamDoubleAngle { get; set; } = "n";
        public string NeglectWeldEccBeamSinglePlate { get; set; } = "n";
        public string NeglectWeldEccBeamTee { get; set; } = "n";

        /// <summary>
        /// Code names are plain text, and changing them has no effect inside this class.
        /// </summary>
        public string SteelCode { get; set; } = "AISC 360-16";
        public string CombinationsCode { get; set; } = "ASCE 7-10/16";
    }
}
