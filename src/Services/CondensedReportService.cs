/*
 * Renders a two-page condensed printout of a shear connection design onto the Graphics of a
 * PrintPageEventArgs, reading every value from a ShearConnectionsModel. Page1 draws geometry,
 * materials, design codes, loads and the limit-state strength table. When loads are not
 * pre-combined it adds the load-combination list; when they are, it adds the design-check and
 * geometric-constraint lists. Page2 draws those two lists in the other case, followed by the view
 * images. Page1 returns the controlling limit state through ref parameters by matching each drawn
 * strength against phi_Rn_Min, then sets page to 2 and asks for another page; Page2 ends the job.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using ShearConnectionsManager.Models;

namespace ShearConnectionsManager.Services
{
    /// <summary>
    /// Extends ReportService with the condensed layout. It declares no fields, so each page method
    /// creates and releases its own fonts, string formats, pen and brush on every call, and its
    /// output depends only on its arguments and the model it is handed.
    /// </summary>
    public class CondensedReportService : ReportService
    {
        /// <summary>
        /// Takes no arguments and adds nothing to the base constructor, so any setup the report
        /// needs comes from ReportService.
        /// </summary>
        public CondensedReportService() : base()
        {
        }

        /// <summary>
        /// Draws page one and reports which limit state controls. phi_Rn_Min is only read. It must
        /// equal the governing strength (Rn/Ω for ASD, ϕRn otherwise), computed from the same
        /// Calculations fields as the table rows, because each active row is matched with exact ==.
        /// On a match, controllingLimitState, controllingRn and either controllingOmega (ASD) or
        /// controllingPhi (LRFD) are overwritten. If several rows tie, the row drawn last wins; if
        /// none matches, the caller's values are left as they were.
        /// </summary>
        public void Page1(PrintPageEventArgs e, ShearConnectionsModel _shearConnectionsModel, ref Int32 page, ref String controllingLimitState, ref Double phi_Rn_Min, ref Double controllingPhi, ref Double controllingOmega, ref Double controllingRn)
        {
            // Center alignment centers a string on its x coordinate and is used for headings and
            // column values. sf_Far right-aligns, so a number ends at its x and decimals line up
            // when digit counts differ: 8.5 and 112.5 both end at x 290.
            var sf_Center = new StringFormat
            {
                Alignment = StringAlignment.Center,
            };

            var sf_Far = new StringFormat
            {
                Alignment = StringAlignment.Far,
            };

            // Fonts are created per call and released in the disposal run just before the method
            // returns. Sizes are in points; 8.25 is the size of the default Windows Forms control
            // font, so the printout matches the on-screen forms.
            Font fontReg = new Font("Microsoft Sans Serif", 8.25f);
            Font fontBold = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            Font fontItalic = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic);
            Font fontWing = new Font("Wingdings", 12);
            Font fontUline = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline);
            // The 16-point emoji-capable font draws the ⬅ marker beside the controlling strength
            // row. It is drawn at local y 851, nine units above the row's 860, because the glyph
            // is larger than the 8.25-point row text.
            Font fontEmoji = new Font("Segoe UI Emoji", 16);
            // The 7-point font prints the combination number inside each small circle of the
            // load-combination list, where 8.25-point digits would not fit the 14-unit circle.
            Font fontSmall = new Font("Microsoft Sans Serif", 7);

            // blackPen outlines the combination-number circles and is disposed at the end. The
            // stock Pens and Brushes members used everywhere else are shared static objects and
            // are not disposed here.
            Pen blackPen = new Pen(Color.Black);
            SolidBrush TransparentNumber = new SolidBrush(Color.White);

            // Every section positions itself by translating the world origin and then drawing at
            // fixed local coordinates. Successive TranslateTransform calls add up until
            // ResetTransform, so the geometry labels at local (20, 40) land at page (100, 220).
            e.Graphics.TranslateTransform(80, 180);

            // ************ GEOMETRY *****************************************************************************
            e.Graphics.DrawString("GEOMETRY", fontBold, Brushes.Green, 170, 20, sf_Center);
            // Two rules two units apart form a double underline under the centered GEOMETRY
            // heading. Each section title in both page methods gets the same double rule.
            e.Graphics.DrawLine(Pens.Black, new Point(20, 35), new Point(320, 35));
            e.Graphics.DrawLine(Pens.Black, new Point(20, 37), new Point(320, 37));
            // Labels carry dot leaders and start at local x 20. The values are drawn after the
            // shift below, so labels and values use different x offsets.
            e.Graphics.DrawString("Connection Type  .....................", fontReg, Brushes.Black, 20, 40);
            e.Graphics.DrawString("Support Designation  ...............", fontReg, Brushes.Black, 20, 60);
            e.Graphics.DrawString("Support Type  ..........................", fontReg, Brushes.Black, 20, 80);
            e.Graphics.DrawString("Beam Designation  ..................", fontReg, Brushes.Black, 20, 100);
            e.Graphics.DrawString("Beam Gap from Support  ...................", fontReg, Brushes.Black, 20, 120);
            e.Graphics.DrawString("Top Flange Cope  .......", fontReg, Brushes.Black, 20, 160);
            e.Graphics.DrawString("Bottom Flange Cope  ..", fontReg, Brushes.Black, 20, 180);
            // Moves only the later drawing 20 units left; the labels already drawn stay put. From
            // here a value at local x 270 prints at page x 330 while the labels stay at page x
            // 100, and this offset holds until the MATERIALS reset.
            e.Graphics.TranslateTransform(-20, 0);
            // The ConnectionType text is printed as stored. The same string, compared exactly,
            // later selects the connector block and the material row.
            e.Graphics.DrawString(_shearConnectionsModel.Geometry.ConnectionType, fontReg, Brushes.Blue, 270, 40, sf_Center);
            e.Graphics.DrawString(_shearConnectionsModel.Properties.SupportDesignation, fontReg, Brushes.Blue, 270, 60, sf_Center);
            e.Graphics.DrawString(_shearConnectionsModel.Geometry.SupportType, fontReg, Brushes.Blue, 270, 80, sf_Center);
            // A check field equal to zero prints a green OK, and any nonzero value prints a red
            // NG, in the status column at local x 330. Every Check field in both page methods
            // follows this rule.
            if (_shearConnectionsModel.Calculations.ConnectorSupportCheck != 0) e.Graphics.DrawString("NG", fontReg, Brushes.Red, 330, 80);
            else e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 80);
            e.Graphics.DrawString(_shearConnectionsModel.Properties.BeamDesignation, fontReg, Brushes.Blue, 270, 100, sf_Center);
            // The setback is formatted with two decimals and right-aligned at 290, so the unit
            // text starting at 300 follows it closely; 0.5 prints as 0.50. F2 uses the current
            // culture, so the decimal separator follows the machine settings.
            e.Graphics.DrawString((_shearConnectionsModel.Geometry.BeamSetback).ToString("F2"), fontReg, Brushes.Blue, 290, 120, sf_Far);
            e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 120);
            if (_shearConnectionsModel.Calculations.BeamSetbackCheck != 0) e.Graphics.DrawString("NG", fontReg, Brushes.Red, 330, 120);
            else e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 120);

            // Underlined column headings for cope length and height sit over the value columns at
            // 205 and 280 used by both cope rows below.
            e.Graphics.DrawString("Length c", fontUline, Brushes.DarkRed, 202, 140, sf_Center);
            e.Graphics.DrawString("Height dc", fontUline, Brushes.DarkRed, 280, 140, sf_Center);
            // Only the exact lowercase string "y" counts as coped. Any other value, including "Y"
            // or null, takes the Uncoped branch, which prints the word in both columns and omits
            // the unit text.
            if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
            {
                e.Graphics.DrawString((_shearConnectionsModel.Geometry.CopeLengthTop).ToString("F2"), fontReg, Brushes.Blue, 205, 160, sf_Center);
                e.Graphics.DrawString((_shearConnectionsModel.Geometry.CopeHeightTop).ToString("F2"), fontReg, Brushes.Blue, 280, 160, sf_Center);
                e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 160);
            }
            else
            {
                e.Graphics.DrawString("Uncoped", fontReg, Brushes.Blue, 202, 160, sf_Center);
                e.Graphics.DrawString("Uncoped", fontReg, Brushes.Blue, 280, 160, sf_Center);
            }
            // The top cope status is printed whether or not the beam is coped, so an uncoped top
            // still shows OK or NG according to BeamTopCopeCheck.
            if (_shearConnectionsModel.Calculations.BeamTopCopeCheck != 0) e.Graphics.DrawString("NG", fontReg, Brushes.Red, 330, 160);
            else e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 160);
            // The bottom cope row repeats the top cope logic one row lower at y 180, with its own
            // exact "y" test and its own check field.
            if (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
            {
                e.Graphics.DrawString((_shearConnectionsModel.Geometry.CopeLengthBottom).ToString("F2"), fontReg, Brushes.Blue, 205, 180, sf_Center);
                e.Graphics.DrawString((_shearConnectionsModel.Geometry.CopeHeightBottom).ToString("F2"), fontReg, Brushes.Blue, 280, 180, sf_Center);
                e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 180);
            }
            else
            {
                e.Graphics.DrawString("Uncoped", fontReg, Brushes.Blue, 202, 180, sf_Center);
                e.Graphics.DrawString("Uncoped", fontReg, Brushes.Blue, 280, 180, sf_Center);
            }
            if (_shearConnectionsModel.Calculations.BeamBottomCopeCheck != 0) e.Graphics.DrawString("NG", fontReg, Brushes.Red, 330, 180);
            else e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 180);

            // Chooses the connector block by exact ConnectionType string. The two angle types
            // share one layout, Single-Plate has its own, and every other value, tee or not, falls
            // to the tee layout in the final else.
            if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
            {
                e.Graphics.DrawString("Angle Leg on Support  .....", fontReg, Brushes.Black, 40, 200);
                e.Graphics.DrawString("Angle Leg on Beam  ........", fontReg, Brushes.Black, 40, 220);
                e.Graphics.DrawString("Eccentricity to Beam CL  ...................", fontReg, Brushes.Black, 40, 260);
                // Each leg row puts its dimension right-aligned at 220 with the unit at 230, then
                // centers the leg's connection text at 290 on the same row, and puts the status at
                // 330.
                e.Graphics.DrawString((_shearConnectionsModel.Geometry.AngleLegOnSupportDim).ToString("F2"), fontReg, Brushes.Blue, 220, 200, sf_Far);
                e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 230, 200);
                // Reuses ConnectorSupportCheck, which is already shown on the support-type row, so
                // one failing value produces NG in two places on the page.
                if (_shearConnectionsModel.Calculations.ConnectorSupportCheck != 0) e.Graphics.DrawString("NG", fontReg, Brushes.Red, 330, 200);
                else e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 200);
                e.Graphics.DrawString(_shearConnectionsModel.Geometry.AngleLegOnSupportConn, fontReg, Brushes.Blue, 290, 200, sf_Center);
                e.Graphics.DrawString((_shearConnectionsModel.Geometry.AngleLegOnBeamDim).ToString("F2"), fontReg, Brushes.Blue, 220, 220, sf_Far);
                e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 230, 220);
                // The beam-side leg is governed by ConnectorWidthCheck, the same field the plate
                // block uses for its width row and the constraint list calls Connector Width on
                // Beam.
                if (_shearConnectionsModel.Calculations.ConnectorWidthCheck != 0) e.Graphics.DrawString("NG", fontReg, Brushes.Red, 330, 220);
                else e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 220);
                e.Graphics.DrawString(_shearConnectionsModel.Geometry.AngleLegOnBeamConn, fontReg, Brushes.Blue, 290, 220, sf_Center);
                // Eccentricity sits at y 260, below the thickness row at 240, so the angle block
                // always reserves rows 200 to 260 before its branch-specific rows.
                e.Graphics.DrawString((_shearConnectionsModel.Geometry.AngleEccToBeamCL).ToString("F2"), fontReg, Brushes.Blue, 290, 260, sf_Far);
                e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 260);
                // Unless the connector is welded on both sides, thickness and the computed
                // ConnectorLength share the row at 240, and an edge-distance table follows at
                // 280–300. The W-W branch instead gives thickness its own row and prints the
                // welded length at 280, the slot the edge table would use.
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    e.Graphics.DrawString("Angle Thickness = ", fontReg, Brushes.Black, 40, 240);
                    e.Graphics.DrawString(",     L = ", fontReg, Brushes.Black, 217, 240);
                    // Thickness uses three decimals, so a fractional size such as 0.3125 prints as
                    // 0.313; with F2 it would print as 0.31. Lengths and dimensions elsewhere use
                    // F2.
                    e.Graphics.DrawString(_shearConnectionsModel.Geometry.AngleThickness.ToString("F3"), fontReg, Brushes.Blue, 180, 240, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.ConnectorLength).ToString("F2"), fontReg, Brushes.Blue, 290, 240, sf_Far);
                    // Two unit strings go on this row: one at 190 after the thickness and one at
                    // 300 after L, so the comma and the L label at 217 sit between them.
                    e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 190, 240);
                    e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 240);
                    // Length status reads ConnectorLengthCheck, the field also reported as
                    // Connector Length Check in the geometric-constraint list.
                    if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0) e.Graphics.DrawString("NG", fontReg, Brushes.Red, 330, 240);
                    else e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 240);
                    e.Graphics.DrawString("Horizontal", fontUline, Brushes.DarkRed, 200, 280, sf_Center);
                    e.Graphics.DrawString("Vertical", fontUline, Brushes.DarkRed, 280, 280, sf_Center);
                    e.Graphics.DrawString("Edge Distance  ...........", fontReg, Brushes.Black, 40, 300);
                    // Horizontal and vertical edge distances are centered under their underlined
                    // headings at 202 and 280 on the row at 300.
                    e.Graphics.DrawString((_shearConnectionsModel.Geometry.AngleHorizontalEdge).ToString("F2"), fontReg, Brushes.Blue, 202, 300, sf_Center);
                    e.Graphics.DrawString((_shearConnectionsModel.Geometry.AngleVerticalEdge).ToString("F2"), fontReg, Brushes.Blue, 280, 300, sf_Center);
                    e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 300);
                    // The edge-distance status is a fixed green OK; no check field is read for it.
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 300);
                }
                else
                {
                    // In the W-W case, length comes from Geometry.AngleLengthWelded rather than
                    // Calculations.ConnectorLength, yet its status still follows
                    // ConnectorLengthCheck.
                    e.Graphics.DrawString("Angle Thickness  ...............................  ", fontReg, Brushes.Black, 40, 240);
                    e.Graphics.DrawString((_shearConnectionsModel.Geometry.AngleThickness).ToString("F3"), fontReg, Brushes.Blue, 290, 240, sf_Far);
                    e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 240);
                    e.Graphics.DrawString("Angle Length  L  .................................", fontReg, Brushes.Black, 40, 280);
                    e.Graphics.DrawString((_shearConnectionsModel.Geometry.AngleLengthWelded).ToString("F2"), fontReg, Brushes.Blue, 290, 280, sf_Far);
                    e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 280);
                    if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0) e.Graphics.DrawString("NG", fontReg, Brushes.Red, 330, 280);
                    else e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 280);
                }
            }
            else if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
            {
                // The plate width row at 200 and eccentricity at 240 are drawn before the shift
                // below, so they keep the same positions as the angle block's first and
                // eccentricity rows.
                e.Graphics.DrawString("Plate Width  W  ................", fontReg, Brushes.Black, 40, 200);
                e.Graphics.DrawString("Eccentricity to Beam CL  ...................", fontReg, Brushes.Black, 40, 240);
                e.Graphics.DrawString((_shearConnectionsModel.Geometry.PlateWidth).ToString("F2"), fontReg, Brushes.Blue, 220, 200, sf_Far);
                e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 230, 200);
                if (_shearConnectionsModel.Calculations.ConnectorWidthCheck != 0) e.Graphics.DrawString("NG", fontReg, Brushes.Red, 330, 200);
                else e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 200);
                // PlateBeamConn is drawn left-aligned from x 270 with no format, unlike the angle
                // legs' connection text, which is centered at 290.
                e.Graphics.DrawString(_shearConnectionsModel.Geometry.PlateBeamConn, fontReg, Brushes.Blue, 270, 200);
                e.Graphics.DrawString((_shearConnectionsModel.Geometry.PlateEccToBeamCL).ToString("F2"), fontReg, Brushes.Blue, 290, 240, sf_Far);
                e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 240);
                // Lifts the rest of the plate block by 20. The thickness row written at local 240
                // then prints at 220, between width (200) and eccentricity (240), and the edge
                // rows at 280/300 print at 260/280. The plate block therefore ends 20 units higher
                // than the angle block.
                e.Graphics.TranslateTransform(0, -20);
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    // Same shared thickness-and-length row as the angle branch, now at effective y
                    // 220 because of the lift above.
                    e.Graphics.DrawString("Plate Thickness = ", fontReg, Brushes.Black, 40, 240);
                    e.Graphics.DrawString(",     L = ", fontReg, Brushes.Black, 217, 240);
                    e.Graphics.DrawString(_shearConnectionsModel.Geometry.PlateThickness.ToString("F3"), fontReg, Brushes.Blue, 180, 240, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.ConnectorLength).ToString("F2"), fontReg, Brushes.Blue, 290, 240, sf_Far);
                    e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 190, 240);
                    e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 240);
                    if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0) e.Graphics.DrawString("NG", fontReg, Brushes.Red, 330, 240);
                    else e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 240);
                    e.Graphics.DrawString("Horizontal", fontUline, Brushes.DarkRed, 205, 280, sf_Center);
                    e.Graphics.DrawString("Vertical", fontUline, Brushes.DarkRed, 280, 280, sf_Center);
                    e.Graphics.DrawString("Edge Distance  ...........", fontReg, Brushes.Black, 40, 300);
                    e.Graphics.DrawString((_shearConnectionsModel.Geometry.PlateHorizontalEdge).ToString("F2"), fontReg, Brushes.Blue, 205, 300, sf_Center);
                    e.Graphics.DrawString((_shearConnectionsModel.Geometry.PlateVerticalEdge).ToString("F2"), fontReg, Brushes.Blue, 280, 300, sf_Center);
                    e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 300);
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 300);
                }
                else
                {
                    // In the W-W plate case the welded length comes from
                    // Geometry.PlateLengthWelded and lands at effective y 260 after the lift.
                    e.Graphics.DrawString("Plate Thickness  ................................  ", fontReg, Brushes.Black, 40, 240);
                    e.Graphics.DrawString((_shearConnectionsModel.Geometry.PlateThickness).ToString("F3"), fontReg, Brushes.Blue, 290, 240, sf_Far);
                    e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 240);
                    e.Graphics.DrawString("Plate Length  L  ..................................", fontReg, Brushes.Black, 40, 280);
                    e.Graphics.DrawString((_shearConnectionsModel.Geometry.PlateLengthWelded).ToString("F2"), fontReg, Brushes.Blue, 290, 280, sf_Far);
                    e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 280);
                    if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0) e.Graphics.DrawString("NG", fontReg, Brushes.Red, 330, 280);
                    else e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 280);
                }
            }
            else
            {
                // The tee layout puts the support connection at 220, the beam connection at 240
                // and eccentricity at 260. The designation row at 200 is drawn by whichever branch
                // below applies.
                e.Graphics.DrawString("Connection at Support  .......................", fontReg, Brushes.Black, 40, 220);
                e.Graphics.DrawString("Connection at Beam  ..........................", fontReg, Brushes.Black, 40, 240);
                e.Graphics.DrawString("Eccentricity to Beam CL  ...................", fontReg, Brushes.Black, 40, 260);
                // Connection descriptions are left-aligned from x 260 with no format and no
                // status, unlike the angle rows, which center theirs and add a check.
                e.Graphics.DrawString(_shearConnectionsModel.Geometry.TeeSupportConn, fontReg, Brushes.Blue, 260, 220);
                e.Graphics.DrawString(_shearConnectionsModel.Geometry.TeeBeamConn, fontReg, Brushes.Blue, 260, 240);
                e.Graphics.DrawString((_shearConnectionsModel.Geometry.TeeEccToBeamCL).ToString("F2"), fontReg, Brushes.Blue, 290, 260, sf_Far);
                e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 260);
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    // When not W-W, the tee designation and L share the row at 200, and that row's
                    // status follows ConnectorLengthCheck; the edge table follows at 280–300 as in
                    // the other types.
                    e.Graphics.DrawString("Tee Designation  ....", fontReg, Brushes.Black, 40, 200);
                    e.Graphics.DrawString(_shearConnectionsModel.Properties.TeeDesignation, fontReg, Brushes.Blue, 160, 200);
                    e.Graphics.DrawString(",     L = ", fontReg, Brushes.Black, 218, 200);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.ConnectorLength).ToString("F2"), fontReg, Brushes.Blue, 290, 200, sf_Far);
                    e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 200);
                    if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0) e.Graphics.DrawString("NG", fontReg, Brushes.Red, 330, 200);
                    else e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 200);
                    e.Graphics.DrawString("Horizontal", fontUline, Brushes.DarkRed, 205, 280, sf_Center);
                    e.Graphics.DrawString("Vertical", fontUline, Brushes.DarkRed, 280, 280, sf_Center);
                    e.Graphics.DrawString("Edge Distance  ...........", fontReg, Brushes.Black, 40, 300);
                    e.Graphics.DrawString((_shearConnectionsModel.Geometry.TeeHorizontalEdge).ToString("F2"), fontReg, Brushes.Blue, 205, 300, sf_Center);
                    e.Graphics.DrawString((_shearConnectionsModel.Geometry.TeeVerticalEdge).ToString("F2"), fontReg, Brushes.Blue, 280, 300, sf_Center);
                    e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 300);
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 300);
                }
                else
                {
                    // In the W-W tee case the designation stands alone at 200 (value at x 260),
                    // and the welded length from TeeLengthWelded moves to 280.
                    e.Graphics.DrawString("Tee Designation  ......................", fontReg, Brushes.Black, 40, 200);
                    e.Graphics.DrawString(_shearConnectionsModel.Properties.TeeDesignation, fontReg, Brushes.Blue, 260, 200);
                    e.Graphics.DrawString("Tee Length  L  ....................................", fontReg, Brushes.Black, 40, 280);
                    e.Graphics.DrawString((_shearConnectionsModel.Geometry.TeeLengthWelded).ToString("F2"), fontReg, Brushes.Blue, 290, 280, sf_Far);
                    e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Black, 300, 280);
                    if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0) e.Graphics.DrawString("NG", fontReg, Brushes.Red, 330, 280);
                    else e.Graphics.DrawString("OK", fontReg, Brushes.Green, 330, 280);
                }
            }


            // ************** MATERIALS **************************************************************************
            e.Graphics.ResetTransform();
            // ResetTransform discards the geometry shifts. The new origin (150, 180) puts local x
            // 300 at page x 450, to the right of the geometry values.
            e.Graphics.TranslateTransform(150, 180);
            e.Graphics.DrawString("MATERIALS", fontBold, Brushes.Green, 450, 20, sf_Center);
            e.Graphics.DrawLine(Pens.Black, new Point(300, 36), new Point(600, 36));
            e.Graphics.DrawLine(Pens.Black, new Point(300, 38), new Point(600, 38));

            // Yield and tensile headings are centered at 430 and 510; the numbers under them are
            // centered two units further right, at 432 and 512.
            e.Graphics.DrawString("Yield Fy", fontUline, Brushes.DarkRed, 430, 40, sf_Center);
            e.Graphics.DrawString("Tensile Fu", fontUline, Brushes.DarkRed, 510, 40, sf_Center);

            // Support and beam rows always print; the connector row at 100 depends on connection
            // type. Units for all three come from the Ksi column drawn later.
            e.Graphics.DrawString("Support  ..............", fontReg, Brushes.Black, 300, 60);
            e.Graphics.DrawString("Beam  .................", fontReg, Brushes.Black, 300, 80);
            // Builds the bolt line by concatenation, inserting BoltRows and the strings as they
            // stand and formatting only the spacing, to one decimal. Spacing 3 prints "@ 3.0"
            // followed by the unit text. A null string in the concatenation becomes empty text
            // rather than failing.
            e.Graphics.DrawString("Use " + _shearConnectionsModel.Geometry.BoltRows + " Rows of " + _shearConnectionsModel.Materials.BoltDiameterString + " diam " + _shearConnectionsModel.Materials.BoltMaterial + " Bolts @ " + (_shearConnectionsModel.Geometry.BoltVerticalSpacing).ToString("F1") + " " + _shearConnectionsModel.UnitsVariables.Inches, fontReg, Brushes.Blue, 300, 140);
            // Weld size is printed as its preformatted string. Electrode strength sits on the same
            // row, right-aligned at 550 with one decimal, with its unit at 560.
            e.Graphics.DrawString("Use " + _shearConnectionsModel.Materials.WeldSizeString + " fillet weld", fontReg, Brushes.Blue, 300, 160);
            e.Graphics.DrawString("Strength  ........", fontReg, Brushes.Black, 430, 160);
            e.Graphics.DrawString((_shearConnectionsModel.Materials.ElectrodeStrength).ToString("F1"), fontReg, Brushes.Blue, 550, 160, sf_Far);
            e.Graphics.DrawString((_shearConnectionsModel.Materials.SupportFy).ToString("F1"), fontReg, Brushes.Blue, 432, 60, sf_Center);
            e.Graphics.DrawString((_shearConnectionsModel.Materials.SupportFu).ToString("F1"), fontReg, Brushes.Blue, 512, 60, sf_Center);
            e.Graphics.DrawString((_shearConnectionsModel.Materials.BeamFy).ToString("F1"), fontReg, Brushes.Blue, 432, 80, sf_Center);
            e.Graphics.DrawString((_shearConnectionsModel.Materials.BeamFu).ToString("F1"), fontReg, Brushes.Blue, 512, 80, sf_Center);
            // The connector material row uses the same three-way split as the geometry block:
            // angle types, Single-Plate, and everything else as tee.
            if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
            {
                e.Graphics.DrawString("Angle  .................", fontReg, Brushes.Black, 300, 100);
                e.Graphics.DrawString((_shearConnectionsModel.Materials.AngleFy).ToString("F1"), fontReg, Brushes.Blue, 432, 100, sf_Center);
                e.Graphics.DrawString((_shearConnectionsModel.Materials.AngleFu).ToString("F1"), fontReg, Brushes.Blue, 512, 100, sf_Center);
            }
            else if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
            {
                e.Graphics.DrawString("Plate  ..................", fontReg, Brushes.Black, 300, 100);
                e.Graphics.DrawString((_shearConnectionsModel.Materials.PlateFy).ToString("F1"), fontReg, Brushes.Blue, 432, 100, sf_Center);
                e.Graphics.DrawString((_shearConnectionsModel.Materials.PlateFu).ToString("F1"), fontReg, Brushes.Blue, 512, 100, sf_Center);
            }
            else
            {
                e.Graphics.DrawString("Tee  ....................", fontReg, Brushes.Black, 300, 100);
                e.Graphics.DrawString((_shearConnectionsModel.Materials.TeeFy).ToString("F1"), fontReg, Brushes.Blue, 432, 100, sf_Center);
                e.Graphics.DrawString((_shearConnectionsModel.Materials.TeeFu).ToString("F1"), fontReg, Brushes.Blue, 512, 100, sf_Center);
            }
            e.Graphics.DrawString("Modulus of Elasticity  .....................", fontReg, Brushes.Black, 300, 120);
            // Modulus uses F0, so 29000.0 prints as 29000. Right-aligning at 540 keeps it clear of
            // the unit column at 560.
            e.Graphics.DrawString((_shearConnectionsModel.Materials.BeamEs).ToString("F0"), fontReg, Brushes.Blue, 540, 120, sf_Far);

            // The unit column at 560 covers rows 60, 80, 100, 120 and 160. Row 140 holds the bolt
            // line, which carries its own unit text.
            e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Ksi, fontReg, Brushes.Black, 560, 60);
            e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Ksi, fontReg, Brushes.Black, 560, 80);
            e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Ksi, fontReg, Brushes.Black, 560, 100);
            e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Ksi, fontReg, Brushes.Black, 560, 120);
            e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Ksi, fontReg, Brushes.Black, 560, 160);


            // *********************** DESIGN CODES ******************************************************************
            e.Graphics.ResetTransform();
            // The design-code block's origin (350, -280) turns local rows 680–700 into page rows
            // 400–420, at page x 450 to the right of the geometry block.
            e.Graphics.TranslateTransform(350, -280);
            e.Graphics.DrawString("DESIGN CODES", fontBold, Brushes.Green, 250, 660, sf_Center);
            e.Graphics.DrawLine(Pens.Black, new Point(100, 675), new Point(400, 675));
            e.Graphics.DrawLine(Pens.Black, new Point(100, 677), new Point(400, 677));
            e.Graphics.DrawString("Steel Design  ................................", fontReg, Brushes.Black, 100, 680);
            e.Graphics.DrawString("Load Combinations  ......................", fontReg, Brushes.Black, 100, 700);
            // The steel code is printed as stored. The same string is later compared exactly with
            // "AISC 360-16" and "AISC 360-10" to choose how punching shear is reported.
            e.Graphics.DrawString(_shearConnectionsModel.CriteriaVariables.SteelCode, fontReg, Brushes.Blue, 320, 680);
            // Only PreCombined equal to "n" shows a combinations code; any other value, including
            // "y", prints Pre-combined.
            if (_shearConnectionsModel.Loads.PreCombined == "n")
            {
                // A stored "ASCE 7-10" is shown as "ASCE 7-10/16"; any other code string is
                // printed unchanged.
                if (_shearConnectionsModel.CriteriaVariables.CombinationsCode == "ASCE 7-10")
                {
                    e.Graphics.DrawString("ASCE 7-10/16", fontReg, Brushes.Blue, 320, 700);
                }
                else
                {
                    e.Graphics.DrawString(_shearConnectionsModel.CriteriaVariables.CombinationsCode, fontReg, Brushes.Blue, 320, 700);
                }
            }
            else
            {
                e.Graphics.DrawString("Pre-combined", fontReg, Brushes.Blue, 320, 700);
            }

            // ************************ UNFACTORED ***********************************************************************
            e.Graphics.ResetTransform();
            // Pre-combined loads get a single-value block at origin (430, 220), which puts its
            // heading at page (600, 460). Any value other than "y" falls to the unfactored table,
            // although the combination list below needs an exact "n".
            if (_shearConnectionsModel.Loads.PreCombined == "y")
            {
                e.Graphics.TranslateTransform(430, 220);
                e.Graphics.DrawString("COMBINED LOADS", fontBold, Brushes.Green, 170, 240, sf_Center);
                e.Graphics.DrawLine(Pens.Black, new Point(20, 255), new Point(320, 255));
                e.Graphics.DrawLine(Pens.Black, new Point(20, 257), new Point(320, 257));
                // Any DesignMethod other than the exact string "ASD" is labelled as LRFD (Pu),
                // here and in every later ASD/LRFD split.
                if (_shearConnectionsModel.Loads.DesignMethod == "ASD")
                {
                    e.Graphics.DrawString("Vertical Load  Pa  ...............................", fontReg, Brushes.Black, 20, 260);
                }
                else
                {
                    e.Graphics.DrawString("Vertical Load  Pu  ...............................", fontReg, Brushes.Black, 20, 260);
                }
                // The pre-combined load prints with one decimal, right-aligned at 280, with the
                // unit at 290 on the same row.
                e.Graphics.DrawString((_shearConnectionsModel.Loads.P_preCombined).ToString("F1"), fontReg, Brushes.Blue, 280, 260, sf_Far);
                e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Kip, fontReg, Brushes.Black, 290, 260);
            }
            else
            {
                // The unfactored table's origin (80, 280) spans local x 20–600. The six load
                // columns are centered 70 units apart from 187 to 397; Wind and Seismic sit at 463
                // and 530.
                e.Graphics.TranslateTransform(80, 280);
                // Single-Plate raises this table by 20, matching the plate geometry block, which
                // ends 20 units higher than the angle and tee blocks.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") e.Graphics.TranslateTransform(0, -20);
                e.Graphics.DrawString("UNFACTORED LOADS", fontBold, Brushes.Green, 310, 240, sf_Center);
                e.Graphics.DrawLine(Pens.Black, new Point(20, 255), new Point(600, 255));
                e.Graphics.DrawLine(Pens.Black, new Point(20, 257), new Point(600, 257));
                e.Graphics.DrawString("Dead", fontReg, Brushes.DarkRed, 187, 260, sf_Center);
                e.Graphics.DrawString("Live", fontReg, Brushes.DarkRed, 257, 260, sf_Center);
                e.Graphics.DrawString("RLive", fontReg, Brushes.DarkRed, 327, 260, sf_Center);
                e.Graphics.DrawString("Snow", fontReg, Brushes.DarkRed, 397, 260, sf_Center);
                e.Graphics.DrawString("Wind", fontReg, Brushes.DarkRed, 463, 260, sf_Center);
                e.Graphics.DrawString("Seismic", fontReg, Brushes.DarkRed, 530, 260, sf_Center);
                // A thin dark-red rule under the load headings spans only the value columns, from
                // x 150 to 565, not the label column.
                e.Graphics.DrawLine(Pens.DarkRed, new Point(150, 275), new Point(565, 275));
                e.Graphics.DrawString("Vertical Load  P  ...........", fontReg, Brushes.Black, 20, 280);
                e.Graphics.DrawString((_shearConnectionsModel.Loads.P_Dead).ToString("F1"), fontReg, Brushes.Blue, 187, 280, sf_Center);
                e.Graphics.DrawString((_shearConnectionsModel.Loads.P_Live).ToString("F1"), fontReg, Brushes.Blue, 257, 280, sf_Center);
                e.Graphics.DrawString((_shearConnectionsModel.Loads.P_RLive).ToString("F1"), fontReg, Brushes.Blue, 327, 280, sf_Center);
                e.Graphics.DrawString((_shearConnectionsModel.Loads.P_Snow).ToString("F1"), fontReg, Brushes.Blue, 397, 280, sf_Center);
                // Wind and seismic come from per-step import collections indexed by
                // Calculations.StepIndex, while the other four loads are single values. StepIndex
                // must be a valid index into both collections; the combination list uses the same
                // index as the second subscript of P.
                e.Graphics.DrawString((_shearConnectionsModel.Loads.P_WindImport[_shearConnectionsModel.Calculations.StepIndex]).ToString("F1"), fontReg, Brushes.Blue, 463, 280, sf_Center);
                e.Graphics.DrawString((_shearConnectionsModel.Loads.P_SeismicImport[_shearConnectionsModel.Calculations.StepIndex]).ToString("F1"), fontReg, Brushes.Blue, 530, 280, sf_Center);
                e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Kip, fontReg, Brushes.Black, 565, 280);
            }

            // ************************* CONNECTION STRENGTH ************************************************************************
            e.Graphics.ResetTransform();
            // Places the strength table. With -160 here and the -60 below, the heading at local
            // 760 prints at page 600, and the first row at local 860 prints at page 640. The
            // pre-combined case sits 80 higher.
            if (_shearConnectionsModel.Loads.PreCombined == "y")
            {
                e.Graphics.TranslateTransform(80, -240);
            }
            else
            {
                e.Graphics.TranslateTransform(80, -160);
                // For Single-Plate the table starts 20 higher, and its extra Plate Flexural Local
                // Buckling row adds 20 back. When loads are not pre-combined, the closing rule
                // therefore lands at page y 1015 for every connection type.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") e.Graphics.TranslateTransform(0, -20);
            }
            // The heading embeds the unit text, so rows print bare numbers. It is drawn before the
            // -60 shift, which affects only the column headings and rows.
            e.Graphics.DrawString("CONNECTION STRENGTH (" + _shearConnectionsModel.UnitsVariables.Kip + ")", fontBold, Brushes.Green, 170, 760, sf_Center);
            e.Graphics.DrawLine(Pens.Black, new Point(20, 775), new Point(320, 775));
            e.Graphics.DrawLine(Pens.Black, new Point(20, 777), new Point(320, 777));
            // After this shift the column headings at local 840 print 20 below the heading's page
            // position, and the first row follows 20 lower.
            e.Graphics.TranslateTransform(0, -60);
            // The column headings switch symbols by method: Ω and Rn/Ω for ASD, ϕ and ϕRn
            // otherwise. All headings right-align or start to match their value columns at 235,
            // 279 and 320.
            if (_shearConnectionsModel.Loads.DesignMethod == "ASD")
            {
                e.Graphics.DrawString("Limit States", fontReg, Brushes.DarkRed, 40, 840);
                e.Graphics.DrawString("Ω", fontReg, Brushes.DarkRed, 217, 840);
                e.Graphics.DrawString("Rn", fontReg, Brushes.DarkRed, 254, 840);
                e.Graphics.DrawString("Rn/Ω", fontReg, Brushes.DarkRed, 321, 840, sf_Far);
            }
            else
            {
                e.Graphics.DrawString("Limit States", fontReg, Brushes.DarkRed, 40, 840);
                e.Graphics.DrawString("ϕ", fontReg, Brushes.DarkRed, 217, 840);
                e.Graphics.DrawString("Rn", fontReg, Brushes.DarkRed, 254, 840);
                e.Graphics.DrawString("ϕRn", fontReg, Brushes.DarkRed, 320, 840, sf_Far);
            }
            // A thin rule at 855 separates the column headings from the first row. The closing
            // rule after the last row uses the same span, x 20 to 320.
            e.Graphics.DrawLine(Pens.DarkRed, new Point(20, 855), new Point(320, 855));
            // ASD rows divide Rn by Ω. Every row has the same columns: the factor right-aligned at
            // 235 with two decimals, Rn at 279, and the allowable strength at 320 with one
            // decimal.
            if (_shearConnectionsModel.Loads.DesignMethod == "ASD")
            {
                // The first letter of ConnectionCondition controls the support-side rows and the
                // second letter the beam-side rows. Support bolt rows are active for B-B and B-W,
                // beam bolt rows for B-B and W-B, and the weld rows further down for a W at the
                // matching end.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    // The first row is drawn with no translation before it. Every later row first
                    // moves the origin 20 down and then draws at the same local y 860.
                    e.Graphics.DrawString("Bolt Shear Rupture at Support", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_boltRupture).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    // Worked example: Rn 60.0 with Ω 2.00 prints 30.0 in the last column. A zero Ω
                    // produces an infinite or NaN double, not an exception, and that is what would
                    // print.
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min / _shearConnectionsModel.Calculations.Omega_boltRupture).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    // Recomputes the same quotient and compares it to phi_Rn_Min with ==. Only an
                    // exact match draws the green arrow right of the row and records this limit
                    // state's name, Ω and Rn in the ref outputs.
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min / _shearConnectionsModel.Calculations.Omega_boltRupture)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Bolt Shear Rupture at Support";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_boltRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min;
                    }
                }
                else
                {
                    // An inactive row is grayed: it still shows its factor but prints N.A. for Rn
                    // and strength. It is never compared, so it cannot become the controlling
                    // limit state.
                    e.Graphics.DrawString("Bolt Shear Rupture at Support", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_boltRupture).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }

                // The beam-side bolt row applies when bolts are at the beam, that is B-B or W-B.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    // Both the active and the grayed branch step down 20, so each limit state
                    // keeps a fixed slot, and later rows do not move when earlier ones are not
                    // applicable.
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Bolt Shear Rupture at Beam", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_boltRupture).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min / _shearConnectionsModel.Calculations.Omega_boltRupture).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min / _shearConnectionsModel.Calculations.Omega_boltRupture)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Bolt Shear Rupture at Beam";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_boltRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Bolt Shear Rupture at Beam", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_boltRupture).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }

                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    // Calculations.Connector supplies the connector name prefix. The same
                    // concatenated text is stored as controllingLimitState, so the printed row and
                    // the returned label match.
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Support", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_connectorHoleBearing).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport / _shearConnectionsModel.Calculations.Omega_connectorHoleBearing).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport / _shearConnectionsModel.Calculations.Omega_connectorHoleBearing)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Bearing Holes at Support";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_connectorHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport;
                    }

                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Support", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_connectorHoleBearing).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }

                // Connector bearing at the beam side follows the beam-side bolt rule, B-B or W-B,
                // and shares Omega_connectorHoleBearing with the support-side row.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Beam", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_connectorHoleBearing).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam / _shearConnectionsModel.Calculations.Omega_connectorHoleBearing).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam / _shearConnectionsModel.Calculations.Omega_connectorHoleBearing)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Bearing Holes at Beam";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_connectorHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Beam", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_connectorHoleBearing).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }

                // Connector shear yielding has no condition. It is drawn, and compared against
                // phi_Rn_Min, for every connection condition and type.
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Shear Yielding", fontReg, Brushes.Black, 20, 860);
                e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_connectorShearYielding).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorShearYielding).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorShearYielding / _shearConnectionsModel.Calculations.Omega_connectorShearYielding).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_connectorShearYielding / _shearConnectionsModel.Calculations.Omega_connectorShearYielding)
                {
                    e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 343, 851);
                    controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Shear Yielding";
                    controllingOmega = _shearConnectionsModel.Calculations.Omega_connectorShearYielding;
                    controllingRn = _shearConnectionsModel.Calculations.Rn_connectorShearYielding;
                }


                // Connector shear rupture and block shear are active for every condition except
                // W-W; a fully welded connector grays both rows.
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Shear Rupture", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_connectorShearRupture).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorShearRupture).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorShearRupture / _shearConnectionsModel.Calculations.Omega_connectorShearRupture).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_connectorShearRupture / _shearConnectionsModel.Calculations.Omega_connectorShearRupture)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Shear Rupture";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_connectorShearRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorShearRupture;
                    }

                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Shear Rupture", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_connectorShearRupture).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Block Shear", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_connectorBlockShear).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorBlockShear).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorBlockShear / _shearConnectionsModel.Calculations.Omega_connectorBlockShear).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_connectorBlockShear / _shearConnectionsModel.Calculations.Omega_connectorBlockShear)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Block Shear";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_connectorBlockShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorBlockShear;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Block Shear", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_connectorBlockShear).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                // The plate flexural local buckling row appears only for Single-Plate and has no
                // grayed counterpart. Other connection types therefore print one row fewer, 19
                // instead of 20.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Plate Flexural Local Buckling", fontReg, Brushes.Black, 20, 860);
                    // This row takes its factor from Omega_beamFlexuralLocalBuckling, the same
                    // field the Beam Flexural Local Buckling row uses later.
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling / _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling / _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Plate Flexural Local Buckling";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling;
                    }
                }
                // Bearing at the support's bolt holes applies with bolts at the support, B-B or
                // B-W.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Support Bearing Bolt Holes", fontReg, Brushes.Black, 20, 860);
                    // Support and beam bearing rows both take their factor from
                    // Omega_beamHoleBearing, so one Ω value is shown in two rows.
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamHoleBearing).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_supportHoleBearing).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_supportHoleBearing / _shearConnectionsModel.Calculations.Omega_beamHoleBearing).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_supportHoleBearing / _shearConnectionsModel.Calculations.Omega_beamHoleBearing)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Support Bearing Bolt Holes";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_beamHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_supportHoleBearing;
                    }

                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Support Bearing Bolt Holes", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamHoleBearing).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Bearing Bolt Holes", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamHoleBearing).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamHoleBearing).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamHoleBearing / _shearConnectionsModel.Calculations.Omega_beamHoleBearing).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_beamHoleBearing / _shearConnectionsModel.Calculations.Omega_beamHoleBearing)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Beam Bearing Bolt Holes";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_beamHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamHoleBearing;
                    }

                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Bearing Bolt Holes", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamHoleBearing).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                // Beam web shear yielding and shear rupture are active only when the beam side is
                // bolted and the beam is coped at both top and bottom. Block shear below needs the
                // top cope only, and flexural local buckling needs either cope.
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B") && _shearConnectionsModel.Geometry.BeamIsCopedTop == "y" && _shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Web Shear Yielding", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamShearYielding).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamShearYielding).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamShearYielding / _shearConnectionsModel.Calculations.Omega_beamShearYielding).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_beamShearYielding / _shearConnectionsModel.Calculations.Omega_beamShearYielding)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Beam Web Shear Yielding";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_beamShearYielding;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamShearYielding;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Web Shear Yielding", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamShearYielding).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }

                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B") && _shearConnectionsModel.Geometry.BeamIsCopedTop == "y" && _shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Web Shear Rupture", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamShearRupture).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamShearRupture).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamShearRupture / _shearConnectionsModel.Calculations.Omega_beamShearRupture).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_beamShearRupture / _shearConnectionsModel.Calculations.Omega_beamShearRupture)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Beam Web Shear Rupture";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_beamShearRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamShearRupture;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Web Shear Rupture", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamShearRupture).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }

                // Beam web block shear requires a bolted beam side and an exact "y" for the top
                // cope; the bottom cope does not matter for this row.
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B") && _shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Web Block Shear", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamBlockShear).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamBlockShear).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamBlockShear / _shearConnectionsModel.Calculations.Omega_beamBlockShear).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_beamBlockShear / _shearConnectionsModel.Calculations.Omega_beamBlockShear)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Beam Web Block Shear";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_beamBlockShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamBlockShear;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Web Block Shear", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamBlockShear).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                // Beam flexural local buckling depends only on the copes: it is active when either
                // flag is "y", whatever the connection condition.
                if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y" || _shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Flexural Local Buckling", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling / _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling / _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Beam Flexural Local Buckling";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling;
                    }

                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Flexural Local Buckling", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                // Beam flexural yielding is grayed exactly when Rn_beamFlexuralYielding equals
                // 10000 and active for any other value, regardless of connection condition or
                // copes.
                if (_shearConnectionsModel.Calculations.Rn_beamFlexuralYielding != 10000)
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Flexural Yielding", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamFlexuralYielding).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamFlexuralYielding).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamFlexuralYielding / _shearConnectionsModel.Calculations.Omega_beamFlexuralYielding).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding / _shearConnectionsModel.Calculations.Omega_beamFlexuralYielding)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Beam Flexural Yielding";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_beamFlexuralYielding;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding;
                    }

                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Flexural Yielding", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_beamFlexuralYielding).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                // Weld shear at the support is active for a welded support side, W-B or W-W. The
                // beam web weld row below needs B-W or W-W.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-W")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Weld Shear at Support", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_weldShear).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_weldShearSupport).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_weldShearSupport / _shearConnectionsModel.Calculations.Omega_weldShear).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_weldShearSupport / _shearConnectionsModel.Calculations.Omega_weldShear)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Weld Shear at Support";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_weldShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_weldShearSupport;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Weld Shear at Support", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_weldShear).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-W" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-W")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Weld Shear at Beam Web", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_weldShear).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_weldShearBeam).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_weldShearBeam / _shearConnectionsModel.Calculations.Omega_weldShear).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_weldShearBeam / _shearConnectionsModel.Calculations.Omega_weldShear)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Weld Shear at Beam Web";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_weldShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_weldShearBeam;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Weld Shear at Beam Web", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_weldShear).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                // From here the 20-unit step comes before each condition instead of inside both
                // branches. The last three rows therefore keep the same fixed-slot spacing.
                e.Graphics.TranslateTransform(0, 20);
                // Punching shear becomes a strength row only for a Single-Plate on an HSS-Column
                // that is not a through plate, and only when SteelCode is exactly "AISC 360-16".
                // It uses the weld shear factor. Under "AISC 360-10" the same setup reports
                // punching shear as a design-check ratio instead.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && !_shearConnectionsModel.Geometry.ThroughPlate && _shearConnectionsModel.CriteriaVariables.SteelCode == "AISC 360-16")
                {
                    e.Graphics.DrawString("Punching Shear at HSS Column", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_weldShear).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_HSS_PunchingShear).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_HSS_PunchingShear / _shearConnectionsModel.Calculations.Omega_weldShear).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear / _shearConnectionsModel.Calculations.Omega_weldShear)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Punching Shear at HSS Column";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_weldShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear;
                    }
                }
                else
                {
                    e.Graphics.DrawString("Punching Shear at HSS Column", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_weldShear).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                // The two HSS column shear rows need ThroughPlate true, while punching shear needs
                // it false. For a single plate on an HSS column, punching shear or these rows can
                // be active, never both.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && _shearConnectionsModel.Geometry.ThroughPlate)
                {
                    e.Graphics.DrawString("Shear Yielding at HSS Columnn", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_HSS_ShearYielding).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_HSS_ShearYielding).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_HSS_ShearYielding / _shearConnectionsModel.Calculations.Omega_HSS_ShearYielding).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding / _shearConnectionsModel.Calculations.Omega_HSS_ShearYielding)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Shear Yielding at HSS Columnn";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_HSS_ShearYielding;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding;
                    }
                }
                else
                {
                    e.Graphics.DrawString("Shear Yielding at HSS Columnn", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_HSS_ShearYielding).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                e.Graphics.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && _shearConnectionsModel.Geometry.ThroughPlate)
                {
                    e.Graphics.DrawString("Shear Rupture at HSS Columnn", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_HSS_ShearRupture).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_HSS_ShearRupture).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_HSS_ShearRupture / _shearConnectionsModel.Calculations.Omega_HSS_ShearRupture).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture / _shearConnectionsModel.Calculations.Omega_HSS_ShearRupture)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Shear Rupture at HSS Columnn";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_HSS_ShearRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture;
                    }
                }
                else
                {
                    e.Graphics.DrawString("Shear Rupture at HSS Columnn", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Omega_HSS_ShearRupture).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
            }


            // *******************LRFD**********************
            else
            {
                // The LRFD table mirrors the ASD one row for row, with the same conditions and
                // slots, but multiplies: strength is ϕ × Rn, and a match writes controllingPhi
                // instead of controllingOmega.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    e.Graphics.DrawString("Bolt Shear Rupture at Support", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_boltRupture).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    // Worked example: ϕ 0.75 and Rn 60.0 print 45.0. phi_Rn_Min must hold an equal
                    // double for the arrow and the ref outputs to pick this row.
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_boltRupture * _shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_boltRupture * _shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Bolt Shear Rupture at Support";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_boltRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min;
                    }
                }
                else
                {
                    e.Graphics.DrawString("Bolt Shear Rupture at Support", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_boltRupture).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }

                // The beam-side bolt row follows the same B-B or W-B rule and the same 20-unit
                // step as its ASD counterpart.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Bolt Shear Rupture at Beam", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_boltRupture).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_boltRupture * _shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_boltRupture * _shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Bolt Shear Rupture at Beam";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_boltRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Bolt Shear Rupture at Beam", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_boltRupture).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }

                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Support", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorHoleBearing).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorHoleBearing * _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_connectorHoleBearing * _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Bearing Holes at Support";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_connectorHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport;
                    }

                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Support", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorHoleBearing).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }

                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Beam", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorHoleBearing).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorHoleBearing * _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_connectorHoleBearing * _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Bearing Holes at Beam";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_connectorHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Beam", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorHoleBearing).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }

                // As in ASD, connector shear yielding is unconditional and always takes part in
                // the controlling match.
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Shear Yielding", fontReg, Brushes.Black, 20, 860);
                e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorShearYielding).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorShearYielding).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorShearYielding * _shearConnectionsModel.Calculations.Rn_connectorShearYielding).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_connectorShearYielding * _shearConnectionsModel.Calculations.Rn_connectorShearYielding)
                {
                    e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                    controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Shear Yielding";
                    controllingPhi = _shearConnectionsModel.Calculations.Phi_connectorShearYielding;
                    controllingRn = _shearConnectionsModel.Calculations.Rn_connectorShearYielding;
                }


                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Shear Rupture", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorShearRupture).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorShearRupture).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorShearRupture * _shearConnectionsModel.Calculations.Rn_connectorShearRupture).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_connectorShearRupture * _shearConnectionsModel.Calculations.Rn_connectorShearRupture)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Shear Rupture";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_connectorShearRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorShearRupture;
                    }

                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Shear Rupture", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorShearRupture).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Block Shear", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorBlockShear).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_connectorBlockShear).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorBlockShear * _shearConnectionsModel.Calculations.Rn_connectorBlockShear).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_connectorBlockShear * _shearConnectionsModel.Calculations.Rn_connectorBlockShear)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Block Shear";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_connectorBlockShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorBlockShear;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Connector + " Block Shear", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_connectorBlockShear).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                // The LRFD plate buckling row is also Single-Plate only, shares
                // Phi_beamFlexuralLocalBuckling with the beam row, and adds the 20th slot.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Plate Flexural Local Buckling", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling * _shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling * _shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Plate Flexural Local Buckling";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling;
                    }
                }
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Support Bearing Bolt Holes", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamHoleBearing).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_supportHoleBearing).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamHoleBearing * _shearConnectionsModel.Calculations.Rn_supportHoleBearing).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_beamHoleBearing * _shearConnectionsModel.Calculations.Rn_supportHoleBearing)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Support Bearing Bolt Holes";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_beamHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_supportHoleBearing;
                    }

                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Support Bearing Bolt Holes", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamHoleBearing).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Bearing Bolt Holes", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamHoleBearing).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamHoleBearing).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamHoleBearing * _shearConnectionsModel.Calculations.Rn_beamHoleBearing).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_beamHoleBearing * _shearConnectionsModel.Calculations.Rn_beamHoleBearing)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Beam Bearing Bolt Holes";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_beamHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamHoleBearing;
                    }

                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Bearing Bolt Holes", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamHoleBearing).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                // Same requirement as in ASD: bolted beam side plus both copes equal to "y", for
                // both beam web shear rows.
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B") && _shearConnectionsModel.Geometry.BeamIsCopedTop == "y" && _shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Web Shear Yielding", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamShearYielding).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamShearYielding).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamShearYielding * _shearConnectionsModel.Calculations.Rn_beamShearYielding).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_beamShearYielding * _shearConnectionsModel.Calculations.Rn_beamShearYielding)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Beam Web Shear Yielding";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_beamShearYielding;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamShearYielding;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Web Shear Yielding", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamShearYielding).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B") && _shearConnectionsModel.Geometry.BeamIsCopedTop == "y" && _shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Web Shear Rupture", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamShearRupture).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamShearRupture).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamShearRupture * _shearConnectionsModel.Calculations.Rn_beamShearRupture).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_beamShearRupture * _shearConnectionsModel.Calculations.Rn_beamShearRupture)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Beam Web Shear Rupture";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_beamShearRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamShearRupture;
                    }

                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Web Shear Rupture", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamShearRupture).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                if ((_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B") && _shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Web Block Shear", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamBlockShear).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamBlockShear).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamBlockShear * _shearConnectionsModel.Calculations.Rn_beamBlockShear).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_beamBlockShear * _shearConnectionsModel.Calculations.Rn_beamBlockShear)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Beam Web Block Shear";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_beamBlockShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamBlockShear;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Web Block Shear", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamBlockShear).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y" || _shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Flexural Local Buckling", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling * _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling * _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Beam Flexural Local Buckling";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling;
                    }

                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Flexural Local Buckling", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                // As in ASD, the value 10000 in Rn_beamFlexuralYielding grays this row; any other
                // value shows it and lets it control.
                if (_shearConnectionsModel.Calculations.Rn_beamFlexuralYielding != 10000)
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Flexural Yielding", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamFlexuralYielding).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_beamFlexuralYielding).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamFlexuralYielding * _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_beamFlexuralYielding * _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Beam Flexural Yielding";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_beamFlexuralYielding;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding;
                    }

                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Beam Flexural Yielding", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_beamFlexuralYielding).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-W")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Weld Shear at Support", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_weldShear).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_weldShearSupport).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_weldShearSupport).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_weldShearSupport)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Weld Shear at Support";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_weldShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_weldShearSupport;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Weld Shear at Support", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_weldShear).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-W" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-W")
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Weld Shear at Beam Web", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_weldShear).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_weldShearBeam).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_weldShearBeam).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_weldShearBeam)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Weld Shear at Beam Web";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_weldShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_weldShearBeam;
                    }
                }
                else
                {
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Weld Shear at Beam Web", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_weldShear).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                e.Graphics.TranslateTransform(0, 20);
                // The LRFD punching shear row uses Phi_weldShear and the same exact "AISC 360-16"
                // test as the ASD branch.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && !_shearConnectionsModel.Geometry.ThroughPlate && _shearConnectionsModel.CriteriaVariables.SteelCode == "AISC 360-16")
                {
                    e.Graphics.DrawString("Punching Shear at HSS Column", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_weldShear).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_HSS_PunchingShear).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Punching Shear at HSS Column";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_weldShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear;
                    }
                }
                else
                {
                    e.Graphics.DrawString("Punching Shear at HSS Column", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_weldShear).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && _shearConnectionsModel.Geometry.ThroughPlate)
                {
                    e.Graphics.DrawString("Shear Yielding at HSS Columnn", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_HSS_ShearYielding).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_HSS_ShearYielding).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_HSS_ShearYielding * _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_HSS_ShearYielding * _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Shear Yielding at HSS Columnn";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_HSS_ShearYielding;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding;
                    }
                }
                else
                {
                    e.Graphics.DrawString("Shear Yielding at HSS Columnn", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_HSS_ShearYielding).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
                e.Graphics.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && _shearConnectionsModel.Geometry.ThroughPlate)
                {
                    e.Graphics.DrawString("Shear Rupture at HSS Columnn", fontReg, Brushes.Black, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_HSS_ShearRupture).ToString("F2"), fontReg, Brushes.Black, 235, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Rn_HSS_ShearRupture).ToString("F1"), fontReg, Brushes.Black, 279, 860, sf_Far);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_HSS_ShearRupture * _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture).ToString("F1"), fontReg, Brushes.Black, 320, 860, sf_Far);
                    if (phi_Rn_Min == _shearConnectionsModel.Calculations.Phi_HSS_ShearRupture * _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture)
                    {
                        e.Graphics.DrawString("⬅", fontEmoji, Brushes.Green, 323, 851);
                        controllingLimitState = "Shear Rupture at HSS Columnn";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_HSS_ShearRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture;
                    }
                }
                else
                {
                    e.Graphics.DrawString("Shear Rupture at HSS Columnn", fontReg, Brushes.Gray, 20, 860);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Phi_HSS_ShearRupture).ToString("F2"), fontReg, Brushes.Gray, 235, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 279, 860, sf_Far);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 320, 860, sf_Far);
                }
            }

            // The closing rule at local 875 is drawn in whatever frame the last row left, so it
            // always sits 15 units under the last row's text top, however many rows were drawn.
            e.Graphics.DrawLine(Pens.DarkRed, new Point(20, 875), new Point(320, 875));
            // Adding 320 puts local 560 at 880 in the last row's frame, five units under the
            // closing rule, with the design ratio 20 lower.
            e.Graphics.TranslateTransform(0, 320);
            if (_shearConnectionsModel.Loads.DesignMethod == "ASD")
            {
                e.Graphics.DrawString("Allowable Strength  Rn/Ω  ......................", fontReg, Brushes.Black, 20, 560);
                // The summary prints phi_Rn_Min as passed in, not a value recomputed from the
                // rows, so it shows even if no row matched.
                e.Graphics.DrawString((phi_Rn_Min).ToString("F1"), fontReg, Brushes.Black, 280, 560, sf_Far);
                e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Kip, fontReg, Brushes.Black, 290, 560);
                e.Graphics.DrawString("Pa / Rn/Ω Design Ratio  .........................", fontReg, Brushes.Black, 20, 580);
                // Demand over capacity: P_Max 30.0 against phi_Rn_Min 40.0 prints 0.75. A zero
                // phi_Rn_Min with a positive P_Max gives an infinite double.
                e.Graphics.DrawString((_shearConnectionsModel.Calculations.P_Max / phi_Rn_Min).ToString("F2"), fontReg, Brushes.Black, 280, 580, sf_Far);
                // Only a ratio strictly above 1 prints NG. Exactly 1.00 passes, and an infinite
                // ratio fails.
                if (_shearConnectionsModel.Calculations.P_Max / phi_Rn_Min > 1)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 300, 580);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 300, 580);
                }
            }
            else
            {
                // The LRFD summary uses the same positions and the same ratio test as ASD, with
                // ϕRn and Pu wording.
                e.Graphics.DrawString("Design Strength  ϕRn  ............................", fontReg, Brushes.Black, 20, 560);
                e.Graphics.DrawString((phi_Rn_Min).ToString("F1"), fontReg, Brushes.Black, 280, 560, sf_Far);
                e.Graphics.DrawString(_shearConnectionsModel.UnitsVariables.Kip, fontReg, Brushes.Black, 290, 560);
                e.Graphics.DrawString("Pu / ϕRn Design Ratio  ...........................", fontReg, Brushes.Black, 20, 580);
                e.Graphics.DrawString((_shearConnectionsModel.Calculations.P_Max / phi_Rn_Min).ToString("F2"), fontReg, Brushes.Black, 280, 580, sf_Far);
                if (_shearConnectionsModel.Calculations.P_Max / phi_Rn_Min > 1)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 300, 580);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 300, 580);
                }
            }

            // Combination
            e.Graphics.ResetTransform();
            // The combination list prints only for PreCombined "n". Its frame is reset afterwards,
            // so the design-check block that follows starts from the page origin.
            if (_shearConnectionsModel.Loads.PreCombined == "n")
            {
                // The origin (455, 360) puts the heading at page (605, 600), beside the strength
                // table. The Single-Plate lift keeps it level with the raised unfactored table.
                e.Graphics.TranslateTransform(455, 360);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate") e.Graphics.TranslateTransform(0, -20);
                e.Graphics.DrawString("COMBINED LOADS (" + _shearConnectionsModel.UnitsVariables.Kip + ")", fontBold, Brushes.Green, 150, 240, sf_Center);
                e.Graphics.DrawLine(Pens.Black, new Point(10, 255), new Point(290, 255));
                e.Graphics.DrawLine(Pens.Black, new Point(10, 257), new Point(290, 257));

                e.Graphics.DrawString("Load Combination", fontReg, Brushes.DarkRed, 80, 260, sf_Center);
                if (_shearConnectionsModel.Loads.DesignMethod == "ASD")
                {
                    e.Graphics.DrawString("Pa", fontReg, Brushes.DarkRed, 277, 260, sf_Far);
                }
                else
                {
                    e.Graphics.DrawString("Pu", fontReg, Brushes.DarkRed, 277, 260, sf_Far);
                }
                e.Graphics.DrawLine(Pens.DarkRed, new Point(10, 275), new Point(290, 275));

                // Scans the fixed slots 1 to 13, reading Combo and P from index 1. Slots beyond
                // NumberOfCombs are skipped without moving the origin, so printed rows stay
                // contiguous. With NumberOfCombs 0 only the heading prints, and counts above 13
                // are cut off at 13.
                for (int i = 1; i <= 13; i++)
                {
                    if (i < _shearConnectionsModel.CombinationsVariables.NumberOfCombs + 1)
                    {
                        e.Graphics.DrawString(i.ToString(), fontSmall, Brushes.DarkRed, 31, 280, sf_Center);
                        // The 14-unit circle at (23, 279) has its center at (30, 286); the number,
                        // centered at x 31 in the small font, sits inside it.
                        e.Graphics.DrawEllipse(blackPen, 23, 279, 14, 14);
                        e.Graphics.DrawString(_shearConnectionsModel.CombinationsVariables.Combo[i], fontReg, Brushes.Black, 50, 280);
                        // The row whose P equals P_Max exactly is printed bold and carries the
                        // overall OK/NG, using the same ratio test as the summary. Several equal
                        // rows would each be bold.
                        if (_shearConnectionsModel.Calculations.P_Max == _shearConnectionsModel.Calculations.P[i, _shearConnectionsModel.Calculations.StepIndex])
                        {
                            e.Graphics.DrawString((_shearConnectionsModel.Calculations.P[i, _shearConnectionsModel.Calculations.StepIndex]).ToString("F1"), fontBold, Brushes.Black, 285, 280, sf_Far);
                            if (_shearConnectionsModel.Calculations.P_Max / phi_Rn_Min > 1)
                            {
                                e.Graphics.DrawString("NG", fontReg, Brushes.Red, 300, 280);
                            }
                            else
                            {
                                e.Graphics.DrawString("OK", fontReg, Brushes.Green, 300, 280);
                            }

                        }
                        else
                        {
                            e.Graphics.DrawString((_shearConnectionsModel.Calculations.P[i, _shearConnectionsModel.Calculations.StepIndex]).ToString("F1"), fontReg, Brushes.Black, 285, 280, sf_Far);
                        }
                        // The 20-unit step happens only for drawn rows, which is why skipped slots
                        // leave no gap.
                        e.Graphics.TranslateTransform(0, 20);
                    }
                }
                // Clears the combination frame. The design-check block below is entered only when
                // PreCombined is "y", so on this path nothing else is drawn before Footer.
                e.Graphics.ResetTransform();
            }

            // Design Checks
            if (_shearConnectionsModel.Loads.PreCombined == "y")
            {
                // With pre-combined loads, the design checks move from page two to here. The
                // origin (455, 80) puts the heading at page (605, 520), in the space the
                // combination list would otherwise use.
                e.Graphics.TranslateTransform(455, 80);
                e.Graphics.DrawString("DESIGN CHECKS", fontBold, Brushes.Green, 150, 440, sf_Center);
                e.Graphics.DrawLine(Pens.Black, new Point(5, 455), new Point(295, 455));
                e.Graphics.DrawLine(Pens.Black, new Point(5, 457), new Point(295, 457));
                e.Graphics.TranslateTransform(0, 5);
                // The angle rows need a connection condition other than B-B and an angle
                // connection type; all other cases print grayed N.A. in the same slot, so the
                // list's spacing never changes.
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "B-B")
                {
                    if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                    {
                        e.Graphics.DrawString("Minimum Angle Thickness Ratio  ...............", fontReg, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_angleThick_Min).ToString("F2"), fontReg, Brushes.Black, 275, 460, sf_Far);
                        if (_shearConnectionsModel.Calculations.Ratio_angleThick_Min > 1)
                        {
                            e.Graphics.DrawString("NG", fontReg, Brushes.Red, 290, 460);
                        }
                        else
                        {
                            e.Graphics.DrawString("OK", fontReg, Brushes.Green, 290, 460);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Angle Thickness Ratio  ...............", fontReg, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Minimum Angle Thickness Ratio  ...............", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "B-B")
                {
                    if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                    {
                        e.Graphics.DrawString("Minimum Angle Weld Size Ratio  ................", fontReg, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_angleWeld_Min).ToString("F2"), fontReg, Brushes.Black, 275, 460, sf_Far);
                        if (_shearConnectionsModel.Calculations.Ratio_angleWeld_Min > 1)
                        {
                            e.Graphics.DrawString("NG", fontReg, Brushes.Red, 290, 460);
                        }
                        else
                        {
                            e.Graphics.DrawString("OK", fontReg, Brushes.Green, 290, 460);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Angle Weld Size Ratio  ................", fontReg, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Minimum Angle Weld Size Ratio  ................", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                // The minimum plate thickness and weld ratios apply to any Single-Plate, whatever
                // the connection condition.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    e.Graphics.DrawString("Minimum Plate Thickness Ratio  .................", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_plateThick_Min).ToString("F2"), fontReg, Brushes.Black, 275, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_plateThick_Min > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 290, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 290, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Minimum Plate Thickness Ratio  .................", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    e.Graphics.DrawString("Minimum Plate Weld Size Ratio  .................", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_plateWeld_Min).ToString("F2"), fontReg, Brushes.Black, 275, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_plateWeld_Min > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 290, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 290, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Minimum Plate Weld Size Ratio  .................", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                // The maximum plate thickness check applies only to a Single-Plate that is welded
                // at the support and bolted at the beam (W-B); otherwise it prints grayed N.A.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    // N.A. is shown when one bolt column has plate or web thickness at most
                    // diameter/2 + 0.0625 × Factor254, or when two columns have both thicknesses
                    // within that limit and both edge distances at least twice the diameter. With
                    // diameter 0.75 and Factor254 1 the limit is 0.4375, so a 0.375 plate with one
                    // column prints N.A. Because && binds tighter than ||, the grouping matches
                    // the parenthesised form on page two.
                    if (_shearConnectionsModel.Geometry.BoltColumnsAtBeam == 1 && (_shearConnectionsModel.Geometry.PlateThickness <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254 || _shearConnectionsModel.Properties.Tw <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254) ||
                        _shearConnectionsModel.Geometry.BoltColumnsAtBeam == 2 && _shearConnectionsModel.Geometry.PlateThickness <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254 && _shearConnectionsModel.Properties.Tw <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254 && _shearConnectionsModel.Geometry.PlateHorizontalEdge >= 2 * _shearConnectionsModel.Calculations.Fastener.Diameter && (_shearConnectionsModel.Geometry.PlateWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge - _shearConnectionsModel.Geometry.BeamSetback) >= 2 * _shearConnectionsModel.Calculations.Fastener.Diameter)
                    {
                        e.Graphics.DrawString("Maximum Plate Thickness Ratio  ...............", fontReg, Brushes.Gray, 5, 460);
                        e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                    }
                    else
                    {
                        e.Graphics.DrawString("Maximum Plate Thickness Ratio  ...............", fontReg, Brushes.Black, 5, 460);
                        e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_plateThick_Max).ToString("F2"), fontReg, Brushes.Black, 275, 460, sf_Far);
                        if (_shearConnectionsModel.Calculations.Ratio_plateThick_Max > 1)
                        {
                            e.Graphics.DrawString("NG", fontReg, Brushes.Red, 290, 460);
                        }
                        else
                        {
                            e.Graphics.DrawString("OK", fontReg, Brushes.Green, 290, 460);
                        }
                    }
                }
                else
                {
                    e.Graphics.DrawString("Maximum Plate Thickness Ratio  ...............", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                }

                // The shear-bending interaction ratio is shown for every Single-Plate, using the
                // maximum value stored in Calculations.
                e.Graphics.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    e.Graphics.DrawString("Plate Shear-Bending Interaction Ratio  .......", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max).ToString("F2"), fontReg, Brushes.Black, 275, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 290, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 290, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Plate Shear-Bending Interaction Ratio  .......", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                // The tee weld ratio needs a tee welded at the support and bolted at the beam
                // (W-B). ConnectionType must be exactly "Tee" here, while the geometry block
                // treats any unmatched type as a tee.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Tee" && _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    e.Graphics.DrawString("Minimum Tee Weld Size Ratio  ...................", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_teeWeld_Min).ToString("F2"), fontReg, Brushes.Black, 275, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_teeWeld_Min > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 290, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 290, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Minimum Tee Weld Size Ratio  ...................", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                // The tee bolt-diameter ratio applies when the tee is bolted at the support, B-B
                // or B-W.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Tee" && (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W"))
                {
                    e.Graphics.DrawString("Minimum Tee Bolt Diameter Ratio  .............", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_teeBoltDiameter_Min).ToString("F2"), fontReg, Brushes.Black, 275, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_teeBoltDiameter_Min > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 290, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 290, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Minimum Tee Bolt Diameter Ratio  .............", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                // The tee stem thickness ratio applies when the tee is bolted at the beam, B-B or
                // W-B.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Tee" && (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
                {
                    e.Graphics.DrawString("Maximum Tee Stem Thickness Ratio  ........", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_teeTw_Max).ToString("F2"), fontReg, Brushes.Black, 275, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_teeTw_Max > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 290, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 290, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Maximum Tee Stem Thickness Ratio  ........", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                // Wall slenderness applies to a Single-Plate on an HSS-Column that is not a
                // through plate, under either steel code.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && !_shearConnectionsModel.Geometry.ThroughPlate)
                {
                    e.Graphics.DrawString("Support Wall Slenderness Ratio  ................", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Ratio_b_Over_t_Max.ToString("F2"), fontReg, Brushes.Black, 275, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_b_Over_t_Max > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 290, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 290, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Support Wall Slenderness Ratio  ................", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                // Here punching shear is a ratio row, shown only under exactly "AISC 360-10".
                // Under "AISC 360-16" it appears as a strength row instead, so any other code
                // string shows it in neither place.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && !_shearConnectionsModel.Geometry.ThroughPlate && _shearConnectionsModel.CriteriaVariables.SteelCode == "AISC 360-10")
                {
                    e.Graphics.DrawString("Punching Shear at HSS Column  ................", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString(_shearConnectionsModel.Calculations.Ratio_tp_Max.ToString("F2"), fontReg, Brushes.Black, 275, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_tp_Max > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 290, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 290, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Punching Shear at HSS Column  ................", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 275, 460, sf_Far);
                }
            }

            // Geometric Constraints
            if (_shearConnectionsModel.Loads.PreCombined == "y")
            {
                // Builds on the design-check frame: 11 rows leave the origin at y 285, and adding
                // 60 puts this heading at page 785, 40 below the last check row at 745.
                e.Graphics.TranslateTransform(0, 60);
                e.Graphics.DrawString("GEOMETRIC CONSTRAINTS", fontBold, Brushes.Green, 150, 440, sf_Center);
                e.Graphics.DrawLine(Pens.Black, new Point(5, 455), new Point(295, 455));
                e.Graphics.DrawLine(Pens.Black, new Point(5, 457), new Point(295, 457));
                e.Graphics.TranslateTransform(0, 5);
                // Six constraint rows follow, each showing OK or NG at x 270 from its Check field,
                // with no N.A. case. They repeat the statuses shown beside the geometry rows.
                e.Graphics.DrawString("Connector Width on Support Check  ......", fontReg, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.ConnectorSupportCheck != 0)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 270, 460);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 270, 460);
                }
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Connector Width on Beam Check  .........", fontReg, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.ConnectorWidthCheck != 0)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 270, 460);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 270, 460);
                }

                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Connector Length Check  .......................", fontReg, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 270, 460);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 270, 460);
                }

                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Beam Setback Check  .............................", fontReg, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.BeamSetbackCheck != 0)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 270, 460);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 270, 460);
                }

                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Beam Top Cope Check  ..........................", fontReg, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.BeamTopCopeCheck != 0)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 270, 460);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 270, 460);
                }
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Beam Bottom Cope Check  .....................", fontReg, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.BeamBottomCopeCheck != 0)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 270, 460);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 270, 460);
                }
            }

            // Footer resets the transform left by the last section, and receives page by
            // reference.
            Footer(e, _shearConnectionsModel, ref page);
            // Requests a further page and sets page to 2 after Footer has used the current value,
            // so a caller that switches on page can send the next PrintPage event to Page2.
            e.HasMorePages = true;
            page = 2;
            // Releases every font, string format, pen and brush created at the top of the method;
            // each is used only within this call.
            sf_Center.Dispose(); sf_Far.Dispose(); fontReg.Dispose(); fontBold.Dispose(); fontItalic.Dispose(); fontWing.Dispose(); fontUline.Dispose(); fontEmoji.Dispose(); fontSmall.Dispose(); blackPen.Dispose(); TransparentNumber.Dispose();
            e.Graphics.Dispose();
        }

        /// <summary>
        /// Draws page two and ends the print job. When loads are not pre-combined it prints the
        /// design-check and geometric-constraint lists in two columns, then the front, side, top
        /// and summary images from GraphImages. It returns nothing through ref except what Footer
        /// does with page. It translates without a ResetTransform first, so positions are relative
        /// to the transform of the Graphics it receives.
        /// </summary>
        public void Page2(PrintPageEventArgs e, ShearConnectionsModel _shearConnectionsModel, ref Int32 page)
        {
            // The same alignment pair as Page1, created fresh because the class keeps no shared
            // formatting objects between calls.
            var sf_Center = new StringFormat()
            {
                Alignment = StringAlignment.Center
            };

            var sf_Far = new StringFormat()
            {
                Alignment = StringAlignment.Far
            };

            Font fontReg = new Font("Microsoft Sans Serif", 8.25f);
            Font fontBold = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            // The view titles use a 10-point bold underlined font, larger than the 8.25-point body
            // text so they stand out under the images.
            Font fontViewTitle = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold | FontStyle.Underline);
            Font fontWing = new Font("Wingdings", 12);
            Font fontUline = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline);
            Font fontEmoji = new Font("Segoe UI Emoji", 16);
            Font fontSmall = new Font("Microsoft Sans Serif", 7);

            Pen blackPen = new Pen(Color.Black);
            SolidBrush TransparentNumber = new SolidBrush(Color.White);

            // ********** DESIGN CHECKS**********************
            if (_shearConnectionsModel.Loads.PreCombined == "n")
            {
                // The origin (90, -240) puts the heading at page (425, 200) and the double rule
                // across page x 100–750, wider than Page1's 300-unit sections, to cover both
                // columns.
                e.Graphics.TranslateTransform(90, -240);
                e.Graphics.DrawString("DESIGN CHECKS", fontBold, Brushes.Green, 335, 440, sf_Center);
                e.Graphics.DrawLine(Pens.Black, new Point(10, 455), new Point(660, 455));
                e.Graphics.DrawLine(Pens.Black, new Point(10, 457), new Point(660, 457));
                e.Graphics.TranslateTransform(0, 5);
                // Same conditions as the pre-combined list on Page1, but this left column holds
                // only the first five checks, with values at 265 and status at 280.
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "B-B")
                {
                    if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                    {
                        e.Graphics.DrawString("Minimum Angle Thickness Ratio  ..........", fontReg, Brushes.Black, 10, 460);
                        e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_angleThick_Min).ToString("F2"), fontReg, Brushes.Black, 265, 460, sf_Far);
                        if (_shearConnectionsModel.Calculations.Ratio_angleThick_Min > 1)
                        {
                            e.Graphics.DrawString("NG", fontReg, Brushes.Red, 280, 460);
                        }
                        else
                        {
                            e.Graphics.DrawString("OK", fontReg, Brushes.Green, 280, 460);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Angle Thickness Ratio  ..........", fontReg, Brushes.Gray, 10, 460);
                        e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 265, 460, sf_Far);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Minimum Angle Thickness Ratio  ..........", fontReg, Brushes.Gray, 10, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 265, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "B-B")
                {
                    if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                    {
                        e.Graphics.DrawString("Minimum Angle Weld Size Ratio  ..........", fontReg, Brushes.Black, 10, 460);
                        e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_angleWeld_Min).ToString("F2"), fontReg, Brushes.Black, 265, 460, sf_Far);
                        if (_shearConnectionsModel.Calculations.Ratio_angleWeld_Min > 1)
                        {
                            e.Graphics.DrawString("NG", fontReg, Brushes.Red, 280, 460);
                        }
                        else
                        {
                            e.Graphics.DrawString("OK", fontReg, Brushes.Green, 280, 460);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("Minimum Angle Weld Size Ratio  ..........", fontReg, Brushes.Gray, 10, 460);
                        e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 265, 460, sf_Far);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Minimum Angle Weld Size Ratio  ..........", fontReg, Brushes.Gray, 10, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 265, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    e.Graphics.DrawString("Minimum Plate Thickness Ratio  ...........", fontReg, Brushes.Black, 10, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_plateThick_Min).ToString("F2"), fontReg, Brushes.Black, 265, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_plateThick_Min > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 280, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 280, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Minimum Plate Thickness Ratio  ...........", fontReg, Brushes.Gray, 10, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 265, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    e.Graphics.DrawString("Minimum Plate Weld Size Ratio  ...........", fontReg, Brushes.Black, 10, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_plateWeld_Min).ToString("F2"), fontReg, Brushes.Black, 265, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_plateWeld_Min > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 280, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 280, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Minimum Plate Weld Size Ratio  ...........", fontReg, Brushes.Gray, 10, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 265, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                // Same maximum plate thickness rule as Page1: Single-Plate with W-B, and grayed
                // N.A. when the bolt-column and thickness conditions are met.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    // The explicit parentheses give the same grouping Page1 gets from && binding
                    // tighter than ||. Worked example: two bolt columns, diameter 0.875, Factor254
                    // 1, limit 0.5; a 0.5 plate and web, edge 1.75 and PlateWidth − edge − setback
                    // of 1.75 all qualify, so the row prints N.A.
                    if ((_shearConnectionsModel.Geometry.BoltColumnsAtBeam == 1 && (_shearConnectionsModel.Geometry.PlateThickness <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254 || _shearConnectionsModel.Properties.Tw <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254)) ||
                        (_shearConnectionsModel.Geometry.BoltColumnsAtBeam == 2 && _shearConnectionsModel.Geometry.PlateThickness <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254 && _shearConnectionsModel.Properties.Tw <= _shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254 && _shearConnectionsModel.Geometry.PlateHorizontalEdge >= 2 * _shearConnectionsModel.Calculations.Fastener.Diameter && (_shearConnectionsModel.Geometry.PlateWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge - _shearConnectionsModel.Geometry.BeamSetback) >= 2 * _shearConnectionsModel.Calculations.Fastener.Diameter))
                    {
                        e.Graphics.DrawString("Maximum Plate Thickness Ratio  .........", fontReg, Brushes.Gray, 10, 460);
                        e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 265, 460, sf_Far);
                    }
                    else
                    {
                        e.Graphics.DrawString("Maximum Plate Thickness Ratio  .........", fontReg, Brushes.Black, 10, 460);
                        e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_plateThick_Max).ToString("F2"), fontReg, Brushes.Black, 265, 460, sf_Far);
                        if (_shearConnectionsModel.Calculations.Ratio_plateThick_Max > 1)
                        {
                            e.Graphics.DrawString("NG", fontReg, Brushes.Red, 280, 460);
                        }
                        else
                        {
                            e.Graphics.DrawString("OK", fontReg, Brushes.Green, 280, 460);
                        }
                    }
                }
                else
                {
                    e.Graphics.DrawString("Maximum Plate Thickness Ratio  .........", fontReg, Brushes.Gray, 10, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 265, 460, sf_Far);
                }

                // ********** DESIGN CHECKS COL 2**********************
                e.Graphics.TranslateTransform(345, -80);
                // The preceding shift of 345 right and 80 up undoes the four 20-unit steps of the
                // left column, so this column's first row lines up with the left column's first
                // row.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    e.Graphics.DrawString("Plate Shear-Bending Interaction Ratio  .........", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max).ToString("F2"), fontReg, Brushes.Black, 290, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 305, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 305, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Plate Shear-Bending Interaction Ratio  .........", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 290, 460, sf_Far);
                }

                // The right column has six rows; its value column is at 290 and its status at 305,
                // slightly right of the left column's.
                e.Graphics.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Tee" && _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    e.Graphics.DrawString("Minimum Tee Weld Size Ratio  .....................", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_teeWeld_Min).ToString("F2"), fontReg, Brushes.Black, 290, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_teeWeld_Min > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 305, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 305, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Minimum Tee Weld Size Ratio  .....................", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 290, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Tee" && (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W"))
                {
                    e.Graphics.DrawString("Minimum Tee Bolt Diameter Ratio  ...............", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_teeBoltDiameter_Min).ToString("F2"), fontReg, Brushes.Black, 290, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_teeBoltDiameter_Min > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 305, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 305, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Minimum Tee Bolt Diameter Ratio  ...............", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 290, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Tee" && (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B"))
                {
                    e.Graphics.DrawString("Maximum Tee Stem Thickness Ratio  ..........", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_teeTw_Max).ToString("F2"), fontReg, Brushes.Black, 290, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_teeTw_Max > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 305, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 305, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Maximum Tee Stem Thickness Ratio  ..........", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 290, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && !_shearConnectionsModel.Geometry.ThroughPlate)
                {
                    e.Graphics.DrawString("Support Wall Slenderness Ratio  ..................", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_b_Over_t_Max).ToString("F2"), fontReg, Brushes.Black, 290, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_b_Over_t_Max > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 305, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 305, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Support Wall Slenderness Ratio  ..................", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 290, 460, sf_Far);
                }

                e.Graphics.TranslateTransform(0, 20);
                // The same exact "AISC 360-10" test as on Page1 decides whether punching shear
                // appears as a ratio here.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && !_shearConnectionsModel.Geometry.ThroughPlate && (_shearConnectionsModel.CriteriaVariables.SteelCode == "AISC 360-10"))
                {
                    e.Graphics.DrawString("Punching Shear at HSS Column  ..................", fontReg, Brushes.Black, 5, 460);
                    e.Graphics.DrawString((_shearConnectionsModel.Calculations.Ratio_tp_Max).ToString("F2"), fontReg, Brushes.Black, 290, 460, sf_Far);
                    if (_shearConnectionsModel.Calculations.Ratio_tp_Max > 1)
                    {
                        e.Graphics.DrawString("NG", fontReg, Brushes.Red, 305, 460);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", fontReg, Brushes.Green, 305, 460);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Punching Shear at HSS Column  ..................", fontReg, Brushes.Gray, 5, 460);
                    e.Graphics.DrawString("N.A.", fontReg, Brushes.Gray, 290, 460, sf_Far);
                }

            }

            // ***************GEOMETRIC CONSTRAINTS**************************
            e.Graphics.ResetTransform();
            // The geometric constraints print here only for PreCombined "n". The origin (90, -80)
            // puts the heading at page (425, 360), below the design checks.
            if (_shearConnectionsModel.Loads.PreCombined == "n")
            {
                e.Graphics.TranslateTransform(90, -80);
                e.Graphics.DrawString("GEOMETRIC CONSTRAINTS", fontBold, Brushes.Green, 335, 440, sf_Center);
                e.Graphics.DrawLine(Pens.Black, new Point(10, 455), new Point(660, 455));
                e.Graphics.DrawLine(Pens.Black, new Point(10, 457), new Point(660, 457));
                e.Graphics.TranslateTransform(0, 5);

                // The left column holds the three connector checks; each prints OK for zero and NG
                // for anything else, at x 270.
                e.Graphics.DrawString("Connector Width on Support Check  ............", fontReg, Brushes.Black, 10, 460);
                if (_shearConnectionsModel.Calculations.ConnectorSupportCheck != 0)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 270, 460);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 270, 460);
                }
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Connector Width on Beam Check  ...............", fontReg, Brushes.Black, 10, 460);
                if (_shearConnectionsModel.Calculations.ConnectorWidthCheck != 0)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 270, 460);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 270, 460);
                }

                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Connector Length Check  .............................", fontReg, Brushes.Black, 10, 460);
                if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 270, 460);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 270, 460);
                }

                // After two 20-unit steps, moving 345 right and 40 up returns to the first row's
                // height, starting the three beam checks in a second column.
                e.Graphics.TranslateTransform(345, -40);
                e.Graphics.DrawString("Beam Setback Check  .....................................", fontReg, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.BeamSetbackCheck != 0)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 280, 460);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 280, 460);
                }

                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Beam Top Cope Check  ...................................", fontReg, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.BeamTopCopeCheck != 0)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 280, 460);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 280, 460);
                }
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Beam Bottom Cope Check  .............................", fontReg, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.BeamBottomCopeCheck != 0)
                {
                    e.Graphics.DrawString("NG", fontReg, Brushes.Red, 280, 460);
                }
                else
                {
                    e.Graphics.DrawString("OK", fontReg, Brushes.Green, 280, 460);
                }
            }


            // Without pre-combined loads, the transform has built up to (435, -35), and this step
            // brings it to (-5, 105), so the front view at (130, 360) prints at page (125, 465).
            // With pre-combined loads the frame was reset to the origin, and the images move up to
            // start at page y 210.
            if (_shearConnectionsModel.Loads.PreCombined == "n")
            {
                e.Graphics.TranslateTransform(-440, 140);
            }
            else
            {
                e.Graphics.TranslateTransform(0, -150);
            }

            // Sets bicubic resampling for every DrawImage call that follows on this Graphics.
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // Reading Width and Height requires GraphImage5 to be non-null. Math.Max keeps the
            // destination at least 1 by 1 even for a zero-sized image.
            int frontViewWidth = Math.Max(_shearConnectionsModel.GraphImages.GraphImage5.Width, 1);
            int frontViewHeight = Math.Max(_shearConnectionsModel.GraphImages.GraphImage5.Height, 1);

            // The destination rectangle takes the image's own pixel width and height, and the
            // source rectangle covers the whole image, so the numbers passed for source and
            // destination size are the same.
            e.Graphics.DrawImage(_shearConnectionsModel.GraphImages.GraphImage5, new Rectangle(130, 360, frontViewWidth, frontViewHeight), new Rectangle(0, 0, _shearConnectionsModel.GraphImages.GraphImage5.Width, _shearConnectionsModel.GraphImages.GraphImage5.Height), GraphicsUnit.Pixel);
            // The title is centered at the image's left plus half its width (integer division) and
            // 20 below its bottom. For a 300 by 250 image the title sits at local (280, 630).
            // Convert.ToInt16 throws OverflowException if 380 + height exceeds 32767.
            e.Graphics.DrawString("FRONT VIEW", fontViewTitle, Brushes.Black, 130 + Convert.ToInt16(frontViewWidth / 2), Convert.ToInt16(360 + frontViewHeight + 20), sf_Center);

            // The side view is placed at x 490, level with the front view at 360, in a rectangle
            // sized from the front view's dimensions.
            e.Graphics.DrawImage(_shearConnectionsModel.GraphImages.GraphImage4, new Rectangle(490, 360, frontViewWidth, frontViewHeight), new Rectangle(0, 0, _shearConnectionsModel.GraphImages.GraphImage5.Width, _shearConnectionsModel.GraphImages.GraphImage5.Height), GraphicsUnit.Pixel);
            e.Graphics.DrawString("SIDE VIEW", fontViewTitle, Brushes.Black, 490 + Convert.ToInt16(frontViewWidth / 2), Convert.ToInt16(360 + frontViewHeight + 20), sf_Center);

            // The top view has its own size, taken from GraphImage6 with the same minimum of 1,
            // and sits below the side view at y 700.
            int topViewWidth = Math.Max(_shearConnectionsModel.GraphImages.GraphImage6.Width, 1);
            int topViewHeight = Math.Max(_shearConnectionsModel.GraphImages.GraphImage6.Height, 1);

            e.Graphics.DrawImage(_shearConnectionsModel.GraphImages.GraphImage6, new Rectangle(490, 700, topViewWidth, topViewHeight), new Rectangle(0, 0, _shearConnectionsModel.GraphImages.GraphImage6.Width, _shearConnectionsModel.GraphImages.GraphImage6.Height), GraphicsUnit.Pixel);
            // For a Column-Flange support the top-view title is drawn 25 units higher than for
            // other support types; both variants are centered on the image width.
            if (_shearConnectionsModel.Geometry.SupportType == "Column-Flange") e.Graphics.DrawString("TOP VIEW", fontViewTitle, Brushes.Black, 490 + Convert.ToInt16(topViewWidth / 2), Convert.ToInt16(700 + topViewHeight + 20) - 25, sf_Center);
            else e.Graphics.DrawString("TOP VIEW", fontViewTitle, Brushes.Black, 490 + Convert.ToInt16(topViewWidth / 2), Convert.ToInt16(700 + topViewHeight + 20), sf_Center);

            // The summary image is sized the same way and placed at (120, 700) beside the top
            // view, without a title.
            int summaryWidth = Math.Max(_shearConnectionsModel.GraphImages.GraphImage7.Width, 1);
            int summaryHeight = Math.Max(_shearConnectionsModel.GraphImages.GraphImage7.Height, 1);

            e.Graphics.DrawImage(_shearConnectionsModel.GraphImages.GraphImage7, new Rectangle(120, 700, summaryWidth, summaryHeight), new Rectangle(0, 0, _shearConnectionsModel.GraphImages.GraphImage7.Width, _shearConnectionsModel.GraphImages.GraphImage7.Height), GraphicsUnit.Pixel);

            // Footer receives page by reference here as well. Page2 does not change page itself.
            Footer(e, _shearConnectionsModel, ref page);
            // Setting HasMorePages to false ends the print job after this page, so Page1 followed
            // by Page2 always gives exactly two pages.
            e.HasMorePages = false;

            // Releases everything created at the top of Page2, matching Page1's disposal run, with
            // the view-title font in place of the italic one.
            sf_Center.Dispose(); sf_Far.Dispose(); fontReg.Dispose(); fontBold.Dispose(); fontViewTitle.Dispose(); fontWing.Dispose(); fontUline.Dispose(); fontEmoji.Dispose(); fontSmall.Dispose(); blackPen.Dispose(); TransparentNumber.Dispose();
            e.Graphics.Dispose();
        }
    }
}
