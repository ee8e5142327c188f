/*
 * Builds readable load-combination labels from the factor tables held on the combinations dialog
 * object, and counts how many combinations are active. LoadCombinations first copies the design
 * criteria and user choices from the model onto CombDlg, then calls Populate and AssignValues, and
 * only after that reads the FactoredFactors or ServiceFactors matrix. The design method decides
 * which matrix is turned into the Combo labels, with slot 0 kept for pre-combined loads. Both
 * counts are always computed, each from its own matrix, and both are reset to 1 when loads are
 * pre-combined. The design method then picks which count becomes NumberOfCombs.
 */
using System;
using System.Drawing.Drawing2D;
using static System.Math;
using System.Windows.Forms;
using ShearConnectionsManager.Models;

namespace ShearConnectionsManager.Services
{
    public partial class CalculationsService
    {
        /// <summary>
        /// Changes the model in place and returns nothing; the results are left in Combo,
        /// NumberOfServiceCombs, NumberOfFactoredCombs and NumberOfCombs. The steps run in a fixed
        /// order: dialog inputs, Populate and AssignValues, labels, counts, the pre-combined
        /// override, then the final choice of count. The model and its CombinationsVariables,
        /// CombDlg, CriteriaVariables and Loads are dereferenced without checks. Combo is written
        /// up to index 12 in LRFD and up to index 13 otherwise. Both matrices need at least six
        /// columns. FactoredFactors is read up to row 11 and ServiceFactors up to row 12 in every
        /// case, because both are counted later whichever method is set.
        /// </summary>
        public void LoadCombinations(ShearConnectionsModel _shearConnectionsModel)
        {
            // These inputs are assigned before Populate and AssignValues run, so those calls see
            // the current combinations code and not a value left on CombDlg by an earlier call.
            // Moving these lines below the two calls would reverse that order.
            _shearConnectionsModel.CombinationsVariables.CombDlg.CombinationsCode = _shearConnectionsModel.CriteriaVariables.CombinationsCode;
            // Seismic provisions are set to "n" on every call, which overwrites whatever value
            // CombDlg held before. No value from the model is consulted for this setting anywhere
            // in this method.
            _shearConnectionsModel.CombinationsVariables.CombDlg.SeismicProvisions = "n";

            // F1 is passed through from the model's combination variables to the dialog unchanged.
            // It is not read again anywhere in this method.
            _shearConnectionsModel.CombinationsVariables.CombDlg.F1 = _shearConnectionsModel.CombinationsVariables.F1;
            // Both user-defined flags are copied whatever the design method is. Both matrices are
            // read later, by the label branch for one method and by the counting code for both, so
            // each flag has to be current before Populate runs.
            _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors_UserDefined = _shearConnectionsModel.CombinationsVariables.ServiceFactors_UserDefined;
            _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors_UserDefined = _shearConnectionsModel.CombinationsVariables.FactoredFactors_UserDefined;

            // Populate runs first and AssignValues second. No factor cell is read until both calls
            // have returned, so the labels and counts below reflect whatever state the two calls
            // leave on CombDlg.
            _shearConnectionsModel.CombinationsVariables.CombDlg.Populate();
            // This is the last call on the dialog. From here to the end of the method CombDlg is
            // only read, never written.
            _shearConnectionsModel.CombinationsVariables.CombDlg.AssignValues();


            // Only the exact, case-sensitive string "LRFD" selects the factored matrix for the
            // labels. Any other value, including "ASD", an empty string or null, falls through to
            // the service branch below.
            if (_shearConnectionsModel.Loads.DesignMethod == "LRFD")
            {
                // Slot 0 holds a fixed label and is not built from any factor row. Matrix row r is
                // written to Combo[r + 1], so factored rows 0 to 11 fill Combo[1] through
                // Combo[12].
                _shearConnectionsModel.CombinationsVariables.Combo[0] = "Pre-combined Loads";

                // Each label is built term by term from columns 0 to 5 of one row, in the order D,
                // L, Lr, S, W, E. A factor of exactly 0 drops its term entirely. A factor of
                // exactly 1 prints only the letter. Any other factor is formatted with "0.0##",
                // which keeps at least one and at most three decimals, and is followed by the
                // letter. Every term except D carries its own leading plus sign. Example: row 0 =
                // [1.4, 0, 0, 0, 0, 0] gives "1.4D".
                _shearConnectionsModel.CombinationsVariables.Combo[1] = (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 0].ToString("0.0##") + "D" : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 1].ToString("0.0##") + "L") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 2].ToString("0.0##") + "Lr") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 3].ToString("0.0##") + "S") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 4].ToString("0.0##") + "W") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 5].ToString("0.0##") + "E") : "");

                // Row 1 goes to Combo[2] under the same rules. Example: [1.2, 1.6, 0.5, 0, 0, 0]
                // gives "1.2D" + "+1.6L" + "+0.5Lr" = "1.2D+1.6L+0.5Lr". The S, W and E terms add
                // nothing because their factors are zero.
                _shearConnectionsModel.CombinationsVariables.Combo[2] = (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 0].ToString("0.0##") + "D" : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 1].ToString("0.0##") + "L") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 2].ToString("0.0##") + "Lr") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 3].ToString("0.0##") + "S") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 4].ToString("0.0##") + "W") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 5].ToString("0.0##") + "E") : "");

                // Row 2 goes to Combo[3]. A factor of exactly 1 loses its number, so [1.2, 1, 1.6,
                // 0, 0, 0] gives "1.2D+L+1.6Lr". The test is exact equality, so a stored 0.9999 is
                // not shortened. Because "0.0##" rounds to three decimals, it prints as "1.0L"
                // instead.
                _shearConnectionsModel.CombinationsVariables.Combo[3] = (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 0].ToString("0.0##") + "D" : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 1].ToString("0.0##") + "L") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 2].ToString("0.0##") + "Lr") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 3].ToString("0.0##") + "S") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 4].ToString("0.0##") + "W") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 5].ToString("0.0##") + "E") : "");

                // Row 3 goes to Combo[4]. Whole numbers keep one decimal under "0.0##", so a
                // factor of 2 prints as "2.0" and [2, 0, 0, 0, 0, 0] gives "2.0D". Rounding
                // affects only the text: a factor of 0.6667 is shown as "0.667" while the matrix
                // value stays unchanged.
                _shearConnectionsModel.CombinationsVariables.Combo[4] = (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 0].ToString("0.0##") + "D" : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 1].ToString("0.0##") + "L") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 2].ToString("0.0##") + "Lr") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 3].ToString("0.0##") + "S") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 4].ToString("0.0##") + "W") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 5].ToString("0.0##") + "E") : "");


                // Row 4 goes to Combo[5]. When the D factor is zero, the label begins with the
                // plus sign of the first nonzero later term, so [0, 0, 0, 0, 1.6, 0] gives
                // "+1.6W". A row of all zeros gives an empty string, not null.
                _shearConnectionsModel.CombinationsVariables.Combo[5] = (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 0].ToString("0.0##") + "D" : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 1].ToString("0.0##") + "L") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 2].ToString("0.0##") + "Lr") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 3].ToString("0.0##") + "S") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 4].ToString("0.0##") + "W") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 5].ToString("0.0##") + "E") : "");

                // Row 5 goes to Combo[6]. ToString with a format string uses the current culture,
                // so the decimal separator follows the user's settings. With a comma separator,
                // [1.2, 0.5, 0, 0, 1, 0] becomes "1,2D+0,5L+W" instead of "1.2D+0.5L+W".
                _shearConnectionsModel.CombinationsVariables.Combo[6] = (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 0].ToString("0.0##") + "D" : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 1].ToString("0.0##") + "L") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 2].ToString("0.0##") + "Lr") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 3].ToString("0.0##") + "S") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 4].ToString("0.0##") + "W") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 5].ToString("0.0##") + "E") : "");

                // Row 6 goes to Combo[7]. Column 5 is the last index read, so any further columns
                // in the matrix never reach a label. Example: [1.2, 0.5, 0, 0.2, 0, 1] gives
                // "1.2D+0.5L+0.2S+E".
                _shearConnectionsModel.CombinationsVariables.Combo[7] = (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 0].ToString("0.0##") + "D" : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 1].ToString("0.0##") + "L") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 2].ToString("0.0##") + "Lr") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 3].ToString("0.0##") + "S") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 4].ToString("0.0##") + "W") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 5].ToString("0.0##") + "E") : "");

                // Row 7 goes to Combo[8]. Each row is rendered on its own, without regard to
                // earlier rows, so an empty label can sit between two non-empty ones. Example:
                // [0.9, 0, 0, 0, 1, 0] gives "0.9D+W".
                _shearConnectionsModel.CombinationsVariables.Combo[8] = (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 0].ToString("0.0##") + "D" : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 1].ToString("0.0##") + "L") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 2].ToString("0.0##") + "Lr") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 3].ToString("0.0##") + "S") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 4].ToString("0.0##") + "W") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 5].ToString("0.0##") + "E") : "");

                // Row 8 goes to Combo[9]. The slot is assigned a freshly built string on every
                // call, so earlier text is always replaced, even when the new label is empty.
                // Example: [0.9, 0, 0, 0, 0, 1] gives "0.9D+E".
                _shearConnectionsModel.CombinationsVariables.Combo[9] = (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 0].ToString("0.0##") + "D" : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 1].ToString("0.0##") + "L") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 2].ToString("0.0##") + "Lr") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 3].ToString("0.0##") + "S") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 4].ToString("0.0##") + "W") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 5].ToString("0.0##") + "E") : "");

                // Row 9 goes to Combo[10]. A skipped middle term leaves no doubled plus sign,
                // because each term adds its own. Example: [1.2, 1, 0, 0.2, 0, 0] gives
                // "1.2D+L+0.2S", with the Lr term left out.
                _shearConnectionsModel.CombinationsVariables.Combo[10] = (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 0].ToString("0.0##") + "D" : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 1].ToString("0.0##") + "L") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 2].ToString("0.0##") + "Lr") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 3].ToString("0.0##") + "S") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 4].ToString("0.0##") + "W") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 5].ToString("0.0##") + "E") : "");

                // Row 10 goes to Combo[11]. Example: [1.2, 0, 1.6, 0, 0.5, 0] gives
                // "1.2D+1.6Lr+0.5W". Each cell is read up to three times in the expression (the
                // zero test, the one test and the format), so all three reads see the same value
                // only if CombDlg is left untouched meanwhile.
                _shearConnectionsModel.CombinationsVariables.Combo[11] = (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 0].ToString("0.0##") + "D" : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 1].ToString("0.0##") + "L") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 2].ToString("0.0##") + "Lr") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 3].ToString("0.0##") + "S") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 4].ToString("0.0##") + "W") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 5].ToString("0.0##") + "E") : "");

                // Row 11 is the last factored row rendered, and it goes to Combo[12]. The LRFD
                // branch never writes Combo[13], so text placed there by an earlier call that took
                // the service branch stays unchanged. Example: [1.2, 1, 0, 0, 0, 1] gives
                // "1.2D+L+E".
                _shearConnectionsModel.CombinationsVariables.Combo[12] = (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 0].ToString("0.0##") + "D" : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 1].ToString("0.0##") + "L") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 2].ToString("0.0##") + "Lr") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 3].ToString("0.0##") + "S") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 4].ToString("0.0##") + "W") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 5].ToString("0.0##") + "E") : "");

            }

            else
            {
                // The service branch runs for every design method other than exactly "LRFD". It
                // uses the same fixed slot-0 label and the same row r to Combo[r + 1] mapping, but
                // it renders thirteen rows, 0 to 12, and so fills Combo[1] through Combo[13].
                _shearConnectionsModel.CombinationsVariables.Combo[0] = "Pre-combined Loads";

                // Row 0 of ServiceFactors goes to Combo[1] under the same term rules as the
                // factored labels. Example: [1, 0, 0, 0, 0, 0] gives just "D", because a factor of
                // exactly 1 prints no number.
                _shearConnectionsModel.CombinationsVariables.Combo[1] = (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 0].ToString("0.0##") + "D" : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 1].ToString("0.0##") + "L") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 2].ToString("0.0##") + "Lr") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 3].ToString("0.0##") + "S") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 4].ToString("0.0##") + "W") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 5].ToString("0.0##") + "E") : "");

                // Row 1 goes to Combo[2]. Example: [1, 1, 0, 0, 0, 0] gives "D+L", where both unit
                // factors print as bare letters joined by a plus.
                _shearConnectionsModel.CombinationsVariables.Combo[2] = (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 0].ToString("0.0##") + "D" : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 1].ToString("0.0##") + "L") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 2].ToString("0.0##") + "Lr") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 3].ToString("0.0##") + "S") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 4].ToString("0.0##") + "W") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 5].ToString("0.0##") + "E") : "");

                // Row 2 goes to Combo[3]. Example: [1, 0, 1, 0, 0, 0] gives "D+Lr". The zero L
                // factor contributes nothing, not even a separator.
                _shearConnectionsModel.CombinationsVariables.Combo[3] = (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 0].ToString("0.0##") + "D" : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 1].ToString("0.0##") + "L") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 2].ToString("0.0##") + "Lr") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 3].ToString("0.0##") + "S") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 4].ToString("0.0##") + "W") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 5].ToString("0.0##") + "E") : "");

                // Row 3 goes to Combo[4]. Example: [1, 0.75, 0.75, 0, 0, 0] gives
                // "D+0.75L+0.75Lr". 0.75 keeps both of its decimals because "0.0##" only drops
                // zeros after the first decimal.
                _shearConnectionsModel.CombinationsVariables.Combo[4] = (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 0].ToString("0.0##") + "D" : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 1].ToString("0.0##") + "L") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 2].ToString("0.0##") + "Lr") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 3].ToString("0.0##") + "S") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 4].ToString("0.0##") + "W") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 5].ToString("0.0##") + "E") : "");

                // Row 4 goes to Combo[5]. Example: [1, 0, 0, 0, 0.6, 0] gives "D+0.6W"; "0.0##"
                // writes 0.6 with its leading zero.
                _shearConnectionsModel.CombinationsVariables.Combo[5] = (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 0].ToString("0.0##") + "D" : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 1].ToString("0.0##") + "L") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 2].ToString("0.0##") + "Lr") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 3].ToString("0.0##") + "S") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 4].ToString("0.0##") + "W") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 5].ToString("0.0##") + "E") : "");

                // Row 5 goes to Combo[6]. Example: [1, 0, 0, 0, 0, 0.7] gives "D+0.7E". E always
                // comes last because column 5 is appended last.
                _shearConnectionsModel.CombinationsVariables.Combo[6] = (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 0].ToString("0.0##") + "D" : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 1].ToString("0.0##") + "L") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 2].ToString("0.0##") + "Lr") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 3].ToString("0.0##") + "S") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 4].ToString("0.0##") + "W") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 5].ToString("0.0##") + "E") : "");

                // Row 6 goes to Combo[7]. Example: [1, 0.75, 0, 0.75, 0.45, 0] gives
                // "D+0.75L+0.75S+0.45W". The term order follows the column order, not the size of
                // the factors.
                _shearConnectionsModel.CombinationsVariables.Combo[7] = (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 0].ToString("0.0##") + "D" : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 1].ToString("0.0##") + "L") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 2].ToString("0.0##") + "Lr") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 3].ToString("0.0##") + "S") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 4].ToString("0.0##") + "W") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 5].ToString("0.0##") + "E") : "");

                // Row 7 goes to Combo[8]. Example: [0.6, 0, 0, 0, 0.6, 0] gives "0.6D+0.6W". A D
                // factor other than 1 is printed with its number just like any other term.
                _shearConnectionsModel.CombinationsVariables.Combo[8] = (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 0].ToString("0.0##") + "D" : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 1].ToString("0.0##") + "L") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 2].ToString("0.0##") + "Lr") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 3].ToString("0.0##") + "S") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 4].ToString("0.0##") + "W") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 5].ToString("0.0##") + "E") : "");

                // Row 8 goes to Combo[9]. Example: [0.6, 0, 0, 0, 0, 0.7] gives "0.6D+0.7E". If
                // every cell in the row is zero, the slot becomes an empty string.
                _shearConnectionsModel.CombinationsVariables.Combo[9] = (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 0].ToString("0.0##") + "D" : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 1].ToString("0.0##") + "L") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 2].ToString("0.0##") + "Lr") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 3].ToString("0.0##") + "S") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 4].ToString("0.0##") + "W") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 5].ToString("0.0##") + "E") : "");

                // Row 9 goes to Combo[10]. Example: [1, 0, 0, 0.7, 0, 0] gives "D+0.7S". A factor
                // of 1.0 that is stored exactly also prints as the bare letter, because 1.0 equals
                // 1.
                _shearConnectionsModel.CombinationsVariables.Combo[10] = (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 0].ToString("0.0##") + "D" : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 1].ToString("0.0##") + "L") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 2].ToString("0.0##") + "Lr") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 3].ToString("0.0##") + "S") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 4].ToString("0.0##") + "W") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 5].ToString("0.0##") + "E") : "");

                // Row 10 goes to Combo[11]. Example: [1, 0.5, 0, 0, 0.3, 0] gives "D+0.5L+0.3W".
                // Values with more than three decimals would be rounded in the text only.
                _shearConnectionsModel.CombinationsVariables.Combo[11] = (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 0].ToString("0.0##") + "D" : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 1].ToString("0.0##") + "L") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 2].ToString("0.0##") + "Lr") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 3].ToString("0.0##") + "S") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 4].ToString("0.0##") + "W") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 5].ToString("0.0##") + "E") : "");

                // Row 11 goes to Combo[12]. Example: [2, 0, 0, 0, 0, 0] gives "2.0D", since
                // "0.0##" always shows at least one decimal for a whole number other than 1.
                _shearConnectionsModel.CombinationsVariables.Combo[12] = (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 0].ToString("0.0##") + "D" : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 1].ToString("0.0##") + "L") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 2].ToString("0.0##") + "Lr") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 3].ToString("0.0##") + "S") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 4].ToString("0.0##") + "W") : "")
                   + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 5].ToString("0.0##") + "E") : "");

                // Row 12 goes to Combo[13]. This is the row that gives the service branch one more
                // label slot than the LRFD branch, which stops at factored row 11. Example: [1, 0,
                // 0, 1, 0, 0] gives "D+S".
                _shearConnectionsModel.CombinationsVariables.Combo[13] = (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 0] != 0 ? _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 0] == 1 ? "D" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 0].ToString("0.0##") + "D" : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 1] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 1] == 1 ? "L" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 1].ToString("0.0##") + "L") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 2] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 2] == 1 ? "Lr" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 2].ToString("0.0##") + "Lr") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 3] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 3] == 1 ? "S" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 3].ToString("0.0##") + "S") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 4] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 4] == 1 ? "W" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 4].ToString("0.0##") + "W") : "")
                    + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 5] != 0 ? "+" + (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 5] == 1 ? "E" : _shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 5].ToString("0.0##") + "E") : "");

            }

            // The service count starts at 1 without testing row 0. It then adds one for each of
            // rows 1 to 12 whose column-0 (D) factor is nonzero, so its range is 1 to 13. This
            // runs for every design method, not only when the service branch built the labels.
            // Trace used below: nonzero D in rows 1, 2, 4, 7 and 12 only.
            _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = 1;

            // Only column 0 decides whether a row is counted: a row with a D factor of 0 adds
            // nothing, even if its L or W factor is nonzero. The test is exact, so any nonzero D,
            // including a negative value or a tiny one such as 0.000001, counts. In the trace, row
            // 1 is nonzero and the count becomes 2.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs + 1;
            }

            // Rows are tested independently, so a zero row does not stop the counting of later
            // rows. In the trace, row 2 is nonzero and the count becomes 3.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs + 1;
            }

            // In the trace, row 3 has D equal to 0, so the count stays at 3 and this row's label,
            // if any, is not reflected in the count.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs + 1;
            }

            // In the trace, row 4 is nonzero and the count rises to 4. Because gaps are allowed,
            // the count is not the index of the last active row: here it is 4, while row 4 fills
            // Combo[5].
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs + 1;
            }

            // In the trace, row 5 is zero and the count stays at 4.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs + 1;
            }


            // In the trace, row 6 is also zero, and the count is still 4.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs + 1;
            }


            // In the trace, row 7 is nonzero and the count becomes 5.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs + 1;
            }


            // Rows 8 to 11 are zero in the trace, so the count holds at 5 through this test and
            // the next three.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs + 1;
            }


            // Each test reads a single cell, so changing the column index here would count a
            // different load type than the one that leads every label.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs + 1;
            }


            // Like the others, this increment depends on no earlier test; reordering these blocks
            // would not change the final count.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs + 1;
            }


            // Row 11 of the service matrix is tested here, whereas the factored count below stops
            // at row 11 for its own matrix.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs + 1;
            }


            // Row 12 is the last service row tested. In the trace it is nonzero, so the final
            // service count is 6. With rows 1 to 12 all active, the count reaches its maximum of
            // 13.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs + 1;
            }

            // The factored count follows the same rule over FactoredFactors rows 1 to 11 only, so
            // it ranges from 1 to 12. It is computed even when the design method is ASD. Trace
            // used below: nonzero D in rows 1 to 6, zero in rows 7 to 11.
            _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs = 1;

            // In the trace, row 1 is nonzero and the count becomes 2. As with the service count,
            // only column 0 is tested, and only exactly 0 is treated as inactive.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs = _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs + 1;
            }

            // In the trace, row 2 is nonzero and the count becomes 3.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs = _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs + 1;
            }

            // In the trace, row 3 is nonzero and the count becomes 4.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs = _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs + 1;
            }

            // In the trace, row 4 is nonzero and the count becomes 5.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs = _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs + 1;
            }

            // In the trace, row 5 is nonzero and the count becomes 6.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs = _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs + 1;
            }


            // In the trace, row 6 is nonzero and the count becomes 7. Rows 7 to 11 are zero, so it
            // stays at 7 to the end.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs = _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs + 1;
            }


            // In the trace, row 7 is zero, so the count holds at 7. A later nonzero row would
            // still be counted, because the tests are independent.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs = _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs + 1;
            }


            // Row 8 is tested on its own cell; in the trace it adds nothing.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs = _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs + 1;
            }


            // Row 9 adds nothing in the trace; the count remains 7.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs = _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs + 1;
            }


            // Row 10 adds nothing in the trace either.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs = _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs + 1;
            }


            // Row 11 is the last factored row tested, which sets the maximum factored count at 12.
            // In the trace it is zero, so the final factored count is 7.
            if (_shearConnectionsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 0] != 0)
            {
                _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs = _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs + 1;
            }

            // Pre-combined loads replace both counts with 1 after they were tallied, discarding
            // the row totals. Only the exact string "y" triggers this, so "Y" or "yes" leaves the
            // tallies in place. The Combo labels built above are not cleared by this override.
            if (_shearConnectionsModel.Loads.PreCombined == "y")
            {
                // Both counts are reset together, so after this block the choice of design method
                // below always yields 1.
                _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs = 1;
                _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs = 1;
            }

            // Only the exact string "ASD" selects the service count; every other value, "LRFD"
            // included, selects the factored count. With the traces above, ASD gives NumberOfCombs
            // = 6 and LRFD gives 7. When PreCombined is "y", the result is 1 either way.
            if (_shearConnectionsModel.Loads.DesignMethod == "ASD")
            {
                // The service count is copied here as it stands after the pre-combined override,
                // so its range of 1 to 13 carries over to NumberOfCombs.
                _shearConnectionsModel.CombinationsVariables.NumberOfCombs = _shearConnectionsModel.CombinationsVariables.NumberOfServiceCombs;
            }
            else
            {
                // The factored count is copied here after the same override, giving NumberOfCombs
                // a range of 1 to 12 on this path.
                _shearConnectionsModel.CombinationsVariables.NumberOfCombs = _shearConnectionsModel.CombinationsVariables.NumberOfFactoredCombs;
            }
        }       
    }
}
