/*
 * Holds seismic inputs as public fields rather than properties, each with a default.
 */
namespace ShearConnectionsManager.Models
{
    public class SeismicVariables
    {
        public double Sds = 0.75;
        public double OmegaZero = 3;
        public string SeismicProvisions = "n";
    }
}
