/*
 * Runs one full design check of a beam shear connection and writes every intermediate value and
 * result into the model's Calculations object. Control flows straight down the single method. It
 * builds a Fasteners lookup and classifies the connection as B-B, W-B, B-W or W-W. It copies the
 * chosen connector's geometry into generic Connector fields, then builds load combinations and
 * gets bolt and weld group coefficients from one InstantaneousCenter instance. It then computes a
 * nominal strength for each limit state, with 10000 wherever a check does not apply. Later
 * sections read fields that earlier ones wrote, so the section order has to be kept.
 */
using ShearConnectionsManager.Models;
using System;

namespace ShearConnectionsManager.Services
{
    public partial class CalculationsService
    {
        /// <summary>
        /// Takes the whole model, changes it in place and returns nothing. Units ("us", "si" or
        /// another code), SteelCode and DesignMethod ("LRFD" or anything else, which gets Omega
        /// factors) are read again and again to pick formulas. Every string flag is compared
        /// exactly, for example with "y", "n", "Bolted" or "Welded", so any other spelling or
        /// casing falls into the else branches. Besides Calculations, it also writes
        /// Properties.Tw_support for HSS supports in the weld-size section.
        /// </summary>
        public void Calcs(ShearConnectionsModel _shearConnectionsModel)
        {
            // A new Fasteners instance replaces any earlier one on each call, so lookups from a
            // previous run never carry over. It receives only the units code.
            _shearConnectionsModel.Calculations.Fastener = new Fasteners.Fasteners(_shearConnectionsModel.UnitsVariables.Units);

            // SteelCode is assigned to the new object before the table calls. GrooveWeldLimitSize
            // is passed t_HSS_support whatever the support type. Its GrooveWeldSize_Min is only
            // read later in branches that need a Tee whose flange is wider than HSS_ColumnWidth.
            _shearConnectionsModel.Calculations.Fastener.SteelCode = _shearConnectionsModel.CriteriaVariables.SteelCode;
            _shearConnectionsModel.Calculations.Fastener.BoltMaterialTable(_shearConnectionsModel.Materials.BoltMaterial);
            _shearConnectionsModel.Calculations.Fastener.BoltDiameterTable(_shearConnectionsModel.Materials.BoltDiameterString);
            _shearConnectionsModel.Calculations.Fastener.WeldTable(_shearConnectionsModel.Materials.WeldSizeString);
            _shearConnectionsModel.Calculations.Fastener.GrooveWeldLimitSize(_shearConnectionsModel.Properties.t_HSS_support);

            // These copy values out of the freshly built Fasteners object after the table calls
            // above. Moving the copies before those calls would read the object as the constructor
            // left it. BoltDiameter later feeds the tee bolt-diameter ratio, while most strength
            // formulas read Fastener.Diameter and Fastener.Edge directly.
            _shearConnectionsModel.Calculations.BoltDiameter = _shearConnectionsModel.Calculations.Fastener.Diameter;
            _shearConnectionsModel.Calculations.MinEdge = _shearConnectionsModel.Calculations.Fastener.Edge;

            // WeldSize is the fillet size that every weld formula below uses. GrooveWeldSize_Min
            // caps the effective groove weld for wide tees. WeldShelf_Min is the extra room that
            // the fit checks add for welded legs.
            _shearConnectionsModel.Calculations.WeldSize = _shearConnectionsModel.Calculations.Fastener.WeldLegSize;
            _shearConnectionsModel.Calculations.GrooveWeldSize_Min = _shearConnectionsModel.Calculations.Fastener.GrooveWeldSize_Min;
            _shearConnectionsModel.Calculations.WeldShelf_Min = _shearConnectionsModel.Calculations.Fastener.WeldShelf_Min;

            // Only A325 and A490 switch to Fnv_X when ThreadsExcluded is true. Every other bolt
            // material, and every bolt whose threads are not excluded, uses Fnv. The material
            // comparison is exact, so a name with other spacing or casing takes the Fnv path.
            // F_nv_ShearConn is the shear stress that every later bolt rupture, interaction and
            // plate-thickness formula reads.
            if (_shearConnectionsModel.Materials.ThreadsExcluded)
            {
                if (_shearConnectionsModel.Materials.BoltMaterial == "A325" || _shearConnectionsModel.Materials.BoltMaterial == "A490")
                {
                    _shearConnectionsModel.Calculations.F_nv_ShearConn = _shearConnectionsModel.Calculations.Fastener.Fnv_X;
                }
                else
                {
                    _shearConnectionsModel.Calculations.F_nv_ShearConn = _shearConnectionsModel.Calculations.Fastener.Fnv;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.F_nv_ShearConn = _shearConnectionsModel.Calculations.Fastener.Fnv;
            }

            //Conversion Factor to Metric from Imperial
            if (_shearConnectionsModel.UnitsVariables.Units == "us")
            {
                // With "us" lengths stay in inches. With any other units code 2.54 (centimetres
                // per inch) scales inch-based limits. For example 3.5 × Factor254 becomes 8.89,
                // and Factor254 / 16 becomes about 0.159 instead of 0.0625.
                _shearConnectionsModel.Calculations.Factor254 = 1.0;
            }
            else
            {
                _shearConnectionsModel.Calculations.Factor254 = 25.4 / 10.0;
            }

            #region Connection Condition                                                 
            //Connection Condition Designation
            if ((_shearConnectionsModel.Geometry.SupportType != "HSS-Column") && (_shearConnectionsModel.Geometry.SupportType != "HSS-Beam"))
            {
                // The first letter is the support side and the second the beam side, so W-B means
                // welded to the support and bolted to the beam. The branches are tried in order
                // and the first match wins. A Single-Plate has no support-side setting in these
                // tests, so it only ever reaches W-B or W-W. If no pattern matches, for example
                // with an unrecognised connection type, ConnectionCondition keeps the value it
                // held before this call.
                if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") && (_shearConnectionsModel.Geometry.AngleLegOnSupportConn == "Bolted") && (_shearConnectionsModel.Geometry.AngleLegOnBeamConn == "Bolted") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle") && (_shearConnectionsModel.Geometry.AngleLegOnSupportConn == "Bolted") && (_shearConnectionsModel.Geometry.AngleLegOnBeamConn == "Bolted") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Tee") && (_shearConnectionsModel.Geometry.TeeSupportConn == "Bolted") && (_shearConnectionsModel.Geometry.TeeBeamConn == "Bolted"))
                {
                    _shearConnectionsModel.Calculations.ConnectionCondition = "B-B";
                }
                else if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") && (_shearConnectionsModel.Geometry.AngleLegOnSupportConn == "Welded") && (_shearConnectionsModel.Geometry.AngleLegOnBeamConn == "Bolted") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle") && (_shearConnectionsModel.Geometry.AngleLegOnSupportConn == "Welded") && (_shearConnectionsModel.Geometry.AngleLegOnBeamConn == "Bolted") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Geometry.PlateBeamConn == "Bolted") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Tee") && (_shearConnectionsModel.Geometry.TeeSupportConn == "Welded") && (_shearConnectionsModel.Geometry.TeeBeamConn == "Bolted"))
                {
                    _shearConnectionsModel.Calculations.ConnectionCondition = "W-B";
                }
                else if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") && (_shearConnectionsModel.Geometry.AngleLegOnSupportConn == "Bolted") && (_shearConnectionsModel.Geometry.AngleLegOnBeamConn == "Welded") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle") && (_shearConnectionsModel.Geometry.AngleLegOnSupportConn == "Bolted") && (_shearConnectionsModel.Geometry.AngleLegOnBeamConn == "Welded") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Tee") && (_shearConnectionsModel.Geometry.TeeSupportConn == "Bolted") && (_shearConnectionsModel.Geometry.TeeBeamConn == "Welded"))
                {
                    _shearConnectionsModel.Calculations.ConnectionCondition = "B-W";
                }
                else if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") && (_shearConnectionsModel.Geometry.AngleLegOnSupportConn == "Welded") && (_shearConnectionsModel.Geometry.AngleLegOnBeamConn == "Welded") ||
                            (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle") && (_shearConnectionsModel.Geometry.AngleLegOnSupportConn == "Welded") && (_shearConnectionsModel.Geometry.AngleLegOnBeamConn == "Welded") ||
                            (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Geometry.PlateBeamConn == "Welded") ||
                            (_shearConnectionsModel.Geometry.ConnectionType == "Tee") && (_shearConnectionsModel.Geometry.TeeSupportConn == "Welded") && (_shearConnectionsModel.Geometry.TeeBeamConn == "Welded"))
                {
                    _shearConnectionsModel.Calculations.ConnectionCondition = "W-W";
                }
            }
            else
            {
                // An HSS support is always treated as welded, so only the beam-side setting
                // chooses between W-B and W-W. AngleLegOnSupportConn and TeeSupportConn are not
                // read on this path. As above, an unmatched pattern leaves ConnectionCondition
                // unchanged.
                if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") && (_shearConnectionsModel.Geometry.AngleLegOnBeamConn == "Bolted") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle") && (_shearConnectionsModel.Geometry.AngleLegOnBeamConn == "Bolted") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Geometry.PlateBeamConn == "Bolted") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Tee") && (_shearConnectionsModel.Geometry.TeeBeamConn == "Bolted"))
                {
                    _shearConnectionsModel.Calculations.ConnectionCondition = "W-B";
                }
                else if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") && (_shearConnectionsModel.Geometry.AngleLegOnBeamConn == "Welded") ||
                            (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle") && (_shearConnectionsModel.Geometry.AngleLegOnBeamConn == "Welded") ||
                            (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Geometry.PlateBeamConn == "Welded") ||
                            (_shearConnectionsModel.Geometry.ConnectionType == "Tee") && (_shearConnectionsModel.Geometry.TeeBeamConn == "Welded"))
                {
                    _shearConnectionsModel.Calculations.ConnectionCondition = "W-W";
                }
            }
            #endregion

            #region Connector Variables
            // Most checks below read these generic Connector fields instead of the angle, plate or
            // tee fields, which lets one formula serve every connection type. Any ConnectionType
            // other than the two angle types and Single-Plate falls into the Tee branch. The angle
            // branch covers both single and double angles, and doubling for two angles happens
            // later, inside each strength section.
            if (((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") || (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")))
            {
                _shearConnectionsModel.Calculations.Connector = "Angle";
                _shearConnectionsModel.Calculations.ConnectorThickness = _shearConnectionsModel.Geometry.AngleThickness;
                _shearConnectionsModel.Calculations.ConnectorFy = _shearConnectionsModel.Materials.AngleFy;
                _shearConnectionsModel.Calculations.ConnectorFu = _shearConnectionsModel.Materials.AngleFu;
                _shearConnectionsModel.Calculations.ConnectorHorizontalEdge = _shearConnectionsModel.Geometry.AngleHorizontalEdge;
                _shearConnectionsModel.Calculations.ConnectorVerticalEdge = _shearConnectionsModel.Geometry.AngleVerticalEdge;
                _shearConnectionsModel.Calculations.ConnectorEccToBeamCL = _shearConnectionsModel.Geometry.AngleEccToBeamCL;
                _shearConnectionsModel.Calculations.ConnectorWidth = _shearConnectionsModel.Geometry.AngleLegOnBeamDim;
                _shearConnectionsModel.Calculations.ConnectorLengthWelded = _shearConnectionsModel.Geometry.AngleLengthWelded;
            }
            else if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
            {
                _shearConnectionsModel.Calculations.Connector = "Plate";
                _shearConnectionsModel.Calculations.ConnectorThickness = _shearConnectionsModel.Geometry.PlateThickness;
                _shearConnectionsModel.Calculations.ConnectorFy = _shearConnectionsModel.Materials.PlateFy;
                _shearConnectionsModel.Calculations.ConnectorFu = _shearConnectionsModel.Materials.PlateFu;
                _shearConnectionsModel.Calculations.ConnectorHorizontalEdge = _shearConnectionsModel.Geometry.PlateHorizontalEdge;
                _shearConnectionsModel.Calculations.ConnectorVerticalEdge = _shearConnectionsModel.Geometry.PlateVerticalEdge;
                _shearConnectionsModel.Calculations.ConnectorEccToBeamCL = _shearConnectionsModel.Geometry.PlateEccToBeamCL;
                _shearConnectionsModel.Calculations.ConnectorWidth = _shearConnectionsModel.Geometry.PlateWidth;
                _shearConnectionsModel.Calculations.ConnectorLengthWelded = _shearConnectionsModel.Geometry.PlateLengthWelded;
            }
            else
            {
                _shearConnectionsModel.Calculations.Connector = "Tee";
                // For a tee the connector thickness is the stem thickness Tw_tee and the width is
                // the tee depth, so the beam-side checks work on the stem. The support-side hole
                // bearing later uses the flange thickness Tf_tee and TeeFu instead of these
                // generic fields.
                _shearConnectionsModel.Calculations.ConnectorThickness = _shearConnectionsModel.Properties.Tw_tee;
                _shearConnectionsModel.Calculations.ConnectorFy = _shearConnectionsModel.Materials.TeeFy;
                _shearConnectionsModel.Calculations.ConnectorFu = _shearConnectionsModel.Materials.TeeFu;
                _shearConnectionsModel.Calculations.ConnectorHorizontalEdge = _shearConnectionsModel.Geometry.TeeHorizontalEdge;
                _shearConnectionsModel.Calculations.ConnectorVerticalEdge = _shearConnectionsModel.Geometry.TeeVerticalEdge;
                _shearConnectionsModel.Calculations.ConnectorEccToBeamCL = _shearConnectionsModel.Geometry.TeeEccToBeamCL;
                _shearConnectionsModel.Calculations.ConnectorWidth = _shearConnectionsModel.Properties.Depth_tee;
                _shearConnectionsModel.Calculations.ConnectorLengthWelded = _shearConnectionsModel.Geometry.TeeLengthWelded;
            }

            // With any bolted leg the connector length is the bolt span plus two vertical edges.
            // For example, 3 rows at 3 with 1.25 edges gives 2 × 3 + 2 × 1.25 = 8.5. For W-W there
            // is no bolt pattern, so the entered welded length is used.
            if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
            {
                _shearConnectionsModel.Calculations.ConnectorLength = (_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Calculations.ConnectorVerticalEdge;
            }
            else
            {
                // For W-W this length drives connector shear yielding and the weld strengths. The
                // bolt-based connector checks below (hole bearing, net shear rupture, block shear)
                // are set to 10000 for W-W.
                _shearConnectionsModel.Calculations.ConnectorLength = _shearConnectionsModel.Calculations.ConnectorLengthWelded;
            }

            // The face the beam frames into decides which HSS dimension counts as the width the
            // connector sees. "Short Face" takes b as the width and any other value takes Ht.
            // HSS_ColumnWidth later feeds the tee flange fit, wide-tee welds, through-plate weld
            // sharing and HSS wall slenderness.
            if (_shearConnectionsModel.Geometry.ConnectingFace == "Short Face")
            {
                _shearConnectionsModel.Calculations.HSS_ColumnWidth = _shearConnectionsModel.Properties.b_HSS_support;
                _shearConnectionsModel.Calculations.HSS_ColumnDepth = _shearConnectionsModel.Properties.Ht_HSS_support;
            }
            else
            {
                _shearConnectionsModel.Calculations.HSS_ColumnWidth = _shearConnectionsModel.Properties.Ht_HSS_support;
                _shearConnectionsModel.Calculations.HSS_ColumnDepth = _shearConnectionsModel.Properties.b_HSS_support;
            }
            #endregion

            #region Load Combinations
            // P is indexed [combination row, step]. Row 0 holds the precombined load, but only its
            // cell [0,0] is set here. P_Max restarts at 0, so it only rises for a positive load.
            // P_MaxIndex and StepIndex are written only when a strictly larger value appears, so
            // the first of any tied maxima is kept. If no cell exceeds 0, both indices keep the
            // values they held before this call.
            _shearConnectionsModel.Calculations.P_Max = 0;
            _shearConnectionsModel.Calculations.P[0, 0] = _shearConnectionsModel.Loads.P_preCombined;

            // The outer loop walks the 12 steps of imported wind and seismic values, so
            // P_WindImport and P_SeismicImport need at least 12 entries. Dead, live, roof live and
            // snow loads are the same at every step; only the wind and seismic terms change with
            // i.
            for (int i = 0; i < 12; i++)
            {
                if (_shearConnectionsModel.Loads.DesignMethod == "LRFD")
                {
                    // Under LRFD, P rows 1 to 12 are filled from FactoredFactors rows 0 to 11. The
                    // other method also fills row 13 from ServiceFactors, so ServiceFactors needs
                    // 13 rows. Each factor row holds six multipliers in the order dead, live, roof
                    // live, snow, wind, seismic.
                    for (int j = 1; j < 13; j++)
                    {
                        // Example: factors 1.2, 1.6, 0, 0, 0, 0 with P_Dead 10 and P_Live 15 give
                        // 1.2 × 10 + 1.6 × 15 = 36. Since wind and seismic have zero factors, that
                        // row holds 36 at every step.
                        _shearConnectionsModel.Calculations.P[j, i] =
                            _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 0] * _shearConnectionsModel.Loads.P_Dead +
                            _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 1] * _shearConnectionsModel.Loads.P_Live +
                            _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 2] * _shearConnectionsModel.Loads.P_RLive +
                            _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 3] * _shearConnectionsModel.Loads.P_Snow +
                            _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 4] * _shearConnectionsModel.Loads.P_WindImport[i] +
                            _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 5] * _shearConnectionsModel.Loads.P_SeismicImport[i];

                        if (_shearConnectionsModel.Calculations.P[j, i] > _shearConnectionsModel.Calculations.P_Max)
                        {
                            _shearConnectionsModel.Calculations.P_Max = _shearConnectionsModel.Calculations.P[j, i];
                            _shearConnectionsModel.Calculations.P_MaxIndex = j;
                            _shearConnectionsModel.Calculations.StepIndex = i;
                        }
                    }
                }
                else
                {
                    // ServiceFactors rows 0 to 12 map to P rows 1 to 13. The same strict-greater
                    // tracking of P_Max and its two indices applies as in the LRFD branch.
                    for (int j = 1; j < 14; j++)
                    {
                        _shearConnectionsModel.Calculations.P[j, i] =
                            _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 0] * _shearConnectionsModel.Loads.P_Dead +
                            _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 1] * _shearConnectionsModel.Loads.P_Live +
                            _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 2] * _shearConnectionsModel.Loads.P_RLive +
                            _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 3] * _shearConnectionsModel.Loads.P_Snow +
                            _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 4] * _shearConnectionsModel.Loads.P_WindImport[i] +
                            _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 5] * _shearConnectionsModel.Loads.P_SeismicImport[i];

                        if (_shearConnectionsModel.Calculations.P[j, i] > _shearConnectionsModel.Calculations.P_Max)
                        {
                            _shearConnectionsModel.Calculations.P_Max = _shearConnectionsModel.Calculations.P[j, i];
                            _shearConnectionsModel.Calculations.P_MaxIndex = j;
                            _shearConnectionsModel.Calculations.StepIndex = i;
                        }
                    }
                }
            }
            // For precombined loads the combination search is overridden. P_Max becomes P[0,0] and
            // both indices point at row 0, step 0, even when a combined row held a larger value.
            if (_shearConnectionsModel.Loads.PreCombined == "y")
            {
                _shearConnectionsModel.Calculations.P_Max = _shearConnectionsModel.Calculations.P[0, 0];
                _shearConnectionsModel.Calculations.P_MaxIndex = 0;
                _shearConnectionsModel.Calculations.StepIndex = 0;
            }
            #endregion

            // One InstantaneousCenter instance serves every bolt and weld group call below. Cprime
            // is read from it right after each single-plate ICR_Bolts call, so the value taken is
            // whatever the object holds right after that call.
            InstantaneousCenter.InstantaneousCenter icr = new InstantaneousCenter.InstantaneousCenter(_shearConnectionsModel.UnitsVariables.Units, 0, _shearConnectionsModel.Calculations.P[0, 0]);

            #region Instantaneous Center of Rotation
            // Support-side bolt coefficients are needed only when the support leg is bolted. A
            // Single-Plate never reaches B-B or B-W, and a Tee always takes the first branch. So
            // the ICR branch below only runs for angles, which is why it reads the angle leg
            // dimension directly.
            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "B-W"))
            {
                if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") && (_shearConnectionsModel.CriteriaVariables.NeglectBoltsEccSupportSingleAngle == "y") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle") && (_shearConnectionsModel.CriteriaVariables.NeglectBoltsEccSupportDoubleAngle == "y") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Tee"))
                {
                    // Neglecting eccentricity sets the coefficient to the bolt count. The
                    // efficiency BoltsSupport_ICR_C / BoltRows used later then equals 1, and every
                    // bolt counts at full strength.
                    _shearConnectionsModel.Calculations.BoltsSupport_ICR_C = _shearConnectionsModel.Geometry.BoltRows;
                    _shearConnectionsModel.Calculations.BoltsSupport_Elastic_C = _shearConnectionsModel.Geometry.BoltRows;
                }
                else
                {
                    // The group is a single column (second argument 1). Its eccentricity is the
                    // support leg length minus the horizontal edge: a 4 in leg with a 1.25 edge
                    // gives 2.75. Ab and FuAnchor come from the Fasteners lookup.
                    _shearConnectionsModel.Calculations.BoltsSupport_ICR_C = icr.ICR_Bolts(_shearConnectionsModel.Geometry.BoltRows, 1, _shearConnectionsModel.Geometry.BoltVerticalSpacing,
                        _shearConnectionsModel.Geometry.BoltHorSpacing, _shearConnectionsModel.Calculations.Fastener.Ab, _shearConnectionsModel.Calculations.Fastener.FuAnchor,
                        _shearConnectionsModel.Geometry.AngleLegOnSupportDim - _shearConnectionsModel.Geometry.AngleHorizontalEdge, 0);
                    // The elastic-method coefficient gets exactly the same arguments, so the two
                    // results differ only by method. The strength formulas below read the ICR
                    // value.
                    _shearConnectionsModel.Calculations.BoltsSupport_Elastic_C = icr.Elastic_Bolts(_shearConnectionsModel.Geometry.BoltRows, 1, _shearConnectionsModel.Geometry.BoltVerticalSpacing,
                        _shearConnectionsModel.Geometry.BoltHorSpacing, _shearConnectionsModel.Calculations.Fastener.Ab, _shearConnectionsModel.Calculations.Fastener.FuAnchor,
                        _shearConnectionsModel.Geometry.AngleLegOnSupportDim - _shearConnectionsModel.Geometry.AngleHorizontalEdge, 0);
                }
            }
            else
            {
                // supportWeldCentroidX and supportWeldCentroidY are centroid-type terms for a weld
                // group of two horizontal returns of length 2*WeldSize plus a vertical length,
                // taken about each axis. Both are divided by the total weld length. Example:
                // WeldSize 0.25, length 8, k 0: supportWeldCentroidX = (0.25/2)/(0.5+8) ≈ 0.0147,
                // supportWeldCentroidY = (0.5*8 + 32)/8.5 ≈ 4.235.
                double supportWeldCentroidX = (Math.Pow(2 * _shearConnectionsModel.Calculations.WeldSize, 2) / 2 + Math.Pow(_shearConnectionsModel.Geometry.WeldSupportBottom_k, 2) / 2) /
                    (2 * _shearConnectionsModel.Calculations.WeldSize + _shearConnectionsModel.Calculations.ConnectorLengthWelded + _shearConnectionsModel.Geometry.WeldSupportBottom_k);
                double supportWeldCentroidY = (2 * _shearConnectionsModel.Calculations.WeldSize * _shearConnectionsModel.Calculations.ConnectorLengthWelded + Math.Pow(_shearConnectionsModel.Calculations.ConnectorLengthWelded, 2) / 2) /
                    (2 * _shearConnectionsModel.Calculations.WeldSize + _shearConnectionsModel.Calculations.ConnectorLengthWelded + _shearConnectionsModel.Geometry.WeldSupportBottom_k);

                // Tee support welds are always treated as concentric, as are angle welds whose
                // neglect flag is "y". Every other case takes the else branch, which passes
                // AngleLegOnSupportDim and AngleLengthWelded.
                if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") && (_shearConnectionsModel.CriteriaVariables.NeglectWeldEccSupportSingleAngle == "y") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle") && (_shearConnectionsModel.CriteriaVariables.NeglectWeldEccSupportDoubleAngle == "y") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Tee"))
                {
                    // The concentric case passes the computed supportWeldCentroidX and
                    // supportWeldCentroidY as the last two arguments, while the eccentric case below
                    // passes the leg dimension and the welded angle length in those positions.
                    _shearConnectionsModel.Calculations.WeldSupport_ICR_C = icr.ICR_Weld(2 * _shearConnectionsModel.Calculations.WeldSize, _shearConnectionsModel.Calculations.ConnectorLengthWelded,
                         _shearConnectionsModel.Geometry.WeldSupportBottom_k, _shearConnectionsModel.Calculations.WeldSize, _shearConnectionsModel.Materials.ElectrodeStrength, supportWeldCentroidX, supportWeldCentroidY);
                    // Elastic_Weld gets the same arguments as the ICR_Weld call just above, so the
                    // two support-weld coefficients describe one weld group.
                    _shearConnectionsModel.Calculations.WeldSupport_Elastic_C = icr.Elastic_Weld(2 * _shearConnectionsModel.Calculations.WeldSize, _shearConnectionsModel.Calculations.ConnectorLengthWelded,
                        _shearConnectionsModel.Geometry.WeldSupportBottom_k, _shearConnectionsModel.Calculations.WeldSize, _shearConnectionsModel.Materials.ElectrodeStrength, supportWeldCentroidX, supportWeldCentroidY);

                }
                else
                {
                    _shearConnectionsModel.Calculations.WeldSupport_ICR_C = icr.ICR_Weld(2 * _shearConnectionsModel.Calculations.WeldSize, _shearConnectionsModel.Geometry.AngleLengthWelded,
                          _shearConnectionsModel.Geometry.WeldSupportBottom_k, _shearConnectionsModel.Calculations.WeldSize, _shearConnectionsModel.Materials.ElectrodeStrength,
                         _shearConnectionsModel.Geometry.AngleLegOnSupportDim, _shearConnectionsModel.Geometry.AngleLengthWelded);
                    _shearConnectionsModel.Calculations.WeldSupport_Elastic_C = icr.Elastic_Weld(2 * _shearConnectionsModel.Calculations.WeldSize, _shearConnectionsModel.Geometry.AngleLengthWelded, _shearConnectionsModel.Geometry.WeldSupportBottom_k,
                        _shearConnectionsModel.Calculations.WeldSize, _shearConnectionsModel.Materials.ElectrodeStrength, _shearConnectionsModel.Geometry.AngleLegOnSupportDim, _shearConnectionsModel.Geometry.AngleLengthWelded);
                }
            }

            // Beam-side coefficients apply when the beam leg is bolted. A neglect flag of "y" for
            // the active connection type replaces the ICR coefficient by the total bolt count, so
            // the efficiency computed later is exactly 1.
            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
            {
                if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") && (_shearConnectionsModel.CriteriaVariables.NeglectBoltsEccBeamSingleAngle == "y") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle") && (_shearConnectionsModel.CriteriaVariables.NeglectBoltsEccBeamDoubleAngle == "y") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.CriteriaVariables.NeglectBoltsEccBeamSinglePlate == "y") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Tee") && (_shearConnectionsModel.CriteriaVariables.NeglectBoltsEccBeamTee == "y"))
                {
                    // Example: 3 rows in 2 columns gives 6, and BoltsBeam_ICR_C / (rows × columns)
                    // later works out to 1.
                    _shearConnectionsModel.Calculations.BoltsBeam_ICR_C = _shearConnectionsModel.Geometry.BoltRows * _shearConnectionsModel.Geometry.BoltColumnsAtBeam;
                }
                else if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Tee"))
                {
                    // Angles and tees use an eccentricity equal to the beam-side width less the
                    // horizontal edge. A 3 in leg with a 1.25 edge gives 1.75. The number of bolt
                    // columns comes from BoltColumnsAtBeam.
                    _shearConnectionsModel.Calculations.BoltsBeam_ICR_C = icr.ICR_Bolts(_shearConnectionsModel.Geometry.BoltRows, _shearConnectionsModel.Geometry.BoltColumnsAtBeam,
                        _shearConnectionsModel.Geometry.BoltVerticalSpacing, _shearConnectionsModel.Geometry.BoltHorSpacing, _shearConnectionsModel.Calculations.Fastener.Ab,
                        _shearConnectionsModel.Calculations.Fastener.FuAnchor, _shearConnectionsModel.Calculations.ConnectorWidth - _shearConnectionsModel.Calculations.ConnectorHorizontalEdge, 0);
                }
                else if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    // The plate gets half its eccentricity only when every test holds. These are:
                    // one bolt column; a = PlateWidth − PlateHorizontalEdge at most 3.5 in;
                    // vertical edge at least Fastener.Edge; horizontal edge at least twice the
                    // diameter; at most 5 rows; and plate or beam web no thicker than d/2 + 1/16
                    // in. Example: width 4.5, edge 1.5, 3/4 bolts, 3/8 plate and 4 rows give a =
                    // 3.0, 1.5 ≥ 1.5 and 0.375 ≤ 0.4375, so 1.5 is passed.
                    if ((_shearConnectionsModel.Geometry.BoltColumnsAtBeam == 1) &&
                        (_shearConnectionsModel.Geometry.PlateWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge <= 3.5 * _shearConnectionsModel.Calculations.Factor254) &&
                        (_shearConnectionsModel.Geometry.PlateVerticalEdge >= _shearConnectionsModel.Calculations.Fastener.Edge) && (_shearConnectionsModel.Geometry.PlateHorizontalEdge >= 2 * _shearConnectionsModel.Calculations.Fastener.Diameter) &&
                        (_shearConnectionsModel.Geometry.BoltRows <= 5) && ((_shearConnectionsModel.Geometry.PlateThickness <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254) || (_shearConnectionsModel.Properties.Tw <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254)))
                    {
                        //2 bolts
                        _shearConnectionsModel.Calculations.BoltsBeam_ICR_C = icr.ICR_Bolts(_shearConnectionsModel.Geometry.BoltRows, _shearConnectionsModel.Geometry.BoltColumnsAtBeam, _shearConnectionsModel.Geometry.BoltVerticalSpacing, _shearConnectionsModel.Geometry.BoltHorSpacing, _shearConnectionsModel.Calculations.Fastener.Ab,
                            _shearConnectionsModel.Calculations.Fastener.FuAnchor, (_shearConnectionsModel.Geometry.PlateWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge) / 2, 0);
                        // Bolts_Cprime is set only in these two single-plate branches. It later
                        // feeds Mmax, which sets the maximum plate thickness for W-B single
                        // plates.
                        _shearConnectionsModel.Calculations.Bolts_Cprime = icr.Cprime;
                    }
                    else
                    {
                        //4 bolts
                        _shearConnectionsModel.Calculations.BoltsBeam_ICR_C = icr.ICR_Bolts(_shearConnectionsModel.Geometry.BoltRows, _shearConnectionsModel.Geometry.BoltColumnsAtBeam, _shearConnectionsModel.Geometry.BoltVerticalSpacing, _shearConnectionsModel.Geometry.BoltHorSpacing, _shearConnectionsModel.Calculations.Fastener.Ab,
                            _shearConnectionsModel.Calculations.Fastener.FuAnchor, _shearConnectionsModel.Geometry.PlateWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge, 0);
                        // Any other single plate passes the full distance a, 3.0 in the example
                        // above, instead of half of it.
                        _shearConnectionsModel.Calculations.Bolts_Cprime = icr.Cprime;
                    }
                }
            }
            else
            {
                // beamWeldCentroidX and beamWeldCentroidY are centroid terms for the beam-side weld
                // group, with returns a (top) and b (bottom) plus the vertical length, each divided
                // by the total weld length a + L + b.
                double beamWeldCentroidX = (Math.Pow(_shearConnectionsModel.Geometry.WeldBeamTop_a, 2) / 2 + Math.Pow(_shearConnectionsModel.Geometry.WeldBeamBottom_b, 2) / 2) /
                    (_shearConnectionsModel.Geometry.WeldBeamTop_a + _shearConnectionsModel.Calculations.ConnectorLengthWelded + _shearConnectionsModel.Geometry.WeldBeamBottom_b);
                double beamWeldCentroidY = (_shearConnectionsModel.Geometry.WeldBeamTop_a * _shearConnectionsModel.Calculations.ConnectorLengthWelded + Math.Pow(_shearConnectionsModel.Calculations.ConnectorLengthWelded, 2) / 2) /
                    (_shearConnectionsModel.Geometry.WeldBeamTop_a + _shearConnectionsModel.Calculations.ConnectorLengthWelded + _shearConnectionsModel.Geometry.WeldBeamBottom_b);

                // Concentric beam welds pass the centroid terms. The else-if lists all four
                // connection types, so any other ConnectionType leaves WeldBeam_ICR_C at its
                // previous value. No elastic coefficient is computed for the beam-side weld.
                if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") && (_shearConnectionsModel.CriteriaVariables.NeglectWeldEccBeamSingleAngle == "y") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle") && (_shearConnectionsModel.CriteriaVariables.NeglectWeldEccBeamDoubleAngle == "y") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.CriteriaVariables.NeglectWeldEccBeamSinglePlate == "y") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Tee") && (_shearConnectionsModel.CriteriaVariables.NeglectWeldEccBeamTee == "y"))
                {
                    _shearConnectionsModel.Calculations.WeldBeam_ICR_C = icr.ICR_Weld(_shearConnectionsModel.Geometry.WeldBeamTop_a, _shearConnectionsModel.Calculations.ConnectorLengthWelded,
                        _shearConnectionsModel.Geometry.WeldBeamBottom_b, _shearConnectionsModel.Calculations.WeldSize, _shearConnectionsModel.Materials.ElectrodeStrength, beamWeldCentroidX, beamWeldCentroidY);
                }
                else if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") ||
                    (_shearConnectionsModel.Geometry.ConnectionType == "Tee"))
                {
                    // The eccentric beam-weld case passes the connector width and 0 where the
                    // concentric case passes beamWeldCentroidX and beamWeldCentroidY.
                    _shearConnectionsModel.Calculations.WeldBeam_ICR_C = icr.ICR_Weld(_shearConnectionsModel.Geometry.WeldBeamTop_a, _shearConnectionsModel.Calculations.ConnectorLengthWelded, _shearConnectionsModel.Geometry.WeldBeamBottom_b,
                        _shearConnectionsModel.Calculations.WeldSize, _shearConnectionsModel.Materials.ElectrodeStrength, _shearConnectionsModel.Calculations.ConnectorWidth, 0);
                }
            }
            #endregion

            #region Bolt Group Rotational Resistance
            // L is the span from the top bolt to the bottom bolt, and 0 for a single row. It feeds
            // S_boltGroup and both block shear gross areas.
            _shearConnectionsModel.Calculations.L = _shearConnectionsModel.Geometry.BoltVerticalSpacing * (_shearConnectionsModel.Geometry.BoltRows - 1);

            // S_boltGroup sums the squared distances of one bolt column from its mid-height. The
            // bands of two rows each add one more symmetric pair, and an odd middle bolt adds
            // nothing. Example: 4 rows at 3 gives L = 9, so 2 × (4.5² + 1.5²) = 45, which equals 5
            // × 3².
            if (_shearConnectionsModel.Geometry.BoltRows < 4)
            {
                // For 2 or 3 rows only the outer pair counts: 3 rows at 3 gives 2 × 3² = 18, with
                // the middle bolt on the axis. A single row gives L = 0 and a sum of 0.
                _shearConnectionsModel.Calculations.S_boltGroup = 2 * Math.Pow(_shearConnectionsModel.Calculations.L / 2, 2);
            }
            else if (_shearConnectionsModel.Geometry.BoltRows < 6)
            {
                // For 4 or 5 rows a second pair sits one spacing inside the outer pair. For 5 rows
                // at 3, L = 12, so 2 × (6² + 3²) = 90.
                _shearConnectionsModel.Calculations.S_boltGroup = 2 * (Math.Pow(_shearConnectionsModel.Calculations.L / 2, 2) + Math.Pow(_shearConnectionsModel.Calculations.L / 2 - _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2));
            }
            else if (_shearConnectionsModel.Geometry.BoltRows < 8)
            {
                _shearConnectionsModel.Calculations.S_boltGroup = 2 * (Math.Pow(_shearConnectionsModel.Calculations.L / 2, 2) + Math.Pow(_shearConnectionsModel.Calculations.L / 2 - _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2) +
                    Math.Pow(_shearConnectionsModel.Calculations.L / 2 - 2 * _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2));
            }
            else if (_shearConnectionsModel.Geometry.BoltRows < 10)
            {
                _shearConnectionsModel.Calculations.S_boltGroup = 2 * (Math.Pow(_shearConnectionsModel.Calculations.L / 2, 2) + Math.Pow(_shearConnectionsModel.Calculations.L / 2 - _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2) +
                   Math.Pow(_shearConnectionsModel.Calculations.L / 2 - 2 * _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2) + Math.Pow(_shearConnectionsModel.Calculations.L / 2 - 3 * _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2));
            }
            else if (_shearConnectionsModel.Geometry.BoltRows < 12)
            {
                _shearConnectionsModel.Calculations.S_boltGroup = 2 * (Math.Pow(_shearConnectionsModel.Calculations.L / 2, 2) + Math.Pow(_shearConnectionsModel.Calculations.L / 2 - _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2) +
                    Math.Pow(_shearConnectionsModel.Calculations.L / 2 - 2 * _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2) + Math.Pow(_shearConnectionsModel.Calculations.L / 2 - 3 * _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2) + Math.Pow(_shearConnectionsModel.Calculations.L / 2 - 4 * _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2));
            }
            else
            {
                // Twelve or more rows use six pair terms. For 12 rows at 3, L = 33 and the
                // distances are 16.5, 13.5, 10.5, 7.5, 4.5 and 1.5.
                _shearConnectionsModel.Calculations.S_boltGroup = 2 * (Math.Pow(_shearConnectionsModel.Calculations.L / 2, 2) + Math.Pow(_shearConnectionsModel.Calculations.L / 2 - _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2) +
                    Math.Pow(_shearConnectionsModel.Calculations.L / 2 - 2 * _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2) + Math.Pow(_shearConnectionsModel.Calculations.L / 2 - 3 * _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2) + Math.Pow(_shearConnectionsModel.Calculations.L / 2 - 4 * _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2) +
                    Math.Pow(_shearConnectionsModel.Calculations.L / 2 - 5 * _shearConnectionsModel.Geometry.BoltVerticalSpacing, 2));
            }
            #endregion

            #region Bolt Forces
            // The demand is split evenly over the bolts, with no eccentric share added. The loops
            // cover all 14 combination rows, including row 0 and any row the load section did not
            // fill in this call. Tension per bolt is always 0 here, which leaves the
            // tension-reduced shear strength below at its full value.
            for (int i = 0; i < 12; i++)
            {
                if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    for (int j = 0; j < 14; j++)
                    {
                        // A double angle puts two bolts in each support row, so 40 over 3 rows
                        // gives 40 / 6 ≈ 6.67 per bolt. On the beam side the divisor also
                        // multiplies in the number of bolt columns.
                        _shearConnectionsModel.Calculations.ShearPerBoltSupport[j, i] = _shearConnectionsModel.Calculations.P[j, i] / (2 * _shearConnectionsModel.Geometry.BoltRows);
                        _shearConnectionsModel.Calculations.TensionPerBoltSupport[j, i] = 0;
                        _shearConnectionsModel.Calculations.ShearPerBoltBeam[j, i] = _shearConnectionsModel.Calculations.P[j, i] / (2 * _shearConnectionsModel.Geometry.BoltRows * _shearConnectionsModel.Geometry.BoltColumnsAtBeam);
                        _shearConnectionsModel.Calculations.TensionPerBoltBeam[j, i] = 0;
                    }
                }
                else
                {
                    for (int j = 0; j < 14; j++)
                    {
                        _shearConnectionsModel.Calculations.ShearPerBoltSupport[j, i] = _shearConnectionsModel.Calculations.P[j, i] / (_shearConnectionsModel.Geometry.BoltRows);
                        _shearConnectionsModel.Calculations.TensionPerBoltSupport[j, i] = 0;
                        _shearConnectionsModel.Calculations.ShearPerBoltBeam[j, i] = _shearConnectionsModel.Calculations.P[j, i] / (_shearConnectionsModel.Geometry.BoltRows * _shearConnectionsModel.Geometry.BoltColumnsAtBeam);
                        _shearConnectionsModel.Calculations.TensionPerBoltBeam[j, i] = 0;
                    }
                }
            }
            #endregion

            #region Bolt Rupture
            // Any SteelCode other than "CSA S16-19" takes the second pair of factors. The Phi is
            // used under LRFD and the Omega otherwise, both in the interaction formulas below and
            // in the design-check ratios.
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_boltRupture = 0.8;
                _shearConnectionsModel.Calculations.Omega_boltRupture = 1.88;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_boltRupture = 0.75;
                _shearConnectionsModel.Calculations.Omega_boltRupture = 2.0;
            }

            // Both minima start at 10000, the same placeholder used for checks that do not apply.
            // A minimum that stays at 10000 means no cell held a value below it.
            _shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min = _shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min = 10000;
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 14; j++)
                {
                    //Bolt Stresses
                    _shearConnectionsModel.Calculations.BoltShearStressSupport[j, i] = _shearConnectionsModel.Calculations.ShearPerBoltSupport[j, i] / _shearConnectionsModel.Calculations.Fastener.Ab;
                    // Dividing by the bolt area Ab turns the per-bolt forces into stresses. For
                    // example, 6.67 on a 0.442 bolt area is about 15.1 ksi in "us".
                    _shearConnectionsModel.Calculations.BoltTensionStressSupport[j, i] = _shearConnectionsModel.Calculations.TensionPerBoltSupport[j, i] / _shearConnectionsModel.Calculations.Fastener.Ab;
                    _shearConnectionsModel.Calculations.BoltShearStressBeam[j, i] = _shearConnectionsModel.Calculations.ShearPerBoltBeam[j, i] / _shearConnectionsModel.Calculations.Fastener.Ab;
                    _shearConnectionsModel.Calculations.BoltTensionStressBeam[j, i] = _shearConnectionsModel.Calculations.TensionPerBoltBeam[j, i] / _shearConnectionsModel.Calculations.Fastener.Ab;

                    //Interaction
                    if (_shearConnectionsModel.Loads.DesignMethod == "LRFD")
                    {
                        // Each available stress is reduced by the square of the other action's
                        // demand ratio. The ratio is capped at 0.95, so the root never falls below
                        // √0.05 ≈ 0.224 of the full value. Because tension is 0, F_nvSupport and
                        // F_nvBeam equal F_nv_ShearConn and only F_nt is reduced. Example: a shear
                        // stress of 15.1 against 0.75 × 54 = 40.5 gives 0.373, squared 0.139, so
                        // F_nt becomes √0.861 ≈ 0.928 of Fnt.
                        _shearConnectionsModel.Calculations.F_ntSupport[j, i] = _shearConnectionsModel.Calculations.Fastener.Fnt * Math.Sqrt(1 - Math.Min(0.95, Math.Pow(_shearConnectionsModel.Calculations.BoltShearStressSupport[j, i] / (_shearConnectionsModel.Calculations.Phi_boltRupture * _shearConnectionsModel.Calculations.F_nv_ShearConn), 2)));
                        _shearConnectionsModel.Calculations.F_nvSupport[j, i] = _shearConnectionsModel.Calculations.F_nv_ShearConn * Math.Sqrt(1 - Math.Min(0.95, Math.Pow(_shearConnectionsModel.Calculations.BoltTensionStressSupport[j, i] / (_shearConnectionsModel.Calculations.Phi_boltRupture * _shearConnectionsModel.Calculations.Fastener.Fnt), 2)));
                        _shearConnectionsModel.Calculations.F_ntBeam[j, i] = _shearConnectionsModel.Calculations.Fastener.Fnt * Math.Sqrt(1 - Math.Min(0.95, Math.Pow(_shearConnectionsModel.Calculations.BoltShearStressBeam[j, i] / (_shearConnectionsModel.Calculations.Phi_boltRupture * _shearConnectionsModel.Calculations.F_nv_ShearConn), 2)));
                        _shearConnectionsModel.Calculations.F_nvBeam[j, i] = _shearConnectionsModel.Calculations.F_nv_ShearConn * Math.Sqrt(1 - Math.Min(0.95, Math.Pow(_shearConnectionsModel.Calculations.BoltTensionStressBeam[j, i] / (_shearConnectionsModel.Calculations.Phi_boltRupture * _shearConnectionsModel.Calculations.Fastener.Fnt), 2)));
                    }
                    else
                    {
                        // The Omega form multiplies the demand stress by Omega instead of dividing
                        // the strength by φ. With Omega 2.0 and the same 15.1 and 54, the ratio is
                        // 30.2 / 54 ≈ 0.559.
                        _shearConnectionsModel.Calculations.F_ntSupport[j, i] = _shearConnectionsModel.Calculations.Fastener.Fnt * Math.Sqrt(1 - Math.Min(0.95, Math.Pow(_shearConnectionsModel.Calculations.BoltShearStressSupport[j, i] * _shearConnectionsModel.Calculations.Omega_boltRupture / (_shearConnectionsModel.Calculations.F_nv_ShearConn), 2)));
                        _shearConnectionsModel.Calculations.F_nvSupport[j, i] = _shearConnectionsModel.Calculations.F_nv_ShearConn * Math.Sqrt(1 - Math.Min(0.95, Math.Pow(_shearConnectionsModel.Calculations.BoltTensionStressSupport[j, i] * _shearConnectionsModel.Calculations.Omega_boltRupture / (_shearConnectionsModel.Calculations.Fastener.Fnt), 2)));
                        _shearConnectionsModel.Calculations.F_ntBeam[j, i] = _shearConnectionsModel.Calculations.Fastener.Fnt * Math.Sqrt(1 - Math.Min(0.95, Math.Pow(_shearConnectionsModel.Calculations.BoltShearStressBeam[j, i] * _shearConnectionsModel.Calculations.Omega_boltRupture / (_shearConnectionsModel.Calculations.F_nv_ShearConn), 2)));
                        _shearConnectionsModel.Calculations.F_nvBeam[j, i] = _shearConnectionsModel.Calculations.F_nv_ShearConn * Math.Sqrt(1 - Math.Min(0.95, Math.Pow(_shearConnectionsModel.Calculations.BoltTensionStressBeam[j, i] * _shearConnectionsModel.Calculations.Omega_boltRupture / (_shearConnectionsModel.Calculations.Fastener.Fnt), 2)));
                    }
                    // Only the shear strengths are scaled here: by 10 for "si" and by 1000 for
                    // "me". Any other units code, including "us", leaves them as they are. The
                    // F_nt values are not rescaled.
                    if (_shearConnectionsModel.UnitsVariables.Units == "si")
                    {
                        _shearConnectionsModel.Calculations.F_nvSupport[j, i] = _shearConnectionsModel.Calculations.F_nvSupport[j, i] / 10;
                        _shearConnectionsModel.Calculations.F_nvBeam[j, i] = _shearConnectionsModel.Calculations.F_nvBeam[j, i] / 10;
                    }
                    else if (_shearConnectionsModel.UnitsVariables.Units == "me")
                    {
                        _shearConnectionsModel.Calculations.F_nvSupport[j, i] = _shearConnectionsModel.Calculations.F_nvSupport[j, i] / 1000;
                        _shearConnectionsModel.Calculations.F_nvBeam[j, i] = _shearConnectionsModel.Calculations.F_nvBeam[j, i] / 1000;
                    }

                    //Bolt Rupture
                    if ((_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle") || (_shearConnectionsModel.Geometry.ConnectionType == "Tee"))
                    {
                        // Double angles and tees use the doubled count: efficiency C / BoltRows,
                        // times F_nv × Ab, times 2 × BoltRows. Example: C = 3 for 3 rows, F_nv 54
                        // and Ab 0.442 give 1 × 54 × 0.442 × 6 ≈ 143.2. Any ConnOtherSideSupport
                        // value other than "n" doubles this again, to about 286.4.
                        if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "B-W"))
                        {
                            if (_shearConnectionsModel.Geometry.ConnOtherSideSupport == "n")
                            {
                                _shearConnectionsModel.Calculations.Rn_boltRuptureSupport[j, i] = _shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows * _shearConnectionsModel.Calculations.F_nvSupport[j, i] * _shearConnectionsModel.Calculations.Fastener.Ab * 2 * _shearConnectionsModel.Geometry.BoltRows;
                            }
                            else
                            {
                                _shearConnectionsModel.Calculations.Rn_boltRuptureSupport[j, i] = 2 * (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows) * _shearConnectionsModel.Calculations.F_nvSupport[j, i] * _shearConnectionsModel.Calculations.Fastener.Ab * 2 * _shearConnectionsModel.Geometry.BoltRows;
                            }
                        }
                        else
                        {
                            // A welded support side has no support bolts. The placeholder means
                            // the bolt ratio later takes the beam-side strength for this cell,
                            // unless that side is also a placeholder.
                            _shearConnectionsModel.Calculations.Rn_boltRuptureSupport[j, i] = 10000;
                        }
                    }
                    else if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle")
                    {
                        // A single angle counts each support bolt once. The same example gives 54
                        // × 0.442 × 3 ≈ 71.6, or twice that when ConnOtherSideSupport is not "n".
                        if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "B-W"))
                        {
                            if (_shearConnectionsModel.Geometry.ConnOtherSideSupport == "n")
                            {
                                _shearConnectionsModel.Calculations.Rn_boltRuptureSupport[j, i] = _shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows * _shearConnectionsModel.Calculations.F_nvSupport[j, i] * _shearConnectionsModel.Calculations.Fastener.Ab * _shearConnectionsModel.Geometry.BoltRows;
                            }
                            else
                            {
                                _shearConnectionsModel.Calculations.Rn_boltRuptureSupport[j, i] = 2 * (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows) * _shearConnectionsModel.Calculations.F_nvSupport[j, i] * _shearConnectionsModel.Calculations.Fastener.Ab * _shearConnectionsModel.Geometry.BoltRows;
                            }
                        }
                        else
                        {
                            _shearConnectionsModel.Calculations.Rn_boltRuptureSupport[j, i] = 10000;
                        }
                    }
                    else
                    {
                        // Plates have no support bolts, so this check is skipped with the same
                        // 10000 used elsewhere.
                        _shearConnectionsModel.Calculations.Rn_boltRuptureSupport[j, i] = 10000;
                    }

                    // The beam-side efficiency divides C by rows × columns, and the bolt-count
                    // factor is BoltRows, doubled for a double angle. Example with one column: C =
                    // 2.5 for 3 rows gives 0.833 × 54 × 0.442 × 3 ≈ 59.7 for a single plate.
                    // Welded beam legs get 10000.
                    if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
                    {
                        if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                        {
                            _shearConnectionsModel.Calculations.Rn_boltRuptureBeam[j, i] = _shearConnectionsModel.Calculations.BoltsBeam_ICR_C / (_shearConnectionsModel.Geometry.BoltRows * _shearConnectionsModel.Geometry.BoltColumnsAtBeam) * _shearConnectionsModel.Calculations.F_nvBeam[j, i] * _shearConnectionsModel.Calculations.Fastener.Ab * 2 * _shearConnectionsModel.Geometry.BoltRows;
                        }
                        else
                        {
                            _shearConnectionsModel.Calculations.Rn_boltRuptureBeam[j, i] = _shearConnectionsModel.Calculations.BoltsBeam_ICR_C / (_shearConnectionsModel.Geometry.BoltRows * _shearConnectionsModel.Geometry.BoltColumnsAtBeam) * _shearConnectionsModel.Calculations.F_nvBeam[j, i] * _shearConnectionsModel.Calculations.Fastener.Ab * _shearConnectionsModel.Geometry.BoltRows;
                        }
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_boltRuptureBeam[j, i] = 10000;
                    }

                    // The minima scan all 14 × 12 = 168 cells of both arrays. A 10000 placeholder
                    // can only leave a minimum at 10000, never pull it lower.
                    if (_shearConnectionsModel.Calculations.Rn_boltRuptureSupport[j, i] < _shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min)
                    {
                        _shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min = _shearConnectionsModel.Calculations.Rn_boltRuptureSupport[j, i];
                    }
                    if (_shearConnectionsModel.Calculations.Rn_boltRuptureBeam[j, i] < _shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min)
                    {
                        _shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min = _shearConnectionsModel.Calculations.Rn_boltRuptureBeam[j, i];
                    }
                }
            }
            // With precombined loads the minima are taken from cell [0,0] alone, matching the
            // P_Max override above.
            if (_shearConnectionsModel.Loads.PreCombined == "y")
            {
                _shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min = _shearConnectionsModel.Calculations.Rn_boltRuptureSupport[0, 0];
                _shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min = _shearConnectionsModel.Calculations.Rn_boltRuptureBeam[0, 0];
            }
            #endregion

            #region Connector Hole Bearing
            // BearingFactor multiplies d × t × Fu for the bearing limit: 3.0 under CSA S16-19 and
            // 2.4 otherwise. The tearout factors are the same for both codes. The two hole
            // sections below set these fields again with the same values.
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_connectorHoleBearing = 0.8;
                _shearConnectionsModel.Calculations.Omega_connectorHoleBearing = 1.88;
                _shearConnectionsModel.Calculations.BearingFactor = 3.0;
                _shearConnectionsModel.Calculations.Phi_connectorHoleTearout = 0.75;
                _shearConnectionsModel.Calculations.Omega_connectorHoleTearout = 2.0;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_connectorHoleBearing = 0.75;
                _shearConnectionsModel.Calculations.Omega_connectorHoleBearing = 2.0;
                _shearConnectionsModel.Calculations.BearingFactor = 2.4;
                _shearConnectionsModel.Calculations.Phi_connectorHoleTearout = 0.75;
                _shearConnectionsModel.Calculations.Omega_connectorHoleTearout = 2.0;
            }

            // phiBearing and phiTearout carry the design method into the formulas. Under LRFD they
            // are φ; otherwise they are 1 / Omega, so Omega 2.0 becomes 0.5. Both are reassigned
            // in the support and beam hole sections further down.
            double phiBearing;
            double phiTearout;
            if (_shearConnectionsModel.Loads.DesignMethod == "LRFD")
            {
                phiBearing = _shearConnectionsModel.Calculations.Phi_connectorHoleBearing;
                phiTearout = _shearConnectionsModel.Calculations.Phi_connectorHoleTearout;
            }
            else
            {
                phiBearing = 1 / _shearConnectionsModel.Calculations.Omega_connectorHoleBearing;
                phiTearout = 1 / _shearConnectionsModel.Calculations.Omega_connectorHoleTearout;
            }

            // These are clear distances: Lc1 between adjacent holes, Lc2 from the vertical edge to
            // the nearest hole edge, and Lc3 from the horizontal edge. Example: spacing 3, hole
            // 0.8125 and vertical edge 1.25 give Lc1 = 2.1875 and Lc2 = 0.84375. Lc1 and Lc2 also
            // serve the beam-side and net shear areas below.
            _shearConnectionsModel.Calculations.Lc1 = _shearConnectionsModel.Geometry.BoltVerticalSpacing - _shearConnectionsModel.Calculations.Fastener.HoleDiameter;
            _shearConnectionsModel.Calculations.Lc2 = _shearConnectionsModel.Calculations.ConnectorVerticalEdge - _shearConnectionsModel.Calculations.Fastener.HoleDiameter / 2;
            _shearConnectionsModel.Calculations.Lc3 = _shearConnectionsModel.Calculations.ConnectorHorizontalEdge - _shearConnectionsModel.Calculations.Fastener.HoleDiameter / 2;

            // Each hole takes the smaller of tearout 1.2 × Lc × t × Fu and bearing BearingFactor ×
            // d × t × Fu, each already multiplied by its own factor. Interior holes use Lc1 and
            // the end hole uses Lc2. Example under LRFD with t 0.25, Fu 58, d 0.75: interior
            // min(28.55, 19.58) = 19.58 and end min(11.01, 19.58) = 11.01. So 3 rows give 2 ×
            // 19.58 + 11.01 = 50.16, times C / BoltRows.
            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "B-W"))
            {
                if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    if (_shearConnectionsModel.UnitsVariables.Units == "us")
                    {
                        _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport = (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2 * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiBearing));
                    }
                    else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                    {
                        // For "si" every stress term is divided by 10. For any code other than
                        // "us" and "si" it is divided by 1000, which is the scaling used for
                        // strengths throughout the method.
                        _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport = (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiTearout / 10, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiBearing / 10) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2 * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiTearout / 10, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiBearing / 10));
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport = (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiTearout / 1000, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiBearing / 1000) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2 * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiTearout / 1000, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiBearing / 1000));
                    }
                }
                else if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle")
                {
                    // The single-angle formula matches the double-angle one exactly. The factor of
                    // two for the second angle is applied once, after both the support and beam
                    // cases.
                    if (_shearConnectionsModel.UnitsVariables.Units == "us")
                    {
                        _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport = (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2 * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiBearing));
                    }
                    else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                    {
                        _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport = (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiTearout / 10, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiBearing / 10) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2 * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiTearout / 10, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiBearing / 10));
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport = (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiTearout / 1000, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiBearing / 1000) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2 * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiTearout / 1000, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Geometry.AngleThickness * _shearConnectionsModel.Materials.AngleFu * phiBearing / 1000));
                    }
                }
                else if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
                {
                    // A tee bolts to the support through its flange, so this side uses Tf_tee and
                    // TeeFu and counts two bolt lines with the leading 2. The beam side below uses
                    // the generic connector fields, which for a tee describe the stem.
                    if (_shearConnectionsModel.UnitsVariables.Units == "us")
                    {
                        _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport = 2 * (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tf_tee * _shearConnectionsModel.Materials.TeeFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tf_tee * _shearConnectionsModel.Materials.TeeFu * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2 * _shearConnectionsModel.Properties.Tf_tee * _shearConnectionsModel.Materials.TeeFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tf_tee * _shearConnectionsModel.Materials.TeeFu * phiBearing));
                    }
                    else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                    {
                        _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport = 2 * (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tf_tee * _shearConnectionsModel.Materials.TeeFu * phiTearout / 10, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tf_tee * _shearConnectionsModel.Materials.TeeFu * phiBearing / 10) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2 * _shearConnectionsModel.Properties.Tf_tee * _shearConnectionsModel.Materials.TeeFu * phiTearout / 10, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tf_tee * _shearConnectionsModel.Materials.TeeFu * phiBearing / 10));
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport = 2 * (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tf_tee * _shearConnectionsModel.Materials.TeeFu * phiTearout / 1000, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tf_tee * _shearConnectionsModel.Materials.TeeFu * phiBearing / 1000) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2 * _shearConnectionsModel.Properties.Tf_tee * _shearConnectionsModel.Materials.TeeFu * phiTearout / 1000, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tf_tee * _shearConnectionsModel.Materials.TeeFu * phiBearing / 1000));
                    }
                }
                else
                {
                    // A Single-Plate cannot reach a bolted support side, so this placeholder only
                    // covers connection types outside the three handled above.
                    _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport = 10000;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport = 10000;
            }

            // The beam side uses ConnectorThickness and ConnectorFu for every connection type. The
            // efficiency divides C by rows × columns, and the end hole uses the connector's own
            // Lc2.
            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
            {
                if (_shearConnectionsModel.UnitsVariables.Units == "us")
                {
                    _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam = (_shearConnectionsModel.Calculations.BoltsBeam_ICR_C / (_shearConnectionsModel.Geometry.BoltRows * _shearConnectionsModel.Geometry.BoltColumnsAtBeam)) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Calculations.ConnectorThickness * _shearConnectionsModel.Calculations.ConnectorFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Calculations.ConnectorThickness * _shearConnectionsModel.Calculations.ConnectorFu * phiBearing) +
                        Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2 * _shearConnectionsModel.Calculations.ConnectorThickness * _shearConnectionsModel.Calculations.ConnectorFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Calculations.ConnectorThickness * _shearConnectionsModel.Calculations.ConnectorFu * phiBearing));
                }
                else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                {
                    _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam = (_shearConnectionsModel.Calculations.BoltsBeam_ICR_C / (_shearConnectionsModel.Geometry.BoltRows * _shearConnectionsModel.Geometry.BoltColumnsAtBeam)) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Calculations.ConnectorThickness * _shearConnectionsModel.Calculations.ConnectorFu * phiTearout / 10, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Calculations.ConnectorThickness * _shearConnectionsModel.Calculations.ConnectorFu * phiBearing / 10) +
                        Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2 * _shearConnectionsModel.Calculations.ConnectorThickness * _shearConnectionsModel.Calculations.ConnectorFu * phiTearout / 10, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Calculations.ConnectorThickness * _shearConnectionsModel.Calculations.ConnectorFu * phiBearing / 10));
                }
                else
                {
                    _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam = (_shearConnectionsModel.Calculations.BoltsBeam_ICR_C / (_shearConnectionsModel.Geometry.BoltRows * _shearConnectionsModel.Geometry.BoltColumnsAtBeam)) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Calculations.ConnectorThickness * _shearConnectionsModel.Calculations.ConnectorFu * phiTearout / 1000, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Calculations.ConnectorThickness * _shearConnectionsModel.Calculations.ConnectorFu * phiBearing / 1000) +
                        Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2 * _shearConnectionsModel.Calculations.ConnectorThickness * _shearConnectionsModel.Calculations.ConnectorFu * phiTearout / 1000, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Calculations.ConnectorThickness * _shearConnectionsModel.Calculations.ConnectorFu * phiBearing / 1000));
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam = 10000;
            }

            // The doubling happens after both sides are computed, so a 10000 placeholder for a
            // double angle becomes 20000.
            if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
            {
                _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport = _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport * 2;
                _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam = _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam * 2;
            }

            // Each term above already carries phiTearout or phiBearing. Dividing the sum by
            // phiBearing here cancels against the Phi_connectorHoleBearing (or Omega) that the
            // design-check ratio applies, so the ratio ends up as P over the summed factored
            // terms. Example: 50.16 / 0.75 = 66.88 here, and 0.75 × 66.88 = 50.16 again in the
            // ratio. A 10000 placeholder becomes about 13333 under LRFD.
            _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport = _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport / phiBearing;
            _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam = _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam / phiBearing;

            #endregion

            #region Connector Yielding
            // Shear yielding uses φ 1.00 and Ω 1.50 outside CSA S16-19, and 0.9 with 1.67 under
            // it.
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_connectorShearYielding = 0.9;
                _shearConnectionsModel.Calculations.Omega_connectorShearYielding = 1.67;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_connectorShearYielding = 1.00;
                _shearConnectionsModel.Calculations.Omega_connectorShearYielding = 1.50;
            }

            // The gross shear area is the full connector length times its thickness: 8.5 × 0.25 =
            // 2.125. With Fy 36 the "us" strength is 0.6 × 36 × 2.125 = 45.9, doubled to 91.8 for
            // a double angle. This check runs for every condition, W-W included.
            _shearConnectionsModel.Calculations.Ag = _shearConnectionsModel.Calculations.ConnectorLength * _shearConnectionsModel.Calculations.ConnectorThickness;
            if (_shearConnectionsModel.UnitsVariables.Units == "us")
            {
                _shearConnectionsModel.Calculations.Rn_connectorShearYielding = 0.6 * _shearConnectionsModel.Calculations.ConnectorFy * _shearConnectionsModel.Calculations.Ag;
            }
            else if (_shearConnectionsModel.UnitsVariables.Units == "si")
            {
                _shearConnectionsModel.Calculations.Rn_connectorShearYielding = 0.6 * _shearConnectionsModel.Calculations.ConnectorFy / 10 * _shearConnectionsModel.Calculations.Ag;
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_connectorShearYielding = 0.6 * _shearConnectionsModel.Calculations.ConnectorFy / 1000 * _shearConnectionsModel.Calculations.Ag;
            }
            if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
            {
                _shearConnectionsModel.Calculations.Rn_connectorShearYielding = _shearConnectionsModel.Calculations.Rn_connectorShearYielding * 2;
            }
            #endregion

            #region Connector Shearing

            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_connectorShearRupture = 0.75;
                _shearConnectionsModel.Calculations.Omega_connectorShearRupture = 2.0;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_connectorShearRupture = 0.75;
                _shearConnectionsModel.Calculations.Omega_connectorShearRupture = 2.0;
            }

            // The net shear area deducts every hole along the bolt line. With the numbers above,
            // (2.1875 × 2 + 2 × 0.84375) × 0.25 ≈ 1.516, so the strength is 0.6 × 58 × 1.516 ≈
            // 52.7. W-W gets 10000 instead, which the doubling below turns into 20000 for a double
            // angle.
            _shearConnectionsModel.Calculations.Anv = (_shearConnectionsModel.Calculations.Lc1 * (_shearConnectionsModel.Geometry.BoltRows - 1) + 2 * _shearConnectionsModel.Calculations.Lc2) * _shearConnectionsModel.Calculations.ConnectorThickness;
            if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
            {
                if (_shearConnectionsModel.UnitsVariables.Units == "us")
                {
                    _shearConnectionsModel.Calculations.Rn_connectorShearRupture = 0.6 * _shearConnectionsModel.Calculations.ConnectorFu * _shearConnectionsModel.Calculations.Anv;
                }
                else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                {
                    _shearConnectionsModel.Calculations.Rn_connectorShearRupture = 0.6 * _shearConnectionsModel.Calculations.ConnectorFu / 10 * _shearConnectionsModel.Calculations.Anv;
                }
                else
                {
                    _shearConnectionsModel.Calculations.Rn_connectorShearRupture = 0.6 * _shearConnectionsModel.Calculations.ConnectorFu / 1000 * _shearConnectionsModel.Calculations.Anv;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_connectorShearRupture = 10000;
            }

            if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
            {
                _shearConnectionsModel.Calculations.Rn_connectorShearRupture = _shearConnectionsModel.Calculations.Rn_connectorShearRupture * 2;
            }

            #endregion

            #region Connector Block Shear

            // Block shear uses φ 0.75 and Ω 2.0 under both codes. The branch is kept so each code
            // can be given its own factors.
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_connectorBlockShear = 0.75;
                _shearConnectionsModel.Calculations.Omega_connectorBlockShear = 2.0;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_connectorBlockShear = 0.75;
                _shearConnectionsModel.Calculations.Omega_connectorBlockShear = 2;
            }

            // The block runs from the top edge down to the bottom bolt and out to the horizontal
            // edge. The gross shear length is L plus the vertical edge. The net shear length
            // deducts 2.5 holes for 3 rows (two Lc1 plus one Lc2). The net tension length is the
            // horizontal edge less half a hole.
            _shearConnectionsModel.Calculations.AgBlock = (_shearConnectionsModel.Calculations.L + _shearConnectionsModel.Calculations.ConnectorVerticalEdge) * _shearConnectionsModel.Calculations.ConnectorThickness;
            _shearConnectionsModel.Calculations.AnvBlock = (_shearConnectionsModel.Calculations.Lc1 * (_shearConnectionsModel.Geometry.BoltRows - 1) + _shearConnectionsModel.Calculations.Lc2) * _shearConnectionsModel.Calculations.ConnectorThickness;
            _shearConnectionsModel.Calculations.Ant = (_shearConnectionsModel.Calculations.ConnectorHorizontalEdge - _shearConnectionsModel.Calculations.Fastener.HoleDiameter / 2) * _shearConnectionsModel.Calculations.ConnectorThickness;

            if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
            {
                if (_shearConnectionsModel.UnitsVariables.Units == "us")
                {
                    // The strength is the smaller of net-shear rupture plus tension rupture and
                    // gross-shear yielding plus tension rupture. Example: Anv 1.305, Ant 0.211,
                    // Agv 1.8125, Fu 58 and Fy 36 give min(45.4 + 12.2, 39.2 + 12.2) = 51.4.
                    _shearConnectionsModel.Calculations.Rn_connectorBlockShear = Math.Min(0.6 * _shearConnectionsModel.Calculations.ConnectorFu * _shearConnectionsModel.Calculations.AnvBlock + _shearConnectionsModel.Calculations.ConnectorFu * _shearConnectionsModel.Calculations.Ant, 0.6 * _shearConnectionsModel.Calculations.ConnectorFy * _shearConnectionsModel.Calculations.AgBlock + _shearConnectionsModel.Calculations.ConnectorFu * _shearConnectionsModel.Calculations.Ant);
                }
                else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                {
                    _shearConnectionsModel.Calculations.Rn_connectorBlockShear = Math.Min(0.6 * _shearConnectionsModel.Calculations.ConnectorFu / 10 * _shearConnectionsModel.Calculations.AnvBlock + _shearConnectionsModel.Calculations.ConnectorFu / 10 * _shearConnectionsModel.Calculations.Ant, 0.6 * _shearConnectionsModel.Calculations.ConnectorFy / 10 * _shearConnectionsModel.Calculations.AgBlock + _shearConnectionsModel.Calculations.ConnectorFu / 10 * _shearConnectionsModel.Calculations.Ant);
                }
                else
                {
                    _shearConnectionsModel.Calculations.Rn_connectorBlockShear = Math.Min(0.6 * _shearConnectionsModel.Calculations.ConnectorFu / 1000 * _shearConnectionsModel.Calculations.AnvBlock + _shearConnectionsModel.Calculations.ConnectorFu / 1000 * _shearConnectionsModel.Calculations.Ant, 0.6 * _shearConnectionsModel.Calculations.ConnectorFy / 1000 * _shearConnectionsModel.Calculations.AgBlock + _shearConnectionsModel.Calculations.ConnectorFu / 1000 * _shearConnectionsModel.Calculations.Ant);
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_connectorBlockShear = 10000;
            }

            if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
            {
                _shearConnectionsModel.Calculations.Rn_connectorBlockShear = _shearConnectionsModel.Calculations.Rn_connectorBlockShear * 2;
            }
            #endregion

            #region Beam or Plate Local Buckling

            // Phi_beamFlexuralLocalBuckling and its Omega serve both the single-plate and the
            // coped-beam local buckling ratios. They are set again with the same values in the
            // beam flexural section.
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling = 0.9;
                _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling = 1.67;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling = 0.9;
                _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling = 1.67;
            }

            #region Single Plate Based on CISC Commentary 12.11.2.2
            _shearConnectionsModel.Calculations.Fd_plate = 3.50;
            if (_shearConnectionsModel.UnitsVariables.Units == "us")
            {
                // Fcr for the plate is 0.62π E t² / (width × length) × fd, with fd fixed at 3.5
                // and a cap at PlateFy. E is BeamEs. Example in inches: E 29000, t 0.375, width
                // 4.5 and length 11.5 give 0.62π × 29000 × 0.1406 / 51.75 × 3.5 ≈ 537 ksi, so Fy
                // 36 governs.
                _shearConnectionsModel.Calculations.Fcr_Local_plate = Math.Min(0.62 * Math.PI * _shearConnectionsModel.Materials.BeamEs * Math.Pow(_shearConnectionsModel.Geometry.PlateThickness, 2) / (_shearConnectionsModel.Geometry.PlateWidth *
                                    ((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.PlateVerticalEdge)) * _shearConnectionsModel.Calculations.Fd_plate, _shearConnectionsModel.Materials.PlateFy);
            }
            else if (_shearConnectionsModel.UnitsVariables.Units == "si")
            {
                _shearConnectionsModel.Calculations.Fcr_Local_plate = Math.Min(0.62 * Math.PI * _shearConnectionsModel.Materials.BeamEs / 10 * Math.Pow(_shearConnectionsModel.Geometry.PlateThickness, 2) / (_shearConnectionsModel.Geometry.PlateWidth *
                                    ((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.PlateVerticalEdge)) * _shearConnectionsModel.Calculations.Fd_plate, _shearConnectionsModel.Materials.PlateFy / 10);
            }
            else
            {
                _shearConnectionsModel.Calculations.Fcr_Local_plate = Math.Min(0.62 * Math.PI * _shearConnectionsModel.Materials.BeamEs / 1000 * Math.Pow(_shearConnectionsModel.Geometry.PlateThickness, 2) / (_shearConnectionsModel.Geometry.PlateWidth *
                                    ((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.PlateVerticalEdge)) * _shearConnectionsModel.Calculations.Fd_plate, _shearConnectionsModel.Materials.PlateFy / 1000);
            }

            // S_plate is the elastic section modulus t × length² / 6. The strength divides Fcr × S
            // by the distance a from the weld to the bolt line. Example: 36 × 0.375 × 11.5² / 6 /
            // 3.0 ≈ 99.2.
            _shearConnectionsModel.Calculations.S_plate = _shearConnectionsModel.Geometry.PlateThickness * Math.Pow((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.PlateVerticalEdge, 2) / 6;
            _shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling = _shearConnectionsModel.Calculations.Fcr_Local_plate * _shearConnectionsModel.Calculations.S_plate / (_shearConnectionsModel.Geometry.PlateWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge);

            // The value is computed for every connection type and then replaced by 10000 unless
            // the type is Single-Plate. Zero plate inputs on other types, which can make the
            // division above give infinity or NaN, therefore never reach the ratio.
            if (_shearConnectionsModel.Geometry.ConnectionType != "Single-Plate")
            {
                _shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling = 10000;
            }
            #endregion

            #endregion

            #region Beam or Plate Hole Bearing
            // These set BearingFactor and the tearout factors again with the same values, so the
            // hole sections below do not rely on the connector section having set them.
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_beamHoleBearing = 0.8;
                _shearConnectionsModel.Calculations.Omega_beamHoleBearing = 1.88;
                _shearConnectionsModel.Calculations.BearingFactor = 3.0;
                _shearConnectionsModel.Calculations.Phi_connectorHoleTearout = 0.75;
                _shearConnectionsModel.Calculations.Omega_connectorHoleTearout = 2.0;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_beamHoleBearing = 0.75;
                _shearConnectionsModel.Calculations.Omega_beamHoleBearing = 2.0;
                _shearConnectionsModel.Calculations.BearingFactor = 2.4;
                _shearConnectionsModel.Calculations.Phi_connectorHoleTearout = 0.75;
                _shearConnectionsModel.Calculations.Omega_connectorHoleTearout = 2.0;
            }

            if (_shearConnectionsModel.Loads.DesignMethod == "LRFD")
            {
                phiBearing = _shearConnectionsModel.Calculations.Phi_beamHoleBearing;
                phiTearout = _shearConnectionsModel.Calculations.Phi_connectorHoleTearout;
            }
            else
            {
                phiBearing = 1 / _shearConnectionsModel.Calculations.Omega_beamHoleBearing;
                phiTearout = 1 / _shearConnectionsModel.Calculations.Omega_connectorHoleTearout;
            }

            if ((_shearConnectionsModel.Geometry.SupportType == "Column-Flange") || (_shearConnectionsModel.Geometry.SupportType == "Column-Web"))
            {
                // Lc2_support is the support depth minus (Depth / 2 + half the bolt span −
                // ConnectorEccToBeamCL), less half a hole. Column supports floor it at one bolt
                // spacing; others floor it at 0. Example: support 21, beam 16, 3 rows at 3,
                // eccentricity 0 and hole 0.8125 give 21 − (8 + 3) − 0.406 ≈ 9.59. The 2.0f keeps
                // the half span fractional, so 4 rows give 1.5 spacings rather than 1.
                _shearConnectionsModel.Calculations.Lc2_support = Math.Max(_shearConnectionsModel.Geometry.BoltVerticalSpacing, _shearConnectionsModel.Properties.Depth_support - (_shearConnectionsModel.Properties.Depth / 2 + ((_shearConnectionsModel.Geometry.BoltRows - 1) / 2.0f) * _shearConnectionsModel.Geometry.BoltVerticalSpacing - _shearConnectionsModel.Calculations.ConnectorEccToBeamCL) - _shearConnectionsModel.Calculations.Fastener.HoleDiameter / 2);
            }
            else
            {
                _shearConnectionsModel.Calculations.Lc2_support = Math.Max(0, _shearConnectionsModel.Properties.Depth_support - (_shearConnectionsModel.Properties.Depth / 2 + ((_shearConnectionsModel.Geometry.BoltRows - 1) / 2.0f) * _shearConnectionsModel.Geometry.BoltVerticalSpacing - _shearConnectionsModel.Calculations.ConnectorEccToBeamCL) - _shearConnectionsModel.Calculations.Fastener.HoleDiameter / 2);
            }

            // Column flanges bear on Tf_support, and every other support type bears on Tw_support.
            // When ConnOtherSideSupport is neither "n" nor the flange case, the web sum is halved
            // because a second connection shares the web. The end hole uses Lc2_support instead of
            // the connector's Lc2.
            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "B-W"))
            {
                if (_shearConnectionsModel.UnitsVariables.Units == "us")
                {
                    if (_shearConnectionsModel.Geometry.SupportType == "Column-Flange")
                    {
                        // Flange example in "us": Lc1 2.1875, Tf 0.6, Fu 65, d 0.75 and φ 0.75
                        // give min(1.2 × 2.1875 × 0.6 × 65 × 0.75, 2.4 × 0.75 × 0.6 × 65 × 0.75) =
                        // min(76.8, 52.65). So each interior hole contributes 52.65.
                        _shearConnectionsModel.Calculations.Rn_supportHoleBearing = (_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tf_support * _shearConnectionsModel.Materials.SupportFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tf_support * _shearConnectionsModel.Materials.SupportFu * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2_support * _shearConnectionsModel.Properties.Tf_support * _shearConnectionsModel.Materials.SupportFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tf_support * _shearConnectionsModel.Materials.SupportFu * phiBearing);
                    }
                    else if (_shearConnectionsModel.Geometry.ConnOtherSideSupport == "n")
                    {
                        _shearConnectionsModel.Calculations.Rn_supportHoleBearing = (_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2_support * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu * phiBearing);
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_supportHoleBearing = 0.5 * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2_support * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu * phiBearing));
                    }
                }
                else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                {
                    if (_shearConnectionsModel.Geometry.SupportType == "Column-Flange")
                    {
                        _shearConnectionsModel.Calculations.Rn_supportHoleBearing = (_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tf_support * _shearConnectionsModel.Materials.SupportFu / 10 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tf_support * _shearConnectionsModel.Materials.SupportFu / 10 * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2_support * _shearConnectionsModel.Properties.Tf_support * _shearConnectionsModel.Materials.SupportFu / 10 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tf_support * _shearConnectionsModel.Materials.SupportFu / 10 * phiBearing);
                    }
                    else if (_shearConnectionsModel.Geometry.ConnOtherSideSupport == "n")
                    {
                        _shearConnectionsModel.Calculations.Rn_supportHoleBearing = (_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 10 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 10 * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2_support * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 10 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 10 * phiBearing);
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_supportHoleBearing = 0.5 * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 10 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 10 * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2_support * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 10 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 10 * phiBearing));
                    }
                }
                else
                {
                    if (_shearConnectionsModel.Geometry.SupportType == "Column-Flange")
                    {
                        _shearConnectionsModel.Calculations.Rn_supportHoleBearing = (_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tf_support * _shearConnectionsModel.Materials.SupportFu / 1000 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tf_support * _shearConnectionsModel.Materials.SupportFu / 1000 * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2_support * _shearConnectionsModel.Properties.Tf_support * _shearConnectionsModel.Materials.SupportFu / 1000 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tf_support * _shearConnectionsModel.Materials.SupportFu / 1000 * phiBearing);
                    }
                    else if (_shearConnectionsModel.Geometry.ConnOtherSideSupport == "n")
                    {
                        _shearConnectionsModel.Calculations.Rn_supportHoleBearing = (_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 1000 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 1000 * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2_support * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 1000 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 1000 * phiBearing);
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_supportHoleBearing = 0.5 * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 1000 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 1000 * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2_support * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 1000 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw_support * _shearConnectionsModel.Materials.SupportFu / 1000 * phiBearing));
                    }
                }

                // After the per-line sum, double angles and tees count two bolt lines, and every
                // type is multiplied by the support efficiency C / BoltRows.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    _shearConnectionsModel.Calculations.Rn_supportHoleBearing = _shearConnectionsModel.Calculations.Rn_supportHoleBearing * 2 * (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows);
                }
                else if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
                {
                    _shearConnectionsModel.Calculations.Rn_supportHoleBearing = _shearConnectionsModel.Calculations.Rn_supportHoleBearing * 2 * (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows);
                }
                else
                {
                    _shearConnectionsModel.Calculations.Rn_supportHoleBearing = _shearConnectionsModel.Calculations.Rn_supportHoleBearing * (_shearConnectionsModel.Calculations.BoltsSupport_ICR_C / _shearConnectionsModel.Geometry.BoltRows);
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_supportHoleBearing = 10000;
            }

            // Dividing by phiBearing cancels the Phi_beamHoleBearing (or Omega) that the
            // design-check ratio applies, as for the connector. A welded support side therefore
            // ends up at 10000 / phiBearing.
            _shearConnectionsModel.Calculations.Rn_supportHoleBearing = _shearConnectionsModel.Calculations.Rn_supportHoleBearing / phiBearing;
            #endregion

            #region Beam or Plate Hole Tearout
            // The factors are set again with the same values. Phi_beamHoleBearing and
            // Omega_beamHoleBearing are the factors that the support and beam hole ratios both
            // use.
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_beamHoleBearing = 0.8;
                _shearConnectionsModel.Calculations.Omega_beamHoleBearing = 1.88;
                _shearConnectionsModel.Calculations.BearingFactor = 3.0;
                _shearConnectionsModel.Calculations.Phi_connectorHoleTearout = 0.75;
                _shearConnectionsModel.Calculations.Omega_connectorHoleTearout = 2.0;

            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_beamHoleBearing = 0.75;
                _shearConnectionsModel.Calculations.Omega_beamHoleBearing = 2.0;
                _shearConnectionsModel.Calculations.BearingFactor = 2.4;
                _shearConnectionsModel.Calculations.Phi_connectorHoleTearout = 0.75;
                _shearConnectionsModel.Calculations.Omega_connectorHoleTearout = 2.0;
            }

            if (_shearConnectionsModel.Loads.DesignMethod == "LRFD")
            {
                phiBearing = _shearConnectionsModel.Calculations.Phi_beamHoleBearing;
                phiTearout = _shearConnectionsModel.Calculations.Phi_connectorHoleTearout;
            }
            else
            {
                phiBearing = 1 / _shearConnectionsModel.Calculations.Omega_beamHoleBearing;
                phiTearout = 1 / _shearConnectionsModel.Calculations.Omega_connectorHoleTearout;
            }

            // Lc2_beam is the distance from the top beam hole up to the beam top, or to the cope
            // when the top is coped, less half a hole and floored at 0. Example: Depth 16, no top
            // cope, 3 rows at 3, eccentricity 0 and hole 0.8125 give 8 − 3 − 0.406 ≈ 4.59. A 2 in
            // top cope lowers it to about 2.59.
            if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
            {
                _shearConnectionsModel.Calculations.Lc2_beam = Math.Max(0, _shearConnectionsModel.Properties.Depth / 2 - _shearConnectionsModel.Geometry.CopeHeightTop - (_shearConnectionsModel.Geometry.BoltRows - 1) / 2.0f * _shearConnectionsModel.Geometry.BoltVerticalSpacing - _shearConnectionsModel.Calculations.ConnectorEccToBeamCL - _shearConnectionsModel.Calculations.Fastener.HoleDiameter / 2);
            }
            else
            {
                _shearConnectionsModel.Calculations.Lc2_beam = Math.Max(0, _shearConnectionsModel.Properties.Depth / 2 - (_shearConnectionsModel.Geometry.BoltRows - 1) / 2.0f * _shearConnectionsModel.Geometry.BoltVerticalSpacing - _shearConnectionsModel.Calculations.ConnectorEccToBeamCL - _shearConnectionsModel.Calculations.Fastener.HoleDiameter / 2);
            }

            // Lc3_beam is the connector width less its horizontal edge and the setback, less half
            // a hole. Example: width 3, edge 1.25, setback 0.5 and hole 0.8125 give about 0.84. It
            // sets the beam block shear tension area.
            _shearConnectionsModel.Calculations.Lc3_beam = _shearConnectionsModel.Calculations.ConnectorWidth - _shearConnectionsModel.Calculations.ConnectorHorizontalEdge - _shearConnectionsModel.Geometry.BeamSetback - _shearConnectionsModel.Calculations.Fastener.HoleDiameter / 2;

            // The beam web bears on Tw and BeamFu, with the end hole at Lc2_beam. Only bolted beam
            // sides (B-B, W-B) get a real value.
            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
            {
                if (_shearConnectionsModel.UnitsVariables.Units == "us")
                {
                    // As in the connector case, the ICR efficiency multiplies both the
                    // interior-row and the end-row terms.
                    _shearConnectionsModel.Calculations.Rn_beamHoleBearing = (_shearConnectionsModel.Calculations.BoltsBeam_ICR_C / (_shearConnectionsModel.Geometry.BoltRows * _shearConnectionsModel.Geometry.BoltColumnsAtBeam)) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tw * _shearConnectionsModel.Materials.BeamFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw * _shearConnectionsModel.Materials.BeamFu * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2_beam * _shearConnectionsModel.Properties.Tw * _shearConnectionsModel.Materials.BeamFu * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw * _shearConnectionsModel.Materials.BeamFu * phiBearing));
                }
                else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                {
                    _shearConnectionsModel.Calculations.Rn_beamHoleBearing = (_shearConnectionsModel.Calculations.BoltsBeam_ICR_C / (_shearConnectionsModel.Geometry.BoltRows * _shearConnectionsModel.Geometry.BoltColumnsAtBeam)) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tw * _shearConnectionsModel.Materials.BeamFu / 10 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw * _shearConnectionsModel.Materials.BeamFu / 10 * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2_beam * _shearConnectionsModel.Properties.Tw * _shearConnectionsModel.Materials.BeamFu / 10 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw * _shearConnectionsModel.Materials.BeamFu / 10 * phiBearing));
                }
                else
                {
                    _shearConnectionsModel.Calculations.Rn_beamHoleBearing = (_shearConnectionsModel.Calculations.BoltsBeam_ICR_C / (_shearConnectionsModel.Geometry.BoltRows * _shearConnectionsModel.Geometry.BoltColumnsAtBeam)) * ((_shearConnectionsModel.Geometry.BoltRows - 1) * Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc1 * _shearConnectionsModel.Properties.Tw * _shearConnectionsModel.Materials.BeamFu / 1000 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw * _shearConnectionsModel.Materials.BeamFu / 1000 * phiBearing) + Math.Min(1.2 * _shearConnectionsModel.Calculations.Lc2_beam * _shearConnectionsModel.Properties.Tw * _shearConnectionsModel.Materials.BeamFu / 1000 * phiTearout, _shearConnectionsModel.Calculations.BearingFactor * _shearConnectionsModel.Calculations.Fastener.Diameter * _shearConnectionsModel.Properties.Tw * _shearConnectionsModel.Materials.BeamFu / 1000 * phiBearing));
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_beamHoleBearing = 10000;
            }
            // As with the other hole checks, dividing by phiBearing cancels the factor that the
            // ratio applies, so the ratio compares P with the summed factored terms.
            _shearConnectionsModel.Calculations.Rn_beamHoleBearing = _shearConnectionsModel.Calculations.Rn_beamHoleBearing / phiBearing;
            #endregion

            #region Beam or Plate Shear Yielding
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_beamShearYielding = 0.9;
                _shearConnectionsModel.Calculations.Omega_beamShearYielding = 1.67;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_beamShearYielding = 1.00;
                _shearConnectionsModel.Calculations.Omega_beamShearYielding = 1.50;
            }

            // Ag_beam is the web area left between the copes. For example (16 − 2 − 2) × 0.3 = 3.6
            // for a 16 in beam with 2 in copes and a 0.3 web. Both cope heights are subtracted as
            // entered, whatever the cope flags say.
            _shearConnectionsModel.Calculations.Ag_beam = (_shearConnectionsModel.Properties.Depth - _shearConnectionsModel.Geometry.CopeHeightTop - _shearConnectionsModel.Geometry.CopeHeightBottom) * _shearConnectionsModel.Properties.Tw;

            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
            {
                // Beam web shear yielding is evaluated only for a bolted beam side with both
                // flanges coped; every other case gets 10000. Example: Fy 50 and Ag_beam 3.6 give
                // 0.6 × 50 × 3.6 = 108 in "us".
                if ((_shearConnectionsModel.Geometry.BeamIsCopedTop == "y") && (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y"))
                {
                    if (_shearConnectionsModel.UnitsVariables.Units == "us")
                    {
                        _shearConnectionsModel.Calculations.Rn_beamShearYielding = 0.6 * _shearConnectionsModel.Materials.BeamFy * _shearConnectionsModel.Calculations.Ag_beam;
                    }
                    else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                    {
                        _shearConnectionsModel.Calculations.Rn_beamShearYielding = 0.6 * _shearConnectionsModel.Materials.BeamFy / 10 * _shearConnectionsModel.Calculations.Ag_beam;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_beamShearYielding = 0.6 * _shearConnectionsModel.Materials.BeamFy / 1000 * _shearConnectionsModel.Calculations.Ag_beam;
                    }
                }
                else
                {
                    // A beam with one cope or none skips shear yielding here and takes 10000.
                    _shearConnectionsModel.Calculations.Rn_beamShearYielding = 10000;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_beamShearYielding = 10000;
            }
            #endregion

            #region Beam or Plate Shear Rupture
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_beamShearRupture = 0.75;
                _shearConnectionsModel.Calculations.Omega_beamShearRupture = 2.0;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_beamShearRupture = 0.75;
                _shearConnectionsModel.Calculations.Omega_beamShearRupture = 2.0;
            }

            // The net length deducts the holes and uses Lc2_beam at both ends. With the numbers
            // above, (2.1875 × 2 + 2 × 4.59) × 0.3 ≈ 4.07 for a 0.3 web. Like shear yielding, it
            // applies only to beams coped at both top and bottom.
            _shearConnectionsModel.Calculations.Anv_beam = (_shearConnectionsModel.Calculations.Lc1 * (_shearConnectionsModel.Geometry.BoltRows - 1) + 2 * _shearConnectionsModel.Calculations.Lc2_beam) * _shearConnectionsModel.Properties.Tw;
            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
            {
                if ((_shearConnectionsModel.Geometry.BeamIsCopedTop == "y") && (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y"))
                {
                    if (_shearConnectionsModel.UnitsVariables.Units == "us")
                    {
                        // Example: Fu 65 and Anv_beam 4.07 give 0.6 × 65 × 4.07 ≈ 159 in "us".
                        _shearConnectionsModel.Calculations.Rn_beamShearRupture = 0.6 * _shearConnectionsModel.Materials.BeamFu * _shearConnectionsModel.Calculations.Anv_beam;
                    }
                    else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                    {
                        _shearConnectionsModel.Calculations.Rn_beamShearRupture = 0.6 * _shearConnectionsModel.Materials.BeamFu / 10 * _shearConnectionsModel.Calculations.Anv_beam;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_beamShearRupture = 0.6 * _shearConnectionsModel.Materials.BeamFu / 1000 * _shearConnectionsModel.Calculations.Anv_beam;
                    }
                }
                else
                {
                    _shearConnectionsModel.Calculations.Rn_beamShearRupture = 10000;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_beamShearRupture = 10000;
            }
            #endregion

            #region Beam or Plate Block Shear
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_beamBlockShear = 0.75;
                _shearConnectionsModel.Calculations.Omega_beamBlockShear = 2.0;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_beamBlockShear = 0.75;
                _shearConnectionsModel.Calculations.Omega_beamBlockShear = 2.0;
            }

            // The beam block runs from the top edge, which sits Lc2_beam plus half a hole above
            // the top bolt, down to the bottom bolt, and across the Lc3_beam tension leg. Example:
            // (6 + 4.59 + 0.406) × 0.3 ≈ 3.30 gross shear area.
            _shearConnectionsModel.Calculations.Ag_beamBlock = (_shearConnectionsModel.Calculations.L + _shearConnectionsModel.Calculations.Lc2_beam + _shearConnectionsModel.Calculations.Fastener.HoleDiameter / 2) * _shearConnectionsModel.Properties.Tw;
            _shearConnectionsModel.Calculations.Anv_beamBlock = (_shearConnectionsModel.Calculations.Lc1 * (_shearConnectionsModel.Geometry.BoltRows - 1) + _shearConnectionsModel.Calculations.Lc2_beam) * _shearConnectionsModel.Properties.Tw;
            _shearConnectionsModel.Calculations.Ant_beam = _shearConnectionsModel.Calculations.Lc3_beam * _shearConnectionsModel.Properties.Tw;

            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
            {
                if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
                {
                    if (_shearConnectionsModel.UnitsVariables.Units == "us")
                    {
                        // This is the same rupture-versus-yielding minimum as the connector block
                        // shear, using BeamFu and BeamFy and applied only to a top-coped beam.
                        _shearConnectionsModel.Calculations.Rn_beamBlockShear = Math.Min(0.6 * _shearConnectionsModel.Materials.BeamFu * _shearConnectionsModel.Calculations.Anv_beamBlock + _shearConnectionsModel.Materials.BeamFu * _shearConnectionsModel.Calculations.Ant_beam, 0.6 * _shearConnectionsModel.Materials.BeamFy * _shearConnectionsModel.Calculations.Ag_beamBlock + _shearConnectionsModel.Materials.BeamFu * _shearConnectionsModel.Calculations.Ant_beam);
                    }
                    else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                    {
                        _shearConnectionsModel.Calculations.Rn_beamBlockShear = Math.Min(0.6 * _shearConnectionsModel.Materials.BeamFu / 10 * _shearConnectionsModel.Calculations.Anv_beamBlock + _shearConnectionsModel.Materials.BeamFu / 10 * _shearConnectionsModel.Calculations.Ant_beam, 0.6 * _shearConnectionsModel.Materials.BeamFy / 10 * _shearConnectionsModel.Calculations.Ag_beamBlock + _shearConnectionsModel.Materials.BeamFu / 10 * _shearConnectionsModel.Calculations.Ant_beam);
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_beamBlockShear = Math.Min(0.6 * _shearConnectionsModel.Materials.BeamFu / 1000 * _shearConnectionsModel.Calculations.Anv_beamBlock + _shearConnectionsModel.Materials.BeamFu / 1000 * _shearConnectionsModel.Calculations.Ant_beam, 0.6 * _shearConnectionsModel.Materials.BeamFy / 1000 * _shearConnectionsModel.Calculations.Ag_beamBlock + _shearConnectionsModel.Materials.BeamFu / 1000 * _shearConnectionsModel.Calculations.Ant_beam);
                    }
                }
                else
                {
                    // A beam without a top cope takes 10000 for block shear.
                    _shearConnectionsModel.Calculations.Rn_beamBlockShear = 10000;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_beamBlockShear = 10000;
            }
            #endregion

            #region Beam Flexural Yielding
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling = 0.9;
                _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling = 1.67;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling = 0.9;
                _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling = 1.67;
            }

            if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
            {
                // The cope eccentricity is the cope length plus the setback, the lever arm that
                // turns a moment capacity at the cope into an end reaction. An uncoped edge gets
                // 0. Example: a 4 in cope with a 0.5 setback gives 4.5.
                _shearConnectionsModel.Calculations.EccentricityCopeTop = _shearConnectionsModel.Geometry.CopeLengthTop + _shearConnectionsModel.Geometry.BeamSetback;
            }
            else
            {
                _shearConnectionsModel.Calculations.EccentricityCopeTop = 0;
            }

            if (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
            {
                _shearConnectionsModel.Calculations.EccentricityCopeBottom = _shearConnectionsModel.Geometry.CopeLengthBottom + _shearConnectionsModel.Geometry.BeamSetback;
            }
            else
            {
                _shearConnectionsModel.Calculations.EccentricityCopeBottom = 0;
            }

            if (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "n")
            {
                // With the bottom flange intact the remaining section is a tee of depth Ho. H1 is
                // its neutral axis measured from the coped top edge, Snet the elastic modulus to
                // that edge, and Znet the sum of first moments about the same axis. Example: Depth
                // 16, top cope 2, Tf 0.5, Bf 7 and Tw 0.3 give Ho 14, H1 ≈ 10.0, Inet ≈ 153.6,
                // Snet ≈ 15.4 and Znet ≈ 30.0.
                _shearConnectionsModel.Calculations.Ho = _shearConnectionsModel.Properties.Depth - _shearConnectionsModel.Geometry.CopeHeightTop;
                _shearConnectionsModel.Calculations.H1 = ((_shearConnectionsModel.Properties.Tw * Math.Pow(_shearConnectionsModel.Calculations.Ho - _shearConnectionsModel.Properties.Tf, 2) / 2) + _shearConnectionsModel.Properties.Bf * _shearConnectionsModel.Properties.Tf * (_shearConnectionsModel.Calculations.Ho - _shearConnectionsModel.Properties.Tf / 2)) / ((_shearConnectionsModel.Properties.Tw) * (_shearConnectionsModel.Calculations.Ho - _shearConnectionsModel.Properties.Tf) + _shearConnectionsModel.Properties.Bf * _shearConnectionsModel.Properties.Tf);
                _shearConnectionsModel.Calculations.Inet = _shearConnectionsModel.Properties.Bf * Math.Pow(_shearConnectionsModel.Properties.Tf, 3) / 12 + _shearConnectionsModel.Properties.Tw * Math.Pow(_shearConnectionsModel.Calculations.Ho - _shearConnectionsModel.Properties.Tf, 3) / 12 + _shearConnectionsModel.Properties.Bf * _shearConnectionsModel.Properties.Tf * Math.Pow(_shearConnectionsModel.Calculations.Ho - _shearConnectionsModel.Calculations.H1 - _shearConnectionsModel.Properties.Tf / 2, 2) + _shearConnectionsModel.Properties.Tw * (_shearConnectionsModel.Calculations.Ho - _shearConnectionsModel.Properties.Tf) * Math.Pow(_shearConnectionsModel.Calculations.H1 - (_shearConnectionsModel.Calculations.Ho - _shearConnectionsModel.Properties.Tf) / 2, 2);
                _shearConnectionsModel.Calculations.Snet = _shearConnectionsModel.Calculations.Inet / _shearConnectionsModel.Calculations.H1;
                _shearConnectionsModel.Calculations.Znet = _shearConnectionsModel.Properties.Tw * Math.Pow(_shearConnectionsModel.Calculations.H1, 2) / 2 + _shearConnectionsModel.Properties.Tw * Math.Pow(_shearConnectionsModel.Calculations.Ho - _shearConnectionsModel.Calculations.H1 - _shearConnectionsModel.Properties.Tf, 2) / 2 + _shearConnectionsModel.Properties.Bf * _shearConnectionsModel.Properties.Tf * (_shearConnectionsModel.Calculations.Ho - _shearConnectionsModel.Calculations.H1 - _shearConnectionsModel.Properties.Tf / 2);
            }
            else
            {
                // With the bottom coped the section is treated as a bare web rectangle of height
                // Ho. So Snet = Tw Ho² / 6 and Znet = Tw Ho² / 4: Ho 12 and Tw 0.3 give 7.2 and
                // 10.8. H1 is set to half the full depth on this path.
                _shearConnectionsModel.Calculations.Ho = _shearConnectionsModel.Properties.Depth - (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y" ? _shearConnectionsModel.Geometry.CopeHeightTop : 0) - _shearConnectionsModel.Geometry.CopeHeightBottom;
                _shearConnectionsModel.Calculations.H1 = (_shearConnectionsModel.Properties.Depth) / 2;
                _shearConnectionsModel.Calculations.Snet = _shearConnectionsModel.Properties.Tw * Math.Pow(_shearConnectionsModel.Calculations.Ho, 2) / 6;
                _shearConnectionsModel.Calculations.Znet = _shearConnectionsModel.Properties.Tw * Math.Pow(_shearConnectionsModel.Calculations.Ho, 2) / 4;
            }

            // F and K use c = CopeLengthTop. F is 2c/d up to c/d = 1 and 1 + c/d beyond it, so
            // both pieces give 2 at c = d. K is 2.2 (H1/c)^1.65 up to c = H1 and 2.2 H1/c beyond
            // it, and both give 2.2 at c = H1. Example: c 4, d 16 and H1 10 give F 0.5 and K ≈ 2.2
            // × 2.5^1.65 ≈ 9.98. Both are computed for every beam.
            if (_shearConnectionsModel.Geometry.CopeLengthTop / _shearConnectionsModel.Properties.Depth <= 1)
            {
                _shearConnectionsModel.Calculations.F = 2 * _shearConnectionsModel.Geometry.CopeLengthTop / _shearConnectionsModel.Properties.Depth;
            }
            else
            {
                _shearConnectionsModel.Calculations.F = 1 + _shearConnectionsModel.Geometry.CopeLengthTop / _shearConnectionsModel.Properties.Depth;
            }

            if (_shearConnectionsModel.Geometry.CopeLengthTop / _shearConnectionsModel.Calculations.H1 <= 1)
            {
                _shearConnectionsModel.Calculations.K = 2.2 * Math.Pow(_shearConnectionsModel.Calculations.H1 / _shearConnectionsModel.Geometry.CopeLengthTop, 1.65);
            }
            else
            {
                _shearConnectionsModel.Calculations.K = 2.2 * _shearConnectionsModel.Calculations.H1 / _shearConnectionsModel.Geometry.CopeLengthTop;
            }

            // Only the exact string "AISC 360-10" takes this path; "AISC 360-16", "CSA S16-19" and
            // anything else take the second path below. fd falls as the copes get deeper: 2 in top
            // and bottom copes on a 16 in beam give 3.5 − 7.5 × 4 / 32 = 2.5625.
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "AISC 360-10")
            {
                // Single Coped Top Based on AISC Commentary.pdf                        
                _shearConnectionsModel.Calculations.Fd = 3.50 - 7.50 * (_shearConnectionsModel.Geometry.CopeHeightTop + _shearConnectionsModel.Geometry.CopeHeightBottom) / (2 * _shearConnectionsModel.Properties.Depth);

                // This branch covers a top-only cope no longer than 2d and no deeper than d/2. Fcr
                // is π² E / (12(1 − 0.3²)) × (tw/H1)² × F × K, capped at Fy. Example: E 29000, tw
                // 0.3, H1 10, F 0.5 and K 9.98 give about 26210 × 0.0009 × 4.99 ≈ 118 ksi, so Fy
                // 50 governs and Rn = 50 × 15.4 / 4.5 ≈ 171.
                if ((_shearConnectionsModel.Geometry.BeamIsCopedTop == "y") && (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "n") && (_shearConnectionsModel.Geometry.CopeLengthTop <= 2 * _shearConnectionsModel.Properties.Depth) && (_shearConnectionsModel.Geometry.CopeHeightTop <= _shearConnectionsModel.Properties.Depth / 2))
                {
                    if (_shearConnectionsModel.UnitsVariables.Units == "us")
                    {
                        _shearConnectionsModel.Calculations.Fcr_Local = Math.Min(Math.Pow(Math.PI, 2) * _shearConnectionsModel.Materials.BeamEs / (12 * (1 - Math.Pow(.3, 2))) * Math.Pow(_shearConnectionsModel.Properties.Tw / _shearConnectionsModel.Calculations.H1, 2) * _shearConnectionsModel.Calculations.F * _shearConnectionsModel.Calculations.K, _shearConnectionsModel.Materials.BeamFy);
                    }
                    else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                    {
                        _shearConnectionsModel.Calculations.Fcr_Local = Math.Min(Math.Pow(Math.PI, 2) * _shearConnectionsModel.Materials.BeamEs / 10 / (12 * (1 - Math.Pow(.3, 2))) * Math.Pow(_shearConnectionsModel.Properties.Tw / _shearConnectionsModel.Calculations.H1, 2) * _shearConnectionsModel.Calculations.F * _shearConnectionsModel.Calculations.K, _shearConnectionsModel.Materials.BeamFy / 10);
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Fcr_Local = Math.Min(Math.Pow(Math.PI, 2) * _shearConnectionsModel.Materials.BeamEs / 1000 / (12 * (1 - Math.Pow(.3, 2))) * Math.Pow(_shearConnectionsModel.Properties.Tw / _shearConnectionsModel.Calculations.H1, 2) * _shearConnectionsModel.Calculations.F * _shearConnectionsModel.Calculations.K, _shearConnectionsModel.Materials.BeamFy / 1000);
                    }
                    // Fcr times Snet is the moment the cope can carry. Dividing by the top
                    // eccentricity gives the end reaction that produces that moment.
                    _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = _shearConnectionsModel.Calculations.Fcr_Local * _shearConnectionsModel.Calculations.Snet / _shearConnectionsModel.Calculations.EccentricityCopeTop;
                }
                // Double Coped Top Based on AISC Commentary.pdf
                else if ((_shearConnectionsModel.Geometry.BeamIsCopedTop == "y") && (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y") && (_shearConnectionsModel.Geometry.CopeLengthTop <= 2 * _shearConnectionsModel.Properties.Depth) && (_shearConnectionsModel.Geometry.CopeHeightTop <= 0.2 * _shearConnectionsModel.Properties.Depth) && (_shearConnectionsModel.Geometry.CopeLengthTop == _shearConnectionsModel.Geometry.CopeLengthBottom))
                {
                    // A double cope uses this formula only with equal cope lengths and a top cope
                    // no deeper than 0.2d. Fcr is then 0.62π E tw² / (c × Ho) × fd, capped at Fy.
                    // Example: c 4, Ho 12, tw 0.3 and fd 2.5625 give 0.62π × 29000 × 0.09 / 48 ×
                    // 2.5625 ≈ 271 ksi, so Fy governs.
                    if (_shearConnectionsModel.UnitsVariables.Units == "us")
                    {
                        _shearConnectionsModel.Calculations.Fcr_Local = Math.Min(0.62 * Math.PI * _shearConnectionsModel.Materials.BeamEs * Math.Pow(_shearConnectionsModel.Properties.Tw, 2) / (_shearConnectionsModel.Geometry.CopeLengthTop * _shearConnectionsModel.Calculations.Ho) * _shearConnectionsModel.Calculations.Fd, _shearConnectionsModel.Materials.BeamFy);
                    }
                    else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                    {
                        _shearConnectionsModel.Calculations.Fcr_Local = Math.Min(0.62 * Math.PI * _shearConnectionsModel.Materials.BeamEs / 10 * Math.Pow(_shearConnectionsModel.Properties.Tw, 2) / (_shearConnectionsModel.Geometry.CopeLengthTop * _shearConnectionsModel.Calculations.Ho) * _shearConnectionsModel.Calculations.Fd, _shearConnectionsModel.Materials.BeamFy / 10);
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Fcr_Local = Math.Min(0.62 * Math.PI * _shearConnectionsModel.Materials.BeamEs / 1000 * Math.Pow(_shearConnectionsModel.Properties.Tw, 2) / (_shearConnectionsModel.Geometry.CopeLengthTop * _shearConnectionsModel.Calculations.Ho) * _shearConnectionsModel.Calculations.Fd, _shearConnectionsModel.Materials.BeamFy / 1000);
                    }
                    _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = _shearConnectionsModel.Calculations.Fcr_Local * _shearConnectionsModel.Calculations.Snet / _shearConnectionsModel.Calculations.EccentricityCopeTop;
                }
                else
                {
                    // Lambda is a slenderness for the web below or above the cope, with Fy in ksi. Q
                    // is then 1 up to 0.7, falls linearly to 1.41, and follows 1.3/λ² beyond that.
                    _shearConnectionsModel.Calculations.Lambda = _shearConnectionsModel.Calculations.Ho * Math.Sqrt(_shearConnectionsModel.Materials.BeamFy / (_shearConnectionsModel.UnitsVariables.Units == "us" ? 1 : _shearConnectionsModel.UnitsVariables.Units == "si" ? 6.894757 : 70.30696)) / (10 * _shearConnectionsModel.Properties.Tw * Math.Sqrt(475 + 280 * Math.Pow(_shearConnectionsModel.Calculations.Ho / _shearConnectionsModel.Geometry.CopeLengthTop, 2)));

                    // The three Q pieces meet at their limits. At λ = 0.7 the middle formula gives
                    // 1.34 − 0.34 = 1.0, and at λ = 1.41 it gives 0.655, against 1.3 / 1.41² ≈
                    // 0.654 from the last formula.
                    if (_shearConnectionsModel.Calculations.Lambda <= 0.7)
                    {
                        _shearConnectionsModel.Calculations.Q = 1.0;
                    }
                    else if (_shearConnectionsModel.Calculations.Lambda > 1.41)
                    {
                        _shearConnectionsModel.Calculations.Q = 1.3 / Math.Pow(_shearConnectionsModel.Calculations.Lambda, 2);
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Q = (1.34 - 0.486 * _shearConnectionsModel.Calculations.Lambda);
                    }
                    // Fcr scales Fy by 1, 10 or 1000 like the other stresses, whereas λ above
                    // converted Fy to ksi only inside its square root.
                    _shearConnectionsModel.Calculations.Fcr_Local = _shearConnectionsModel.Calculations.Q * _shearConnectionsModel.Materials.BeamFy / (_shearConnectionsModel.UnitsVariables.Units == "us" ? 1 : _shearConnectionsModel.UnitsVariables.Units == "si" ? 10 : 1000);
                    // The divisor is the larger of the two cope eccentricities, so with a top-only
                    // cope it equals the top eccentricity.
                    _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = _shearConnectionsModel.Calculations.Fcr_Local * _shearConnectionsModel.Calculations.Snet / Math.Max(_shearConnectionsModel.Calculations.EccentricityCopeTop, _shearConnectionsModel.Calculations.EccentricityCopeBottom);
                }
            }
            else
            {
                if ((_shearConnectionsModel.Geometry.BeamIsCopedTop == "y") && (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "n"))
                {
                    // Single coped top based on AISC Design Guide 9 - US and AISC Design Guide 9 - SI (Page 19)
                    _shearConnectionsModel.Calculations.Lambda = _shearConnectionsModel.Calculations.Ho / _shearConnectionsModel.Properties.Tw;
                    // K1 is F × K floored at 1.61, and λp = 0.475 √(K1 E / Fy). With F 0.5, K 9.98
                    // and E/Fy = 580 (Fy 50), K1 ≈ 4.99 and λp ≈ 0.475 × 53.8 ≈ 25.6. λ = Ho / Tw
                    // = 14 / 0.3 ≈ 46.7 then falls in the middle range, below 2λp ≈ 51.1.
                    _shearConnectionsModel.Calculations.K1 = Math.Max(_shearConnectionsModel.Calculations.F * _shearConnectionsModel.Calculations.K, 1.61);
                    _shearConnectionsModel.Calculations.Lambda_p = 0.475 * Math.Sqrt(_shearConnectionsModel.Calculations.K1 * _shearConnectionsModel.Materials.BeamEs / _shearConnectionsModel.Materials.BeamFy);
                    if (_shearConnectionsModel.Calculations.Lambda <= _shearConnectionsModel.Calculations.Lambda_p)
                    {
                        // At or below λp the full plastic moment Fy Znet is used, divided by the
                        // top eccentricity.
                        _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = _shearConnectionsModel.Materials.BeamFy * _shearConnectionsModel.Calculations.Znet / _shearConnectionsModel.Calculations.EccentricityCopeTop;
                    }
                    else if ((_shearConnectionsModel.Calculations.Lambda > _shearConnectionsModel.Calculations.Lambda_p) && (_shearConnectionsModel.Calculations.Lambda <= 2 * _shearConnectionsModel.Calculations.Lambda_p))
                    {
                        // Between λp and 2λp the moment falls linearly from Fy Znet to Fy Snet.
                        // Example: Znet 30, Snet 15.4 and λ/λp − 1 ≈ 0.83 give 50 × (30 − 14.6 ×
                        // 0.83) ≈ 897, which over e 4.5 is about 199.
                        _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = (_shearConnectionsModel.Materials.BeamFy * _shearConnectionsModel.Calculations.Znet - (_shearConnectionsModel.Materials.BeamFy * _shearConnectionsModel.Calculations.Znet - _shearConnectionsModel.Materials.BeamFy * _shearConnectionsModel.Calculations.Snet) * (_shearConnectionsModel.Calculations.Lambda / _shearConnectionsModel.Calculations.Lambda_p - 1)) / _shearConnectionsModel.Calculations.EccentricityCopeTop;
                    }
                    else
                    {
                        if (_shearConnectionsModel.UnitsVariables.Units == "us")
                        {
                            // Beyond 2λp, Fcr = 0.903 E K1 / λ², capped at Fy. At λ = 2λp the
                            // formula gives 0.903 / 0.9025 ≈ 1.0006 × Fy, so the cap and the end
                            // of the linear range meet there.
                            _shearConnectionsModel.Calculations.Fcr_Local = Math.Min(0.903 * _shearConnectionsModel.Materials.BeamEs * _shearConnectionsModel.Calculations.K1 / (Math.Pow(_shearConnectionsModel.Calculations.Lambda, 2)), _shearConnectionsModel.Materials.BeamFy);
                        }
                        else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                        {
                            _shearConnectionsModel.Calculations.Fcr_Local = Math.Min(0.903 * _shearConnectionsModel.Materials.BeamEs / 10 * _shearConnectionsModel.Calculations.K1 / (Math.Pow(_shearConnectionsModel.Calculations.Lambda, 2)), _shearConnectionsModel.Materials.BeamFy / 10);
                        }
                        else
                        {
                            _shearConnectionsModel.Calculations.Fcr_Local = Math.Min(0.903 * _shearConnectionsModel.Materials.BeamEs / 1000 * _shearConnectionsModel.Calculations.K1 / (Math.Pow(_shearConnectionsModel.Calculations.Lambda, 2)), _shearConnectionsModel.Materials.BeamFy / 1000);
                        }
                        _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = _shearConnectionsModel.Calculations.Fcr_Local * _shearConnectionsModel.Calculations.Snet / _shearConnectionsModel.Calculations.EccentricityCopeTop;

                    }
                    // The plastic and inelastic strengths above take Fy as given: MPa x cm² is a tenth
                    // of a kN and kg/cm² x cm² a thousandth of a t, as the elastic Fcr_Local is scaled.
                    if ((_shearConnectionsModel.Calculations.Lambda <= 2 * _shearConnectionsModel.Calculations.Lambda_p) && (_shearConnectionsModel.UnitsVariables.Units != "us"))
                    {
                        _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling / (_shearConnectionsModel.UnitsVariables.Units == "si" ? 10 : 1000);
                    }
                }
                else if ((_shearConnectionsModel.Geometry.BeamIsCopedTop == "y") && (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y"))
                {
                    // Double coped both based on AISC Design Guide 9 - US and AISC Design Guide 9 - SI (Page 30)
                    if (_shearConnectionsModel.Geometry.CopeLengthBottom >= _shearConnectionsModel.Geometry.CopeLengthTop)
                    {
                        // Cb grows with the log of top cope length over depth, shrinks with cope
                        // depth, and has a floor of 1.84. When the bottom cope is shorter, the two
                        // lengths are averaged inside the log and the result is scaled by their
                        // ratio. Example: c 4, d 16 and a 2 in top cope give (3 + ln 0.25)(1 −
                        // 0.125) ≈ 1.41, so the floor of 1.84 applies.
                        _shearConnectionsModel.Calculations.Cb = Math.Max(((3 + Math.Log(_shearConnectionsModel.Geometry.CopeLengthTop / _shearConnectionsModel.Properties.Depth, Math.E)) * (1 - _shearConnectionsModel.Geometry.CopeHeightTop / _shearConnectionsModel.Properties.Depth)), 1.84);
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Cb = Math.Max((_shearConnectionsModel.Geometry.CopeLengthBottom / _shearConnectionsModel.Geometry.CopeLengthTop) * (3 + Math.Log((_shearConnectionsModel.Geometry.CopeLengthTop + _shearConnectionsModel.Geometry.CopeLengthBottom) / (2 * _shearConnectionsModel.Properties.Depth), Math.E)) * (1 - _shearConnectionsModel.Geometry.CopeHeightTop / _shearConnectionsModel.Properties.Depth), 1.84);
                    }

                    // The slenderness c × Ho / tw² is compared with multiples of E/Fy, and both
                    // sides have no units, so the thresholds need no unit scaling. Example: 4 × 12
                    // / 0.09 ≈ 533 sits between 0.08 × 580 = 46.4 and 1.9 × 580 = 1102. At or
                    // below 0.08 E/Fy the check gets 10000.
                    if (Math.Max(_shearConnectionsModel.Geometry.CopeLengthTop, _shearConnectionsModel.Geometry.CopeLengthBottom) * _shearConnectionsModel.Calculations.Ho / Math.Pow(_shearConnectionsModel.Properties.Tw, 2) <= 0.08 * _shearConnectionsModel.Materials.BeamEs / _shearConnectionsModel.Materials.BeamFy)
                    {
                        _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = 10000;
                    }
                    else if (Math.Max(_shearConnectionsModel.Geometry.CopeLengthTop, _shearConnectionsModel.Geometry.CopeLengthBottom) * _shearConnectionsModel.Calculations.Ho / Math.Pow(_shearConnectionsModel.Properties.Tw, 2) > 0.08 * _shearConnectionsModel.Materials.BeamEs / _shearConnectionsModel.Materials.BeamFy && Math.Max(_shearConnectionsModel.Geometry.CopeLengthTop, _shearConnectionsModel.Geometry.CopeLengthBottom) * _shearConnectionsModel.Calculations.Ho / Math.Pow(_shearConnectionsModel.Properties.Tw, 2) <= 1.9 * _shearConnectionsModel.Materials.BeamEs / _shearConnectionsModel.Materials.BeamFy)
                    {
                        if (_shearConnectionsModel.UnitsVariables.Units == "us")
                        {
                            // The inelastic capacity is Cb (1.52 − 0.274 × slenderness × Fy / E)
                            // Fy Snet, capped at Fy Znet. Example: 1.84 × (1.52 − 0.274 × 533 /
                            // 580) ≈ 2.33, so 2.33 × 50 × 7.2 ≈ 839 exceeds 50 × 10.8 = 540. The
                            // cap governs, giving 540 / 4.5 = 120.
                            _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = (Math.Min(_shearConnectionsModel.Calculations.Cb * (1.52 - .274 * Math.Max(_shearConnectionsModel.Geometry.CopeLengthTop, _shearConnectionsModel.Geometry.CopeLengthBottom) * _shearConnectionsModel.Calculations.Ho / Math.Pow(_shearConnectionsModel.Properties.Tw, 2) * _shearConnectionsModel.Materials.BeamFy / _shearConnectionsModel.Materials.BeamEs) * _shearConnectionsModel.Materials.BeamFy * _shearConnectionsModel.Calculations.Snet, _shearConnectionsModel.Materials.BeamFy * _shearConnectionsModel.Calculations.Znet)) / Math.Max(_shearConnectionsModel.Calculations.EccentricityCopeTop, _shearConnectionsModel.Calculations.EccentricityCopeBottom);
                        }
                        else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                        {
                            _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = (Math.Min(_shearConnectionsModel.Calculations.Cb * (1.52 - .274 * Math.Max(_shearConnectionsModel.Geometry.CopeLengthTop, _shearConnectionsModel.Geometry.CopeLengthBottom) * _shearConnectionsModel.Calculations.Ho / Math.Pow(_shearConnectionsModel.Properties.Tw, 2) * _shearConnectionsModel.Materials.BeamFy / _shearConnectionsModel.Materials.BeamEs) * _shearConnectionsModel.Materials.BeamFy / 10 * _shearConnectionsModel.Calculations.Snet, _shearConnectionsModel.Materials.BeamFy / 10 * _shearConnectionsModel.Calculations.Znet)) / Math.Max(_shearConnectionsModel.Calculations.EccentricityCopeTop, _shearConnectionsModel.Calculations.EccentricityCopeBottom);
                        }
                        else
                        {
                            _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = (Math.Min(_shearConnectionsModel.Calculations.Cb * (1.52 - .274 * Math.Max(_shearConnectionsModel.Geometry.CopeLengthTop, _shearConnectionsModel.Geometry.CopeLengthBottom) * _shearConnectionsModel.Calculations.Ho / Math.Pow(_shearConnectionsModel.Properties.Tw, 2) * _shearConnectionsModel.Materials.BeamFy / _shearConnectionsModel.Materials.BeamEs) * _shearConnectionsModel.Materials.BeamFy / 1000 * _shearConnectionsModel.Calculations.Snet, _shearConnectionsModel.Materials.BeamFy / 1000 * _shearConnectionsModel.Calculations.Znet)) / Math.Max(_shearConnectionsModel.Calculations.EccentricityCopeTop, _shearConnectionsModel.Calculations.EccentricityCopeBottom);
                        }
                    }
                    else
                    {
                        if (_shearConnectionsModel.UnitsVariables.Units == "us")
                        {
                            // In the elastic range Fcr = 1.9 E Cb / slenderness, capped at Fy Znet
                            // / Snet, the stress that reproduces the plastic moment once
                            // multiplied by Snet.
                            _shearConnectionsModel.Calculations.Fcr_Local = Math.Min(1.9 * _shearConnectionsModel.Materials.BeamEs * _shearConnectionsModel.Calculations.Cb / (Math.Max(_shearConnectionsModel.Geometry.CopeLengthTop, _shearConnectionsModel.Geometry.CopeLengthBottom) * _shearConnectionsModel.Calculations.Ho / Math.Pow(_shearConnectionsModel.Properties.Tw, 2)), _shearConnectionsModel.Materials.BeamFy * _shearConnectionsModel.Calculations.Znet / _shearConnectionsModel.Calculations.Snet);
                        }
                        else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                        {
                            _shearConnectionsModel.Calculations.Fcr_Local = Math.Min(1.9 * _shearConnectionsModel.Materials.BeamEs / 10 * _shearConnectionsModel.Calculations.Cb / (Math.Max(_shearConnectionsModel.Geometry.CopeLengthTop, _shearConnectionsModel.Geometry.CopeLengthBottom) * _shearConnectionsModel.Calculations.Ho / Math.Pow(_shearConnectionsModel.Properties.Tw, 2)), _shearConnectionsModel.Materials.BeamFy / 10 * _shearConnectionsModel.Calculations.Znet / _shearConnectionsModel.Calculations.Snet);
                        }
                        else
                        {
                            _shearConnectionsModel.Calculations.Fcr_Local = Math.Min(1.9 * _shearConnectionsModel.Materials.BeamEs / 1000 * _shearConnectionsModel.Calculations.Cb / (Math.Max(_shearConnectionsModel.Geometry.CopeLengthTop, _shearConnectionsModel.Geometry.CopeLengthBottom) * _shearConnectionsModel.Calculations.Ho / Math.Pow(_shearConnectionsModel.Properties.Tw, 2)), _shearConnectionsModel.Materials.BeamFy / 1000 * _shearConnectionsModel.Calculations.Znet / _shearConnectionsModel.Calculations.Snet);
                        }

                        _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = _shearConnectionsModel.Calculations.Fcr_Local * _shearConnectionsModel.Calculations.Snet / Math.Max(_shearConnectionsModel.Calculations.EccentricityCopeTop, _shearConnectionsModel.Calculations.EccentricityCopeBottom);
                    }
                }
                else
                {
                    // A beam coped at the bottom only keeps its compression flange, so its web does
                    // not buckle locally and the check is skipped.
                    _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = 10000;
                }
            }

            // This override runs after both code paths, so an uncoped beam always ends with 10000
            // whatever branch ran above.
            if ((_shearConnectionsModel.Geometry.BeamIsCopedTop == "n") && (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "n"))
            {
                _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling = 10000;
            }

            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_beamFlexuralYielding = 0.9;
                _shearConnectionsModel.Calculations.Omega_beamFlexuralYielding = 1.67;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_beamFlexuralYielding = 0.9;
                _shearConnectionsModel.Calculations.Omega_beamFlexuralYielding = 1.67;
            }

            // Under AISC 360-10, flexural yielding at the cope applies to a bottom-only cope, or
            // to a double cope whose bottom length exceeds the top length. It divides Fy Snet by
            // the bottom eccentricity. Example: Snet 7.2, Fy 50 and e 4.5 give 80.
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "AISC 360-10")
            {
                // Based on AISC Design Guide 9 - US and AISC Design Guide 9 - SI (Page 17)
                if (((_shearConnectionsModel.Geometry.BeamIsCopedTop == "y") && (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y") && (_shearConnectionsModel.Geometry.CopeLengthBottom > _shearConnectionsModel.Geometry.CopeLengthTop)) || ((_shearConnectionsModel.Geometry.BeamIsCopedTop == "n") && (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")))
                {
                    if (_shearConnectionsModel.UnitsVariables.Units == "us")
                    {
                        _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding = _shearConnectionsModel.Materials.BeamFy * _shearConnectionsModel.Calculations.Snet / _shearConnectionsModel.Calculations.EccentricityCopeBottom;
                    }
                    else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                    {
                        _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding = _shearConnectionsModel.Materials.BeamFy / 10 * _shearConnectionsModel.Calculations.Snet / _shearConnectionsModel.Calculations.EccentricityCopeBottom;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding = _shearConnectionsModel.Materials.BeamFy / 1000 * _shearConnectionsModel.Calculations.Snet / _shearConnectionsModel.Calculations.EccentricityCopeBottom;
                    }
                }
                else
                {
                    // Under AISC 360-10, top-only and uncoped beams get 10000 for flexural
                    // yielding, as do double copes whose bottom is not longer than the top.
                    _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding = 10000;
                }
            }
            else
            {
                // The other codes apply this only to double copes: the smaller of Fy Znet and 1.6
                // Fy Snet, over the bottom eccentricity. Example: min(540, 576) / 4.5 = 120.
                if ((_shearConnectionsModel.Geometry.BeamIsCopedTop == "y") && (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y"))
                {
                    // Based on AISC Design Guide 9 - US and AISC Design Guide 9 - SI (Page 34), only for double coped beam
                    if (_shearConnectionsModel.UnitsVariables.Units == "us")
                    {
                        _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding = Math.Min(_shearConnectionsModel.Materials.BeamFy * _shearConnectionsModel.Calculations.Znet, 1.6 * _shearConnectionsModel.Materials.BeamFy * _shearConnectionsModel.Calculations.Snet) / _shearConnectionsModel.Calculations.EccentricityCopeBottom;
                    }
                    else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                    {
                        _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding = Math.Min(_shearConnectionsModel.Materials.BeamFy / 10 * _shearConnectionsModel.Calculations.Znet, 1.6 * _shearConnectionsModel.Materials.BeamFy / 10 * _shearConnectionsModel.Calculations.Snet) / _shearConnectionsModel.Calculations.EccentricityCopeBottom;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding = Math.Min(_shearConnectionsModel.Materials.BeamFy / 1000 * _shearConnectionsModel.Calculations.Znet, 1.6 * _shearConnectionsModel.Materials.BeamFy / 1000 * _shearConnectionsModel.Calculations.Snet) / _shearConnectionsModel.Calculations.EccentricityCopeBottom;
                    }
                }
                else
                {
                    // Under the other codes, beams without both copes take 10000 here.
                    _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding = 10000;
                }
            }
            #endregion

            #region Support and Beam Weld Max Size
            // WeldFactor is the share of electrode strength used for fillet shear: 0.67 under CSA
            // S16-19 and 0.6 otherwise. The weld strength section sets it again with the same
            // values.
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.WeldFactor = 0.67;
            }
            else
            {
                _shearConnectionsModel.Calculations.WeldFactor = 0.6;
            }

            // TwSupport_Min is the base-metal thickness whose shear rupture 0.6 Fu t equals the
            // fillet strength WeldFactor × ElectrodeStrength × (√2/2) × w. Example: 0.6 × 70 ×
            // 0.707 × 0.25 / (0.6 × 65) ≈ 0.19. Only welded support sides compute it.
            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "W-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-W"))
            {
                if (_shearConnectionsModel.Geometry.SupportType != "Column-Flange")
                {
                    // When ConnOtherSideSupport is "y" the required thickness doubles, so 0.19
                    // becomes 0.38. For HSS supports the block below replaces this value.
                    if (_shearConnectionsModel.Geometry.ConnOtherSideSupport == "y")
                    {
                        _shearConnectionsModel.Calculations.TwSupport_Min = 2 * _shearConnectionsModel.Calculations.WeldFactor * _shearConnectionsModel.Materials.ElectrodeStrength * Math.Sqrt(2) / 2 * _shearConnectionsModel.Calculations.WeldSize / (0.6 * _shearConnectionsModel.Materials.SupportFu);
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.TwSupport_Min = _shearConnectionsModel.Calculations.WeldFactor * _shearConnectionsModel.Materials.ElectrodeStrength * Math.Sqrt(2) / 2 * _shearConnectionsModel.Calculations.WeldSize / (0.6 * _shearConnectionsModel.Materials.SupportFu);
                    }

                    if ((_shearConnectionsModel.Geometry.SupportType == "HSS-Column") || (_shearConnectionsModel.Geometry.SupportType == "HSS-Beam"))
                    {
                        // A tee flange wider than the HSS face is welded with a groove weld whose
                        // effective size is min(5/16 × 2t, GrooveWeldSize_Min). That is then
                        // treated as a fillet √2 times as large. For t 0.25 the first term is
                        // 0.156, so the equivalent fillet is about 0.221 unless the minimum caps
                        // it.
                        if ((_shearConnectionsModel.Geometry.SupportType == "HSS-Column") && (_shearConnectionsModel.Geometry.ConnectionType == "Tee") && (_shearConnectionsModel.Properties.Bf_tee > _shearConnectionsModel.Calculations.HSS_ColumnWidth))
                        {//Groove Weld + Fillet Weld (5/16" Effective)
                            _shearConnectionsModel.Calculations.EffGrooveWeld = Math.Min(5.0 / 16 * (2 * _shearConnectionsModel.Properties.t_HSS_support), _shearConnectionsModel.Calculations.GrooveWeldSize_Min);
                            _shearConnectionsModel.Calculations.EquivalentFilletSize = Math.Sqrt(2) * _shearConnectionsModel.Calculations.EffGrooveWeld;
                            _shearConnectionsModel.Calculations.TwSupport_Min = _shearConnectionsModel.Calculations.WeldFactor * _shearConnectionsModel.Materials.ElectrodeStrength * Math.Sqrt(2) / 2 * _shearConnectionsModel.Calculations.EquivalentFilletSize / (0.6 * _shearConnectionsModel.Materials.SupportFu);
                        }
                        else
                        {//Fillet Weld Only
                            _shearConnectionsModel.Calculations.TwSupport_Min = _shearConnectionsModel.Calculations.WeldFactor * _shearConnectionsModel.Materials.ElectrodeStrength * Math.Sqrt(2) / 2 * _shearConnectionsModel.Calculations.WeldSize / (0.6 * _shearConnectionsModel.Materials.SupportFu);
                        }
                        // This writes the HSS wall thickness into Properties.Tw_support, so the
                        // model's input is changed and stays changed after Calcs returns. The
                        // ratio below divides by it, while the support hole bearing above read
                        // Tw_support before this assignment.
                        _shearConnectionsModel.Properties.Tw_support = _shearConnectionsModel.Properties.t_HSS_support;
                    }
                }
            }
            else
            {
                // A bolted support side needs no weld thickness, so 0 makes the ratio 0 and the
                // weld reduction factor 1.
                _shearConnectionsModel.Calculations.TwSupport_Min = 0;
            }
            // The ratio is used later as 1 / max(1, ratio). A support thicker than TwSupport_Min
            // keeps the full weld strength, as with 0.19 / 0.25 = 0.76. A thinner one reduces it
            // in proportion: 0.19 / 0.15 ≈ 1.27 scales it by about 0.79.
            _shearConnectionsModel.Calculations.Ratio_twSupport_Min = _shearConnectionsModel.Calculations.TwSupport_Min / _shearConnectionsModel.Properties.Tw_support;

            // The same balance of weld throat against base metal is applied to the beam web. It is
            // doubled for a double angle and is 0 when the beam side is bolted.
            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-W") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-W"))
            {
                if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    _shearConnectionsModel.Calculations.TwBeam_Min = 2 * _shearConnectionsModel.Calculations.WeldFactor * _shearConnectionsModel.Materials.ElectrodeStrength * Math.Sqrt(2) / 2 * _shearConnectionsModel.Calculations.WeldSize / (0.6 * _shearConnectionsModel.Materials.BeamFu);
                }
                else
                {
                    _shearConnectionsModel.Calculations.TwBeam_Min = _shearConnectionsModel.Calculations.WeldFactor * _shearConnectionsModel.Materials.ElectrodeStrength * Math.Sqrt(2) / 2 * _shearConnectionsModel.Calculations.WeldSize / (0.6 * _shearConnectionsModel.Materials.BeamFu);
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.TwBeam_Min = 0;
            }
            // The beam ratio reduces the beam weld strength below in the same way.
            _shearConnectionsModel.Calculations.Ratio_twBeam_Min = _shearConnectionsModel.Calculations.TwBeam_Min / _shearConnectionsModel.Properties.Tw;
            #endregion

            #region Weld Strength
            // Weld shear uses φ 0.67 and Ω 2.23 under CSA S16-19, and 0.75 with 2.0 otherwise.
            // WeldFactor is set again alongside them.
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_weldShear = 0.67;
                _shearConnectionsModel.Calculations.Omega_weldShear = 2.23;
                _shearConnectionsModel.Calculations.WeldFactor = 0.67;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_weldShear = 0.75;
                _shearConnectionsModel.Calculations.Omega_weldShear = 2.0;
                _shearConnectionsModel.Calculations.WeldFactor = 0.6;
            }

            // For angles the strength is C × w × 16 × length, where 2 × 4 × 2 = 16, so a 0.25 weld
            // counts as 4. Example: C 2.0, a 0.25 weld and length 8.5 give 2.0 × 4 × 8.5 = 68 for
            // a single angle. Bolted support sides get 10000.
            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "W-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-W"))
            {
                if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    // The leading 2 counts both angles. Dividing by max(1, ratio) keeps the full
                    // strength until the support is thinner than required.
                    _shearConnectionsModel.Calculations.Rn_weldShearSupport = (2 / Math.Max(1, _shearConnectionsModel.Calculations.Ratio_twSupport_Min)) * _shearConnectionsModel.Calculations.WeldSupport_ICR_C * _shearConnectionsModel.Calculations.WeldSize * 2 * 4 * 2 * _shearConnectionsModel.Calculations.ConnectorLength;
                }
                else if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle")
                {
                    _shearConnectionsModel.Calculations.Rn_weldShearSupport = (1 / Math.Max(1, _shearConnectionsModel.Calculations.Ratio_twSupport_Min)) * _shearConnectionsModel.Calculations.WeldSupport_ICR_C * _shearConnectionsModel.Calculations.WeldSize * 2 * 4 * 2 * _shearConnectionsModel.Calculations.ConnectorLength;
                }
                else if ((_shearConnectionsModel.Geometry.ConnectionType == "Tee") && (_shearConnectionsModel.Properties.Bf_tee > _shearConnectionsModel.Calculations.HSS_ColumnWidth))
                {
                    // This computes EquivalentFilletSize again because the thickness section sets
                    // it only for HSS-Column supports. The tee ratio further down reads the value
                    // set here.
                    _shearConnectionsModel.Calculations.EffGrooveWeld = Math.Min(5.0 / 16 * (2 * _shearConnectionsModel.Properties.t_HSS_support), _shearConnectionsModel.Calculations.GrooveWeldSize_Min);
                    _shearConnectionsModel.Calculations.EquivalentFilletSize = Math.Sqrt(2) * _shearConnectionsModel.Calculations.EffGrooveWeld;
                    if (_shearConnectionsModel.UnitsVariables.Units == "us")
                    {
                        _shearConnectionsModel.Calculations.Rn_weldShearSupport = (1 / Math.Max(1, _shearConnectionsModel.Calculations.Ratio_twSupport_Min)) * _shearConnectionsModel.Calculations.WeldFactor * _shearConnectionsModel.Materials.ElectrodeStrength * Math.Sqrt(2) / 2 * _shearConnectionsModel.Calculations.EquivalentFilletSize * 2 * _shearConnectionsModel.Calculations.ConnectorLength;
                    }
                    else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                    {
                        _shearConnectionsModel.Calculations.Rn_weldShearSupport = (1 / Math.Max(1, _shearConnectionsModel.Calculations.Ratio_twSupport_Min)) * _shearConnectionsModel.Calculations.WeldFactor * _shearConnectionsModel.Materials.ElectrodeStrength / 10 * Math.Sqrt(2) / 2 * _shearConnectionsModel.Calculations.EquivalentFilletSize * 2 * _shearConnectionsModel.Calculations.ConnectorLength;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_weldShearSupport = (1 / Math.Max(1, _shearConnectionsModel.Calculations.Ratio_twSupport_Min)) * _shearConnectionsModel.Calculations.WeldFactor * _shearConnectionsModel.Materials.ElectrodeStrength / 1000 * Math.Sqrt(2) / 2 * _shearConnectionsModel.Calculations.EquivalentFilletSize * 2 * _shearConnectionsModel.Calculations.ConnectorLength;
                    }
                }
                else
                {
                    // Plates and narrow tees use the direct fillet formula over two weld lines:
                    // 0.6 × 70 × 0.707 × 0.25 × 2 × 8.5 ≈ 126 in "us". The electrode strength is
                    // scaled by 10 for "si" and by 1000 for other non-"us" codes.
                    if (_shearConnectionsModel.UnitsVariables.Units == "us")
                    {
                        _shearConnectionsModel.Calculations.Rn_weldShearSupport = (1 / Math.Max(1, _shearConnectionsModel.Calculations.Ratio_twSupport_Min)) * _shearConnectionsModel.Calculations.WeldFactor * _shearConnectionsModel.Materials.ElectrodeStrength * Math.Sqrt(2) / 2 * _shearConnectionsModel.Calculations.WeldSize * 2 * _shearConnectionsModel.Calculations.ConnectorLength;
                    }
                    else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                    {
                        _shearConnectionsModel.Calculations.Rn_weldShearSupport = (1 / Math.Max(1, _shearConnectionsModel.Calculations.Ratio_twSupport_Min)) * _shearConnectionsModel.Calculations.WeldFactor * _shearConnectionsModel.Materials.ElectrodeStrength / 10 * Math.Sqrt(2) / 2 * _shearConnectionsModel.Calculations.WeldSize * 2 * _shearConnectionsModel.Calculations.ConnectorLength;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.Rn_weldShearSupport = (1 / Math.Max(1, _shearConnectionsModel.Calculations.Ratio_twSupport_Min)) * _shearConnectionsModel.Calculations.WeldFactor * _shearConnectionsModel.Materials.ElectrodeStrength / 1000 * Math.Sqrt(2) / 2 * _shearConnectionsModel.Calculations.WeldSize * 2 * _shearConnectionsModel.Calculations.ConnectorLength;
                    }
                    if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Geometry.ThroughPlate))
                    {
                        // For a through plate the strength is scaled by width / (width + a): a
                        // width of 8 with a = 3 leaves 8 / 11 ≈ 0.73 of it.
                        _shearConnectionsModel.Calculations.Rn_weldShearSupport = _shearConnectionsModel.Calculations.Rn_weldShearSupport * (_shearConnectionsModel.Calculations.HSS_ColumnWidth) / (_shearConnectionsModel.Calculations.HSS_ColumnWidth + _shearConnectionsModel.Geometry.PlateWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge);
                    }
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_weldShearSupport = 10000;
            }

            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-W") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-W"))
            {
                if ((_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y") && (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y"))
                {
                    // The beam weld cannot run longer than the web left between the copes. For
                    // example, a 14 connector on a 16 beam with 2 in copes top and bottom is
                    // limited to min(14, 12) = 12.
                    _shearConnectionsModel.Calculations.BeamWeldLength = Math.Min(_shearConnectionsModel.Calculations.ConnectorLength, _shearConnectionsModel.Properties.Depth - _shearConnectionsModel.Geometry.CopeHeightBottom - _shearConnectionsModel.Geometry.CopeHeightTop);
                }
                else if (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                {
                    _shearConnectionsModel.Calculations.BeamWeldLength = Math.Min(_shearConnectionsModel.Calculations.ConnectorLength, _shearConnectionsModel.Properties.Depth - _shearConnectionsModel.Geometry.CopeHeightBottom);
                }
                else if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
                {
                    _shearConnectionsModel.Calculations.BeamWeldLength = Math.Min(_shearConnectionsModel.Calculations.ConnectorLength, _shearConnectionsModel.Properties.Depth - _shearConnectionsModel.Geometry.CopeHeightTop);
                }
                else
                {
                    _shearConnectionsModel.Calculations.BeamWeldLength = _shearConnectionsModel.Calculations.ConnectorLength;
                }
                if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    // Beam welds use the same C × 16w × length form with WeldBeam_ICR_C for every
                    // connection type. The result is doubled for a double angle and reduced by 1 /
                    // max(1, Ratio_twBeam_Min).
                    _shearConnectionsModel.Calculations.Rn_weldShearBeam = (2 / Math.Max(1, _shearConnectionsModel.Calculations.Ratio_twBeam_Min)) * _shearConnectionsModel.Calculations.WeldBeam_ICR_C * _shearConnectionsModel.Calculations.WeldSize * 2 * 4 * 2 * _shearConnectionsModel.Calculations.BeamWeldLength;
                }
                else
                {
                    _shearConnectionsModel.Calculations.Rn_weldShearBeam = (1 / Math.Max(1, _shearConnectionsModel.Calculations.Ratio_twBeam_Min)) * _shearConnectionsModel.Calculations.WeldBeam_ICR_C * _shearConnectionsModel.Calculations.WeldSize * 2 * 4 * 2 * _shearConnectionsModel.Calculations.BeamWeldLength;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_weldShearBeam = 10000;
            }
            #endregion

            #region Punching or Shear Failure of Plate on HSS Column

            #region Punching Shear 
            // HSS wall punching is checked only for AISC 360-16 single plates on an HSS column
            // that do not pass through. Rn = Fu t L² / (5 a), with a = connector width −
            // horizontal edge. Example: Fu 58, t 0.25, L 8.5 and a 3 give 58 × 0.25 × 72.25 / 15 ≈
            // 69.8. Other cases get 10000.
            if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Geometry.SupportType == "HSS-Column") && (!_shearConnectionsModel.Geometry.ThroughPlate) && (_shearConnectionsModel.CriteriaVariables.SteelCode == "AISC 360-16"))
            {
                if (_shearConnectionsModel.UnitsVariables.Units == "us")
                {
                    _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear = _shearConnectionsModel.Materials.SupportFu * _shearConnectionsModel.Properties.t_HSS_support * Math.Pow(_shearConnectionsModel.Calculations.ConnectorLength, 2) / (5 * (_shearConnectionsModel.Calculations.ConnectorWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge));
                }
                else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                {
                    _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear = _shearConnectionsModel.Materials.SupportFu / 10 * _shearConnectionsModel.Properties.t_HSS_support * Math.Pow(_shearConnectionsModel.Calculations.ConnectorLength, 2) / (5 * (_shearConnectionsModel.Calculations.ConnectorWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge));
                }
                else
                {
                    _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear = _shearConnectionsModel.Materials.SupportFu / 1000 * _shearConnectionsModel.Properties.t_HSS_support * Math.Pow(_shearConnectionsModel.Calculations.ConnectorLength, 2) / (5 * (_shearConnectionsModel.Calculations.ConnectorWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge));
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear = 10000;
            }

            #endregion

            #region Shear Yielding
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_HSS_ShearYielding = 0.9;
                _shearConnectionsModel.Calculations.Omega_HSS_ShearYielding = 1.67;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_HSS_ShearYielding = 1.00;
                _shearConnectionsModel.Calculations.Omega_HSS_ShearYielding = 1.50;
            }

            // HSS wall shear yielding and rupture apply only to through plates on HSS columns, and
            // both count two walls. Example: 0.6 × 46 × 0.25 × 8.5 × 2 ≈ 117 for yielding.
            if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Geometry.SupportType == "HSS-Column") && (_shearConnectionsModel.Geometry.ThroughPlate))
            {
                if (_shearConnectionsModel.UnitsVariables.Units == "us")
                {
                    _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding = 0.6 * _shearConnectionsModel.Materials.SupportFy * _shearConnectionsModel.Properties.t_HSS_support * _shearConnectionsModel.Calculations.ConnectorLength * 2;
                }
                else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                {
                    _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding = 0.6 * _shearConnectionsModel.Materials.SupportFy / 10 * _shearConnectionsModel.Properties.t_HSS_support * _shearConnectionsModel.Calculations.ConnectorLength * 2;
                }
                else
                {
                    _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding = 0.6 * _shearConnectionsModel.Materials.SupportFy / 1000 * _shearConnectionsModel.Properties.t_HSS_support * _shearConnectionsModel.Calculations.ConnectorLength * 2;
                }
            }
            else
            {
                // Punching covers the non-through plate, while yielding and rupture cover the
                // through plate. Any other case takes 10000 here.
                _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding = 10000;
            }

            #endregion

            #region Shear Rupture
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_HSS_ShearRupture = 0.75;
                _shearConnectionsModel.Calculations.Omega_HSS_ShearRupture = 2.0;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_HSS_ShearRupture = 0.75;
                _shearConnectionsModel.Calculations.Omega_HSS_ShearRupture = 2.0;
            }

            // Rupture repeats the yielding formula with Fu: 0.6 × 58 × 0.25 × 8.5 × 2 ≈ 148.
            if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Geometry.SupportType == "HSS-Column") && (_shearConnectionsModel.Geometry.ThroughPlate))
            {
                if (_shearConnectionsModel.UnitsVariables.Units == "us")
                {
                    _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture = 0.6 * _shearConnectionsModel.Materials.SupportFu * _shearConnectionsModel.Properties.t_HSS_support * _shearConnectionsModel.Calculations.ConnectorLength * 2;
                }
                else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                {
                    _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture = 0.6 * _shearConnectionsModel.Materials.SupportFu / 10 * _shearConnectionsModel.Properties.t_HSS_support * _shearConnectionsModel.Calculations.ConnectorLength * 2;
                }
                else
                {
                    _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture = 0.6 * _shearConnectionsModel.Materials.SupportFu / 1000 * _shearConnectionsModel.Properties.t_HSS_support * _shearConnectionsModel.Calculations.ConnectorLength * 2;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture = 10000;
            }
            #endregion

            #endregion

            #region All Design Check Variables

            // Here i walks the 14 combination rows and j the 12 steps, the opposite letters from
            // the earlier loops. Each ratio is demand over available strength: φRn under LRFD and
            // Rn/Ω otherwise. A 10000 placeholder keeps its ratio near 0. Strengths without [i, j]
            // indices are the same for every cell.
            for (int i = 0; i < 14; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    if (_shearConnectionsModel.Loads.DesignMethod == "LRFD")
                    {
                        //Bolt
                        _shearConnectionsModel.Calculations.Ratio_boltRupture[i, j] = _shearConnectionsModel.Calculations.P[i, j] /
                            (_shearConnectionsModel.Calculations.Phi_boltRupture * Math.Min(_shearConnectionsModel.Calculations.Rn_boltRuptureSupport[i, j], _shearConnectionsModel.Calculations.Rn_boltRuptureBeam[i, j]));

                        //Angle
                        _shearConnectionsModel.Calculations.Ratio_connectorHoleBearing[i, j] = _shearConnectionsModel.Calculations.P[i, j] /
                            (_shearConnectionsModel.Calculations.Phi_connectorHoleBearing * Math.Min(_shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport, _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam));
                        // Example: P 40 against a connector shear yielding of 91.8 with φ 1.0
                        // gives 0.44. Under ASD with Ω 1.5 the available strength is 61.2 and the
                        // ratio is 0.65.
                        _shearConnectionsModel.Calculations.Ratio_connectorShearYielding[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_connectorShearYielding * _shearConnectionsModel.Calculations.Rn_connectorShearYielding);
                        _shearConnectionsModel.Calculations.Ratio_connectorShearRupture[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_connectorShearRupture * _shearConnectionsModel.Calculations.Rn_connectorShearRupture);
                        _shearConnectionsModel.Calculations.Ratio_connectorBlockShear[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_connectorBlockShear * _shearConnectionsModel.Calculations.Rn_connectorBlockShear);
                        _shearConnectionsModel.Calculations.Ratio_plateFlexuralLocalBuckling[i, j] = _shearConnectionsModel.Calculations.P[i, j] /
                            (_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling * _shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling);

                        //Beam
                        _shearConnectionsModel.Calculations.Ratio_supportHoleBearing[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_beamHoleBearing * _shearConnectionsModel.Calculations.Rn_supportHoleBearing);
                        // The support and beam hole ratios both use Phi_beamHoleBearing, which
                        // cancels the division by phiBearing applied when those strengths were
                        // stored.
                        _shearConnectionsModel.Calculations.Ratio_beamHoleBearing[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_beamHoleBearing * _shearConnectionsModel.Calculations.Rn_beamHoleBearing);
                        _shearConnectionsModel.Calculations.Ratio_beamShearYielding[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_beamShearYielding * _shearConnectionsModel.Calculations.Rn_beamShearYielding);
                        _shearConnectionsModel.Calculations.Ratio_beamShearRupture[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_beamShearRupture * _shearConnectionsModel.Calculations.Rn_beamShearRupture);
                        _shearConnectionsModel.Calculations.Ratio_beamBlockShear[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_beamBlockShear * _shearConnectionsModel.Calculations.Rn_beamBlockShear);
                        _shearConnectionsModel.Calculations.Ratio_beamFlexuralYielding[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_beamFlexuralYielding * _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding);
                        _shearConnectionsModel.Calculations.Ratio_beamFlexuralLocalBuckling[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling * _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling);

                        //Weld or Plate on Column
                        _shearConnectionsModel.Calculations.Ratio_weldShearSupport[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_weldShearSupport);
                        _shearConnectionsModel.Calculations.Ratio_weldShearBeam[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_weldShearBeam);
                        // Punching shear uses Phi_weldShear and Omega_weldShear, so its factor
                        // follows the weld factors chosen by SteelCode.
                        _shearConnectionsModel.Calculations.Ratio_HSS_PunchingShear[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear);
                        _shearConnectionsModel.Calculations.Ratio_HSS_ShearYielding[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_HSS_ShearYielding * _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding);
                        _shearConnectionsModel.Calculations.Ratio_HSS_ShearRupture[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Phi_HSS_ShearRupture * _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture);
                    }
                    else
                    {
                        //Bolt
                        _shearConnectionsModel.Calculations.Ratio_boltRupture[i, j] = _shearConnectionsModel.Calculations.P[i, j] /
                            (Math.Min(_shearConnectionsModel.Calculations.Rn_boltRuptureSupport[i, j], _shearConnectionsModel.Calculations.Rn_boltRuptureBeam[i, j]) / _shearConnectionsModel.Calculations.Omega_boltRupture);

                        //Angle
                        _shearConnectionsModel.Calculations.Ratio_connectorHoleBearing[i, j] = _shearConnectionsModel.Calculations.P[i, j] /
                            (Math.Min(_shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport, _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam) / _shearConnectionsModel.Calculations.Omega_connectorHoleBearing);
                        // The Omega form divides each strength by Ω. For bolt rupture, the smaller
                        // of the support and beam strengths in the same cell governs, just as in
                        // the LRFD branch.
                        _shearConnectionsModel.Calculations.Ratio_connectorShearYielding[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_connectorShearYielding / _shearConnectionsModel.Calculations.Omega_connectorShearYielding);
                        _shearConnectionsModel.Calculations.Ratio_connectorShearRupture[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_connectorShearRupture / _shearConnectionsModel.Calculations.Omega_connectorShearRupture);
                        _shearConnectionsModel.Calculations.Ratio_connectorBlockShear[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_connectorBlockShear / _shearConnectionsModel.Calculations.Omega_connectorBlockShear);
                        _shearConnectionsModel.Calculations.Ratio_plateFlexuralLocalBuckling[i, j] = _shearConnectionsModel.Calculations.P[i, j] /
                            (_shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling / _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling);

                        //Beam
                        _shearConnectionsModel.Calculations.Ratio_supportHoleBearing[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_supportHoleBearing / _shearConnectionsModel.Calculations.Omega_beamHoleBearing);
                        _shearConnectionsModel.Calculations.Ratio_beamHoleBearing[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_beamHoleBearing / _shearConnectionsModel.Calculations.Omega_beamHoleBearing);
                        _shearConnectionsModel.Calculations.Ratio_beamShearYielding[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_beamShearYielding / _shearConnectionsModel.Calculations.Omega_beamShearYielding);
                        _shearConnectionsModel.Calculations.Ratio_beamShearRupture[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_beamShearRupture / _shearConnectionsModel.Calculations.Omega_beamShearRupture);
                        _shearConnectionsModel.Calculations.Ratio_beamBlockShear[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_beamBlockShear / _shearConnectionsModel.Calculations.Omega_beamBlockShear);
                        _shearConnectionsModel.Calculations.Ratio_beamFlexuralYielding[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_beamFlexuralYielding / _shearConnectionsModel.Calculations.Omega_beamFlexuralYielding);
                        _shearConnectionsModel.Calculations.Ratio_beamFlexuralLocalBuckling[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling / _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling);

                        //Weld or Plate on Column
                        _shearConnectionsModel.Calculations.Ratio_weldShearSupport[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_weldShearSupport / _shearConnectionsModel.Calculations.Omega_weldShear);
                        _shearConnectionsModel.Calculations.Ratio_weldShearBeam[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_weldShearBeam / _shearConnectionsModel.Calculations.Omega_weldShear);
                        _shearConnectionsModel.Calculations.Ratio_HSS_PunchingShear[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_HSS_PunchingShear / _shearConnectionsModel.Calculations.Omega_weldShear);
                        _shearConnectionsModel.Calculations.Ratio_HSS_ShearYielding[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_HSS_ShearYielding / _shearConnectionsModel.Calculations.Omega_HSS_ShearYielding);
                        _shearConnectionsModel.Calculations.Ratio_HSS_ShearRupture[i, j] = _shearConnectionsModel.Calculations.P[i, j] / (_shearConnectionsModel.Calculations.Rn_HSS_ShearRupture / _shearConnectionsModel.Calculations.Omega_HSS_ShearRupture);
                    }
                }
            }

            #endregion

            #region Minimum Angle, Plate Weld and Thickness
            // The minimum connector thickness is the weld size plus 1/16 in (Factor254 / 16), so
            // 0.25 + 0.0625 = 0.3125 in "us". The ratio applies only to angles with at least one
            // welded leg.
            _shearConnectionsModel.Calculations.AngleThick_Min = _shearConnectionsModel.Calculations.WeldSize + _shearConnectionsModel.Calculations.Factor254 / 16;//Includes plate and tee
            if ((_shearConnectionsModel.Calculations.ConnectionCondition != "B-B") && ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") || (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")))
            {
                _shearConnectionsModel.Calculations.Ratio_angleThick_Min = _shearConnectionsModel.Calculations.AngleThick_Min / _shearConnectionsModel.Geometry.AngleThickness;
            }
            else
            {
                _shearConnectionsModel.Calculations.Ratio_angleThick_Min = 0;
            }

            // WeldSize_Min is read right after WeldLimitSize is called with the angle thickness.
            // The call is made for every connection type, but the ratio below is nonzero only for
            // angles that are not B-B.
            _shearConnectionsModel.Calculations.Fastener.WeldLimitSize(_shearConnectionsModel.Geometry.AngleThickness);
            _shearConnectionsModel.Calculations.AngleWeld_Min = _shearConnectionsModel.Calculations.Fastener.WeldSize_Min;
            if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") || (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle"))
            {
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "B-B")
                {
                    // A ratio above 1 means the chosen weld is smaller than the minimum for that
                    // angle thickness. For example, a minimum of 0.1875 against a 0.25 weld gives
                    // 0.75.
                    _shearConnectionsModel.Calculations.Ratio_angleWeld_Min = _shearConnectionsModel.Calculations.AngleWeld_Min / _shearConnectionsModel.Calculations.WeldSize;
                }
                else
                {
                    _shearConnectionsModel.Calculations.Ratio_angleWeld_Min = 0;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Ratio_angleWeld_Min = 0;
            }

            // Plates use the same weld plus 1/16 in minimum, and the ratio applies to single
            // plates with at least one welded leg.
            _shearConnectionsModel.Calculations.PlateThick_Min = _shearConnectionsModel.Calculations.WeldSize + _shearConnectionsModel.Calculations.Factor254 / 16;
            if ((_shearConnectionsModel.Calculations.ConnectionCondition != "B-B") && (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate"))
            {
                _shearConnectionsModel.Calculations.Ratio_plateThick_Min = _shearConnectionsModel.Calculations.PlateThick_Min / _shearConnectionsModel.Geometry.PlateThickness;
            }
            else
            {
                _shearConnectionsModel.Calculations.Ratio_plateThick_Min = 0;
            }

            // The minimum single-plate weld is 5/8 of the plate thickness. A 0.375 plate needs
            // 0.234, so a 0.25 weld gives 0.94. This ratio applies to every single plate, whatever
            // the beam-side condition.
            _shearConnectionsModel.Calculations.PlateWeld_Min = _shearConnectionsModel.Geometry.PlateThickness * 5 / 8;
            if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
            {
                _shearConnectionsModel.Calculations.Ratio_plateWeld_Min = _shearConnectionsModel.Calculations.PlateWeld_Min / _shearConnectionsModel.Calculations.WeldSize;
            }
            else
            {
                _shearConnectionsModel.Calculations.Ratio_plateWeld_Min = 0;
            }

            // Mmax is the bolt shear strength F_nv / 0.9 × Ab times the Cprime kept from the
            // single-plate ICR call. PlateThick_Max is the thickness whose elastic moment Fy × t ×
            // length² / 6 equals Mmax. Example: F_nv 54, Ab 0.442 and Cprime 10 give 265; with Fy
            // 36 and length 11.5, t max = 6 × 265 / (36 × 132.25) ≈ 0.334.
            _shearConnectionsModel.Calculations.Mmax = _shearConnectionsModel.Calculations.F_nv_ShearConn / 0.9 * _shearConnectionsModel.Calculations.Fastener.Ab * _shearConnectionsModel.Calculations.Bolts_Cprime;
            _shearConnectionsModel.Calculations.PlateThick_Max = 6 * _shearConnectionsModel.Calculations.Mmax / (_shearConnectionsModel.Materials.PlateFy * Math.Pow((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.PlateVerticalEdge, 2));
            if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
            {
                // The maximum-thickness ratio is set to 0 for W-B single plates that meet either
                // detailing case. One case is one bolt column with the plate or the beam web at
                // most d/2 + 1/16. The other is two columns with both that thin and both
                // horizontal distances at least 2d. Because && binds tighter than ||, the
                // edge-distance tests belong only to the two-column case.
                if ((_shearConnectionsModel.Geometry.BoltColumnsAtBeam == 1) && ((_shearConnectionsModel.Geometry.PlateThickness <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254) || (_shearConnectionsModel.Properties.Tw <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254)) ||
                    (_shearConnectionsModel.Geometry.BoltColumnsAtBeam == 2) && (_shearConnectionsModel.Geometry.PlateThickness <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254) && (_shearConnectionsModel.Properties.Tw <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254) &&
                    (_shearConnectionsModel.Geometry.PlateHorizontalEdge >= 2 * _shearConnectionsModel.Calculations.Fastener.Diameter) && (_shearConnectionsModel.Geometry.PlateWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge - _shearConnectionsModel.Geometry.BeamSetback >= 2 * _shearConnectionsModel.Calculations.Fastener.Diameter))
                {
                    // 0 takes this ratio out of DesignCheckRatio_Max.
                    _shearConnectionsModel.Calculations.Ratio_plateThick_Max = 0;
                }
                else
                {
                    _shearConnectionsModel.Calculations.Ratio_plateThick_Max = _shearConnectionsModel.Geometry.PlateThickness / _shearConnectionsModel.Calculations.PlateThick_Max;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Ratio_plateThick_Max = 0;
            }
            #endregion

            #region Single Plate Combined Stresses
            if (_shearConnectionsModel.CriteriaVariables.SteelCode == "CSA S16-19")
            {
                _shearConnectionsModel.Calculations.Phi_plateCombinedBending = 0.9;
                _shearConnectionsModel.Calculations.Omega_plateCombinedBending = 1.67;
                _shearConnectionsModel.Calculations.Phi_plateCombinedShear = 1.00;
                _shearConnectionsModel.Calculations.Omega_plateCombinedShear = 1.50;
            }
            else
            {
                _shearConnectionsModel.Calculations.Phi_plateCombinedBending = 0.9;
                _shearConnectionsModel.Calculations.Omega_plateCombinedBending = 1.67;
                _shearConnectionsModel.Calculations.Phi_plateCombinedShear = 1.00;
                _shearConnectionsModel.Calculations.Omega_plateCombinedShear = 1.50;
            }

            // PlateMn is the plastic moment Fy t L² / 4 and PlateVn the shear yield 0.6 Fy t L.
            // The ratio adds the squared shear and moment ratios, with moment P × a. Example under
            // LRFD: P 40, a 3, Fy 36, t 0.375 and L 8.5 give Vn 68.9 and Mn 243.8. So (40 / 68.9)²
            // + (120 / 219.5)² ≈ 0.34 + 0.30 = 0.64.
            if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
            {
                if (_shearConnectionsModel.UnitsVariables.Units == "us")
                {
                    _shearConnectionsModel.Calculations.PlateMn = _shearConnectionsModel.Materials.PlateFy * _shearConnectionsModel.Geometry.PlateThickness * Math.Pow((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.PlateVerticalEdge, 2) / 4;
                    _shearConnectionsModel.Calculations.PlateVn = (0.6 * (_shearConnectionsModel.Materials.PlateFy) * _shearConnectionsModel.Geometry.PlateThickness * ((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.PlateVerticalEdge));
                }
                else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                {
                    _shearConnectionsModel.Calculations.PlateMn = _shearConnectionsModel.Materials.PlateFy / 10 * _shearConnectionsModel.Geometry.PlateThickness * Math.Pow((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.PlateVerticalEdge, 2) / 4;
                    _shearConnectionsModel.Calculations.PlateVn = 0.6 * _shearConnectionsModel.Materials.PlateFy / 10 * _shearConnectionsModel.Geometry.PlateThickness * ((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.PlateVerticalEdge);
                }
                else
                {
                    _shearConnectionsModel.Calculations.PlateMn = _shearConnectionsModel.Materials.PlateFy / 1000 * _shearConnectionsModel.Geometry.PlateThickness * Math.Pow((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.PlateVerticalEdge, 2) / 4;
                    _shearConnectionsModel.Calculations.PlateVn = 0.6 * _shearConnectionsModel.Materials.PlateFy / 1000 * _shearConnectionsModel.Geometry.PlateThickness * ((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.PlateVerticalEdge);
                }

                // With precombined loads the maximum is the [0, 0] value, assigned again on each
                // of the 12 passes. Otherwise it is the largest ratio over rows 1 to 13 and all
                // steps; row 0 is skipped.
                _shearConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max = 0;
                for (int j = 0; j < 12; j++)
                {
                    for (int i = 0; i < 14; i++)
                    {
                        _shearConnectionsModel.Calculations.PlateMoment[i, j] = _shearConnectionsModel.Calculations.P[i, j] * (_shearConnectionsModel.Geometry.PlateWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge);
                        if (_shearConnectionsModel.Loads.DesignMethod == "LRFD")
                        {
                            _shearConnectionsModel.Calculations.Ratio_plateCombinedStresses[i, j] = Math.Pow((_shearConnectionsModel.Calculations.P[i, j]) / (_shearConnectionsModel.Calculations.Phi_plateCombinedShear * _shearConnectionsModel.Calculations.PlateVn), 2) + Math.Pow((_shearConnectionsModel.Calculations.PlateMoment[i, j]) / (_shearConnectionsModel.Calculations.Phi_plateCombinedBending * _shearConnectionsModel.Calculations.PlateMn), 2);
                        }
                        else
                        {
                            // With Omega the strengths are divided by 1.50 and 1.67 before
                            // squaring. The same example gives (40 / 45.9)² + (120 / 146)² ≈ 0.76
                            // + 0.68 = 1.44.
                            _shearConnectionsModel.Calculations.Ratio_plateCombinedStresses[i, j] = Math.Pow((_shearConnectionsModel.Calculations.P[i, j]) / (_shearConnectionsModel.Calculations.PlateVn / _shearConnectionsModel.Calculations.Omega_plateCombinedShear), 2) + Math.Pow((_shearConnectionsModel.Calculations.PlateMoment[i, j]) / (_shearConnectionsModel.Calculations.PlateMn / _shearConnectionsModel.Calculations.Omega_plateCombinedBending), 2);
                        }
                    }

                    if (_shearConnectionsModel.Loads.PreCombined == "y")
                    {
                        _shearConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max = _shearConnectionsModel.Calculations.Ratio_plateCombinedStresses[0, 0];
                    }
                    else
                    {
                        for (int i = 1; i < 14; i++)
                        {
                            if (_shearConnectionsModel.Calculations.Ratio_plateCombinedStresses[i, j] > _shearConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max)
                            {
                                _shearConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max = _shearConnectionsModel.Calculations.Ratio_plateCombinedStresses[i, j];
                            }
                        }
                    }
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max = 0;
            }
            #endregion

            #region Tee Flange & Web

            #region Minimum Weld
            // The minimum tee flange weld grows with Fy tf² / b × (b² / L² + 2), where b = (B − 2
            // kdes) / 2, and is capped at 0.625 Tw_tee. B is the HSS face width when the flange
            // overhangs it, and Bf_tee otherwise. The coefficients 0.0155, 0.0225 and 0.219 go
            // with "us", "si" and other units.
            if ((_shearConnectionsModel.Geometry.ConnectionType == "Tee") && (_shearConnectionsModel.Properties.Bf_tee > _shearConnectionsModel.Calculations.HSS_ColumnWidth))
            {
                //Specified in AISC 360-16 User Note in J2.2
                if (_shearConnectionsModel.UnitsVariables.Units == "us")
                {
                    _shearConnectionsModel.Calculations.TeeWeld_Min = Math.Min(0.0155 * _shearConnectionsModel.Materials.TeeFy * Math.Pow(_shearConnectionsModel.Properties.Tf_tee, 2) / ((_shearConnectionsModel.Calculations.HSS_ColumnWidth - 2 * _shearConnectionsModel.Properties.Kdes_tee) / 2) *
                    (Math.Pow((_shearConnectionsModel.Calculations.HSS_ColumnWidth - 2 * _shearConnectionsModel.Properties.Kdes_tee) / 2, 2) / Math.Pow(_shearConnectionsModel.Geometry.TeeLengthWelded, 2) + 2), 0.625 * _shearConnectionsModel.Properties.Tw_tee);
                }
                else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                {
                    _shearConnectionsModel.Calculations.TeeWeld_Min = Math.Min(0.0225 * _shearConnectionsModel.Materials.TeeFy / 10 * Math.Pow(_shearConnectionsModel.Properties.Tf_tee, 2) / ((_shearConnectionsModel.Calculations.HSS_ColumnWidth - 2 * _shearConnectionsModel.Properties.Kdes_tee) / 2) *
                    (Math.Pow((_shearConnectionsModel.Calculations.HSS_ColumnWidth - 2 * _shearConnectionsModel.Properties.Kdes_tee) / 2, 2) / Math.Pow(_shearConnectionsModel.Geometry.TeeLengthWelded, 2) + 2), 0.625 * _shearConnectionsModel.Properties.Tw_tee);
                }
                else
                {
                    _shearConnectionsModel.Calculations.TeeWeld_Min = Math.Min(0.219 * _shearConnectionsModel.Materials.TeeFy / 1000 * Math.Pow(_shearConnectionsModel.Properties.Tf_tee, 2) / ((_shearConnectionsModel.Calculations.HSS_ColumnWidth - 2 * _shearConnectionsModel.Properties.Kdes_tee) / 2) *
                    (Math.Pow((_shearConnectionsModel.Calculations.HSS_ColumnWidth - 2 * _shearConnectionsModel.Properties.Kdes_tee) / 2, 2) / Math.Pow(_shearConnectionsModel.Geometry.TeeLengthWelded, 2) + 2), 0.625 * _shearConnectionsModel.Properties.Tw_tee);
                }

            }
            else
            {
                //Specified in J2.2
                if (_shearConnectionsModel.UnitsVariables.Units == "us")
                {
                    // Example in "us": Fy 50, tf 0.5, Bf 7, kdes 0.9 and L 8.5 give b = 2.6 and
                    // 0.0155 × 50 × 0.25 / 2.6 × (6.76 / 72.25 + 2) ≈ 0.156. That is below the cap
                    // 0.625 × 0.3 = 0.1875.
                    _shearConnectionsModel.Calculations.TeeWeld_Min = Math.Min(0.0155 * _shearConnectionsModel.Materials.TeeFy * Math.Pow(_shearConnectionsModel.Properties.Tf_tee, 2) / ((_shearConnectionsModel.Properties.Bf_tee - 2 * _shearConnectionsModel.Properties.Kdes_tee) / 2) *
                    (Math.Pow((_shearConnectionsModel.Properties.Bf_tee - 2 * _shearConnectionsModel.Properties.Kdes_tee) / 2, 2) / Math.Pow(_shearConnectionsModel.Geometry.TeeLengthWelded, 2) + 2), 0.625 * _shearConnectionsModel.Properties.Tw_tee);
                }
                else if (_shearConnectionsModel.UnitsVariables.Units == "si")
                {
                    _shearConnectionsModel.Calculations.TeeWeld_Min = Math.Min(0.0225 * _shearConnectionsModel.Materials.TeeFy / 10 * Math.Pow(_shearConnectionsModel.Properties.Tf_tee, 2) / ((_shearConnectionsModel.Properties.Bf_tee - 2 * _shearConnectionsModel.Properties.Kdes_tee) / 2) *
                    (Math.Pow((_shearConnectionsModel.Properties.Bf_tee - 2 * _shearConnectionsModel.Properties.Kdes_tee) / 2, 2) / Math.Pow(_shearConnectionsModel.Geometry.TeeLengthWelded, 2) + 2), 0.625 * _shearConnectionsModel.Properties.Tw_tee);
                }
                else
                {
                    _shearConnectionsModel.Calculations.TeeWeld_Min = Math.Min(0.219 * _shearConnectionsModel.Materials.TeeFy / 1000 * Math.Pow(_shearConnectionsModel.Properties.Tf_tee, 2) / ((_shearConnectionsModel.Properties.Bf_tee - 2 * _shearConnectionsModel.Properties.Kdes_tee) / 2) *
                    (Math.Pow((_shearConnectionsModel.Properties.Bf_tee - 2 * _shearConnectionsModel.Properties.Kdes_tee) / 2, 2) / Math.Pow(_shearConnectionsModel.Geometry.TeeLengthWelded, 2) + 2), 0.625 * _shearConnectionsModel.Properties.Tw_tee);
                }
            }

            // Only W-B tees get a ratio. In the wide case, the weld-strength section set
            // EquivalentFilletSize under the same Tee and width condition, so the value is current
            // here.
            if ((_shearConnectionsModel.Geometry.ConnectionType == "Tee") && (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
            {
                if (_shearConnectionsModel.Properties.Bf_tee > _shearConnectionsModel.Calculations.HSS_ColumnWidth)
                {
                    _shearConnectionsModel.Calculations.Ratio_teeWeld_Min = _shearConnectionsModel.Calculations.TeeWeld_Min / _shearConnectionsModel.Calculations.EquivalentFilletSize;
                }
                else
                {
                    _shearConnectionsModel.Calculations.Ratio_teeWeld_Min = _shearConnectionsModel.Calculations.TeeWeld_Min / _shearConnectionsModel.Calculations.WeldSize;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Ratio_teeWeld_Min = 0;
            }
            #endregion

            #region Minimum Bolt Diameter
            if (_shearConnectionsModel.UnitsVariables.Units == "us")
            {
                // The minimum bolt diameter is 0.163 tf √(Fy / b' × (b'² / L² + 2)), where b' =
                // Bf/2 − horizontal edge − kdes, capped at 0.69 √Tw_tee. Example: tf 0.5, Fy 50,
                // Bf 7, edge 1.25, kdes 0.9 and L 8.5 give b' 1.35 and about 0.706. The cap 0.69 ×
                // √0.3 ≈ 0.378 governs, so a 0.75 bolt gives a ratio of 0.50.
                _shearConnectionsModel.Calculations.TeeBoltDiameter_Min = Math.Min(0.163 * _shearConnectionsModel.Properties.Tf_tee * Math.Sqrt(_shearConnectionsModel.Materials.TeeFy / (_shearConnectionsModel.Properties.Bf_tee / 2 - _shearConnectionsModel.Geometry.TeeHorizontalEdge - _shearConnectionsModel.Properties.Kdes_tee) * (Math.Pow(_shearConnectionsModel.Properties.Bf_tee / 2 - _shearConnectionsModel.Geometry.TeeHorizontalEdge - _shearConnectionsModel.Properties.Kdes_tee, 2) / Math.Pow((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.TeeVerticalEdge, 2) + 2)), 0.69 * Math.Sqrt(_shearConnectionsModel.Properties.Tw_tee));
            }
            else if (_shearConnectionsModel.UnitsVariables.Units == "si")
            {
                _shearConnectionsModel.Calculations.TeeBoltDiameter_Min = Math.Min(0.312 * _shearConnectionsModel.Properties.Tf_tee * Math.Sqrt(_shearConnectionsModel.Materials.TeeFy / 10 / (_shearConnectionsModel.Properties.Bf_tee / 2 - _shearConnectionsModel.Geometry.TeeHorizontalEdge - _shearConnectionsModel.Properties.Kdes_tee) * (Math.Pow(_shearConnectionsModel.Properties.Bf_tee / 2 - _shearConnectionsModel.Geometry.TeeHorizontalEdge - _shearConnectionsModel.Properties.Kdes_tee, 2) / Math.Pow((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.TeeVerticalEdge, 2) + 2)), 0.69 * Math.Sqrt(_shearConnectionsModel.Properties.Tw_tee));
            }
            else
            {
                _shearConnectionsModel.Calculations.TeeBoltDiameter_Min = Math.Min(0.979 * _shearConnectionsModel.Properties.Tf_tee * Math.Sqrt(_shearConnectionsModel.Materials.TeeFy / 1000 / (_shearConnectionsModel.Properties.Bf_tee / 2 - _shearConnectionsModel.Geometry.TeeHorizontalEdge - _shearConnectionsModel.Properties.Kdes_tee) * (Math.Pow(_shearConnectionsModel.Properties.Bf_tee / 2 - _shearConnectionsModel.Geometry.TeeHorizontalEdge - _shearConnectionsModel.Properties.Kdes_tee, 2) / Math.Pow((_shearConnectionsModel.Geometry.BoltRows - 1) * _shearConnectionsModel.Geometry.BoltVerticalSpacing + 2 * _shearConnectionsModel.Geometry.TeeVerticalEdge, 2) + 2)), 0.69 * Math.Sqrt(_shearConnectionsModel.Properties.Tw_tee));
            }
            // The bolt-diameter ratio applies only to tees bolted to the support (B-B, B-W); every
            // other case gets 0.
            if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
            {
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "B-W"))
                {
                    _shearConnectionsModel.Calculations.Ratio_teeBoltDiameter_Min = _shearConnectionsModel.Calculations.TeeBoltDiameter_Min / _shearConnectionsModel.Calculations.BoltDiameter;
                }
                else
                {
                    _shearConnectionsModel.Calculations.Ratio_teeBoltDiameter_Min = 0;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Ratio_teeBoltDiameter_Min = 0;
            }
            #endregion

            #region Maximum Tee Thickness
            // The tee stem maximum is d/2 + 1/16 in, so 0.75 bolts give 0.4375 in "us". A 0.3 stem
            // then gives a ratio of 0.69, computed only for bolted beam sides.
            _shearConnectionsModel.Calculations.TeeTw_Max = _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + _shearConnectionsModel.Calculations.Factor254 / 16;
            if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
            {
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
                {
                    _shearConnectionsModel.Calculations.Ratio_teeTw_Max = _shearConnectionsModel.Properties.Tw_tee / _shearConnectionsModel.Calculations.TeeTw_Max;
                }
                else
                {
                    _shearConnectionsModel.Calculations.Ratio_teeTw_Max = 0;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.Ratio_teeTw_Max = 0;
            }
            #endregion

            #region HSS Slenderness Ratio
            if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Geometry.SupportType == "HSS-Column") && (!_shearConnectionsModel.Geometry.ThroughPlate))
            {
                // The effective flat width deducts 3t from the face width, and its b/t is compared
                // with 1.4 √(E/Fy), where E is BeamEs. Example: width 8 and t 0.25 give 7.25 /
                // 0.25 = 29 against 1.4 × √(29000 / 46) ≈ 35.2, a ratio of 0.82.
                _shearConnectionsModel.Calculations.Eff_B_HSS = _shearConnectionsModel.Calculations.HSS_ColumnWidth - 3 * _shearConnectionsModel.Properties.t_HSS_support;  //Look at AISC DG4 Figure 3-5a
                _shearConnectionsModel.Calculations.b_Over_t_Max = 1.4 * Math.Sqrt(_shearConnectionsModel.Materials.BeamEs / _shearConnectionsModel.Materials.SupportFy);
                _shearConnectionsModel.Calculations.Ratio_b_Over_t_Max = _shearConnectionsModel.Calculations.Eff_B_HSS / _shearConnectionsModel.Properties.t_HSS_support / _shearConnectionsModel.Calculations.b_Over_t_Max;
            }
            else
            {
                _shearConnectionsModel.Calculations.Ratio_b_Over_t_Max = 0;
            }

            if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Geometry.SupportType == "HSS-Column") && (!_shearConnectionsModel.Geometry.ThroughPlate) && (_shearConnectionsModel.CriteriaVariables.SteelCode == "AISC 360-10"))
            {//Per AISC 360-10 Commentary page 16.1-29.                                           
                // The plate thickness limit is the HSS Fu over the plate Fy, times the wall
                // thickness: 58 / 36 × 0.25 ≈ 0.40. A 0.375 plate then gives 0.93.
                _shearConnectionsModel.Calculations.tp_Max = _shearConnectionsModel.Materials.SupportFu / _shearConnectionsModel.Materials.PlateFy * _shearConnectionsModel.Properties.t_HSS_support;
                _shearConnectionsModel.Calculations.Ratio_tp_Max = _shearConnectionsModel.Geometry.PlateThickness / _shearConnectionsModel.Calculations.tp_Max;
            }
            else
            {
                _shearConnectionsModel.Calculations.Ratio_tp_Max = 0;
            }

            #endregion

            // DesignCheckRatio_Max is the largest of the ten detailing ratios, where 0 means the
            // check does not apply. The per-cell strength ratios are not part of it.
            _shearConnectionsModel.Calculations.DesignCheckRatio_Max = Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(_shearConnectionsModel.Calculations.Ratio_angleThick_Min, _shearConnectionsModel.Calculations.Ratio_angleWeld_Min), _shearConnectionsModel.Calculations.Ratio_plateThick_Min), _shearConnectionsModel.Calculations.Ratio_plateThick_Max), _shearConnectionsModel.Calculations.Ratio_plateWeld_Min), _shearConnectionsModel.Calculations.Ratio_teeWeld_Min), _shearConnectionsModel.Calculations.Ratio_teeBoltDiameter_Min), _shearConnectionsModel.Calculations.Ratio_teeTw_Max), _shearConnectionsModel.Calculations.Ratio_b_Over_t_Max), _shearConnectionsModel.Calculations.Ratio_tp_Max);

            #endregion

            #region Do Connectors Fit Within Support?
            // ConnectorSupportCheck is set to 1 when the connector reaches past the room the
            // support offers, and 0 otherwise. On a column flange, the leg plus half the beam web
            // must stay within half the flange width, and a welded leg also needs WeldShelf_Min.
            // Example: leg 4, Tw 0.3 and flange 8 give 4.15 > 4, so 1.
            if (_shearConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") || (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle"))
                {
                    if (_shearConnectionsModel.Geometry.AngleLegOnSupportConn == "Bolted")
                    {
                        if (_shearConnectionsModel.Geometry.AngleLegOnSupportDim + _shearConnectionsModel.Properties.Tw / 2 > (_shearConnectionsModel.Properties.Bf_support / 2))
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 1;
                        }
                        else
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
                        }
                    }
                    else
                    {
                        // A welded leg adds WeldShelf_Min to the leg plus half-web sum before the
                        // same comparison.
                        if (_shearConnectionsModel.Geometry.AngleLegOnSupportDim + _shearConnectionsModel.Properties.Tw / 2 + _shearConnectionsModel.Calculations.WeldShelf_Min > (_shearConnectionsModel.Properties.Bf_support / 2))
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 1;
                        }
                        else
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
                        }
                    }
                }
                else if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
                {
                    if (_shearConnectionsModel.Geometry.TeeSupportConn == "Bolted")
                    {
                        // A tee uses half its flange width plus half its stem and half the beam
                        // web.
                        if ((_shearConnectionsModel.Properties.Bf_tee / 2) + (_shearConnectionsModel.Properties.Tw_tee / 2) + (_shearConnectionsModel.Properties.Tw / 2) > (_shearConnectionsModel.Properties.Bf_support / 2))
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 1;
                        }
                        else
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
                        }
                    }
                    else
                    {
                        if ((_shearConnectionsModel.Properties.Bf_tee / 2) + (_shearConnectionsModel.Properties.Tw_tee / 2) + (_shearConnectionsModel.Properties.Tw / 2) + _shearConnectionsModel.Calculations.WeldShelf_Min > (_shearConnectionsModel.Properties.Bf_support / 2))
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 1;
                        }
                        else
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
                        }
                    }
                }
                else
                {
                    _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
                }
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "Column-Web")
            {
                // On a column web the room is half the column depth less kdes, the distance from
                // the centre out to the kdes line.
                if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") || (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle"))
                {
                    if (_shearConnectionsModel.Geometry.AngleLegOnSupportConn == "Bolted")
                    {
                        if (_shearConnectionsModel.Geometry.AngleLegOnSupportDim + _shearConnectionsModel.Properties.Tw / 2 > (_shearConnectionsModel.Properties.Depth_support / 2 - _shearConnectionsModel.Properties.Kdes_support))
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 1;
                        }
                        else
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
                        }
                    }
                    else
                    {
                        if (_shearConnectionsModel.Geometry.AngleLegOnSupportDim + _shearConnectionsModel.Properties.Tw / 2 + _shearConnectionsModel.Calculations.WeldShelf_Min > (_shearConnectionsModel.Properties.Depth_support / 2 - _shearConnectionsModel.Properties.Kdes_support))
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 1;
                        }
                        else
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
                        }
                    }
                }
                else if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
                {
                    if (_shearConnectionsModel.Geometry.TeeSupportConn == "Bolted")
                    {
                        if (_shearConnectionsModel.Properties.Bf_tee / 2 + _shearConnectionsModel.Properties.Tw_tee / 2 + _shearConnectionsModel.Properties.Tw / 2 > (_shearConnectionsModel.Properties.Depth_support / 2 - _shearConnectionsModel.Properties.Kdes_support))
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 1;
                        }
                        else
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
                        }
                    }
                    else
                    {
                        if (_shearConnectionsModel.Properties.Bf_tee / 2 + _shearConnectionsModel.Properties.Tw_tee / 2 + _shearConnectionsModel.Properties.Tw / 2 + _shearConnectionsModel.Calculations.WeldShelf_Min > (_shearConnectionsModel.Properties.Depth_support / 2 - _shearConnectionsModel.Properties.Kdes_support))
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 1;
                        }
                        else
                        {
                            _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
                        }
                    }
                }
                else
                {
                    _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
                }
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "HSS-Column")
            {
                // An HSS face keeps 2.25t clear at each side. The angle and tee tests always add
                // the weld shelf here, matching the welded support that HSS connections always
                // get.
                if ((_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle") || (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle"))
                {

                    if (_shearConnectionsModel.Geometry.AngleLegOnSupportDim + _shearConnectionsModel.Properties.Tw / 2 + _shearConnectionsModel.Calculations.WeldShelf_Min > (_shearConnectionsModel.Calculations.HSS_ColumnWidth / 2 - 2.25 * _shearConnectionsModel.Properties.t_HSS_support))
                    {
                        _shearConnectionsModel.Calculations.ConnectorSupportCheck = 1;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
                    }
                }
                else if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
                {
                    if (_shearConnectionsModel.Properties.Bf_tee / 2 + _shearConnectionsModel.Properties.Tw_tee / 2 + _shearConnectionsModel.Properties.Tw / 2 + _shearConnectionsModel.Calculations.WeldShelf_Min > (_shearConnectionsModel.Calculations.HSS_ColumnWidth / 2 - 2.25 * _shearConnectionsModel.Properties.t_HSS_support))
                    {
                        _shearConnectionsModel.Calculations.ConnectorSupportCheck = 1;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
                    }
                }
                else
                {
                    _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.ConnectorSupportCheck = 0;
            }
            #endregion

            #region Do Connectors Fit Within Beam?
            // ConnectorWidthCheck is 1 when the beam-side leg is too narrow. Bolted, it needs two
            // horizontal edges plus the setback: 3 < 2 × 1.25 + 0.5 = 3.0 is false, so 0. Welded,
            // it needs the setback plus the longer return of a and b.
            if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
            {
                if (_shearConnectionsModel.Calculations.ConnectorWidth < 2 * _shearConnectionsModel.Calculations.ConnectorHorizontalEdge + _shearConnectionsModel.Geometry.BeamSetback)
                {
                    _shearConnectionsModel.Calculations.ConnectorWidthCheck = 1;
                }
                else
                {
                    _shearConnectionsModel.Calculations.ConnectorWidthCheck = 0;
                }
            }
            else
            {
                if (_shearConnectionsModel.Calculations.ConnectorWidth < _shearConnectionsModel.Geometry.BeamSetback + Math.Max(_shearConnectionsModel.Geometry.WeldBeamTop_a, _shearConnectionsModel.Geometry.WeldBeamBottom_b))
                {
                    _shearConnectionsModel.Calculations.ConnectorWidthCheck = 1;
                }
                else
                {
                    _shearConnectionsModel.Calculations.ConnectorWidthCheck = 0;
                }
            }

            // ConnectorLengthCheck counts problems rather than flagging a single one. The top test
            // sets it, and the bottom and support tests each add 1, so it can reach 3. The top
            // test compares half the connector length plus the eccentricity with the room above
            // the beam centreline: Depth/2 less the top cope height, or less kdes when uncoped.
            // Welded beam legs also need WeldShelf_Min.
            _shearConnectionsModel.Calculations.ConnectorLengthCheck = 0;
            if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
            {
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
                {
                    // Example: length 8.5, eccentricity 1, Depth 16 and a 2 in top cope give 4.25
                    // + 1 = 5.25 against 6, which fits, so 0.
                    if ((_shearConnectionsModel.Calculations.ConnectorLength / 2 + _shearConnectionsModel.Calculations.ConnectorEccToBeamCL > (_shearConnectionsModel.Properties.Depth / 2 - _shearConnectionsModel.Geometry.CopeHeightTop)))
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = 1;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = 0;
                    }

                }
                else
                {
                    if ((_shearConnectionsModel.Calculations.ConnectorLength / 2 + _shearConnectionsModel.Calculations.ConnectorEccToBeamCL + _shearConnectionsModel.Calculations.WeldShelf_Min > (_shearConnectionsModel.Properties.Depth / 2 - _shearConnectionsModel.Geometry.CopeHeightTop)))
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = 1;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = 0;
                    }
                }
            }
            else
            {
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
                {
                    if ((_shearConnectionsModel.Calculations.ConnectorLength / 2 + _shearConnectionsModel.Calculations.ConnectorEccToBeamCL > (_shearConnectionsModel.Properties.Depth / 2 - _shearConnectionsModel.Properties.Kdes)))
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = 1;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = 0;
                    }
                }
                else
                {
                    if ((_shearConnectionsModel.Calculations.ConnectorLength / 2 + _shearConnectionsModel.Calculations.ConnectorEccToBeamCL + _shearConnectionsModel.Calculations.WeldShelf_Min > (_shearConnectionsModel.Properties.Depth / 2 - _shearConnectionsModel.Properties.Kdes)))
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = 1;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = 0;
                    }
                }
            }

            // The bottom test uses half the length minus the eccentricity, the opposite sign from
            // the top test. The bottom cope height or kdes plays the same role as above.
            if (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
            {
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
                {
                    if ((_shearConnectionsModel.Calculations.ConnectorLength / 2 - _shearConnectionsModel.Calculations.ConnectorEccToBeamCL > (_shearConnectionsModel.Properties.Depth / 2 - _shearConnectionsModel.Geometry.CopeHeightBottom)))
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = _shearConnectionsModel.Calculations.ConnectorLengthCheck + 1;
                    }
                }
                else
                {
                    if ((_shearConnectionsModel.Calculations.ConnectorLength / 2 - _shearConnectionsModel.Calculations.ConnectorEccToBeamCL + _shearConnectionsModel.Calculations.WeldShelf_Min > (_shearConnectionsModel.Properties.Depth / 2 - _shearConnectionsModel.Geometry.CopeHeightBottom)))
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = _shearConnectionsModel.Calculations.ConnectorLengthCheck + 1;
                    }
                }
            }
            else
            {
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
                {
                    if ((_shearConnectionsModel.Calculations.ConnectorLength / 2 - _shearConnectionsModel.Calculations.ConnectorEccToBeamCL > (_shearConnectionsModel.Properties.Depth / 2 - _shearConnectionsModel.Properties.Kdes)))
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = _shearConnectionsModel.Calculations.ConnectorLengthCheck + 1;
                    }
                }
                else
                {
                    if ((_shearConnectionsModel.Calculations.ConnectorLength / 2 - _shearConnectionsModel.Calculations.ConnectorEccToBeamCL + _shearConnectionsModel.Calculations.WeldShelf_Min > (_shearConnectionsModel.Properties.Depth / 2 - _shearConnectionsModel.Properties.Kdes)))
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = _shearConnectionsModel.Calculations.ConnectorLengthCheck + 1;
                    }
                }
            }


            // A beam-web support must hold the connector between its kdes zones, Depth_support − 2
            // kdes. Welded connectors other than plates also need a shelf at both ends. Example:
            // 8.5 + 2 × 0.5 = 9.5 against 18 − 2 × 1 = 16 passes.
            if (_shearConnectionsModel.Geometry.SupportType == "Beam-Web")
            {
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "B-W"))
                {
                    if (_shearConnectionsModel.Calculations.ConnectorLength > _shearConnectionsModel.Properties.Depth_support - 2 * _shearConnectionsModel.Properties.Kdes_support)
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = _shearConnectionsModel.Calculations.ConnectorLengthCheck + 1;
                    }


                }
                else
                {
                    if (((_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Calculations.ConnectorLength > _shearConnectionsModel.Properties.Depth_support - 2 * _shearConnectionsModel.Properties.Kdes_support))
                        || ((_shearConnectionsModel.Geometry.ConnectionType != "Single-Plate") && (_shearConnectionsModel.Calculations.ConnectorLength + 2 * _shearConnectionsModel.Calculations.WeldShelf_Min > _shearConnectionsModel.Properties.Depth_support - 2 * _shearConnectionsModel.Properties.Kdes_support)))
                    {
                        _shearConnectionsModel.Calculations.ConnectorLengthCheck = _shearConnectionsModel.Calculations.ConnectorLengthCheck + 1;
                    }
                }
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "HSS-Beam")
            {

                // On an HSS beam the available height is Ht less 3t, and this test runs for every
                // connection condition.
                if (((_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") && (_shearConnectionsModel.Calculations.ConnectorLength > _shearConnectionsModel.Properties.Ht_HSS_support - 3 * _shearConnectionsModel.Properties.t_HSS_support))
                    || ((_shearConnectionsModel.Geometry.ConnectionType != "Single-Plate") && (_shearConnectionsModel.Calculations.ConnectorLength + 2 * _shearConnectionsModel.Calculations.WeldShelf_Min > _shearConnectionsModel.Properties.Ht_HSS_support - 3 * _shearConnectionsModel.Properties.t_HSS_support)))
                {
                    _shearConnectionsModel.Calculations.ConnectorLengthCheck = _shearConnectionsModel.Calculations.ConnectorLengthCheck + 1;
                }
            }

            // BeamSetbackCheck is 1 when the setback leaves too little connector beyond it.
            // Bolted, the limit is the width less two horizontal edges: width 3, edges 1.25 and
            // setback 0.5 give 0.5 > 0.5, false, so 0. Welded, the limit is the width less the
            // longer return.
            if (_shearConnectionsModel.Geometry.ConnectionType != "Tee")
            {
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
                {
                    if (_shearConnectionsModel.Geometry.BeamSetback > _shearConnectionsModel.Calculations.ConnectorWidth - 2 * _shearConnectionsModel.Calculations.ConnectorHorizontalEdge)
                    {
                        _shearConnectionsModel.Calculations.BeamSetbackCheck = 1;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.BeamSetbackCheck = 0;
                    }

                }
                else
                {
                    if (_shearConnectionsModel.Geometry.BeamSetback > _shearConnectionsModel.Calculations.ConnectorWidth - Math.Max(_shearConnectionsModel.Geometry.WeldBeamTop_a, _shearConnectionsModel.Geometry.WeldBeamBottom_b))
                    {
                        _shearConnectionsModel.Calculations.BeamSetbackCheck = 1;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.BeamSetbackCheck = 0;
                    }
                }
            }
            else
            {
                // A tee also gets 1 when the setback is smaller than its flange thickness Tf_tee,
                // on top of the width tests used for other connectors.
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B") || (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
                {
                    if ((_shearConnectionsModel.Geometry.BeamSetback > _shearConnectionsModel.Calculations.ConnectorWidth - 2 * _shearConnectionsModel.Calculations.ConnectorHorizontalEdge) || (_shearConnectionsModel.Geometry.BeamSetback < _shearConnectionsModel.Properties.Tf_tee))
                    {
                        _shearConnectionsModel.Calculations.BeamSetbackCheck = 1;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.BeamSetbackCheck = 0;
                    }

                }
                else
                {
                    if ((_shearConnectionsModel.Geometry.BeamSetback > _shearConnectionsModel.Calculations.ConnectorWidth - Math.Max(_shearConnectionsModel.Geometry.WeldBeamTop_a, _shearConnectionsModel.Geometry.WeldBeamBottom_b)) || (_shearConnectionsModel.Geometry.BeamSetback < _shearConnectionsModel.Properties.Tf_tee))
                    {
                        _shearConnectionsModel.Calculations.BeamSetbackCheck = 1;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.BeamSetbackCheck = 0;
                    }
                }
            }
            #endregion

            #region Does Beam Cope Geometry Fit Within Support?
            // Only beam-web supports get these checks; other supports set both flags to 0. The top
            // flag is 0 when the top cope is both longer than (Bf − Tw)/2 − setback of the support
            // and deeper than its flange. It is 1 otherwise, including an uncoped top. Example:
            // support Bf 7, Tw 0.35 and setback 0.5 give 2.825, so a 4 by 2 cope under a 0.5
            // flange gives 0.
            if (_shearConnectionsModel.Geometry.SupportType == "Beam-Web")
            {
                if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
                {
                    if ((_shearConnectionsModel.Geometry.CopeLengthTop > (_shearConnectionsModel.Properties.Bf_support) / 2 - (_shearConnectionsModel.Properties.Tw_support) / 2 - _shearConnectionsModel.Geometry.BeamSetback) && (_shearConnectionsModel.Geometry.CopeHeightTop > _shearConnectionsModel.Properties.Tf_support))
                    {
                        _shearConnectionsModel.Calculations.BeamTopCopeCheck = 0;
                    }
                    else
                    {
                        _shearConnectionsModel.Calculations.BeamTopCopeCheck = 1;
                    }
                }
                else
                {
                    _shearConnectionsModel.Calculations.BeamTopCopeCheck = 1;
                }

                // The bottom flag is 1 only when the support is no deeper than the beam and one of
                // these holds: no bottom cope, a bottom cope shorter than that outstand, or a cope
                // shallower than Depth − Depth_support + Tf_support. A support deeper than the
                // beam always gives 0.
                if ((_shearConnectionsModel.Properties.Depth_support <= _shearConnectionsModel.Properties.Depth) && ((_shearConnectionsModel.Geometry.BeamIsCopedBottom == "n") || (_shearConnectionsModel.Geometry.CopeLengthBottom < ((_shearConnectionsModel.Properties.Bf_support) / 2 - (_shearConnectionsModel.Properties.Tw_support) / 2 - _shearConnectionsModel.Geometry.BeamSetback)) || (_shearConnectionsModel.Geometry.CopeHeightBottom < (_shearConnectionsModel.Properties.Depth - _shearConnectionsModel.Properties.Depth_support + _shearConnectionsModel.Properties.Tf_support))))
                {
                    _shearConnectionsModel.Calculations.BeamBottomCopeCheck = 1;
                }
                else
                {
                    _shearConnectionsModel.Calculations.BeamBottomCopeCheck = 0;
                }
            }
            else
            {
                _shearConnectionsModel.Calculations.BeamTopCopeCheck = 0;
                _shearConnectionsModel.Calculations.BeamBottomCopeCheck = 0;
            }

            #endregion
        }
    }
}
