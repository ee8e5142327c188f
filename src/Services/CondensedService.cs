/*
 * Renders a condensed summary of a shear connection design onto a GDI+ Graphics surface and
 * reports which strength limit state governs. The single method reads geometry, material, load and
 * calculation results from the model and draws fixed blocks in order: geometry, materials, design
 * codes, loads, the connection strength table, the governing strength and design ratio, the load
 * combination table, design checks and geometric constraints. Each block is placed by resetting or
 * stacking TranslateTransform calls on the shared Graphics, so the order of those calls is the
 * layout. The caller supplies the minimum strength in phi_Rn_Min; a strength row whose recomputed
 * value equals it exactly gets an arrow and is copied into the ref outputs.
 */
using ShearConnectionsManager.Models;
using System.Drawing;

namespace ShearConnectionsManager.Services
{
    /// <summary>
    /// Holds no fields or state between calls, so one instance can be reused for any number of
    /// drawings as long as each call is given its own Graphics and model. All work happens in the
    /// single Condensed method; nothing is cached, and every font, format and pen it creates is
    /// released before it returns.
    /// </summary>
    public class CondensedService
    {
        /// <summary>
        /// Paints the whole page in one pass and returns results only through the ref parameters.
        /// phi_Rn_Min is read but never written. controllingLimitState and controllingRn change
        /// only when a live table row matches phi_Rn_Min, and otherwise keep the caller's values.
        /// The ASD branch writes controllingOmega and never controllingPhi; the other branch does
        /// the reverse. If several rows match, the last one drawn in table order wins, because each
        /// match overwrites the previous one.
        /// </summary>
        public void Condensed(ShearConnectionsModel _shearConnectionsModel, Graphics detail, float autoScrollPositionX, float autoScrollPositionY, int currentDPI, ref string controllingLimitState, ref double phi_Rn_Min, ref double controllingPhi, ref double controllingOmega, ref double controllingRn)
        {
            // Clear fills the entire surface with white no matter what transform is active, so it
            // runs first. Every later draw goes onto this blank page, and stale text from an
            // earlier paint of a different configuration cannot show through.
            detail.Clear(Color.White);
            // From here on every coordinate is a page coordinate shifted by the scroll position.
            // With a Y of -150, the GEOMETRY heading at y 20 lands at -130, above the visible
            // area. Each later block that calls ResetTransform reapplies this same offset, so all
            // blocks scroll together.
            detail.TranslateTransform(autoScrollPositionX, autoScrollPositionY);

            // With StringAlignment.Far and a point origin, the text ends at the given x instead of
            // starting there. Numeric columns use it so values line up on their last digit. The
            // units label is then drawn a few units to the right of that x, for example a value
            // ending at 240 with units starting at 250.
            StringFormat rightJustify = new StringFormat();
            rightJustify.Alignment = StringAlignment.Far;
            // Center alignment puts the string's midpoint on the given x. Headings, column
            // captions, cope values and the combination numbers inside circles use it, so their x
            // values below are centers rather than left edges.
            StringFormat center = new StringFormat();
            center.Alignment = StringAlignment.Center;

            // Every size is multiplied by 96/currentDPI to cancel display scaling. At 96 DPI the
            // size stays 8.25; at 144 DPI it becomes 8.25 × 96 / 144 = 5.5. Because 8.25 is a
            // double, the whole expression is evaluated in doubles. currentDPI must be positive:
            // zero makes the size infinite, which the Font constructor rejects.
            Font text = new Font("Microsoft Sans Serif", (float)(8.25 * 96 / currentDPI));
            // Bold variant of the body font. It is used for every section heading and for the load
            // value of the governing combination in the combination table.
            Font textBD = new Font("Microsoft Sans Serif", (float)(8.25 * 96 / currentDPI), FontStyle.Bold);
            // Underlined variant used for column captions such as Length c / Height dc, Horizontal
            // / Vertical and Yield Fy / Tensile Fu, setting them apart from the dotted row labels.
            Font textUL = new Font("Microsoft Sans Serif", (float)(8.25 * 96 / currentDPI), FontStyle.Underline);
            // 16 * 96 / currentDPI is evaluated in doubles, so 120 DPI gives 12.8.
            Font textEmoji = new Font("Segoe UI Emoji", (float)(16 * 96d / currentDPI));

            // Smaller font used only for the combination numbers drawn inside circles. It is 7
            // points at 96 DPI and 7 × 96 / 120 = 5.6 at 120 DPI, so a two-digit number still fits
            // inside the 14-unit circle.
            Font small = new Font("Microsoft Sans Serif", (float)(7 * 96d / currentDPI));

            // The only pen created here; everything else uses the stock Pens, which are shared
            // objects and must not be disposed. This one outlines the numbered circles in the
            // combination table and is released with the fonts at the end.
            Pen penBlack = new Pen(Color.Black);

            // Headings are centered at x 140, the midpoint of the 20–260 span covered by the
            // double rule drawn just below, so the title sits centered over its block.
            detail.DrawString("GEOMETRY", textBD, Brushes.Green, 140, 20, center);

            // Two one-pixel lines two units apart form the double underline used under every
            // section heading. Their y values, 35 and 37, sit between the heading at 20 and the
            // first row at 40.
            detail.DrawLine(Pens.Black, new Point(20, 35), new Point(260, 35));
            detail.DrawLine(Pens.Black, new Point(20, 37), new Point(260, 37));
            // Labels are padded with dots to run toward the value column. Values are drawn by
            // separate calls so they can use a different color, alignment and format from the
            // label. The label texts are fixed, so a longer label can run into the value column.
            detail.DrawString("Connection Type  .....................", text, Brushes.Black, 20, 40);
            detail.DrawString("Support Designation  ................", text, Brushes.Black, 20, 60);
            detail.DrawString("Support Type  ...........................", text, Brushes.Black, 20, 80);
            detail.DrawString("Beam Designation  ...................", text, Brushes.Black, 20, 100);
            detail.DrawString("Beam Gap from Support  ..........", text, Brushes.Black, 20, 120);
            // Captions for the two cope columns. The cope values below are centered near the same
            // x positions, 172 and 230, so each number sits under its caption.
            detail.DrawString("Length c", textUL, Brushes.DarkRed, 170, 140, center);
            detail.DrawString("Height dc", textUL, Brushes.DarkRed, 230, 140, center);
            detail.DrawString("Top Flange Cope  .......", text, Brushes.Black, 20, 160);
            detail.DrawString("Bottom Flange Cope  ..", text, Brushes.Black, 20, 180);

            // Colors follow one convention throughout: labels in black, model values in blue,
            // captions in dark red, and pass/fail marks in green or red. Gray marks rows that do
            // not apply.
            detail.DrawString(_shearConnectionsModel.Geometry.ConnectionType, text, Brushes.Blue, 230, 40, center);
            detail.DrawString(_shearConnectionsModel.Properties.SupportDesignation, text, Brushes.Blue, 230, 60, center);
            detail.DrawString(_shearConnectionsModel.Geometry.SupportType, text, Brushes.Blue, 230, 80, center);
            // Every *Check field in this method is treated as a flag: zero prints OK, and any
            // other value, negative included, prints NG. In this block the status column sits at x
            // 275. Support Type shows ConnectorSupportCheck here, and the angle support-leg row
            // shows the same flag again.
            if (_shearConnectionsModel.Calculations.ConnectorSupportCheck != 0)
            {
                detail.DrawString("NG", text, Brushes.Red, 275, 80);
            }
            else
            {
                detail.DrawString("OK", text, Brushes.Green, 275, 80);
            }
            detail.DrawString(_shearConnectionsModel.Properties.BeamDesignation, text, Brushes.Blue, 230, 100, center);
            // BeamSetback is right-justified to end at x 240 with two decimals, so 0.5 prints as
            // 0.50. The units text starts at 250 and the status at 275, so a very long formatted
            // value would grow leftward into the label rather than into the units.
            detail.DrawString(_shearConnectionsModel.Geometry.BeamSetback.ToString("F2"), text, Brushes.Blue, 240, 120, rightJustify);
            // The length unit comes from UnitsVariables.Inches rather than a literal, so the same
            // layout prints whatever unit text the model holds.
            detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 120);
            // The setback status depends only on BeamSetbackCheck, using the same zero-means-OK
            // rule as every other check mark.
            if (_shearConnectionsModel.Calculations.BeamSetbackCheck != 0)
            {
                detail.DrawString("NG", text, Brushes.Red, 275, 120);
            }
            else
            {
                detail.DrawString("OK", text, Brushes.Green, 275, 120);
            }

            // The cope flag is compared with == against the exact lowercase "y". C# string
            // equality is ordinal and case-sensitive, so "Y", "yes" or null all count as uncoped.
            // The same test is repeated for the beam strength rows further down, which keeps the
            // two sections consistent.
            if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
            {
                // Top cope length and height print with two decimals, for example 3.5 prints 3.50.
                // They are centered under the captions, and the units label follows at 250.
                detail.DrawString(_shearConnectionsModel.Geometry.CopeLengthTop.ToString("F2"), text, Brushes.Blue, 172, 160, center);
                detail.DrawString(_shearConnectionsModel.Geometry.CopeHeightTop.ToString("F2"), text, Brushes.Blue, 230, 160, center);
                detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 160);
            }
            else
            {
                // An uncoped beam shows the word Uncoped in both columns instead of numbers. The x
                // values 172 and 232 center each word under its caption, and no units label is
                // drawn.
                detail.DrawString("Uncoped", text, Brushes.Blue, 172, 160, center);
                detail.DrawString("Uncoped", text, Brushes.Blue, 232, 160, center);
            }
            // The top-cope status mark is drawn even for an uncoped beam, because it depends only
            // on BeamTopCopeCheck and not on the cope flag.
            if (_shearConnectionsModel.Calculations.BeamTopCopeCheck != 0)
            {
                detail.DrawString("NG", text, Brushes.Red, 275, 160);
            }
            else
            {
                detail.DrawString("OK", text, Brushes.Green, 275, 160);
            }

            // The bottom cope follows the same rule as the top cope: only exactly "y" prints
            // dimensions, and the status mark always reflects BeamBottomCopeCheck.
            if (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
            {
                detail.DrawString(_shearConnectionsModel.Geometry.CopeLengthBottom.ToString("F2"), text, Brushes.Blue, 172, 180, center);
                detail.DrawString(_shearConnectionsModel.Geometry.CopeHeightBottom.ToString("F2"), text, Brushes.Blue, 230, 180, center);
                detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 180);
            }
            else
            {
                detail.DrawString("Uncoped", text, Brushes.Blue, 172, 180, center);
                detail.DrawString("Uncoped", text, Brushes.Blue, 232, 180, center);
            }
            if (_shearConnectionsModel.Calculations.BeamBottomCopeCheck != 0)
            {
                detail.DrawString("NG", text, Brushes.Red, 275, 180);
            }
            else
            {
                detail.DrawString("OK", text, Brushes.Green, 275, 180);
            }

            // The geometry layout is chosen by exact string match. Single-Angle and Double-Angle
            // share one layout, Single-Plate has its own, and every other value, including null,
            // falls to the tee layout in the final else.
            if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
            {
                // Angle rows use y 200 (support leg), 220 (beam leg), 240 (thickness and length)
                // and 260 (eccentricity). The 240 row and the rows at 280–300 are filled in below
                // depending on the connection condition.
                detail.DrawString("Angle Leg on Support  ...", text, Brushes.Black, 20, 200);
                detail.DrawString("Angle Leg on Beam  ......", text, Brushes.Black, 20, 220);
                detail.DrawString("Eccentricity to Beam CL  ...........", text, Brushes.Black, 20, 260);

                // The leg dimension is right-justified to end at x 185, with units at 195. That
                // leaves x 230 onward for the leg's connection text and 275 for the status mark.
                detail.DrawString(_shearConnectionsModel.Geometry.AngleLegOnSupportDim.ToString("F2"), text, Brushes.Blue, 185, 200, rightJustify);
                detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 195, 200);
                // The support-leg row reuses ConnectorSupportCheck, the same flag shown beside
                // Support Type, so both rows switch between OK and NG together.
                if (_shearConnectionsModel.Calculations.ConnectorSupportCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 275, 200);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 275, 200);
                }
                // AngleLegOnSupportConn is drawn left-aligned from x 230, between the units and
                // the status column. It is printed as stored, with no formatting.
                detail.DrawString(_shearConnectionsModel.Geometry.AngleLegOnSupportConn, text, Brushes.Blue, 230, 200);

                detail.DrawString(_shearConnectionsModel.Geometry.AngleLegOnBeamDim.ToString("F2"), text, Brushes.Blue, 185, 220, rightJustify);
                detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 195, 220);
                // The beam-leg row reports ConnectorWidthCheck. The single-plate width row uses
                // the same flag, so in every layout this flag marks the connector's beam-side
                // width.
                if (_shearConnectionsModel.Calculations.ConnectorWidthCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 275, 220);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 275, 220);
                }
                detail.DrawString(_shearConnectionsModel.Geometry.AngleLegOnBeamConn, text, Brushes.Blue, 230, 220);

                // Eccentricity to the beam centerline prints with two decimals; for example, 2.25
                // appears as "2.25" ending at x 240, with units at 250 and no status mark.
                detail.DrawString(_shearConnectionsModel.Geometry.AngleEccToBeamCL.ToString("F2"), text, Brushes.Blue, 240, 260, rightJustify);
                detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 260);

                // ConnectionCondition is a two-letter code. The tests below show the first letter
                // as the support side and the second as the beam side, with B selecting bolt rows
                // and W weld rows. Every value other than exactly W-W, including unexpected ones,
                // takes this bolted layout with thickness, length and edge distances.
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    // Thickness and length share row 240. Thickness ends at x 150 with three
                    // decimals (0.375 stays 0.375), ", L = " starts at 178, and ConnectorLength
                    // ends at 245. Units follow each number at 155 and 250.
                    detail.DrawString("Angle Thickness = ", text, Brushes.Black, 20, 240);
                    detail.DrawString(",     L = ", text, Brushes.Black, 178, 240);
                    detail.DrawString(_shearConnectionsModel.Geometry.AngleThickness.ToString("F3"), text, Brushes.Blue, 150, 240, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.ConnectorLength.ToString("F2"), text, Brushes.Blue, 245, 240, rightJustify);
                    detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 155, 240);
                    detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 240);
                    // In bolted layouts ConnectorLengthCheck marks row 240, next to the length. In
                    // the W-W branch it marks row 280, where the welded length has its own line.
                    if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 275, 240);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 275, 240);
                    }

                    // Edge-distance captions sit on row 280 and their values on row 300, centered
                    // at 172 and 230 like the cope columns, so the Horizontal and Vertical numbers
                    // line up under their captions.
                    detail.DrawString("Horizontal", textUL, Brushes.DarkRed, 170, 280, center);
                    detail.DrawString("Vertical", textUL, Brushes.DarkRed, 230, 280, center);
                    detail.DrawString("Edge Distance  ...........", text, Brushes.Black, 20, 300);
                    detail.DrawString(_shearConnectionsModel.Geometry.AngleHorizontalEdge.ToString("F2"), text, Brushes.Blue, 172, 300, center);
                    detail.DrawString(_shearConnectionsModel.Geometry.AngleVerticalEdge.ToString("F2"), text, Brushes.Blue, 230, 300, center);
                    detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 300);
                    detail.DrawString("OK", text, Brushes.Green, 275, 300);
                }
                else
                {
                    // For W-W the thickness gets its own dotted row ending at x 240. The length
                    // moves to row 280 and uses AngleLengthWelded instead of ConnectorLength, and
                    // no edge distances are shown.
                    detail.DrawString("Angle Thickness  .......................  ", text, Brushes.Black, 20, 240);
                    detail.DrawString(_shearConnectionsModel.Geometry.AngleThickness.ToString("F3"), text, Brushes.Blue, 240, 240, rightJustify);
                    detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 240);
                    detail.DrawString("Angle Length  L  .........................", text, Brushes.Black, 20, 280);
                    detail.DrawString(_shearConnectionsModel.Geometry.AngleLengthWelded.ToString("F2"), text, Brushes.Blue, 240, 280, rightJustify);
                    detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 280);
                    if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 275, 280);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 275, 280);
                    }
                }
            }
            else if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
            {
                // Plate layout: the width row at 200 and eccentricity at 240, with no second leg
                // row. The -20 shift further down closes the gap left by that missing row.
                detail.DrawString("Plate Width  W  .............", text, Brushes.Black, 20, 200);
                detail.DrawString("Eccentricity to Beam CL  ...........", text, Brushes.Black, 20, 240);
                detail.DrawString(_shearConnectionsModel.Geometry.PlateWidth.ToString("F2"), text, Brushes.Blue, 185, 200, rightJustify);
                detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 195, 200);
                if (_shearConnectionsModel.Calculations.ConnectorWidthCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 275, 200);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 275, 200);
                }
                // PlateBeamConn prints left-aligned from x 230, the same slot the angle layout
                // uses for its leg connection text.
                detail.DrawString(_shearConnectionsModel.Geometry.PlateBeamConn, text, Brushes.Blue, 230, 200);

                // Drawn before the shift below, so the eccentricity stays at page y 240 while the
                // thickness row, drawn at 240 after the shift, appears above it at 220.
                detail.DrawString(_shearConnectionsModel.Geometry.PlateEccToBeamCL.ToString("F2"), text, Brushes.Blue, 240, 240, rightJustify);
                detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 240);

                // Every later draw in this plate block lands 20 units higher: row 240 appears at
                // 220, and the edge-distance values at 300 appear at 280. The shift lasts until
                // the ResetTransform before MATERIALS. Because the plate geometry ends 20 higher,
                // the loads, strength and combination blocks each subtract 20 again for
                // Single-Plate.
                detail.TranslateTransform(0, -20);
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    // Same thickness-and-length arrangement as the angle layout, except the first
                    // units label starts at 160 instead of 155.
                    detail.DrawString("Plate Thickness = ", text, Brushes.Black, 20, 240);
                    detail.DrawString(",     L = ", text, Brushes.Black, 178, 240);
                    detail.DrawString(_shearConnectionsModel.Geometry.PlateThickness.ToString("F3"), text, Brushes.Blue, 150, 240, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.ConnectorLength.ToString("F2"), text, Brushes.Blue, 245, 240, rightJustify);
                    detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 160, 240);
                    detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 240);
                    // The status mark for the length sits on the shifted row 240, so on the page
                    // it appears at 220 next to the length.
                    if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 275, 240);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 275, 240);
                    }

                    // The edge-distance captions and values use the same positions as the angle
                    // layout; after the shift they appear at 260 and 280.
                    detail.DrawString("Horizontal", textUL, Brushes.DarkRed, 170, 280, center);
                    detail.DrawString("Vertical", textUL, Brushes.DarkRed, 230, 280, center);
                    detail.DrawString("Edge Distance  ...........", text, Brushes.Black, 20, 300);
                    detail.DrawString(_shearConnectionsModel.Geometry.PlateHorizontalEdge.ToString("F2"), text, Brushes.Blue, 172, 300, center);
                    detail.DrawString(_shearConnectionsModel.Geometry.PlateVerticalEdge.ToString("F2"), text, Brushes.Blue, 230, 300, center);
                    detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 300);
                    detail.DrawString("OK", text, Brushes.Green, 275, 300);
                }
                else
                {
                    // W-W plate rows: thickness on its own line ending at 240, and
                    // PlateLengthWelded on row 280, which the earlier shift moves to page y 260.
                    detail.DrawString("Plate Thickness  ........................  ", text, Brushes.Black, 20, 240);
                    detail.DrawString(_shearConnectionsModel.Geometry.PlateThickness.ToString("F3"), text, Brushes.Blue, 240, 240, rightJustify);
                    detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 240);
                    detail.DrawString("Plate Length  L  ..........................", text, Brushes.Black, 20, 280);
                    detail.DrawString(_shearConnectionsModel.Geometry.PlateLengthWelded.ToString("F2"), text, Brushes.Blue, 240, 280, rightJustify);
                    detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 280);
                    if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 275, 280);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 275, 280);
                    }
                }
            }
            else
            {
                // Tee layout: the support connection, beam connection and eccentricity use rows
                // 220–260. Row 200 holds the tee designation, which is written in both branches
                // below with different spacing.
                detail.DrawString("Connection at Support  .............", text, Brushes.Black, 20, 220);
                detail.DrawString("Connection at Beam  ................", text, Brushes.Black, 20, 240);
                detail.DrawString("Eccentricity to Beam CL  .........", text, Brushes.Black, 20, 260);

                // The tee connection descriptions start at x 200, left-aligned, and have no units
                // or status marks.
                detail.DrawString(_shearConnectionsModel.Geometry.TeeSupportConn, text, Brushes.Blue, 200, 220);
                detail.DrawString(_shearConnectionsModel.Geometry.TeeBeamConn, text, Brushes.Blue, 200, 240);
                detail.DrawString(_shearConnectionsModel.Geometry.TeeEccToBeamCL.ToString("F2"), text, Brushes.Blue, 240, 260, rightJustify);
                detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 260);

                // In bolted conditions the designation shares row 200 with ", L = " and
                // ConnectorLength, and the edge distances follow. For W-W the designation gets a
                // full row and TeeLengthWelded goes on row 280.
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    detail.DrawString("Tee Designation  ....", text, Brushes.Black, 20, 200);
                    // The designation starts at x 130 so it fits before ", L = " at 178. The
                    // length's status mark sits on row 200 in this branch.
                    detail.DrawString(_shearConnectionsModel.Properties.TeeDesignation, text, Brushes.Blue, 130, 200);
                    detail.DrawString(",     L = ", text, Brushes.Black, 178, 200);
                    detail.DrawString(_shearConnectionsModel.Calculations.ConnectorLength.ToString("F2"), text, Brushes.Blue, 245, 200, rightJustify);
                    detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 200);
                    if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 275, 200);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 275, 200);
                    }

                    detail.DrawString("Horizontal", textUL, Brushes.DarkRed, 170, 280, center);
                    detail.DrawString("Vertical", textUL, Brushes.DarkRed, 230, 280, center);
                    detail.DrawString("Edge Distance  ...........", text, Brushes.Black, 20, 300);
                    detail.DrawString(_shearConnectionsModel.Geometry.TeeHorizontalEdge.ToString("F2"), text, Brushes.Blue, 172, 300, center);
                    detail.DrawString(_shearConnectionsModel.Geometry.TeeVerticalEdge.ToString("F2"), text, Brushes.Blue, 230, 300, center);
                    detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 300);
                    detail.DrawString("OK", text, Brushes.Green, 275, 300);
                }
                else
                {
                    // For W-W the designation starts at x 200, after a dotted label, because no
                    // length shares the row.
                    detail.DrawString("Tee Designation  ......................", text, Brushes.Black, 20, 200);
                    detail.DrawString(_shearConnectionsModel.Properties.TeeDesignation, text, Brushes.Blue, 200, 200);
                    detail.DrawString("Tee Length  L  ..........................", text, Brushes.Black, 20, 280);
                    detail.DrawString(_shearConnectionsModel.Geometry.TeeLengthWelded.ToString("F2"), text, Brushes.Blue, 240, 280, rightJustify);
                    detail.DrawString(_shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Black, 250, 280);
                    if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 275, 280);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 275, 280);
                    }
                }
            }

            // ResetTransform clears both the scroll offset and the Single-Plate -20 shift.
            // Reapplying the scroll and then adding (40, 0) moves the materials block's x range of
            // 300–540 to page x 340–580.
            detail.ResetTransform();
            detail.TranslateTransform(autoScrollPositionX, autoScrollPositionY);
            detail.TranslateTransform(40, 0);
            // Centered at x 420, the midpoint of the 300–540 rule, which lands at page x 460 after
            // the 40-unit shift.
            detail.DrawString("MATERIALS", textBD, Brushes.Green, 420, 20, center);

            detail.DrawLine(Pens.Black, new Point(300, 36), new Point(540, 36));
            detail.DrawLine(Pens.Black, new Point(300, 38), new Point(540, 38));
            // The Fy and Fu captions are centered at 410 and 475. The values below end at 428 and
            // 492, and ksi labels start at 520 so they clear both columns.
            detail.DrawString("Yield Fy", textUL, Brushes.DarkRed, 410, 40, center);
            detail.DrawString("Tensile Fu", textUL, Brushes.DarkRed, 475, 40, center);
            detail.DrawString("Support  .........", text, Brushes.Black, 300, 60);
            detail.DrawString("Beam  ............", text, Brushes.Black, 300, 80);

            // One composed line describes the bolt group. For example, BoltRows 4 and a spacing of
            // 3 give "Use 4 Rows of " followed by the diameter string, " diam ", the material text
            // and " Bolts @ 3.0 ", and then the length unit. Spacing prints with one decimal; the
            // other parts are inserted as stored.
            detail.DrawString("Use " + _shearConnectionsModel.Geometry.BoltRows.ToString() + " Rows of " + _shearConnectionsModel.Materials.BoltDiameterString + " diam " + _shearConnectionsModel.Materials.BoltMaterial + " Bolts @ " + _shearConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F1") + " " + _shearConnectionsModel.UnitsVariables.Inches, text, Brushes.Blue, 300, 140);
            // The weld size string is inserted as stored. ElectrodeStrength ends at x 510 with one
            // decimal, and its ksi label is drawn further down with the other ksi labels.
            detail.DrawString("Use " + _shearConnectionsModel.Materials.WeldSizeString + " fillet weld", text, Brushes.Blue, 300, 160);
            detail.DrawString("Strength = ", text, Brushes.Black, 420, 160);
            detail.DrawString(_shearConnectionsModel.Materials.ElectrodeStrength.ToString("F1"), text, Brushes.Blue, 510, 160, rightJustify);

            // Support and beam strengths are always listed. The third material row depends on
            // connection type and uses the same three-way string test as the geometry block, so
            // any unrecognised type shows tee strengths.
            detail.DrawString(_shearConnectionsModel.Materials.SupportFy.ToString("F1"), text, Brushes.Blue, 428, 60, rightJustify);
            detail.DrawString(_shearConnectionsModel.Materials.SupportFu.ToString("F1"), text, Brushes.Blue, 492, 60, rightJustify);
            detail.DrawString(_shearConnectionsModel.Materials.BeamFy.ToString("F1"), text, Brushes.Blue, 428, 80, rightJustify);
            detail.DrawString(_shearConnectionsModel.Materials.BeamFu.ToString("F1"), text, Brushes.Blue, 492, 80, rightJustify);
            if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
            {
                detail.DrawString("Angle  ............", text, Brushes.Black, 300, 100);
                detail.DrawString(_shearConnectionsModel.Materials.AngleFy.ToString("F1"), text, Brushes.Blue, 428, 100, rightJustify);
                detail.DrawString(_shearConnectionsModel.Materials.AngleFu.ToString("F1"), text, Brushes.Blue, 492, 100, rightJustify);
            }
            else if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
            {
                detail.DrawString("Plate  .............", text, Brushes.Black, 300, 100);
                detail.DrawString(_shearConnectionsModel.Materials.PlateFy.ToString("F1"), text, Brushes.Blue, 428, 100, rightJustify);
                detail.DrawString(_shearConnectionsModel.Materials.PlateFu.ToString("F1"), text, Brushes.Blue, 492, 100, rightJustify);
            }
            else
            {
                detail.DrawString("Tee  ...............", text, Brushes.Black, 300, 100);
                detail.DrawString(_shearConnectionsModel.Materials.TeeFy.ToString("F1"), text, Brushes.Blue, 428, 100, rightJustify);
                detail.DrawString(_shearConnectionsModel.Materials.TeeFu.ToString("F1"), text, Brushes.Blue, 492, 100, rightJustify);
            }
            // BeamEs prints with no decimals (F0), which rounds, so 29000.4 appears as 29000. It
            // goes on the Fu column's right edge at 492.
            detail.DrawString("Modulus of Elasticity  ........", text, Brushes.Black, 300, 120);
            detail.DrawString(_shearConnectionsModel.Materials.BeamEs.ToString("F0"), text, Brushes.Blue, 492, 120, rightJustify);
            // The ksi labels for rows 60, 80, 100, 120 and 160 are drawn as one group at x 520.
            // Row 140, the bolt description, gets none.
            detail.DrawString(_shearConnectionsModel.UnitsVariables.Ksi, text, Brushes.Black, 520, 60);
            detail.DrawString(_shearConnectionsModel.UnitsVariables.Ksi, text, Brushes.Black, 520, 80);
            detail.DrawString(_shearConnectionsModel.UnitsVariables.Ksi, text, Brushes.Black, 520, 100);
            detail.DrawString(_shearConnectionsModel.UnitsVariables.Ksi, text, Brushes.Black, 520, 120);
            detail.DrawString(_shearConnectionsModel.UnitsVariables.Ksi, text, Brushes.Black, 520, 160);

            // (240, -460) shifts page coordinates so that the heading drawn at (220, 660) lands at
            // (460, 200), below the materials block. The rules at 675/677 land at 215/217 and the
            // two rows at 220 and 240.
            detail.ResetTransform();
            detail.TranslateTransform(autoScrollPositionX, autoScrollPositionY);
            detail.TranslateTransform(240, -460);
            detail.DrawString("DESIGN CODES", textBD, Brushes.Green, 220, 660, center);
            detail.DrawLine(Pens.Black, new Point(100, 675), new Point(340, 675));
            detail.DrawLine(Pens.Black, new Point(100, 677), new Point(340, 677));
            detail.DrawString("Steel Design  ..................", text, Brushes.Black, 100, 680);
            detail.DrawString("Load Combinations  ........", text, Brushes.Black, 100, 700);
            // SteelCode is shown as stored. Later blocks compare it with exact code strings to
            // decide whether the HSS punching-shear rows are live.
            detail.DrawString(_shearConnectionsModel.CriteriaVariables.SteelCode, text, Brushes.Blue, 270, 680);
            // Only exactly "n" prints a combinations code; any other PreCombined value prints
            // Pre-combined here. Later blocks test for "y" instead. A value that is neither
            // therefore shows Pre-combined here, takes the unfactored load and design-check
            // layouts, and gets no combination table.
            if (_shearConnectionsModel.Loads.PreCombined == "n")
            {
                // The ASCE 7-10 code string is displayed as "ASCE 7-10/16"; any other combinations
                // code string is printed unchanged.
                if (_shearConnectionsModel.CriteriaVariables.CombinationsCode == "ASCE 7-10")
                {
                    detail.DrawString("ASCE 7-10/16", text, Brushes.Blue, 270, 700);
                }
                else
                {
                    detail.DrawString(_shearConnectionsModel.CriteriaVariables.CombinationsCode, text, Brushes.Blue, 270, 700);
                }
            }
            else
            {
                detail.DrawString("Pre-combined", text, Brushes.Blue, 270, 700);
            }

            // Reset again before the loads block so its offsets are absolute rather than stacked
            // on the design-codes shift, then the scroll offset is restored.
            detail.ResetTransform();
            detail.TranslateTransform(autoScrollPositionX, autoScrollPositionY);
            if (_shearConnectionsModel.Loads.PreCombined == "y")
            {
                // Pre-combined loads sit in the right column: (320, 40) puts the heading at page
                // (460, 280), the rules at 295/297 and the single load row at y 300.
                detail.TranslateTransform(320, 40);
                detail.DrawString("COMBINED LOADS", textBD, Brushes.Green, 140, 240, center);
                detail.DrawLine(Pens.Black, new Point(20, 255), new Point(260, 255));
                detail.DrawLine(Pens.Black, new Point(20, 257), new Point(260, 257));
                // Only the label depends on the design method: exactly "ASD" prints Pa, and any
                // other value prints Pu. The value is P_preCombined either way.
                if (_shearConnectionsModel.Loads.DesignMethod == "ASD")
                {
                    detail.DrawString("Vertical Load  Pa  .....................", text, Brushes.Black, 20, 260);
                }
                else
                {
                    detail.DrawString("Vertical Load  Pu  .....................", text, Brushes.Black, 20, 260);
                }
                // P_preCombined is right-justified at local x 230, page x 550, with one decimal,
                // and the force unit follows at 240.
                detail.DrawString(_shearConnectionsModel.Loads.P_preCombined.ToString("F1"), text, Brushes.Blue, 230, 260, rightJustify);
                detail.DrawString(_shearConnectionsModel.UnitsVariables.Kip, text, Brushes.Black, 240, 260);
            }
            else
            {
                // Unfactored loads span the full width: (0, 100) puts the heading at page (280,
                // 340) and the load row at y 380. Single-Plate moves them to 320 and 360 to follow
                // its shorter geometry block.
                detail.TranslateTransform(0, 100);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    detail.TranslateTransform(0, -20);
                }
                detail.DrawString("UNFACTORED LOADS", textBD, Brushes.Green, 280, 240, center);
                detail.DrawLine(Pens.Black, new Point(20, 255), new Point(540, 255));
                detail.DrawLine(Pens.Black, new Point(20, 257), new Point(540, 257));
                // The column captions are one string padded with spaces, so their positions depend
                // on the font's character widths. The numbers below are placed by explicit x
                // values, so changing the font or the DPI scaling can shift the captions relative
                // to the numbers.
                detail.DrawString(" Dead            Live           RLive          Snow         Wind        Seismic", text, Brushes.DarkRed, 165, 260);
                detail.DrawLine(Pens.DarkRed, new Point(150, 275), new Point(505, 275));
                detail.DrawString("Vertical Load  P  ..............", text, Brushes.Black, 20, 280);
                // Each load is right-justified under its caption, ending at x 197, 257, 315, 369,
                // 423 and 480 with one decimal. The force unit follows at 505, just before the
                // rule's end at 505.
                detail.DrawString(_shearConnectionsModel.Loads.P_Dead.ToString("F1"), text, Brushes.Blue, 197, 280, rightJustify);
                detail.DrawString(_shearConnectionsModel.Loads.P_Live.ToString("F1"), text, Brushes.Blue, 257, 280, rightJustify);
                detail.DrawString(_shearConnectionsModel.Loads.P_RLive.ToString("F1"), text, Brushes.Blue, 315, 280, rightJustify);
                detail.DrawString(_shearConnectionsModel.Loads.P_Snow.ToString("F1"), text, Brushes.Blue, 369, 280, rightJustify);
                // Wind and seismic come from per-step import collections indexed by
                // Calculations.StepIndex, so the row shows the step currently selected rather than
                // a single value. StepIndex must be a valid index into both, or the indexer
                // throws.
                detail.DrawString(_shearConnectionsModel.Loads.P_WindImport[_shearConnectionsModel.Calculations.StepIndex].ToString("F1"), text, Brushes.Blue, 423, 280, rightJustify);
                detail.DrawString(_shearConnectionsModel.Loads.P_SeismicImport[_shearConnectionsModel.Calculations.StepIndex].ToString("F1"), text, Brushes.Blue, 480, 280, rightJustify);
                detail.DrawString(_shearConnectionsModel.UnitsVariables.Kip, text, Brushes.Black, 505, 280);
            }

            // This block applies its section offset before the scroll translation. Both are pure
            // translations, so their order does not change where anything lands.
            detail.ResetTransform();
            if (_shearConnectionsModel.Loads.PreCombined == "y")
            {
                // Pre-combined: the heading at 760 lands at 760 − 420 = 340, and x 160 − 10 = 150.
                // Unfactored: 760 − 340 = 420, below the unfactored load row at 380.
                detail.TranslateTransform(-10, -420);
            }
            else
            {
                detail.TranslateTransform(-10, -340);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    // Single-Plate moves the unfactored strength table up 20, matching the shift
                    // applied to its loads block.
                    detail.TranslateTransform(0, -20);
                }
            }
            detail.TranslateTransform(autoScrollPositionX, autoScrollPositionY);
            // The heading includes the force unit text, for example "CONNECTION STRENGTH (kip)"
            // when Kip holds "kip".
            detail.DrawString("CONNECTION STRENGTH (" + _shearConnectionsModel.UnitsVariables.Kip + ")", textBD, Brushes.Green, 160, 760, center);
            detail.DrawLine(Pens.Black, new Point(20, 775), new Point(300, 775));
            detail.DrawLine(Pens.Black, new Point(20, 777), new Point(300, 777));
            // The -60 shift places the column captions drawn at 840 at 780 in the heading's frame,
            // just below its double rule at 775/777. All table rows are then measured from this
            // frame.
            detail.TranslateTransform(0, -60);
            // ASD shows Ω and Rn/Ω as captions; any other design method shows ϕ and ϕRn. The table
            // body repeats this split, dividing Rn by Ω for ASD and multiplying by ϕ otherwise.
            if (_shearConnectionsModel.Loads.DesignMethod == "ASD")
            {
                detail.DrawString("Limit States", text, Brushes.DarkRed, 40, 840);
                detail.DrawString("Ω", text, Brushes.DarkRed, 197, 840);
                detail.DrawString("Rn", text, Brushes.DarkRed, 234, 840);
                detail.DrawString("Rn/Ω", text, Brushes.DarkRed, 301, 840, rightJustify);
            }
            else
            {
                detail.DrawString("Limit States", text, Brushes.DarkRed, 40, 840);
                detail.DrawString("ϕ", text, Brushes.DarkRed, 197, 840);
                detail.DrawString("Rn", text, Brushes.DarkRed, 234, 840);
                detail.DrawString("ϕRn", text, Brushes.DarkRed, 300, 840, rightJustify);
            }
            // The caption rule is at 855. The first row draws at y 860 without a shift. Each later
            // row first moves the transform down 20 and then draws at the same y 860, so the
            // spacing comes from the accumulated translation and removing a shift moves every
            // later row.
            detail.DrawLine(Pens.DarkRed, new Point(20, 855), new Point(300, 855));

            // Two parallel tables follow, one per design method, with the same limit states in the
            // same order. A row is either live, in black with factor, Rn and reduced strength, or
            // not applicable, in gray with the factor and N.A. Gray rows never update the
            // controlling outputs.
            if (_shearConnectionsModel.Loads.DesignMethod == "ASD")
            {
                // Bolt shear rupture at the support is live only when the support side is bolted,
                // that is B-B or B-W.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    detail.DrawString("Bolt Shear Rupture at Support", text, Brushes.Black, 20, 860);
                    // Columns: the factor ends at x 215 with two decimals, Rn ends at 259 with one
                    // decimal, and the reduced strength ends at 300 with one decimal, under the
                    // Rn/Ω caption.
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_boltRupture.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min / _shearConnectionsModel.Calculations.Omega_boltRupture).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    // The arrow test is exact double equality between phi_Rn_Min and the same
                    // expression as the printed value. The arrow and ref outputs appear only if
                    // phi_Rn_Min holds that exact double; a value that merely rounds to the same
                    // one decimal does not match.
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min / _shearConnectionsModel.Calculations.Omega_boltRupture))
                    {
                        // The arrow uses the larger emoji font at (303, 851), just right of the
                        // value column and 9 units above the row's y of 860, so the taller glyph
                        // lines up with the row.
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        // The controlling label repeats the row label text exactly. Keep the two
                        // strings identical when editing either, since the caller receives this
                        // string as the governing limit state.
                        controllingLimitState = "Bolt Shear Rupture at Support";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_boltRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min;
                    }
                }
                else
                {
                    // Rows that do not apply still print their Ω factor so the factor column stays
                    // filled. Both value columns show N.A., and nothing is compared with
                    // phi_Rn_Min.
                    detail.DrawString("Bolt Shear Rupture at Support", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_boltRupture.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Bolt shear rupture at the beam is live only for B-B or W-B, a bolted beam side.
                // Both branches shift down 20 first, so the row keeps its slot whether it is live
                // or gray.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Bolt Shear Rupture at Beam", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_boltRupture.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min / _shearConnectionsModel.Calculations.Omega_boltRupture).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min / _shearConnectionsModel.Calculations.Omega_boltRupture))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Bolt Shear Rupture at Beam";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_boltRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Bolt Shear Rupture at Beam", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_boltRupture.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Connector bearing rows prefix the label with Calculations.Connector. The
                // controlling label is built the same way, so both read, for example, the
                // connector text followed by " Bearing Holes at Support".
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    detail.TranslateTransform(0, 20);
                    // The support-side bearing row divides Rn_connectorHoleBearingSupport by
                    // Omega_connectorHoleBearing; the beam-side row below uses the same Ω with
                    // Rn_connectorHoleBearingBeam.
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Support", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_connectorHoleBearing.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport / _shearConnectionsModel.Calculations.Omega_connectorHoleBearing).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport / _shearConnectionsModel.Calculations.Omega_connectorHoleBearing))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Bearing Holes at Support";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_connectorHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Support", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_connectorHoleBearing.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Bearing at the beam applies for B-B or W-B, matching the beam-side bolt rupture
                // row above.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Beam", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_connectorHoleBearing.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam / _shearConnectionsModel.Calculations.Omega_connectorHoleBearing).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam / _shearConnectionsModel.Calculations.Omega_connectorHoleBearing))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Bearing Holes at Beam";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_connectorHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Beam", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_connectorHoleBearing.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Connector shear yielding is live for every connection condition, so it has no
                // gray alternative and always occupies its slot.
                detail.TranslateTransform(0, 20);
                detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Shear Yielding", text, Brushes.Black, 20, 860);
                detail.DrawString(_shearConnectionsModel.Calculations.Omega_connectorShearYielding.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                detail.DrawString(_shearConnectionsModel.Calculations.Rn_connectorShearYielding.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                detail.DrawString((_shearConnectionsModel.Calculations.Rn_connectorShearYielding / _shearConnectionsModel.Calculations.Omega_connectorShearYielding).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_connectorShearYielding / _shearConnectionsModel.Calculations.Omega_connectorShearYielding))
                {
                    detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                    controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Shear Yielding";
                    controllingOmega = _shearConnectionsModel.Calculations.Omega_connectorShearYielding;
                    controllingRn = _shearConnectionsModel.Calculations.Rn_connectorShearYielding;
                }

                // Connector shear rupture applies to every condition except exactly W-W. The W-W
                // branch still shifts and draws a gray row, keeping later rows in place.
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Shear Rupture", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_connectorShearRupture.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_connectorShearRupture.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_connectorShearRupture / _shearConnectionsModel.Calculations.Omega_connectorShearRupture).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_connectorShearRupture / _shearConnectionsModel.Calculations.Omega_connectorShearRupture))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Shear Rupture";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_connectorShearRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorShearRupture;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Shear Rupture", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_connectorShearRupture.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Connector block shear uses the same W-W test as shear rupture, so the two rows
                // are always live or gray together.
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Block Shear", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_connectorBlockShear.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_connectorBlockShear.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_connectorBlockShear / _shearConnectionsModel.Calculations.Omega_connectorBlockShear).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_connectorBlockShear / _shearConnectionsModel.Calculations.Omega_connectorBlockShear))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Block Shear";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_connectorBlockShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorBlockShear;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Block Shear", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_connectorBlockShear.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Plate flexural local buckling is the only row here with no gray placeholder. It
                // appears only for Single-Plate, which makes that table one row longer and pushes
                // the closing rule and summary lines down 20. It divides
                // Rn_plateFlexuralLocalBuckling by Omega_beamFlexuralLocalBuckling.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Plate Flexural Local Buckling", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling / _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling / _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Plate Flexural Local Buckling";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling;
                    }
                }

                // Support bolt-hole bearing applies to bolted supports, B-B or B-W. It divides
                // Rn_supportHoleBearing by Omega_beamHoleBearing, the same factor the beam bearing
                // row below uses.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Support Bearing Bolt Holes", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamHoleBearing.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_supportHoleBearing.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_supportHoleBearing / _shearConnectionsModel.Calculations.Omega_beamHoleBearing).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_supportHoleBearing / _shearConnectionsModel.Calculations.Omega_beamHoleBearing))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Support Bearing Bolt Holes";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_beamHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_supportHoleBearing;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Support Bearing Bolt Holes", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamHoleBearing.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Beam bolt-hole bearing applies to a bolted beam side, B-B or W-B, using
                // Rn_beamHoleBearing with Omega_beamHoleBearing.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Bearing Bolt Holes", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamHoleBearing.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_beamHoleBearing.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_beamHoleBearing / _shearConnectionsModel.Calculations.Omega_beamHoleBearing).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_beamHoleBearing / _shearConnectionsModel.Calculations.Omega_beamHoleBearing))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Beam Bearing Bolt Holes";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_beamHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamHoleBearing;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Bearing Bolt Holes", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamHoleBearing.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Beam web shear yielding is live only when the beam side is bolted and the beam
                // is coped at both top and bottom. A bolted beam with one or no cope shows gray
                // from the inner else, and a welded beam side shows gray from the outer else.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y" && _shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                    {
                        detail.TranslateTransform(0, 20);
                        detail.DrawString("Beam Web Shear Yielding", text, Brushes.Black, 20, 860);
                        detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamShearYielding.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                        detail.DrawString(_shearConnectionsModel.Calculations.Rn_beamShearYielding.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                        detail.DrawString((_shearConnectionsModel.Calculations.Rn_beamShearYielding / _shearConnectionsModel.Calculations.Omega_beamShearYielding).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                        if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_beamShearYielding / _shearConnectionsModel.Calculations.Omega_beamShearYielding))
                        {
                            detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                            controllingLimitState = "Beam Web Shear Yielding";
                            controllingOmega = _shearConnectionsModel.Calculations.Omega_beamShearYielding;
                            controllingRn = _shearConnectionsModel.Calculations.Rn_beamShearYielding;
                        }
                    }
                    else
                    {
                        detail.TranslateTransform(0, 20);
                        detail.DrawString("Beam Web Shear Yielding", text, Brushes.Gray, 20, 860);
                        detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamShearYielding.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                        detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                        detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Web Shear Yielding", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamShearYielding.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Beam web shear rupture follows exactly the same two-level test as shear
                // yielding, so the pair are always live or gray together.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y" && _shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                    {
                        detail.TranslateTransform(0, 20);
                        detail.DrawString("Beam Web Shear Rupture", text, Brushes.Black, 20, 860);
                        detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamShearRupture.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                        detail.DrawString(_shearConnectionsModel.Calculations.Rn_beamShearRupture.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                        detail.DrawString((_shearConnectionsModel.Calculations.Rn_beamShearRupture / _shearConnectionsModel.Calculations.Omega_beamShearRupture).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                        if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_beamShearRupture / _shearConnectionsModel.Calculations.Omega_beamShearRupture))
                        {
                            detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                            controllingLimitState = "Beam Web Shear Rupture";
                            controllingOmega = _shearConnectionsModel.Calculations.Omega_beamShearRupture;
                            controllingRn = _shearConnectionsModel.Calculations.Rn_beamShearRupture;
                        }
                    }
                    else
                    {
                        detail.TranslateTransform(0, 20);
                        detail.DrawString("Beam Web Shear Rupture", text, Brushes.Gray, 20, 860);
                        detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamShearRupture.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                        detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                        detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Web Shear Rupture", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamShearRupture.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Beam web block shear needs a bolted beam side and a top cope. A bottom cope
                // alone is not enough, unlike the local-buckling row below.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
                    {
                        detail.TranslateTransform(0, 20);
                        detail.DrawString("Beam Web Block Shear", text, Brushes.Black, 20, 860);
                        detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamBlockShear.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                        detail.DrawString(_shearConnectionsModel.Calculations.Rn_beamBlockShear.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                        detail.DrawString((_shearConnectionsModel.Calculations.Rn_beamBlockShear / _shearConnectionsModel.Calculations.Omega_beamBlockShear).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                        if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_beamBlockShear / _shearConnectionsModel.Calculations.Omega_beamBlockShear))
                        {
                            detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                            controllingLimitState = "Beam Web Block Shear";
                            controllingOmega = _shearConnectionsModel.Calculations.Omega_beamBlockShear;
                            controllingRn = _shearConnectionsModel.Calculations.Rn_beamBlockShear;
                        }
                    }
                    else
                    {
                        detail.TranslateTransform(0, 20);
                        detail.DrawString("Beam Web Block Shear", text, Brushes.Gray, 20, 860);
                        detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamBlockShear.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                        detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                        detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Web Block Shear", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamBlockShear.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Beam flexural local buckling applies when either cope is present and does not
                // depend on the connection condition, so welded-beam cases can show it live.
                if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y" || _shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Flexural Local Buckling", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling / _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling / _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Beam Flexural Local Buckling";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Flexural Local Buckling", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamFlexuralLocalBuckling.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Beam flexural yielding is shown unless Rn_beamFlexuralYielding equals exactly
                // 10000. Only that single value turns the row gray; 10000.0001 would still show a
                // live row.
                if (_shearConnectionsModel.Calculations.Rn_beamFlexuralYielding != 10000)
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Flexural Yielding", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamFlexuralYielding.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_beamFlexuralYielding.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_beamFlexuralYielding / _shearConnectionsModel.Calculations.Omega_beamFlexuralYielding).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_beamFlexuralYielding / _shearConnectionsModel.Calculations.Omega_beamFlexuralYielding))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Beam Flexural Yielding";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_beamFlexuralYielding;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Flexural Yielding", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_beamFlexuralYielding.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Weld shear at the support is live when the support side is welded, W-B or W-W,
                // the complement of the support-side bolt rows above.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-W")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Weld Shear at Support", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_weldShear.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_weldShearSupport.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_weldShearSupport / _shearConnectionsModel.Calculations.Omega_weldShear).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_weldShearSupport / _shearConnectionsModel.Calculations.Omega_weldShear))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Weld Shear at Support";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_weldShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_weldShearSupport;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Weld Shear at Support", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_weldShear.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Weld shear at the beam web is live when the beam side is welded, B-W or W-W, the
                // complement of the beam-side bolt rows.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-W" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-W")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Weld Shear at Beam Web", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_weldShear.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_weldShearBeam.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_weldShearBeam / _shearConnectionsModel.Calculations.Omega_weldShear).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_weldShearBeam / _shearConnectionsModel.Calculations.Omega_weldShear))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Weld Shear at Beam Web";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_weldShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_weldShearBeam;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Weld Shear at Beam Web", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_weldShear.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // The three HSS rows shift before the if rather than inside each branch. Either
                // branch then draws in the new slot, so each HSS row always occupies one line.
                detail.TranslateTransform(0, 20);
                // Punching shear is live only for a Single-Plate on an HSS-Column that is not a
                // through plate, and only when SteelCode is exactly "AISC 360-16". It divides by
                // Omega_weldShear. Under "AISC 360-10" the same configuration shows a
                // punching-shear ratio in the design checks instead.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && !_shearConnectionsModel.Geometry.ThroughPlate && _shearConnectionsModel.CriteriaVariables.SteelCode == "AISC 360-16")
                {
                    detail.DrawString("Punching Shear at HSS Column", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_weldShear.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_HSS_PunchingShear.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_HSS_PunchingShear / _shearConnectionsModel.Calculations.Omega_weldShear).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_HSS_PunchingShear / _shearConnectionsModel.Calculations.Omega_weldShear))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Punching Shear at HSS Column";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_weldShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear;
                    }
                }
                else
                {
                    detail.DrawString("Punching Shear at HSS Column", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_weldShear.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                detail.TranslateTransform(0, 20);
                // The through-plate HSS rows are live only for a Single-Plate on an HSS-Column
                // with ThroughPlate true. ThroughPlate is false for the punching-shear row, so the
                // two cases never both apply.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && _shearConnectionsModel.Geometry.ThroughPlate)
                {
                    detail.DrawString("Shear Yielding at HSS Columnn", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_HSS_ShearYielding.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_HSS_ShearYielding.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_HSS_ShearYielding / _shearConnectionsModel.Calculations.Omega_HSS_ShearYielding).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_HSS_ShearYielding / _shearConnectionsModel.Calculations.Omega_HSS_ShearYielding))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Shear Yielding at HSS Columnn";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_HSS_ShearYielding;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding;
                    }
                }
                else
                {
                    detail.DrawString("Shear Yielding at HSS Columnn", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_HSS_ShearYielding.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                detail.TranslateTransform(0, 20);
                // HSS shear rupture uses the same condition as HSS shear yielding, each with its
                // own Ω and Rn.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && _shearConnectionsModel.Geometry.ThroughPlate)
                {
                    detail.DrawString("Shear Rupture at HSS Columnn", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_HSS_ShearRupture.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_HSS_ShearRupture.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Rn_HSS_ShearRupture / _shearConnectionsModel.Calculations.Omega_HSS_ShearRupture).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Rn_HSS_ShearRupture / _shearConnectionsModel.Calculations.Omega_HSS_ShearRupture))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Shear Rupture at HSS Columnn";
                        controllingOmega = _shearConnectionsModel.Calculations.Omega_HSS_ShearRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture;
                    }
                }
                else
                {
                    detail.DrawString("Shear Rupture at HSS Columnn", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Omega_HSS_ShearRupture.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }
            }
            else
            {
                // Second table for every design method other than exactly "ASD". It has the same
                // rows, conditions and order, but each strength is ϕ × Rn and the controlling
                // factor goes to controllingPhi. A change to a row's condition, label or order
                // above must be mirrored here to keep both tables alike.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    detail.DrawString("Bolt Shear Rupture at Support", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_boltRupture.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    // The reduced strength is the product: ϕ 0.75 and Rn 40.0 give 30.0 in the
                    // right-hand column.
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_boltRupture * _shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    // The same exact-equality rule as the ASD table: with ϕ 0.75 and Rn 40,
                    // phi_Rn_Min must be exactly 30.0 for this row to get the arrow and fill the
                    // ref outputs.
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_boltRupture * _shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Bolt Shear Rupture at Support";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_boltRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_boltRuptureSupport_Min;
                    }
                }
                else
                {
                    detail.DrawString("Bolt Shear Rupture at Support", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_boltRupture.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Beam-side bolt rupture, live for B-B or W-B. Both branches shift first, as in
                // the ASD table.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Bolt Shear Rupture at Beam", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_boltRupture.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_boltRupture * _shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_boltRupture * _shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Bolt Shear Rupture at Beam";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_boltRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_boltRuptureBeam_Min;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Bolt Shear Rupture at Beam", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_boltRupture.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Support-side connector bearing for B-B or B-W, multiplying by
                // Phi_connectorHoleBearing.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Support", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_connectorHoleBearing.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_connectorHoleBearing * _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_connectorHoleBearing * _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Bearing Holes at Support";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_connectorHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorHoleBearingSupport;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Support", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_connectorHoleBearing.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Beam-side connector bearing for B-B or W-B, sharing Phi_connectorHoleBearing
                // with the support-side row.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Beam", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_connectorHoleBearing.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_connectorHoleBearing * _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_connectorHoleBearing * _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Bearing Holes at Beam";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_connectorHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorHoleBearingBeam;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Bearing Holes at Beam", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_connectorHoleBearing.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Connector shear yielding is always live here as well, with no gray alternative.
                detail.TranslateTransform(0, 20);
                detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Shear Yielding", text, Brushes.Black, 20, 860);
                detail.DrawString(_shearConnectionsModel.Calculations.Phi_connectorShearYielding.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                detail.DrawString(_shearConnectionsModel.Calculations.Rn_connectorShearYielding.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                detail.DrawString((_shearConnectionsModel.Calculations.Phi_connectorShearYielding * _shearConnectionsModel.Calculations.Rn_connectorShearYielding).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_connectorShearYielding * _shearConnectionsModel.Calculations.Rn_connectorShearYielding))
                {
                    detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                    controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Shear Yielding";
                    controllingPhi = _shearConnectionsModel.Calculations.Phi_connectorShearYielding;
                    controllingRn = _shearConnectionsModel.Calculations.Rn_connectorShearYielding;
                }

                // Connector shear rupture is gray only for exactly W-W, matching the ASD table.
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Shear Rupture", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_connectorShearRupture.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_connectorShearRupture.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_connectorShearRupture * _shearConnectionsModel.Calculations.Rn_connectorShearRupture).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_connectorShearRupture * _shearConnectionsModel.Calculations.Rn_connectorShearRupture))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Shear Rupture";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_connectorShearRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorShearRupture;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Shear Rupture", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_connectorShearRupture.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Connector block shear follows the same W-W rule as shear rupture.
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Block Shear", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_connectorBlockShear.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_connectorBlockShear.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_connectorBlockShear * _shearConnectionsModel.Calculations.Rn_connectorBlockShear).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_connectorBlockShear * _shearConnectionsModel.Calculations.Rn_connectorBlockShear))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = _shearConnectionsModel.Calculations.Connector + " Block Shear";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_connectorBlockShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_connectorBlockShear;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString(_shearConnectionsModel.Calculations.Connector + " Block Shear", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_connectorBlockShear.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Plate flexural local buckling appears only for Single-Plate, with no gray
                // placeholder, and multiplies Rn_plateFlexuralLocalBuckling by
                // Phi_beamFlexuralLocalBuckling.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Plate Flexural Local Buckling", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling * _shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling * _shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Plate Flexural Local Buckling";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_plateFlexuralLocalBuckling;
                    }
                }

                // Support bolt-hole bearing for B-B or B-W, multiplying Rn_supportHoleBearing by
                // Phi_beamHoleBearing.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Support Bearing Bolt Holes", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamHoleBearing.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_supportHoleBearing.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_beamHoleBearing * _shearConnectionsModel.Calculations.Rn_supportHoleBearing).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_beamHoleBearing * _shearConnectionsModel.Calculations.Rn_supportHoleBearing))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Support Bearing Bolt Holes";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_beamHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_supportHoleBearing;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Support Bearing Bolt Holes", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamHoleBearing.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Beam bolt-hole bearing for B-B or W-B, using Phi_beamHoleBearing.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Bearing Bolt Holes", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamHoleBearing.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_beamHoleBearing.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_beamHoleBearing * _shearConnectionsModel.Calculations.Rn_beamHoleBearing).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_beamHoleBearing * _shearConnectionsModel.Calculations.Rn_beamHoleBearing))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Beam Bearing Bolt Holes";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_beamHoleBearing;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamHoleBearing;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Bearing Bolt Holes", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamHoleBearing.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Beam web shear yielding needs a bolted beam side and both copes, exactly as in
                // the ASD table.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y" && _shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                    {
                        detail.TranslateTransform(0, 20);
                        detail.DrawString("Beam Web Shear Yielding", text, Brushes.Black, 20, 860);
                        detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamShearYielding.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                        detail.DrawString(_shearConnectionsModel.Calculations.Rn_beamShearYielding.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                        detail.DrawString((_shearConnectionsModel.Calculations.Phi_beamShearYielding * _shearConnectionsModel.Calculations.Rn_beamShearYielding).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                        if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_beamShearYielding * _shearConnectionsModel.Calculations.Rn_beamShearYielding))
                        {
                            detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                            controllingLimitState = "Beam Web Shear Yielding";
                            controllingPhi = _shearConnectionsModel.Calculations.Phi_beamShearYielding;
                            controllingRn = _shearConnectionsModel.Calculations.Rn_beamShearYielding;
                        }
                    }
                    else
                    {
                        detail.TranslateTransform(0, 20);
                        detail.DrawString("Beam Web Shear Yielding", text, Brushes.Gray, 20, 860);
                        detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamShearYielding.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                        detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                        detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Web Shear Yielding", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamShearYielding.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Beam web shear rupture uses the same bolted-beam and both-copes test.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y" && _shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                    {
                        detail.TranslateTransform(0, 20);
                        detail.DrawString("Beam Web Shear Rupture", text, Brushes.Black, 20, 860);
                        detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamShearRupture.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                        detail.DrawString(_shearConnectionsModel.Calculations.Rn_beamShearRupture.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                        detail.DrawString((_shearConnectionsModel.Calculations.Phi_beamShearRupture * _shearConnectionsModel.Calculations.Rn_beamShearRupture).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                        if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_beamShearRupture * _shearConnectionsModel.Calculations.Rn_beamShearRupture))
                        {
                            detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                            controllingLimitState = "Beam Web Shear Rupture";
                            controllingPhi = _shearConnectionsModel.Calculations.Phi_beamShearRupture;
                            controllingRn = _shearConnectionsModel.Calculations.Rn_beamShearRupture;
                        }
                    }
                    else
                    {
                        detail.TranslateTransform(0, 20);
                        detail.DrawString("Beam Web Shear Rupture", text, Brushes.Gray, 20, 860);
                        detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamShearRupture.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                        detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                        detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Web Shear Rupture", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamShearRupture.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Beam web block shear needs a bolted beam side and a top cope.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
                    {
                        detail.TranslateTransform(0, 20);
                        detail.DrawString("Beam Web Block Shear", text, Brushes.Black, 20, 860);
                        detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamBlockShear.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                        detail.DrawString(_shearConnectionsModel.Calculations.Rn_beamBlockShear.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                        detail.DrawString((_shearConnectionsModel.Calculations.Phi_beamBlockShear * _shearConnectionsModel.Calculations.Rn_beamBlockShear).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                        if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_beamBlockShear * _shearConnectionsModel.Calculations.Rn_beamBlockShear))
                        {
                            detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                            controllingLimitState = "Beam Web Block Shear";
                            controllingPhi = _shearConnectionsModel.Calculations.Phi_beamBlockShear;
                            controllingRn = _shearConnectionsModel.Calculations.Rn_beamBlockShear;
                        }
                    }
                    else
                    {
                        detail.TranslateTransform(0, 20);
                        detail.DrawString("Beam Web Block Shear", text, Brushes.Gray, 20, 860);
                        detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamBlockShear.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                        detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                        detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Web Block Shear", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamBlockShear.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Beam flexural local buckling is live when either cope is "y", regardless of
                // connection condition.
                if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y" || _shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Flexural Local Buckling", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling * _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling * _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Beam Flexural Local Buckling";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamFlexuralLocalBuckling;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Flexural Local Buckling", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamFlexuralLocalBuckling.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // The same exact 10000 test as the ASD table decides whether flexural yielding is
                // live.
                if (_shearConnectionsModel.Calculations.Rn_beamFlexuralYielding != 10000)
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Flexural Yielding", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamFlexuralYielding.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_beamFlexuralYielding.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_beamFlexuralYielding * _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_beamFlexuralYielding * _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Beam Flexural Yielding";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_beamFlexuralYielding;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_beamFlexuralYielding;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Beam Flexural Yielding", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_beamFlexuralYielding.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Weld shear at the support is live for W-B or W-W.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-W")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Weld Shear at Support", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_weldShear.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_weldShearSupport.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_weldShearSupport).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_weldShearSupport))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Weld Shear at Support";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_weldShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_weldShearSupport;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Weld Shear at Support", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_weldShear.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Weld shear at the beam web is live for B-W or W-W.
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-W" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-W")
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Weld Shear at Beam Web", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_weldShear.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_weldShearBeam.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_weldShearBeam).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_weldShearBeam))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Weld Shear at Beam Web";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_weldShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_weldShearBeam;
                    }
                }
                else
                {
                    detail.TranslateTransform(0, 20);
                    detail.DrawString("Weld Shear at Beam Web", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_weldShear.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // Punching shear in this table again requires exactly "AISC 360-16" and a
                // non-through plate on an HSS-Column, and uses Phi_weldShear as its factor.
                detail.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && !_shearConnectionsModel.Geometry.ThroughPlate && _shearConnectionsModel.CriteriaVariables.SteelCode == "AISC 360-16")
                {
                    detail.DrawString("Punching Shear at HSS Column", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_weldShear.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_HSS_PunchingShear.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_weldShear * _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Punching Shear at HSS Column";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_weldShear;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_HSS_PunchingShear;
                    }
                }
                else
                {
                    detail.DrawString("Punching Shear at HSS Column", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_weldShear.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                // HSS shear yielding and rupture need a Single-Plate through plate on an
                // HSS-Column; both shift before testing so each always fills a line.
                detail.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && _shearConnectionsModel.Geometry.ThroughPlate)
                {
                    detail.DrawString("Shear Yielding at HSS Columnn", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_HSS_ShearYielding.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_HSS_ShearYielding.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_HSS_ShearYielding * _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_HSS_ShearYielding * _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Shear Yielding at HSS Columnn";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_HSS_ShearYielding;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_HSS_ShearYielding;
                    }
                }
                else
                {
                    detail.DrawString("Shear Yielding at HSS Columnn", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_HSS_ShearYielding.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }

                detail.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && _shearConnectionsModel.Geometry.ThroughPlate)
                {
                    detail.DrawString("Shear Rupture at HSS Columnn", text, Brushes.Black, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_HSS_ShearRupture.ToString("F2"), text, Brushes.Black, 215, 860, rightJustify);
                    detail.DrawString(_shearConnectionsModel.Calculations.Rn_HSS_ShearRupture.ToString("F1"), text, Brushes.Black, 259, 860, rightJustify);
                    detail.DrawString((_shearConnectionsModel.Calculations.Phi_HSS_ShearRupture * _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture).ToString("F1"), text, Brushes.Black, 300, 860, rightJustify);
                    if (phi_Rn_Min == (_shearConnectionsModel.Calculations.Phi_HSS_ShearRupture * _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture))
                    {
                        detail.DrawString("⬅", textEmoji, Brushes.Green, 303, 851);
                        controllingLimitState = "Shear Rupture at HSS Columnn";
                        controllingPhi = _shearConnectionsModel.Calculations.Phi_HSS_ShearRupture;
                        controllingRn = _shearConnectionsModel.Calculations.Rn_HSS_ShearRupture;
                    }
                }
                else
                {
                    detail.DrawString("Shear Rupture at HSS Columnn", text, Brushes.Gray, 20, 860);
                    detail.DrawString(_shearConnectionsModel.Calculations.Phi_HSS_ShearRupture.ToString("F2"), text, Brushes.Gray, 215, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 259, 860, rightJustify);
                    detail.DrawString("N.A.", text, Brushes.Gray, 300, 860, rightJustify);
                }
            }
            // Closing rule at y 875 in the stacked frame, 15 below where the last row's text
            // starts. It therefore follows however many rows were drawn, including the extra plate
            // row.
            detail.DrawLine(Pens.DarkRed, new Point(20, 875), new Point(300, 875));

            // The summary lines are written at 560 and 580 in a frame 320 lower, so they land at
            // 880 and 900 relative to the last row's frame, just under the closing rule at 875.
            detail.TranslateTransform(0, 320);

            // The governing strength printed here is phi_Rn_Min exactly as passed in; it is not
            // recomputed from the table rows above.
            if (_shearConnectionsModel.Loads.DesignMethod == "ASD")
            {
                detail.DrawString("Allowable Strength  Rn/Ω  .................", text, Brushes.Black, 20, 560);
                detail.DrawString(phi_Rn_Min.ToString("F1"), text, Brushes.Black, 260, 560, rightJustify);
                detail.DrawString(_shearConnectionsModel.UnitsVariables.Kip, text, Brushes.Black, 270, 560);
                detail.DrawString("Pa / Rn/Ω Design Ratio  ....................", text, Brushes.Black, 20, 580);
                // The design ratio is P_Max divided by phi_Rn_Min and is NG only when strictly
                // above 1, so exactly 1.00 is OK; P_Max 45 with phi_Rn_Min 50 gives 0.90, OK. This
                // is double division, so a zero phi_Rn_Min with a positive P_Max gives infinity,
                // which prints NG, rather than an exception.
                detail.DrawString((_shearConnectionsModel.Calculations.P_Max / phi_Rn_Min).ToString("F2"), text, Brushes.Black, 260, 580, rightJustify);
                if ((_shearConnectionsModel.Calculations.P_Max / phi_Rn_Min) > 1)
                {
                    detail.DrawString("NG", text, Brushes.Red, 280, 580);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 280, 580);
                }
            }
            else
            {
                // Same summary for the ϕ branch. Only the labels differ; the ratio and the
                // greater-than-1 rule are identical.
                detail.DrawString("Design Strength  ϕRn  .......................", text, Brushes.Black, 20, 560);
                detail.DrawString(phi_Rn_Min.ToString("F1"), text, Brushes.Black, 260, 560, rightJustify);
                detail.DrawString(_shearConnectionsModel.UnitsVariables.Kip, text, Brushes.Black, 270, 560);
                detail.DrawString("Pu / ϕRn Design Ratio  ......................", text, Brushes.Black, 20, 580);
                detail.DrawString((_shearConnectionsModel.Calculations.P_Max / phi_Rn_Min).ToString("F2"), text, Brushes.Black, 260, 580, rightJustify);
                if ((_shearConnectionsModel.Calculations.P_Max / phi_Rn_Min) > 1)
                {
                    detail.DrawString("NG", text, Brushes.Red, 280, 580);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 280, 580);
                }
            }

            // The combination table is drawn only for exactly "n". Its reset discards the strength
            // block's stacked shifts, and this block applies its section offset before the scroll
            // offset.
            if (_shearConnectionsModel.Loads.PreCombined == "n")
            {
                detail.ResetTransform();
                // (340, 180) puts the heading at page (470, 420) and the first combination at y
                // 460. Single-Plate moves the whole table up 20 like the other blocks.
                detail.TranslateTransform(340, 180);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    detail.TranslateTransform(0, -20);
                }
                detail.TranslateTransform(autoScrollPositionX, autoScrollPositionY);
                detail.DrawString("COMBINED LOADS (" + _shearConnectionsModel.UnitsVariables.Kip + ")", textBD, Brushes.Green, 130, 240, center);
                detail.DrawLine(Pens.Black, new Point(10, 255), new Point(250, 255));
                detail.DrawLine(Pens.Black, new Point(10, 257), new Point(250, 257));
                // Captions: the combination description is centered at 80, and the load, labelled
                // Pa for ASD and Pu otherwise, is right-justified at 237.
                detail.DrawString("Load Combination", text, Brushes.DarkRed, 80, 260, center);
                if (_shearConnectionsModel.Loads.DesignMethod == "ASD")
                {
                    detail.DrawString("Pa", text, Brushes.DarkRed, 237, 260, rightJustify);
                }
                else
                {
                    detail.DrawString("Pu", text, Brushes.DarkRed, 237, 260, rightJustify);
                }
                detail.DrawLine(Pens.DarkRed, new Point(10, 275), new Point(250, 275));
                // Up to 13 combinations are listed, numbered from 1. Entries past NumberOfCombs
                // are skipped without moving the transform, so with NumberOfCombs 7 rows 1–7 land
                // at 460, 480 … 580 and the loop passes over 8–13. Combo and P are read from index
                // 1, so index 0 is never shown.
                for (int i = 1; i < 14; i++)
                {
                    if (i < (_shearConnectionsModel.CombinationsVariables.NumberOfCombs + 1))
                    {
                        // The number is centered at x 31 inside a 14-unit circle drawn from x 23,
                        // whose center is at 30.
                        detail.DrawString(i.ToString(), small, Brushes.DarkRed, 31, 280, center);
                        detail.DrawEllipse(penBlack, 23, 279, 14, 14);
                        // The combination text is printed as stored from Combo[i], left-aligned
                        // from x 50.
                        detail.DrawString(_shearConnectionsModel.CombinationsVariables.Combo[i], text, Brushes.Black, 50, 280);
                        // The governing combination is the one whose P at the current StepIndex
                        // equals P_Max exactly. Its value is bold and gets the same OK/NG as the
                        // overall ratio. If several combinations share that value, each is bolded
                        // and marked.
                        if (_shearConnectionsModel.Calculations.P_Max == _shearConnectionsModel.Calculations.P[i, _shearConnectionsModel.Calculations.StepIndex])
                        {
                            detail.DrawString(_shearConnectionsModel.Calculations.P[i, _shearConnectionsModel.Calculations.StepIndex].ToString("F1"), textBD, Brushes.Black, 245, 280, rightJustify);
                            if ((_shearConnectionsModel.Calculations.P_Max / phi_Rn_Min) > 1)
                            {
                                detail.DrawString("NG", text, Brushes.Red, 260, 280);
                            }
                            else
                            {
                                detail.DrawString("OK", text, Brushes.Green, 260, 280);
                            }
                        }
                        else
                        {
                            // Non-governing combinations print in the regular font with no status
                            // mark.
                            detail.DrawString(_shearConnectionsModel.Calculations.P[i, _shearConnectionsModel.Calculations.StepIndex].ToString("F1"), text, Brushes.Black, 245, 280, rightJustify);
                        }
                        // The row advance happens only inside the NumberOfCombs test, so skipped
                        // indexes leave no gaps.
                        detail.TranslateTransform(0, 20);
                    }
                }
            }

            // Design-checks block. Reset again so its offsets are absolute. Pre-combined puts it
            // in the right column; otherwise it spans the full width below the combination table.
            detail.ResetTransform();
            detail.TranslateTransform(autoScrollPositionX, autoScrollPositionY);
            if (_shearConnectionsModel.Loads.PreCombined == "y")
            {
                // (340, -100) places the heading at page (472, 340). After the extra 5-unit nudge,
                // the first check row lands at 365.
                detail.TranslateTransform(340, -100);
                detail.DrawString("DESIGN CHECKS", textBD, Brushes.Green, 132, 440, center);
                detail.DrawLine(Pens.Black, new Point(5, 455), new Point(260, 455));
                detail.DrawLine(Pens.Black, new Point(5, 457), new Point(260, 457));
                // The 5-unit nudge clears the double rule at 455/457. Rows then start at 460 in
                // the nudged frame.
                detail.TranslateTransform(0, 5);
                // The angle thickness and weld ratios apply only to angle connections that are not
                // B-B. A B-B angle and every non-angle type show gray N.A.
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "B-B")
                {
                    if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                    {
                        detail.DrawString("Minimum Angle Thickness Ratio  ......", text, Brushes.Black, 5, 460);
                        detail.DrawString(_shearConnectionsModel.Calculations.Ratio_angleThick_Min.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                        // Ratios print with two decimals and are NG only when greater than 1, so a
                        // ratio of exactly 1.00 is OK.
                        if (_shearConnectionsModel.Calculations.Ratio_angleThick_Min > 1)
                        {
                            detail.DrawString("NG", text, Brushes.Red, 265, 460);
                        }
                        else
                        {
                            detail.DrawString("OK", text, Brushes.Green, 265, 460);
                        }
                    }
                    else
                    {
                        detail.DrawString("Minimum Angle Thickness Ratio  ......", text, Brushes.Gray, 5, 460);
                        detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                    }
                }
                else
                {
                    detail.DrawString("Minimum Angle Thickness Ratio  ......", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                detail.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "B-B")
                {
                    if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                    {
                        // The angle weld ratio uses the same gating as the angle thickness ratio,
                        // so the two rows are always live or gray together.
                        detail.DrawString("Minimum Angle Weld Size Ratio  .......", text, Brushes.Black, 5, 460);
                        detail.DrawString(_shearConnectionsModel.Calculations.Ratio_angleWeld_Min.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                        if (_shearConnectionsModel.Calculations.Ratio_angleWeld_Min > 1)
                        {
                            detail.DrawString("NG", text, Brushes.Red, 265, 460);
                        }
                        else
                        {
                            detail.DrawString("OK", text, Brushes.Green, 265, 460);
                        }
                    }
                    else
                    {
                        detail.DrawString("Minimum Angle Weld Size Ratio  .......", text, Brushes.Gray, 5, 460);
                        detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                    }
                }
                else
                {
                    detail.DrawString("Minimum Angle Weld Size Ratio  .......", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                detail.TranslateTransform(0, 20);
                // The minimum plate thickness ratio is live for any Single-Plate, whatever the
                // connection condition.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    detail.DrawString("Minimum Plate Thickness Ratio  .......", text, Brushes.Black, 5, 460);
                    detail.DrawString(_shearConnectionsModel.Calculations.Ratio_plateThick_Min.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                    if (_shearConnectionsModel.Calculations.Ratio_plateThick_Min > 1)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 265, 460);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 265, 460);
                    }
                }
                else
                {
                    detail.DrawString("Minimum Plate Thickness Ratio  .......", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                detail.TranslateTransform(0, 20);
                // The minimum plate weld ratio is also live for any Single-Plate, with the same
                // greater-than-1 rule.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    detail.DrawString("Minimum Plate Weld Size Ratio  .......", text, Brushes.Black, 5, 460);
                    detail.DrawString(_shearConnectionsModel.Calculations.Ratio_plateWeld_Min.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                    if (_shearConnectionsModel.Calculations.Ratio_plateWeld_Min > 1)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 265, 460);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 265, 460);
                    }
                }
                else
                {
                    detail.DrawString("Minimum Plate Weld Size Ratio  .......", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                detail.TranslateTransform(0, 20);
                // The maximum plate thickness ratio is considered only for a Single-Plate in W-B.
                // Even then it shows N.A. when the geometry test below holds, and it is live only
                // when that test fails.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    // N.A. when there is one bolt column and either the plate or the beam web is
                    // at most d/2 + 0.0625·Factor254, or two columns with both at or under that
                    // limit and both the horizontal edge and PlateWidth − edge − setback at least
                    // 2d. With d 0.75 and Factor254 1 the limit is 0.4375, so one column and a
                    // 0.375 plate gives N.A.
                    if ((_shearConnectionsModel.Geometry.BoltColumnsAtBeam == 1 && (_shearConnectionsModel.Geometry.PlateThickness <= (_shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254) || _shearConnectionsModel.Properties.Tw <= (_shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254))) ||
                        (_shearConnectionsModel.Geometry.BoltColumnsAtBeam == 2 && _shearConnectionsModel.Geometry.PlateThickness <= (_shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254) && _shearConnectionsModel.Properties.Tw <= (_shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254) && _shearConnectionsModel.Geometry.PlateHorizontalEdge >= 2 * _shearConnectionsModel.Calculations.Fastener.Diameter && _shearConnectionsModel.Geometry.PlateWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge - _shearConnectionsModel.Geometry.BeamSetback >= 2 * _shearConnectionsModel.Calculations.Fastener.Diameter))
                    {
                        detail.DrawString("Maximum Plate Thickness Ratio  .....", text, Brushes.Gray, 5, 460);
                        detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                    }
                    else
                    {
                        detail.DrawString("Maximum Plate Thickness Ratio  .....", text, Brushes.Black, 5, 460);
                        detail.DrawString(_shearConnectionsModel.Calculations.Ratio_plateThick_Max.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                        if (_shearConnectionsModel.Calculations.Ratio_plateThick_Max > 1)
                        {
                            detail.DrawString("NG", text, Brushes.Red, 265, 460);
                        }
                        else
                        {
                            detail.DrawString("OK", text, Brushes.Green, 265, 460);
                        }
                    }
                }
                else
                {
                    detail.DrawString("Maximum Plate Thickness Ratio  .....", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                detail.TranslateTransform(0, 20);
                // The shear-bending interaction ratio is live for any Single-Plate.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    detail.DrawString("Plate Shear-Bending Interaction Ratio", text, Brushes.Black, 5, 460);
                    detail.DrawString(_shearConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                    if (_shearConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max > 1)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 265, 460);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 265, 460);
                    }
                }
                else
                {
                    detail.DrawString("Plate Shear-Bending Interaction Ratio", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                detail.TranslateTransform(0, 20);
                // The tee weld ratio is live only for exactly "Tee" in W-B. The geometry block
                // sends any unrecognised type to the tee layout, but these rows need the exact
                // "Tee" string, so such a type shows tee geometry with gray tee checks.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Tee" && _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    detail.DrawString("Minimum Tee Weld Size Ratio  .............", text, Brushes.Black, 5, 460);
                    detail.DrawString(_shearConnectionsModel.Calculations.Ratio_teeWeld_Min.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                    if (_shearConnectionsModel.Calculations.Ratio_teeWeld_Min > 1)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 265, 460);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 265, 460);
                    }
                }
                else
                {
                    detail.DrawString("Minimum Tee Weld Size Ratio  .............", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                detail.TranslateTransform(0, 20);
                // The tee bolt diameter ratio needs a Tee with a bolted support side, B-B or B-W.
                // The inner and outer else branches both draw the same gray row.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
                {
                    if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                    {
                        detail.DrawString("Minimum Tee Bolt Diameter Ratio  .......", text, Brushes.Black, 5, 460);
                        detail.DrawString(_shearConnectionsModel.Calculations.Ratio_teeBoltDiameter_Min.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                        if (_shearConnectionsModel.Calculations.Ratio_teeBoltDiameter_Min > 1)
                        {
                            detail.DrawString("NG", text, Brushes.Red, 265, 460);
                        }
                        else
                        {
                            detail.DrawString("OK", text, Brushes.Green, 265, 460);
                        }
                    }
                    else
                    {
                        detail.DrawString("Minimum Tee Bolt Diameter Ratio  .......", text, Brushes.Gray, 5, 460);
                        detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                    }
                }
                else
                {
                    detail.DrawString("Minimum Tee Bolt Diameter Ratio  .......", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                detail.TranslateTransform(0, 20);
                // The tee stem thickness ratio needs a Tee with a bolted beam side, B-B or W-B.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
                {
                    if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                    {
                        detail.DrawString("Maximum Tee Stem Thickness Ratio  ..", text, Brushes.Black, 5, 460);
                        detail.DrawString(_shearConnectionsModel.Calculations.Ratio_teeTw_Max.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                        if (_shearConnectionsModel.Calculations.Ratio_teeTw_Max > 1)
                        {
                            detail.DrawString("NG", text, Brushes.Red, 265, 460);
                        }
                        else
                        {
                            detail.DrawString("OK", text, Brushes.Green, 265, 460);
                        }
                    }
                    else
                    {
                        detail.DrawString("Maximum Tee Stem Thickness Ratio  ..", text, Brushes.Gray, 5, 460);
                        detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                    }
                }
                else
                {
                    detail.DrawString("Maximum Tee Stem Thickness Ratio  ..", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                detail.TranslateTransform(0, 20);
                // Support wall slenderness applies to a Single-Plate on an HSS-Column that is not
                // a through plate, for any steel code.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && !_shearConnectionsModel.Geometry.ThroughPlate)
                {
                    detail.DrawString("Support Wall Slenderness Ratio  ..........", text, Brushes.Black, 5, 460);
                    detail.DrawString(_shearConnectionsModel.Calculations.Ratio_b_Over_t_Max.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                    if (_shearConnectionsModel.Calculations.Ratio_b_Over_t_Max > 1)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 265, 460);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 265, 460);
                    }
                }
                else
                {
                    detail.DrawString("Support Wall Slenderness Ratio  ..........", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                detail.TranslateTransform(0, 20);
                // The punching-shear ratio is live only under exactly "AISC 360-10", while the
                // strength table lists punching shear only under "AISC 360-16". For a given steel
                // code at most one of the two is active.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && !_shearConnectionsModel.Geometry.ThroughPlate && _shearConnectionsModel.CriteriaVariables.SteelCode == "AISC 360-10")
                {
                    detail.DrawString("Punching Shear at HSS Column  ..........", text, Brushes.Black, 5, 460);
                    detail.DrawString(_shearConnectionsModel.Calculations.Ratio_tp_Max.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                    if (_shearConnectionsModel.Calculations.Ratio_tp_Max > 1)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 265, 460);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 265, 460);
                    }
                }
                else
                {
                    detail.DrawString("Punching Shear at HSS Column  ..........", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }
            }
            else
            {
                // Unfactored layout: (0, 460) puts the heading at page (300, 900), centered over
                // the 10–590 rule, with two columns of checks below it.
                detail.TranslateTransform(0, 460);
                detail.DrawString("DESIGN CHECKS", textBD, Brushes.Green, 300, 440, center);
                detail.DrawLine(Pens.Black, new Point(10, 455), new Point(590, 455));
                detail.DrawLine(Pens.Black, new Point(10, 457), new Point(590, 457));
                detail.TranslateTransform(0, 5);
                // The left column holds the five angle and plate thickness and weld checks. Labels
                // start at x 10, values end at 245 and status marks sit at 260.
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "B-B")
                {
                    if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                    {
                        detail.DrawString("Minimum Angle Thickness Ratio  ......", text, Brushes.Black, 10, 460);
                        detail.DrawString(_shearConnectionsModel.Calculations.Ratio_angleThick_Min.ToString("F2"), text, Brushes.Black, 245, 460, rightJustify);
                        if (_shearConnectionsModel.Calculations.Ratio_angleThick_Min > 1)
                        {
                            detail.DrawString("NG", text, Brushes.Red, 260, 460);
                        }
                        else
                        {
                            detail.DrawString("OK", text, Brushes.Green, 260, 460);
                        }
                    }
                    else
                    {
                        detail.DrawString("Minimum Angle Thickness Ratio  ......", text, Brushes.Gray, 10, 460);
                        detail.DrawString("N.A.", text, Brushes.Gray, 245, 460, rightJustify);
                    }
                }
                else
                {
                    detail.DrawString("Minimum Angle Thickness Ratio  ......", text, Brushes.Gray, 10, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 245, 460, rightJustify);
                }

                // The angle weld ratio uses the same gating as in the pre-combined layout: an
                // angle connection that is not B-B.
                detail.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Calculations.ConnectionCondition != "B-B")
                {
                    if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                    {
                        detail.DrawString("Minimum Angle Weld Size Ratio  .......", text, Brushes.Black, 10, 460);
                        detail.DrawString(_shearConnectionsModel.Calculations.Ratio_angleWeld_Min.ToString("F2"), text, Brushes.Black, 245, 460, rightJustify);
                        if (_shearConnectionsModel.Calculations.Ratio_angleWeld_Min > 1)
                        {
                            detail.DrawString("NG", text, Brushes.Red, 260, 460);
                        }
                        else
                        {
                            detail.DrawString("OK", text, Brushes.Green, 260, 460);
                        }
                    }
                    else
                    {
                        detail.DrawString("Minimum Angle Weld Size Ratio  .......", text, Brushes.Gray, 10, 460);
                        detail.DrawString("N.A.", text, Brushes.Gray, 245, 460, rightJustify);
                    }
                }
                else
                {
                    detail.DrawString("Minimum Angle Weld Size Ratio  .......", text, Brushes.Gray, 10, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 245, 460, rightJustify);
                }

                // Plate minimum thickness is live for any Single-Plate, as in the pre-combined
                // column.
                detail.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    detail.DrawString("Minimum Plate Thickness Ratio  .......", text, Brushes.Black, 10, 460);
                    detail.DrawString(_shearConnectionsModel.Calculations.Ratio_plateThick_Min.ToString("F2"), text, Brushes.Black, 245, 460, rightJustify);
                    if (_shearConnectionsModel.Calculations.Ratio_plateThick_Min > 1)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 260, 460);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 260, 460);
                    }
                }
                else
                {
                    detail.DrawString("Minimum Plate Thickness Ratio  .......", text, Brushes.Gray, 10, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 245, 460, rightJustify);
                }

                // Plate minimum weld ratio, same rule as above.
                detail.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    detail.DrawString("Minimum Plate Weld Size Ratio  .......", text, Brushes.Black, 10, 460);
                    detail.DrawString(_shearConnectionsModel.Calculations.Ratio_plateWeld_Min.ToString("F2"), text, Brushes.Black, 245, 460, rightJustify);
                    if (_shearConnectionsModel.Calculations.Ratio_plateWeld_Min > 1)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 260, 460);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 260, 460);
                    }
                }
                else
                {
                    detail.DrawString("Minimum Plate Weld Size Ratio  .......", text, Brushes.Gray, 10, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 245, 460, rightJustify);
                }

                // The last left-column row is the maximum plate thickness ratio, with the same W-B
                // and geometry gating as the pre-combined version.
                detail.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    // The same N.A. test as the pre-combined layout, with the identical limit d/2
                    // + 0.0625·Factor254 and the 2d edge tests; the two copies must stay in step.
                    if ((_shearConnectionsModel.Geometry.BoltColumnsAtBeam == 1 && (_shearConnectionsModel.Geometry.PlateThickness <= (_shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254) || _shearConnectionsModel.Properties.Tw <= (_shearConnectionsModel.Calculations.Fastener.Diameter / 2 + 0.0625 * _shearConnectionsModel.Calculations.Factor254))) ||
                        (_shearConnectionsModel.Geometry.BoltColumnsAtBeam == 2 && _shearConnectionsModel.Geometry.PlateThickness <= (_shearConnectionsModel.Calculations.Fastener.Diameter / 2d + 0.0625 * _shearConnectionsModel.Calculations.Factor254) && _shearConnectionsModel.Properties.Tw <= (_shearConnectionsModel.Calculations.Fastener.Diameter / 2d + 0.0625 * _shearConnectionsModel.Calculations.Factor254) && _shearConnectionsModel.Geometry.PlateHorizontalEdge >= 2 * _shearConnectionsModel.Calculations.Fastener.Diameter && _shearConnectionsModel.Geometry.PlateWidth - _shearConnectionsModel.Geometry.PlateHorizontalEdge - _shearConnectionsModel.Geometry.BeamSetback >= 2 * _shearConnectionsModel.Calculations.Fastener.Diameter))
                    {
                        detail.DrawString("Maximum Plate Thickness Ratio  .....", text, Brushes.Gray, 10, 460);
                        detail.DrawString("N.A.", text, Brushes.Gray, 245, 460, rightJustify);
                    }
                    else
                    {
                        detail.DrawString("Maximum Plate Thickness Ratio  .....", text, Brushes.Black, 10, 460);
                        detail.DrawString(_shearConnectionsModel.Calculations.Ratio_plateThick_Max.ToString("F2"), text, Brushes.Black, 245, 460, rightJustify);
                        if (_shearConnectionsModel.Calculations.Ratio_plateThick_Max > 1)
                        {
                            detail.DrawString("NG", text, Brushes.Red, 260, 460);
                        }
                        else
                        {
                            detail.DrawString("OK", text, Brushes.Green, 260, 460);
                        }
                    }
                }
                else
                {
                    detail.DrawString("Maximum Plate Thickness Ratio  .....", text, Brushes.Gray, 10, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 245, 460, rightJustify);
                }

                // Moves to the right column and back up to the first row. After the initial 5 and
                // four 20-unit steps the frame is 85 down, and -80 returns it to 5, level with the
                // first left-column row.
                detail.TranslateTransform(325, -80);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                {
                    detail.DrawString("Plate Shear-Bending Interaction Ratio", text, Brushes.Black, 5, 460);
                    detail.DrawString(_shearConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                    if (_shearConnectionsModel.Calculations.Ratio_plateCombinedStresses_Max > 1)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 265, 460);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 265, 460);
                    }
                }
                else
                {
                    detail.DrawString("Plate Shear-Bending Interaction Ratio", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                // The right column continues with the tee checks at 20-unit steps, using x 5, 250
                // and 265 like the pre-combined column.
                detail.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Tee" && _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    detail.DrawString("Minimum Tee Weld Size Ratio  .............", text, Brushes.Black, 5, 460);
                    detail.DrawString(_shearConnectionsModel.Calculations.Ratio_teeWeld_Min.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                    if (_shearConnectionsModel.Calculations.Ratio_teeWeld_Min > 1)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 265, 460);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 265, 460);
                    }
                }
                else
                {
                    detail.DrawString("Minimum Tee Weld Size Ratio  .............", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                // The tee bolt diameter ratio needs a Tee with a bolted support side.
                detail.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
                {
                    if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                    {
                        detail.DrawString("Minimum Tee Bolt Diameter Ratio  .......", text, Brushes.Black, 5, 460);
                        detail.DrawString(_shearConnectionsModel.Calculations.Ratio_teeBoltDiameter_Min.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                        if (_shearConnectionsModel.Calculations.Ratio_teeBoltDiameter_Min > 1)
                        {
                            detail.DrawString("NG", text, Brushes.Red, 265, 460);
                        }
                        else
                        {
                            detail.DrawString("OK", text, Brushes.Green, 265, 460);
                        }
                    }
                    else
                    {
                        detail.DrawString("Minimum Tee Bolt Diameter Ratio  .......", text, Brushes.Gray, 5, 460);
                        detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                    }
                }
                else
                {
                    detail.DrawString("Minimum Tee Bolt Diameter Ratio  .......", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                // The tee stem thickness ratio needs a Tee with a bolted beam side.
                detail.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
                {
                    if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                    {
                        detail.DrawString("Maximum Tee Stem Thickness Ratio  ..", text, Brushes.Black, 5, 460);
                        detail.DrawString(_shearConnectionsModel.Calculations.Ratio_teeTw_Max.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                        if (_shearConnectionsModel.Calculations.Ratio_teeTw_Max > 1)
                        {
                            detail.DrawString("NG", text, Brushes.Red, 265, 460);
                        }
                        else
                        {
                            detail.DrawString("OK", text, Brushes.Green, 265, 460);
                        }
                    }
                    else
                    {
                        detail.DrawString("Maximum Tee Stem Thickness Ratio  ..", text, Brushes.Gray, 5, 460);
                        detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                    }
                }
                else
                {
                    detail.DrawString("Maximum Tee Stem Thickness Ratio  ..", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                // Support wall slenderness applies to a non-through Single-Plate on an HSS-Column.
                detail.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && !_shearConnectionsModel.Geometry.ThroughPlate)
                {
                    detail.DrawString("Support Wall Slenderness Ratio  ..........", text, Brushes.Black, 5, 460);
                    detail.DrawString(_shearConnectionsModel.Calculations.Ratio_b_Over_t_Max.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                    if (_shearConnectionsModel.Calculations.Ratio_b_Over_t_Max > 1)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 265, 460);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 265, 460);
                    }
                }
                else
                {
                    detail.DrawString("Support Wall Slenderness Ratio  ..........", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }

                // Punching-shear ratio, live only under exactly "AISC 360-10", as in the
                // pre-combined layout.
                detail.TranslateTransform(0, 20);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" && _shearConnectionsModel.Geometry.SupportType == "HSS-Column" && !_shearConnectionsModel.Geometry.ThroughPlate && _shearConnectionsModel.CriteriaVariables.SteelCode == "AISC 360-10")
                {
                    detail.DrawString("Punching Shear at HSS Column  ..........", text, Brushes.Black, 5, 460);
                    detail.DrawString(_shearConnectionsModel.Calculations.Ratio_tp_Max.ToString("F2"), text, Brushes.Black, 250, 460, rightJustify);
                    if (_shearConnectionsModel.Calculations.Ratio_tp_Max > 1)
                    {
                        detail.DrawString("NG", text, Brushes.Red, 265, 460);
                    }
                    else
                    {
                        detail.DrawString("OK", text, Brushes.Green, 265, 460);
                    }
                }
                else
                {
                    detail.DrawString("Punching Shear at HSS Column  ..........", text, Brushes.Gray, 5, 460);
                    detail.DrawString("N.A.", text, Brushes.Gray, 250, 460, rightJustify);
                }
            }

            // Geometric constraints follow 60 units below the last design-check row in whichever
            // layout was drawn. Each status is only a flag: zero is OK and anything else NG, with
            // no value printed.
            if (_shearConnectionsModel.Loads.PreCombined == "y")
            {
                // In the pre-combined layout the six constraint rows form one column under the
                // design checks, with status marks at x 240.
                detail.TranslateTransform(0, 60);
                detail.DrawString("GEOMETRIC CONSTRAINTS", textBD, Brushes.Green, 132, 440, center);
                detail.DrawLine(Pens.Black, new Point(5, 455), new Point(260, 455));
                detail.DrawLine(Pens.Black, new Point(5, 457), new Point(260, 457));
                detail.TranslateTransform(0, 5);
                // These repeat the geometry-block flags (ConnectorSupportCheck,
                // ConnectorWidthCheck, ConnectorLengthCheck, setback and copes) as one list, so
                // both places always agree.
                detail.DrawString("Connector Width on Support Check  ......", text, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.ConnectorSupportCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 240, 460);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 240, 460);
                }

                detail.TranslateTransform(0, 20);
                detail.DrawString("Connector Width on Beam Check  .........", text, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.ConnectorWidthCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 240, 460);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 240, 460);
                }

                detail.TranslateTransform(0, 20);
                detail.DrawString("Connector Length Check  .......................", text, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 240, 460);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 240, 460);
                }

                detail.TranslateTransform(0, 20);
                detail.DrawString("Beam Setback Check  .............................", text, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.BeamSetbackCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 240, 460);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 240, 460);
                }

                detail.TranslateTransform(0, 20);
                detail.DrawString("Beam Top Cope Check  ..........................", text, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.BeamTopCopeCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 240, 460);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 240, 460);
                }

                detail.TranslateTransform(0, 20);
                detail.DrawString("Beam Bottom Cope Check  .....................", text, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.BeamBottomCopeCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 240, 460);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 240, 460);
                }
            }
            else
            {
                // Unfactored: -325 returns from the right design-check column to the left margin,
                // and 60 drops below the last right-column row before the full-width heading.
                detail.TranslateTransform(-325, 60);
                detail.DrawString("GEOMETRIC CONSTRAINTS", textBD, Brushes.Green, 300, 440, center);
                detail.DrawLine(Pens.Black, new Point(10, 455), new Point(590, 455));
                detail.DrawLine(Pens.Black, new Point(10, 457), new Point(590, 457));
                detail.TranslateTransform(0, 5);
                // The left column holds the three connector checks, with status marks at x 250.
                detail.DrawString("Connector Width on Support Check  .........", text, Brushes.Black, 10, 460);
                if (_shearConnectionsModel.Calculations.ConnectorSupportCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 250, 460);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 250, 460);
                }

                detail.TranslateTransform(0, 20);
                detail.DrawString("Connector Width on Beam Check  ............", text, Brushes.Black, 10, 460);
                if (_shearConnectionsModel.Calculations.ConnectorWidthCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 250, 460);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 250, 460);
                }

                detail.TranslateTransform(0, 20);
                detail.DrawString("Connector Length Check  ..........................", text, Brushes.Black, 10, 460);
                if (_shearConnectionsModel.Calculations.ConnectorLengthCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 250, 460);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 250, 460);
                }

                // After three left-column rows the frame is 45 down. (325, -40) moves to the right
                // column level with the first row at 5, where the three beam checks go.
                detail.TranslateTransform(325, -40);
                detail.DrawString("Beam Setback Check  ............................", text, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.BeamSetbackCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 240, 460);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 240, 460);
                }

                detail.TranslateTransform(0, 20);
                detail.DrawString("Beam Top Cope Check  ..........................", text, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.BeamTopCopeCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 240, 460);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 240, 460);
                }

                detail.TranslateTransform(0, 20);
                detail.DrawString("Beam Bottom Cope Check  .....................", text, Brushes.Black, 5, 460);
                if (_shearConnectionsModel.Calculations.BeamBottomCopeCheck != 0)
                {
                    detail.DrawString("NG", text, Brushes.Red, 240, 460);
                }
                else
                {
                    detail.DrawString("OK", text, Brushes.Green, 240, 460);
                }
            }

            // Releases the formats, fonts and pen created at the top. The stock Brushes and Pens
            // used throughout are shared system objects and are not disposed. The Graphics belongs
            // to the caller and is left open, with the last transform still applied.
            rightJustify.Dispose(); center.Dispose(); text.Dispose(); textBD.Dispose(); textUL.Dispose(); textEmoji.Dispose(); small.Dispose(); penBlack.Dispose();
        }
    }
}
