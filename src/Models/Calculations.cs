/*
 * Carries the inputs, intermediate values and results of a shear-connection design as one mutable
 * record with no behavior of its own. Scalar properties hold single values such as factors,
 * strengths, geometry and limits, and every two-dimensional property is a 15 by 12 grid created
 * with the object. Other code fills the record; GraphServices.Graph7 reads P_Max,
 * DesignCheckRatio_Max and the six integer check values to draw the design summary. Unset doubles
 * and ints read as 0, and unset strings and Fastener read as null.
 */
using System.Linq;

namespace ShearConnectionsManager.Models
{
    public class Calculations
    {
        /// <summary>
        /// Has no default, so it reads null until assigned; comparisons against it must allow for
        /// that.
        /// </summary>
        public string ConnectionCondition { get; set; }

        #region Connection

        /// <summary>
        /// Like every scalar in this class it starts at 0, so a division by one of these before it
        /// is set gives infinity or NaN rather than throwing.
        /// </summary>
        public double BoltDiameter { get; set; }

        public double MinEdge { get; set; }

        public double WeldSize { get; set; }

        public double BeamWeldLength { get; set; }

        public double L { get; set; }

        public double S_boltGroup { get; set; }

        /// <summary>
        /// Graph7 divides this by the minimum design strength it is given to print the connection
        /// strength ratio; for example 40 over 50 prints 0.80 with a check mark, while 60 over 50
        /// prints 1.20 with a red X.
        /// </summary>
        public double P_Max { get; set; }

        /// <summary>
        /// Defaults to 0, so an unset value cannot be told apart from one that was set to 0.
        /// </summary>
        public int P_MaxIndex { get; set; }

        // bolt and weld group coefficients, by the ICR and elastic methods
        public double BoltsSupport_ICR_C { get; set; }

        public double BoltsSupport_Elastic_C { get; set; }

        public double BoltsBeam_ICR_C { get; set; }

        public double Bolts_Cprime { get; set; }

        public double WeldSupport_ICR_C { get; set; }

        public double WeldSupport_Elastic_C { get; set; }

        public double WeldBeam_ICR_C { get; set; }

        /// <summary>
        /// Like every grid here, this is allocated as 15 rows by 12 columns when the object is
        /// built and starts all zeros; valid indexes run 0 to 14 and 0 to 11, and anything outside
        /// throws IndexOutOfRangeException.
        /// </summary>
        public double[,] P { get; set; } = new double[15, 12];

        /// <summary>
        /// The support and beam grids from here down share P's 15 by 12 shape, so any index pair
        /// that is valid for P is valid for each of them.
        /// </summary>
        public double[,] ShearPerBoltSupport { get; set; } = new double[15, 12];

        public double[,] TensionPerBoltSupport { get; set; } = new double[15, 12];

        public double[,] ShearPerBoltBeam { get; set; } = new double[15, 12];

        public double[,] TensionPerBoltBeam { get; set; } = new double[15, 12];

        public double[,] BoltShearStressSupport { get; set; } = new double[15, 12];

        public double[,] BoltTensionStressSupport { get; set; } = new double[15, 12];

        public double[,] BoltShearStressBeam { get; set; } = new double[15, 12];

        public double[,] BoltTensionStressBeam { get; set; } = new double[15, 12];

        /// <summary>
        /// These are grids rather than scalars, so a different value can be stored for each index
        /// pair.
        /// </summary>
        public double[,] F_ntSupport { get; set; } = new double[15, 12];

        public double[,] F_nvSupport { get; set; } = new double[15, 12];

        public double[,] F_ntBeam { get; set; } = new double[15, 12];

        public double[,] F_nvBeam { get; set; } = new double[15, 12];

        /// <summary>
        /// Kept apart from the scalars Rn_boltRuptureSupport_Min and Rn_boltRuptureBeam_Min further
        /// down; this class never reduces the grid into them, so the two disagree until calculation
        /// code writes both.
        /// </summary>
        public double[,] Rn_boltRuptureSupport { get; set; } = new double[15, 12];

        public double[,] Rn_boltRuptureBeam { get; set; } = new double[15, 12];

        /// <summary>
        /// Each Phi_ property has an Omega_ partner with the same suffix, and all of them default
        /// to 0. In the usual LRFD and ASD use, a strength multiplied by an unset Phi gives 0 and a
        /// strength divided by an unset Omega gives infinity, so both must be assigned before use.
        /// </summary>
        public double Phi_boltRupture { get; set; }

        public double Omega_boltRupture { get; set; }

        public double Phi_connectorHoleBearing { get; set; }

        public double Omega_connectorHoleBearing { get; set; }

        public double Phi_connectorShearYielding { get; set; }

        public double Omega_connectorShearYielding { get; set; }

        public double Phi_connectorShearRupture { get; set; }

        public double Omega_connectorShearRupture { get; set; }

        public double Phi_connectorBlockShear { get; set; }

        public double Omega_connectorBlockShear { get; set; }

        public double Phi_beamHoleBearing { get; set; }

        public double Omega_beamHoleBearing { get; set; }

        public double Phi_beamShearYielding { get; set; }

        public double Omega_beamShearYielding { get; set; }

        public double Phi_beamShearRupture { get; set; }

        public double Omega_beamShearRupture { get; set; }

        public double Phi_beamBlockShear { get; set; }

        public double Omega_beamBlockShear { get; set; }

        public double Phi_beamFlexuralYielding { get; set; }

        public double Omega_beamFlexuralYielding { get; set; }

        public double Phi_beamFlexuralLocalBuckling { get; set; }

        public double Omega_beamFlexuralLocalBuckling { get; set; }

        public double Phi_weldShear { get; set; }

        public double Omega_weldShear { get; set; }

        public double Phi_plateCombinedBending { get; set; }

        public double Omega_plateCombinedBending { get; set; }

        public double Phi_plateCombinedShear { get; set; }

        public double Omega_plateCombinedShear { get; set; }

        public double Phi_connectorHoleTearout { get; set; }

        public double Omega_connectorHoleTearout { get; set; }

        /// <summary>
        /// Scalar minimum stored beside the per-cell grid above; nothing here keeps it in step with
        /// the grid.
        /// </summary>
        public double Rn_boltRuptureSupport_Min { get; set; }

        public double Rn_boltRuptureBeam_Min { get; set; }

        public double Rn_connectorHoleBearingSupport { get; set; }

        public double Rn_connectorHoleBearingBeam { get; set; }

        public double Rn_connectorShearYielding { get; set; }

        public double Rn_connectorShearRupture { get; set; }

        public double Rn_connectorBlockShear { get; set; }

        public double Rn_supportHoleBearing { get; set; }

        public double Rn_beamHoleBearing { get; set; }

        public double Rn_beamShearYielding { get; set; }

        public double Rn_beamShearRupture { get; set; }

        public double Rn_beamBlockShear { get; set; }

        public double Rn_beamFlexuralYielding { get; set; }

        public double Rn_beamFlexuralLocalBuckling { get; set; }

        public double Rn_plateFlexuralLocalBuckling { get; set; }

        public double Rn_weldShearSupport { get; set; }

        public double Rn_weldShearBeam { get; set; }

        /// <summary>
        /// A single maximum kept beside the Ratio_plateCombinedStresses grid below; the class does
        /// not compute it from that grid.
        /// </summary>
        public double Ratio_plateCombinedStresses_Max { get; set; }

        public double Rn_connectorHoleTearoutSupport { get; set; }

        public double Rn_connectorHoleTearoutBeam { get; set; }

        public double Ratio_twBeam_Min { get; set; }

        public double Ratio_twSupport_Min { get; set; }

        /// <summary>
        /// Graph7 prints this with two decimals and shows a red X only when it is above 1, so 0.95
        /// and exactly 1.00 get the green check while 1.02 fails.
        /// </summary>
        public double DesignCheckRatio_Max { get; set; }

        /// <summary>
        /// Each limit from here through TeeTw_Max is followed by a Ratio_ property with the
        /// matching suffix; neither is computed here, so both stay 0 until they are set.
        /// </summary>
        public double AngleThick_Min { get; set; }

        public double Ratio_angleThick_Min { get; set; }

        public double AngleWeld_Min { get; set; }

        public double Ratio_angleWeld_Min { get; set; }

        public double PlateThick_Min { get; set; }

        public double Ratio_plateThick_Min { get; set; }

        public double PlateThick_Max { get; set; }

        public double Ratio_plateThick_Max { get; set; }

        public double PlateWeld_Min { get; set; }

        public double Ratio_plateWeld_Min { get; set; }

        public double TeeWeld_Min { get; set; }

        public double Ratio_teeWeld_Min { get; set; }

        public double TeeBoltDiameter_Min { get; set; }

        public double Ratio_teeBoltDiameter_Min { get; set; }

        public double TeeTw_Max { get; set; }

        public double Ratio_teeTw_Max { get; set; }

        /// <summary>
        /// The ratio grids keep the same 15 by 12 shape as the force and strength grids above, so
        /// the same index pair addresses an entry in every one of them.
        /// </summary>
        public double[,] Ratio_boltRupture { get; set; } = new double[15, 12];

        public double[,] Ratio_connectorHoleBearing { get; set; } = new double[15, 12];

        public double[,] Ratio_connectorHoleTearout { get; set; } = new double[15, 12];

        public double[,] Ratio_connectorShearYielding { get; set; } = new double[15, 12];

        public double[,] Ratio_connectorShearRupture { get; set; } = new double[15, 12];

        public double[,] Ratio_connectorBlockShear { get; set; } = new double[15, 12];

        public double[,] Ratio_plateFlexuralLocalBuckling { get; set; } = new double[15, 12];

        public double[,] Ratio_supportHoleBearing { get; set; } = new double[15, 12];

        public double[,] Ratio_beamHoleBearing { get; set; } = new double[15, 12];

        public double[,] Ratio_beamShearYielding { get; set; } = new double[15, 12];

        public double[,] Ratio_beamShearRupture { get; set; } = new double[15, 12];

        public double[,] Ratio_beamBlockShear { get; set; } = new double[15, 12];

        public double[,] Ratio_beamFlexuralYielding { get; set; } = new double[15, 12];

        public double[,] Ratio_beamFlexuralLocalBuckling { get; set; } = new double[15, 12];

        public double[,] Ratio_weldShearSupport { get; set; } = new double[15, 12];

        public double[,] Ratio_weldShearBeam { get; set; } = new double[15, 12];

        public double[,] Ratio_plateCombinedStresses { get; set; } = new double[15, 12];
        #endregion

        #region Fastener
        /// <summary>
        /// A reference with no default, so it is null until assigned, and reading its members
        /// before then throws NullReferenceException.
        /// </summary>
        public Fasteners.Fasteners Fastener { get; set; }

        public double Ratio_b_Over_t_Max { get; set; }

        public double Factor254 { get; set; }

        public double F_nv_ShearConn { get; set; }
        #endregion

        #region Connector
        /// <summary>
        /// Has no default and reads null until set, unlike the numeric connector values below,
        /// which read 0.
        /// </summary>
        public string Connector { get; set; }

        public double ConnectorThickness { get; set; }

        public double ConnectorFy { get; set; }

        public double ConnectorFu { get; set; }

        public double ConnectorHorizontalEdge { get; set; }

        public double ConnectorVerticalEdge { get; set; }

        public double ConnectorEccToBeamCL { get; set; }

        public double ConnectorWidth { get; set; }

        public double ConnectorLengthWelded { get; set; }

        public double ConnectorLength { get; set; }

        /// <summary>
        /// Net distance from the edge of the hole to the edge of the
        /// adjacent hole or edge of the member in the direction of the force, in.
        /// </summary>
        public double Lc1 { get; set; }

        /// <summary>
        /// Net distance from the edge of the hole to the edge of the
        /// adjacent hole or edge of the member in the direction perpendicular to the force, in.
        /// </summary>
        public double Lc2 { get; set; }

        public double Lc3 { get; set; }

        public double Ag { get; set; }

        public double Anv { get; set; }

        public double AgBlock { get; set; }

        public double AnvBlock { get; set; }

        public double Ant { get; set; }

        public double Fcr_Local_plate { get; set; }

        public double S_plate { get; set; }
        #endregion

        #region Beam
        public double F { get; set; }

        public double K { get; set; }

        public double Fd { get; set; }

        public double Fcr_Local { get; set; }

        /// <summary>
        /// Unlike the other members of this region, this is a 15 by 12 grid, sized like P.
        /// </summary>
        public double[,] PlateMoment { get; set; } = new double[15, 12];

        /// <summary>
        /// This is the only scalar in the class with a non-zero default, so code that reads it gets
        /// 3.5 without setting it, whereas Fd starts at 0.
        /// </summary>
        public double Fd_plate { get; set; } = 3.5;

        public double Q { get; set; }

        public double Lc2_support { get; set; }

        public double Lc2_beam { get; set; }

        public double Lc3_beam { get; set; }

        public double Ag_beam { get; set; }

        public double Anv_beam { get; set; }

        public double Ag_beamBlock { get; set; }

        public double Anv_beamBlock { get; set; }

        public double Ant_beam { get; set; }

        public double EccentricityCopeTop { get; set; }

        public double EccentricityCopeBottom { get; set; }

        public double Ho { get; set; }

        public double H1 { get; set; }

        public double Inet { get; set; }

        public double Snet { get; set; }

        public double Znet { get; set; }

        /// <summary>
        /// Width-to-thickness ratio
        /// </summary>
        public double Lambda { get; set; }

        /// <summary>
        /// Pairs with Ratio_twBeam_Min above; the limit and its ratio are separate properties that
        /// are each set on their own.
        /// </summary>
        public double TwBeam_Min { get; set; }

        public double TwSupport_Min { get; set; }

        public double Mmax { get; set; }

        public double PlateMn { get; set; }

        public double PlateVn { get; set; }
        #endregion

        /// <summary>
        /// Graph7 adds this value and the next five integer checks, and it shows the geometric
        /// constraints as OK only when the total is exactly 0; all zeros gives OK, while setting
        /// one of them to 1 gives NG.
        /// </summary>
        public int ConnectorSupportCheck { get; set; }

        public int ConnectorWidthCheck { get; set; }

        public int ConnectorLengthCheck { get; set; }

        public int BeamSetbackCheck { get; set; }

        public int BeamTopCopeCheck { get; set; }

        public int BeamBottomCopeCheck { get; set; }

        public int StepIndex { get; set; }

        // For AISC Manual 15th Ed.

        public double Cb { get; set; }

        public double Lambda_p { get; set; }

        public double K1 { get; set; }

        public double BearingFactor { get; set; }

        public double WeldFactor { get; set; }

        public double WeldShelf_Min { get; set; }

        public double GrooveWeldSize_Min { get; set; }

        public double EffGrooveWeld { get; set; }

        public double EquivalentFilletSize { get; set; }

        public double Eff_B_HSS { get; set; }

        /// <summary>
        /// A separate property from Ratio_b_Over_t_Max in the fastener region; neither one updates
        /// the other.
        /// </summary>
        public double b_Over_t_Max { get; set; }

        public double Rn_HSS_PunchingShear { get; set; }

        /// <summary>
        /// Pairs with Ratio_tp_Max below, and both read 0 until they are assigned.
        /// </summary>
        public double tp_Max { get; set; }

        public double Ratio_tp_Max { get; set; }

        /// <summary>
        /// The HSS Phi and Omega pairs follow the same pattern as the connector and beam pairs
        /// above, and each defaults to 0.
        /// </summary>
        public double Phi_HSS_ShearYielding { get; set; }

        public double Omega_HSS_ShearYielding { get; set; }

        public double Phi_HSS_ShearRupture { get; set; }

        public double Omega_HSS_ShearRupture { get; set; }

        public double Rn_HSS_ShearYielding { get; set; }

        public double Rn_HSS_ShearRupture { get; set; }

        public double HSS_ColumnWidth { get; set; }

        public double HSS_ColumnDepth { get; set; }

        /// <summary>
        /// Per-cell ratios for the HSS checks, kept beside the scalar strengths
        /// Rn_HSS_PunchingShear, Rn_HSS_ShearYielding and Rn_HSS_ShearRupture.
        /// </summary>
        public double[,] Ratio_HSS_PunchingShear { get; set; } = new double[15, 12];

        public double[,] Ratio_HSS_ShearYielding { get; set; } = new double[15, 12];

        public double[,] Ratio_HSS_ShearRupture { get; set; } = new double[15, 12];
    }
}
