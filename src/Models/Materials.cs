/*
 * Holds yield and tensile strengths for support, beam, angle, plate and tee, together with the
 * beam modulus, bolt and weld choices and electrode strength, as defaults that callers may
 * overwrite.
 */
namespace ShearConnectionsManager.Models
{
    public class Materials
    {
        /// <summary>
        /// ThreadsExcluded has no initializer, so it starts false.
        /// </summary>
        public bool ThreadsExcluded { get; set; }
        public double SupportFy { get; set; } = 50;
        public double SupportFu { get; set; } = 65;
        public double BeamFy { get; set; } = 50;
        public double BeamFu { get; set; } = 65;
        public double BeamEs { get; set; } = 29000;
        public double AngleFy { get; set; } = 36;
        public double AngleFu { get; set; } = 58;
        public double PlateFy { get; set; } = 36;
        public double PlateFu { get; set; } = 58;
        public double TeeFy { get; set; } = 50;
        public double TeeFu { get; set; } = 65;
        /// <summary>
        /// Bolt diameter and weld size are kept as text such as 1" with an escaped quote, not as
        /// numbers.
        /// </summary>
        public string BoltDiameterString { get; set; } = "1\"";
        public string BoltMaterial { get; set; } = "A325";
        public string WeldSizeString { get; set; } = "1\"";
        public double ElectrodeStrength { get; set; } = 70;

    }
}
