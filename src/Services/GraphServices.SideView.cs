/*
 * Renders a 240 by 240 pixel side view of a beam-to-support shear connection from the values in a
 * ShearConnectionsModel and returns it as a bitmap. Graph4 first derives one zoom factor from the
 * beam depth. It then converts every model length into pixel rectangles and a support outline,
 * paints the support, beam, copes, connector plate and bolts, and finally overlays the
 * centerlines, dimension lines, labels and weld marks. String fields such as SupportType,
 * ConnectionType, ConnectionCondition and the cope flags choose which pieces are painted. One
 * Graphics transform and one pen dash style are shared and switched along the way, so each change
 * has to be undone before the next block draws.
 */
using ShearConnectionsManager.Models;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ShearConnectionsManager.Services
{
    public partial class GraphServices
    {
        /// <summary>
        /// Every model length becomes pixels by multiplying by zoomScale and rounding with
        /// Convert.ToInt16. That call rounds halves to the even integer and throws
        /// OverflowException for results outside the Int16 range, NaN included. Pixel y grows
        /// downward, so subtracting a model offset from a y coordinate moves a shape up. currentDPI
        /// only feeds the label font size.
        /// </summary>
        public Image Graph4(ShearConnectionsModel _shearConnectionsModel, int currentDPI)
        {
            // Pixels per model length unit. It is shared by every rectangle, offset and transform
            // below, so every shape scales together.
            double zoomScale;
            // Pixel x of the support face. The plate's left edge, the column web's right edge and
            // the setback dimension all start here.
            int xPosition = 70;
            // Pixel y of the beam centerline, the vertical middle of the canvas. The beam, the
            // plate and the eccentricity dimension are all placed relative to it.
            int yPosition = 120;

            // The beam depth is fitted into 120 pixels, capped so that shallow beams are not blown
            // up, then enlarged by 10 percent. For units "us" and Depth = 12: 120 / 12 = 10, below
            // the cap of 14, so zoomScale = 11. Depth = 6 gives 20, which is capped to 14, so
            // zoomScale = 15.4. Depth = 0 divides to positive infinity and falls back to the cap.
            // Any units value other than "us" uses the smaller cap.
            if (_shearConnectionsModel.UnitsVariables.Units == "us") zoomScale = Math.Min(14.0000, 120.0 / _shearConnectionsModel.Properties.Depth) * 1.1;
            else zoomScale = Math.Min(5.511811023622047, 120.0 / _shearConnectionsModel.Properties.Depth) * 1.1;

            // The canvas size is fixed and has no alpha channel. Anything placed past its edges is
            // clipped.
            Image image = new Bitmap(240, 240, PixelFormat.Format24bppRgb);
            Graphics graph_ = Graphics.FromImage(image);
            // The white background matters because cope cut-outs and the HSS beam interior are
            // painted white to read as empty space.
            graph_.Clear(Color.White);

            // pen draws every outline, dimension line and leader. Its DashStyle is switched to
            // Dash in a few places and must be set back to Solid afterwards, or later lines come
            // out dashed.
            Pen pen = new Pen(Color.Black, 1);
            Pen pen_ = new Pen(Color.Black, 2);
            // redPen draws the weld lines along the plate edges.
            Pen redPen = new Pen(Color.Red, 2);
            Pen pen3 = new Pen(Color.Blue, 3);
            // 672 / currentDPI is evaluated in doubles: 96 DPI gives 7, and 120 DPI gives 5.6.
            Font labelFont = new Font("Microsoft Sans Serif", (float)(672d / currentDPI));

            // Centered alignment is used only for the CL label, the beam designation and the
            // connector width label under the beam. For those calls the x passed in is a midpoint,
            // not a left edge.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;

            // Fill colours: the turquoise shades paint the support, the two greens paint the beam
            // (whole section, then web), yellow paints the connector, red paints the bolts, and
            // white paints cope cut-outs and the hollow HSS beam.
            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush emeraldGreenBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush springGreenBrush = new SolidBrush(Color.SpringGreen);
            SolidBrush darkTurquoiseBrush = new SolidBrush(Color.DarkTurquoise);
            SolidBrush turquoiseBrush = new SolidBrush(Color.Turquoise);
            SolidBrush redBrush = new SolidBrush(Color.Red);
            SolidBrush whiteBrush = new SolidBrush(Color.White);

            #region draw rectangles

            // rSupport spans x from -5 to 70 and y from -2 to 248. It therefore runs off the left,
            // top and bottom of the canvas, and only its right edge, at xPosition, shows as a
            // drawn line.
            Rectangle rSupport = new Rectangle(-5, -2, xPosition + 5, 250);
            Rectangle rSupportInner;
            // rSupportInner is rSupport narrowed from the right by the HSS wall thickness for an
            // HSS column, and by the support flange thickness otherwise. With Tf_support = 0.5 and
            // zoomScale = 11, 5.5 rounds to 6, so the inner right edge sits at 64.
            if (_shearConnectionsModel.Geometry.SupportType == "HSS-Column") rSupportInner = new Rectangle(rSupport.Left, rSupport.Top, rSupport.Width - Convert.ToInt16((_shearConnectionsModel.Properties.t_HSS_support * zoomScale)), rSupport.Height);
            else rSupportInner = new Rectangle(rSupport.Left, rSupport.Top, rSupport.Width - Convert.ToInt16((_shearConnectionsModel.Properties.Tf_support * zoomScale)), rSupport.Height);

            // r2 is the strip between rSupportInner.Right and the support face, exactly one wall
            // or flange thickness wide. It is repainted over a through plate so that the wall
            // appears to cross the plate.
            Rectangle r2 = new Rectangle(rSupportInner.Right, rSupportInner.Top, rSupport.Width - rSupportInner.Width, rSupportInner.Height);

            // HSS
            Rectangle rHSSBeam = new Rectangle(xPosition - Convert.ToInt16(_shearConnectionsModel.Properties.b_HSS_support * zoomScale), yPosition - Convert.ToInt16(_shearConnectionsModel.Properties.Ht_HSS_support / 2.0 * zoomScale), Convert.ToInt16(_shearConnectionsModel.Properties.b_HSS_support * zoomScale), Convert.ToInt16(_shearConnectionsModel.Properties.Ht_HSS_support * zoomScale));
            // rHSSBeam, built just above, sits left of the support face: b_HSS_support wide,
            // Ht_HSS_support tall, and centered on the beam centerline. rHSSBeamInner is inset by
            // the wall thickness on all four sides, with one more pixel removed from its width and
            // height.
            Rectangle rHSSBeamInner = new Rectangle(rHSSBeam.Left + Convert.ToInt16(_shearConnectionsModel.Properties.t_HSS_support * zoomScale), rHSSBeam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.t_HSS_support * zoomScale), rHSSBeam.Width - Convert.ToInt16(2.0 * _shearConnectionsModel.Properties.t_HSS_support * zoomScale) - 1, rHSSBeam.Height - Convert.ToInt16(2.0 * _shearConnectionsModel.Properties.t_HSS_support * zoomScale) - 1);

            // Column Section
            Rectangle r9 = new Rectangle(xPosition - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support / 2.0 * zoomScale) - Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support / 2.0 * zoomScale), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support * zoomScale), 250); // Column Flange
            // r9, built just above, is the column flange seen edge-on for a Column-Web support. It
            // is Bf_support wide, centered on the web center at xPosition minus half of
            // Tw_support, and taller than the canvas. r9_ is the web itself, ending at the support
            // face. The two halves in r9's left edge are rounded separately, so it can differ by a
            // pixel from rounding the center once.
            Rectangle r9_ = new Rectangle(xPosition - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support * zoomScale), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support * zoomScale), 250); // Column Web
            // r11 bounds the Beam-Web support outline in supportBeamPath. It is Bf_support wide on
            // the same center as r9, its top is half the beam Depth above the centerline, and its
            // height comes from Depth_support.
            Rectangle r11 = new Rectangle(xPosition - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support / 2.0 * zoomScale) - Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support / 2.0 * zoomScale), yPosition - Convert.ToInt16(_shearConnectionsModel.Properties.Depth / 2.0 * zoomScale), Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support * zoomScale), Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * zoomScale)); // Beam section / Column Section

            // r7 is the supported beam, starting the setback distance right of the support face.
            // It is 300 pixels wide, so its far end lies off the canvas. With Depth = 12 and
            // zoomScale = 11 it spans y 54 to 186.
            Rectangle r7 = new Rectangle(xPosition + Convert.ToInt16(_shearConnectionsModel.Geometry.BeamSetback * zoomScale), yPosition - Convert.ToInt16(_shearConnectionsModel.Properties.Depth / 2.0 * zoomScale), 300, Convert.ToInt16(_shearConnectionsModel.Properties.Depth * zoomScale)); // Beam
            // r8 is the beam web between the flanges. It is inset from r7 by Tf at the top, and
            // its height is Depth minus twice Tf, rounded once.
            Rectangle r8 = new Rectangle(r7.Left, r7.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf * zoomScale), r7.Width, Convert.ToInt16((_shearConnectionsModel.Properties.Depth - (2.0 * _shearConnectionsModel.Properties.Tf)) * zoomScale)); // Beam Web
            // Single Plates
            Rectangle r4 = new Rectangle(xPosition, yPosition - Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorLength / 2.0 + _shearConnectionsModel.Calculations.ConnectorEccToBeamCL) * zoomScale), Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * zoomScale), Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorLength * zoomScale));
            // r4, built just above, is the connector plate, with its left edge on the support
            // face. Its top is the centerline minus half the connector length plus the
            // eccentricity, so a positive eccentricity lifts the plate. With ConnectorLength = 9,
            // eccentricity 0 and zoomScale = 11, 49.5 rounds to the even 50, giving top = 70,
            // height 99 and bottom 169.
            Rectangle r5, r6_;
            // Only "Tee" takes its thickness from Tf_tee; every other connection type uses
            // ConnectorThickness. r5 marks that thickness at the plate's left edge. r6_ is the
            // first bolt's shank through the support: it starts two pixels inside the support
            // wall, is centered on the first bolt row, is half a bolt diameter tall, and spans the
            // support flange plus connector thickness plus four pixels.
            if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
            {
                r5 = new Rectangle(r4.Left, r4.Top, Convert.ToInt16(_shearConnectionsModel.Properties.Tf_tee * zoomScale), r4.Height);
                r6_ = new Rectangle(rSupportInner.Right - 2, r4.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomScale) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4.0 * zoomScale), Convert.ToInt16((_shearConnectionsModel.Properties.Tf_support + _shearConnectionsModel.Properties.Tf_tee) * zoomScale + 4), Convert.ToInt16((_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale)));
            }
            else
            {
                r5 = new Rectangle(r4.Left, r4.Top, Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorThickness * zoomScale), r4.Height);
                r6_ = new Rectangle(rSupportInner.Right - 2, r4.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomScale) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4.0 * zoomScale), Convert.ToInt16((_shearConnectionsModel.Properties.Tf_support + _shearConnectionsModel.Calculations.ConnectorThickness) * zoomScale + 4), Convert.ToInt16((_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale)));
            }

            // Bolt
            Rectangle r6 = new Rectangle(r4.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge * zoomScale) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale), r4.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomScale) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale), Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter * zoomScale), Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter * zoomScale)); // Standard Bolt

            // Beam Copes
            Rectangle r12 = new Rectangle(r7.Left, r7.Top, Convert.ToInt16(_shearConnectionsModel.Geometry.CopeLengthTop * zoomScale), Convert.ToInt16(_shearConnectionsModel.Geometry.CopeHeightTop * zoomScale));
            // r12 and r13 are the top and bottom copes at the beam's support end. r13 is anchored
            // to the beam bottom and made one pixel taller, so its white fill reaches the row at
            // r7.Bottom where the beam outline is drawn, just as r12's fill already covers the top
            // outline row.
            Rectangle r13 = new Rectangle(r7.Left, r7.Bottom - Convert.ToInt16(_shearConnectionsModel.Geometry.CopeHeightBottom * zoomScale), Convert.ToInt16(_shearConnectionsModel.Geometry.CopeLengthBottom * zoomScale), Convert.ToInt16(_shearConnectionsModel.Geometry.CopeHeightBottom * zoomScale) + 1);

            GraphicsPath supportBeamPath = new GraphicsPath(new Point[] {
                new Point(r11.Left, r11.Top),
                new Point(r11.Right, r11.Top),
                new Point(r11.Right, r11.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support*zoomScale)),
                new Point(xPosition, r11.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support*zoomScale)),
                new Point(xPosition, r11.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support*zoomScale)),
                new Point(r11.Right, r11.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support*zoomScale)),
                new Point(r11.Right, r11.Bottom),
                new Point(r11.Left, r11.Bottom),
                new Point(r11.Left, r11.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support*zoomScale)),
                new Point(xPosition - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support*zoomScale), r11.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support*zoomScale)),
                new Point(xPosition - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support*zoomScale), r11.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support*zoomScale)),
                new Point(r11.Left, r11.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support*zoomScale)),
                new Point(r11.Left, r11.Top),
            },
            new byte[] {
                0, 1, 1, 1,1,1,1, 1,1,1,1,1,1
            });

            #endregion

            #region draw illustration

            // Column-Web supports are painted before the beam, so the beam end drawn next lies
            // over the column flange. The other support types are painted after the beam.
            if (_shearConnectionsModel.Geometry.SupportType == "Column-Web")
            {
                graph_.FillRectangle(turquoiseBrush, r9);
                graph_.FillRectangle(darkTurquoiseBrush, r9_);
                graph_.DrawRectangle(pen, r9);
                graph_.DrawRectangle(pen, r9_);
            }

            // The beam is filled whole first, then the web, so the flanges show in r7's colour
            // above and below r8.
            graph_.FillRectangle(emeraldGreenBrush, r7);
            graph_.FillRectangle(springGreenBrush, r8);
            graph_.DrawRectangle(pen, r7);
            graph_.DrawRectangle(pen, r8);
            // A cope is cut by painting white over the beam end, then redrawing only the cope's
            // inner bottom and right edges. The flags are compared with exactly "y"; any other
            // value leaves the beam uncut.
            if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
            {
                graph_.FillRectangle(whiteBrush, r12);
                graph_.DrawLine(pen, r12.Left, r12.Bottom, r12.Right, r12.Bottom);
                graph_.DrawLine(pen, r12.Right, r12.Top, r12.Right, r12.Bottom);
                // For a Column-Web support the white cut also erased the column flange behind the
                // beam, so the part of the cope inside the flange is refilled turquoise. Its width
                // is beam end to flange edge, Bf/2 minus Tw/2 minus setback, clipped to the cope
                // length. With Bf = 8, Tw = 0.5, setback = 0.5 and zoomScale = 11 that is 3.25 ×
                // 11 = 35.75, rounded to 36.
                if (_shearConnectionsModel.Geometry.SupportType == "Column-Web")
                {
                    graph_.FillRectangle(turquoiseBrush, r12.Left, r12.Top, Math.Min(r12.Width, Convert.ToInt16(((_shearConnectionsModel.Properties.Bf_support / 2.0 - _shearConnectionsModel.Properties.Tw_support / 2.0 - _shearConnectionsModel.Geometry.BeamSetback) * zoomScale))), r12.Height);
                    graph_.DrawLine(pen, Math.Min(r12.Right, r9.Right), r12.Top, Math.Min(r12.Right, r9.Right), r12.Bottom);
                }
            }
            if (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
            {
                graph_.FillRectangle(whiteBrush, r13);
                graph_.DrawLine(pen, r13.Left, r13.Top, r13.Right, r13.Top);
                graph_.DrawLine(pen, r13.Right, r13.Top, r13.Right, r13.Bottom - 1);

                // This repeats the top-cope refill, but the fill starts one row below r13.Top so
                // it does not paint over the cope edge line drawn there.
                if (_shearConnectionsModel.Geometry.SupportType == "Column-Web")
                {
                    graph_.FillRectangle(turquoiseBrush, r13.Left, r13.Top + 1, Math.Min(r13.Width, Convert.ToInt16(((_shearConnectionsModel.Properties.Bf_support / 2.0 - _shearConnectionsModel.Properties.Tw_support / 2.0 - _shearConnectionsModel.Geometry.BeamSetback) * zoomScale))), r13.Height);
                    graph_.DrawLine(pen, Math.Min(r13.Right, r9.Right), r13.Top, Math.Min(r13.Right, r9.Right), r13.Bottom);
                }
            }

            // Support type comparisons are exact and case-sensitive. A value that matches none of
            // these branches and is not Column-Web paints no support at all.
            if (_shearConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                graph_.FillRectangle(darkTurquoiseBrush, rSupport);
                graph_.FillRectangle(turquoiseBrush, rSupportInner);
                graph_.DrawRectangle(pen, rSupport);
                graph_.DrawRectangle(pen, rSupportInner);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "Beam-Web") { graph_.FillPath(darkTurquoiseBrush, supportBeamPath); graph_.DrawPath(pen, supportBeamPath); }
            else if (_shearConnectionsModel.Geometry.SupportType == "HSS-Column")
            {
                graph_.FillRectangle(darkTurquoiseBrush, rSupport);
                graph_.FillRectangle(turquoiseBrush, rSupportInner);
                graph_.DrawRectangle(pen, rSupport);
                // An HSS column's inner wall face is dashed, and the shared pen goes back to Solid
                // straight after.
                pen.DashStyle = DashStyle.Dash;
                graph_.DrawRectangle(pen, rSupportInner);
                pen.DashStyle = DashStyle.Solid;
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "HSS-Beam")
            {
                // The HSS beam is drawn as a hollow tube: the full box is filled, then its
                // interior is repainted white and both outlines are drawn.
                graph_.FillRectangle(darkTurquoiseBrush, rHSSBeam);
                graph_.FillRectangle(whiteBrush, rHSSBeamInner);
                graph_.DrawRectangle(pen, rHSSBeam);
                graph_.DrawRectangle(pen, rHSSBeamInner);
            }

            // The plate is painted after the support, so its fill covers the support face line
            // over the plate height and its own outline redraws that edge.
            graph_.FillRectangle(yellowBrush, r4);
            graph_.DrawRectangle(pen, r4);
            // The thickness mark r5 is drawn for every connection type except "Single-Plate".
            if (_shearConnectionsModel.Geometry.ConnectionType != "Single-Plate") graph_.DrawRectangle(pen, r5);

            // A through plate on an HSS column is shown passing through the column. A yellow band
            // crosses the full support width at plate height, and the wall strip r2 is then
            // repainted over it.
            if (_shearConnectionsModel.Geometry.SupportType == "HSS-Column" & _shearConnectionsModel.Geometry.ConnectionType == "Single-Plate" & _shearConnectionsModel.Geometry.ThroughPlate)
            {
                graph_.FillRectangle(yellowBrush, rSupport.Left, r4.Top, rSupport.Width, r4.Height);
                graph_.DrawRectangle(pen, rSupport.Left, r4.Top, rSupport.Width, r4.Height);

                graph_.FillRectangle(darkTurquoiseBrush, r2);
                graph_.DrawRectangle(pen, r2);
            }
            // Bolt circles r6 appear when the condition is B-B or W-B, and support-side shanks r6_
            // when it is B-B or B-W; W-W draws neither. r6, built above, is one bolt diameter
            // across. It is centered ConnectorHorizontalEdge in from the plate's right edge and
            // ConnectorVerticalEdge down from the plate top.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B") // PRIMARY BOLT
            {
                graph_.FillEllipse(redBrush, r6);
                graph_.DrawEllipse(pen, r6);
            }

            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W") // PRIMARY BOLT
            {
                graph_.FillRectangle(redBrush, r6_);
                graph_.DrawRectangle(pen, r6_);
            }

            // The next row is drawn by shifting the whole Graphics down one bolt spacing and
            // redrawing the same rectangles, rather than building new ones.
            graph_.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoomScale));
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B") // SECONDARY BOLT
            {
                graph_.FillEllipse(redBrush, r6);
                graph_.DrawEllipse(pen, r6);
            }

            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W") // SECONDARY BOLT
            {
                graph_.FillRectangle(redBrush, r6_);
                graph_.DrawRectangle(pen, r6_);
            }
            // Each pass adds one more spacing to the already shifted transform, because
            // TranslateTransform accumulates. With BoltRows = 4 the loop runs for i = 3 and 4,
            // placing rows at two and three spacings below the first. With BoltRows of 2 or less
            // it does not run.
            for (int i = 3; i < _shearConnectionsModel.Geometry.BoltRows + 1; i++) // Draw all other bolts to N
            {
                graph_.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoomScale));
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    graph_.FillEllipse(redBrush, r6);
                    graph_.DrawEllipse(pen, r6);
                }

                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    graph_.FillRectangle(redBrush, r6_);
                    graph_.DrawRectangle(pen, r6_);
                }
            }
            // The transform must be cleared here because everything after this point is positioned
            // in unshifted pixels.
            graph_.ResetTransform();
            #endregion

            #region draw dimensions

            #region CL

            // The beam centerline is drawn at r7's mid-height using integer halving. The plate's
            // own centerline, drawn only for a nonzero eccentricity, reaches r4.Right + 31, just
            // past the eccentricity dimension at r4.Right + 25.
            pen.DashStyle = DashStyle.Dash;
            graph_.DrawLine(pen, r4.Left - 12, r7.Top + r7.Height / 2, r7.Right, r7.Top + r7.Height / 2);
            if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL != 0) graph_.DrawLine(pen, r4.Left - 12, r4.Top + r4.Height / 2, r4.Right + 31, r4.Top + r4.Height / 2);
            pen.DashStyle = DashStyle.Solid;
            // The CL label and the beam designation are centered at x = 210, one just above and
            // one just below the beam centerline.
            graph_.DrawString("CL", labelFont, Brushes.Black, 210, yPosition - 14, format);
            graph_.DrawString(_shearConnectionsModel.Properties.BeamDesignation, labelFont, Brushes.Black, 210, yPosition + 2, format);

            // The support labels sit at the left edge, 34 and 16 pixels above the plate top, so
            // they follow the plate when the eccentricity moves it.
            graph_.DrawString("Support", labelFont, Brushes.Black, 0, r4.Top - 14 - 20);
            graph_.DrawString(_shearConnectionsModel.Properties.SupportDesignation, labelFont, Brushes.Black, 0, r4.Top + 4 - 20);
            #endregion

            // The eccentricity dimension runs at x = r4.Right + 25 from the plate centerline to
            // yPosition, with slashes at both ends. A positive eccentricity puts the plate
            // centerline above yPosition, so the line overshoots 4 pixels above that end and 4
            // below yPosition. The label y uses half the eccentricity, which lands it midway.
            if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL > 0)
            {
                graph_.DrawLine(pen, r4.Right + 25, r4.Top + r4.Height / 2 - 4, r4.Right + 25, yPosition + 4); // LINE
                graph_.DrawLine(pen, r4.Right + 25 - 3, r4.Top + r4.Height / 2 + 3, r4.Right + 25 + 3, r4.Top + r4.Height / 2 - 3); // LINE
                graph_.DrawLine(pen, r4.Right + 25 - 3, yPosition + 3, r4.Right + 25 + 3, yPosition - 3); // LINE

                graph_.DrawString(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 32, yPosition - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL / 2.0 * zoomScale) - 5);
            }
            else if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL < 0)
            {
                // A negative eccentricity puts the plate below yPosition, so the overshoot flips.
                // The label shows the magnitude through Math.Abs, while the signed
                // half-eccentricity still puts its y midway, below yPosition.
                graph_.DrawLine(pen, r4.Right + 25, r4.Top + r4.Height / 2 + 4, r4.Right + 25, yPosition - 4);
                graph_.DrawLine(pen, r4.Right + 25 - 3, r4.Top + r4.Height / 2 + 3, r4.Right + 25 + 3, r4.Top + r4.Height / 2 - 3); // LINE
                graph_.DrawLine(pen, r4.Right + 25 - 3, yPosition + 3, r4.Right + 25 + 3, yPosition - 3);

                graph_.DrawString(Math.Abs(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 32, yPosition - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL / 2.0 * zoomScale) - 5);
            }
            // Edge and spacing dimensions share x = r4.Right + 25 with the eccentricity dimension.
            // They are measured from the plate top when the plate is raised or centered, and from
            // the bottom when it is lowered, which keeps them off the stretch between plate center
            // and beam centerline. W-W has no bolts, so only half the plate length is dimensioned.
            if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
            {
                // The dimension runs from the plate top to the first bolt row. Its second
                // extension line is drawn with the Graphics shifted down by ConnectorVerticalEdge.
                // With more than two rows, a spacing dimension to the next row follows before the
                // transform is reset.
                if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL >= 0)
                {
                    graph_.DrawLine(pen, r4.Right + 25, r4.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomScale) + 4, r4.Right + 25, r4.Top - 4); // LINE
                    graph_.DrawLine(pen, r4.Right + 5, r4.Top, r4.Right + 30, r4.Top);	// LINE
                    graph_.DrawLine(pen, r4.Right + 25 - 3, r4.Top + 3, r4.Right + 25 + 3, r4.Top - 3); // LINE
                    // After this shift, r4.Top refers on screen to the first bolt row, so the same
                    // coordinates draw the extension line there.
                    graph_.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomScale));
                    graph_.DrawLine(pen, r4.Right + 5, r4.Top, r4.Right + 30, r4.Top);	// LINE
                    graph_.DrawLine(pen, r4.Right + 25 - 3, r4.Top + 3, r4.Right + 25 + 3, r4.Top - 3); // LINE
                    if (_shearConnectionsModel.Geometry.BoltRows > 2)
                    {
                        graph_.DrawLine(pen, r4.Right + 25, r4.Top + Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoomScale) + 4, r4.Right + 25, r4.Top - 4); // LINE
                        graph_.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoomScale));
                        graph_.DrawLine(pen, r4.Right + 5, r4.Top, r4.Right + 30, r4.Top); // LINE
                        graph_.DrawLine(pen, r4.Right + 25 - 3, r4.Top + 3, r4.Right + 25 + 3, r4.Top - 3); // LINE
                        graph_.ResetTransform();
                        // These labels come after ResetTransform, so their y values add the
                        // offsets explicitly. With edge 1.5, spacing 3 and zoomScale 11, the
                        // spacing label sits at r4.Top + 33 - 5.
                        graph_.DrawString(_shearConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 32, r4.Top + Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge + _shearConnectionsModel.Geometry.BoltVerticalSpacing / 2.0) * zoomScale) - 5);
                        graph_.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 32, r4.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * zoomScale) - 5);
                    }
                    else
                    {
                        // This label is drawn while the Graphics is still shifted down by
                        // ConnectorVerticalEdge. Subtracting half the edge therefore puts it at
                        // r4.Top plus half the edge on screen, midway along the dimension. The
                        // ResetTransform after the outer branches clears the shift.
                        graph_.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 32, r4.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * zoomScale) - 5);
                    }
                }
                else
                {
                    // This mirrors the raised case, measuring upward from the plate bottom with
                    // negative translations.
                    graph_.DrawLine(pen, r4.Right + 25, r4.Bottom - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomScale) - 4, r4.Right + 25, r4.Bottom + 4); // LINE
                    graph_.DrawLine(pen, r4.Right + 5, r4.Bottom, r4.Right + 30, r4.Bottom);	// LINE
                    graph_.DrawLine(pen, r4.Right + 25 - 3, r4.Bottom + 3, r4.Right + 25 + 3, r4.Bottom - 3); // LINE
                    graph_.TranslateTransform(0, -Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomScale));
                    graph_.DrawLine(pen, r4.Right + 5, r4.Bottom, r4.Right + 30, r4.Bottom);	// LINE
                    graph_.DrawLine(pen, r4.Right + 25 - 3, r4.Bottom + 3, r4.Right + 25 + 3, r4.Bottom - 3); // LINE
                    if (_shearConnectionsModel.Geometry.BoltRows > 2)
                    {
                        graph_.DrawLine(pen, r4.Right + 25, r4.Bottom - Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoomScale) - 4, r4.Right + 25, r4.Bottom + 4); // LINE
                        graph_.TranslateTransform(0, -Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoomScale));
                        graph_.DrawLine(pen, r4.Right + 5, r4.Bottom, r4.Right + 30, r4.Bottom); // LINE
                        graph_.DrawLine(pen, r4.Right + 25 - 3, r4.Bottom + 3, r4.Right + 25 + 3, r4.Bottom - 3); // LINE
                        graph_.ResetTransform();
                        graph_.DrawString(_shearConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 32, r4.Bottom - Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge + _shearConnectionsModel.Geometry.BoltVerticalSpacing / 2.0) * zoomScale) - 5);
                        graph_.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 32, r4.Bottom - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * zoomScale) - 5);
                    }
                    else
                    {
                        // The Graphics is still shifted up by ConnectorVerticalEdge here, so
                        // adding half the edge lands the label at r4.Bottom minus half the edge on
                        // screen, midway along the dimension.
                        graph_.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 32, r4.Bottom + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * zoomScale) - 5);
                    }
                }
            }
            else
            {
                // For W-W the dimension runs from the plate top to its mid-height. It is labelled
                // with half of ConnectorLengthWelded rather than the drawn pixel length.
                graph_.DrawLine(pen, r4.Right + 25, r4.Top + r4.Height / 2 + 4, r4.Right + 25, r4.Top - 4);	// LINE
                graph_.DrawLine(pen, r4.Right + 5, r4.Top, r4.Right + 30, r4.Top);	// LINE
                graph_.DrawLine(pen, r4.Right + 25 - 3, r4.Top + 3, r4.Right + 25 + 3, r4.Top - 3); // LINE
                graph_.DrawString((_shearConnectionsModel.Calculations.ConnectorLengthWelded / 2.0).ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 32, r4.Top + (r4.Height / 4) - 3);
            }
            // Clears the shift left by the edge-dimension branches that do not reset it
            // themselves.
            graph_.ResetTransform();
            // The horizontal edge dimension runs from the bolt center (r6.Right minus half a
            // diameter) to the plate's right edge. It goes below the plate when eccentricity is
            // zero or positive and above it otherwise, the plate end not used by the vertical edge
            // dimension.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL >= 0)
                {
                    // If the dimension 12 pixels below the plate would come within 15 pixels of
                    // the beam bottom, its lines and text all move 15 pixels lower.
                    if (r4.Bottom + 4 < r7.Bottom - 15)
                    {
                        graph_.DrawLine(pen, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale), r4.Bottom + 5, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale), r4.Bottom + 16);
                        graph_.DrawLine(pen, r4.Right, r4.Bottom + 5, r4.Right, r4.Bottom + 16);
                        graph_.DrawLine(pen, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale) - 4, r4.Bottom + 16 - 4, r4.Right + 4, r4.Bottom + 16 - 4);
                        graph_.DrawLine(pen, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale) - 3, r4.Bottom + 16 - 4 + 3, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale) + 3, r4.Bottom + 16 - 4 - 3);
                        graph_.DrawLine(pen, r4.Right - 3, r4.Bottom + 16 - 4 + 3, r4.Right + 3, r4.Bottom + 16 - 4 - 3);
                        graph_.DrawString(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 7, r4.Bottom + 4);
                    }
                    else
                    {
                        graph_.DrawLine(pen, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale), r4.Bottom + 5, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale), r4.Bottom + 16 + 15);
                        graph_.DrawLine(pen, r4.Right, r4.Bottom + 5, r4.Right, r4.Bottom + 16 + 15);
                        graph_.DrawLine(pen, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale) - 4, r4.Bottom + 16 + 15 - 4, r4.Right + 4, r4.Bottom + 16 + 15 - 4);
                        graph_.DrawLine(pen, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale) - 3, r4.Bottom + 16 + 15 - 4 + 3, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale) + 3, r4.Bottom + 16 + 15 - 4 - 3);
                        graph_.DrawLine(pen, r4.Right - 3, r4.Bottom + 16 + 15 - 4 + 3, r4.Right + 3, r4.Bottom + 16 + 15 - 4 - 3);
                        graph_.DrawString(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 7, r4.Bottom + 4 + 15);
                    }
                }
                else
                {
                    // Above the plate, the clearance is tested against the beam top. When there is
                    // no room, the dimension is placed relative to the beam, with its line at
                    // r7.Top - 12, instead of relative to the plate.
                    if (r4.Top - 16 > r7.Top + 5)
                    {
                        graph_.DrawLine(pen, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale), r4.Top - 5, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale), r4.Top - 16);
                        graph_.DrawLine(pen, r4.Right, r4.Top - 5, r4.Right, r4.Top - 16);
                        graph_.DrawLine(pen, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale) - 4, r4.Top - 16 + 4, r4.Right + 4, r4.Top - 16 + 4);
                        graph_.DrawLine(pen, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale) - 3, r4.Top - 16 + 4 + 3, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale) + 3, r4.Top - 16 + 4 - 3);
                        graph_.DrawLine(pen, r4.Right - 3, r4.Top - 16 + 4 + 3, r4.Right + 3, r4.Top - 16 + 4 - 3);
                        graph_.DrawString(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 7, r4.Top - 16);
                    }
                    else
                    {
                        graph_.DrawLine(pen, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale), r4.Top - 5, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale), r7.Top - 16);
                        graph_.DrawLine(pen, r4.Right, r4.Top - 5, r4.Right, r7.Top - 16);
                        graph_.DrawLine(pen, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale) - 4, r7.Top - 16 + 4, r4.Right + 4, r7.Top - 16 + 4);
                        graph_.DrawLine(pen, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale) - 3, r7.Top - 16 + 4 + 3, r6.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomScale) + 3, r7.Top - 16 + 4 - 3);
                        graph_.DrawLine(pen, r4.Right - 3, r7.Top - 16 + 4 + 3, r4.Right + 3, r7.Top - 16 + 4 - 3);
                        graph_.DrawString(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 7, r7.Top - 16);
                    }
                }
            }

            // The connector width dimension for bolted beam sides sits 22 pixels under the plate
            // and drops 15 pixels when it would crowd the beam bottom. Otherwise it is drawn 12
            // pixels below the beam, with the value centered under the plate.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                if (r4.Bottom + 14 < r7.Bottom - 15)
                {
                    graph_.DrawLine(pen, r4.Right, r4.Bottom + 5, r4.Right, r4.Bottom + 26);
                    graph_.DrawLine(pen, r4.Left - 4, r4.Bottom + 26 - 4, r4.Right + 4, r4.Bottom + 26 - 4);
                    graph_.DrawLine(pen, r4.Left - 3, r4.Bottom + 26 - 4 + 3, r4.Left + 3, r4.Bottom + 26 - 4 - 3);
                    graph_.DrawLine(pen, r4.Right - 3, r4.Bottom + 26 - 4 + 3, r4.Right + 3, r4.Bottom + 26 - 4 - 3);

                    graph_.DrawString(_shearConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 7, r4.Bottom + 14);
                }
                else
                {
                    graph_.DrawLine(pen, r4.Right, r4.Bottom + 5, r4.Right, r4.Bottom + 26 + 15);
                    graph_.DrawLine(pen, r4.Left - 4, r4.Bottom + 26 + 15 - 4, r4.Right + 4, r4.Bottom + 26 + 15 - 4);
                    graph_.DrawLine(pen, r4.Left - 3, r4.Bottom + 26 + 15 - 4 + 3, r4.Left + 3, r4.Bottom + 26 + 15 - 4 - 3);
                    graph_.DrawLine(pen, r4.Right - 3, r4.Bottom + 26 + 15 - 4 + 3, r4.Right + 3, r4.Bottom + 26 + 15 - 4 - 3);

                    graph_.DrawString(_shearConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Right + 7, r4.Bottom + 14 + 15);
                }
            }
            else
            {
                // Only the right extension line is drawn, starting 15 pixels below the plate. The
                // left end of the dimension is at r4.Left, the support face.
                graph_.DrawLine(pen, r4.Right, r4.Bottom + 15, r4.Right, r7.Bottom + 16);
                graph_.DrawLine(pen, r4.Left - 4, r7.Bottom + 16 - 4, r4.Right + 4, r7.Bottom + 16 - 4);
                graph_.DrawLine(pen, r4.Left - 3, r7.Bottom + 16 - 4 + 3, r4.Left + 3, r7.Bottom + 16 - 4 - 3);
                graph_.DrawLine(pen, r4.Right - 3, r7.Bottom + 16 - 4 + 3, r4.Right + 3, r7.Bottom + 16 - 4 - 3);

                graph_.DrawString(_shearConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r4.Left + r4.Width / 2, r7.Bottom + 16 - 4 + 2, format);
            }

            graph_.DrawLine(pen, r7.Left, r7.Top - 5, r7.Left, r7.Top - 16);
            graph_.DrawLine(pen, xPosition, r7.Top - 5, xPosition, r7.Top - 16);
            // The setback dimension runs from the support edge rSupport.Right to the beam end.
            graph_.DrawLine(pen, rSupport.Right - 6, r7.Top - 12, r7.Left + 4, r7.Top - 12);
            // Slashes mark both ends of the setback line, and the line runs a few pixels past each
            // slash.
            graph_.DrawLine(pen, rSupport.Right - 3, r7.Top - 12 + 3, rSupport.Right + 3, r7.Top - 12 - 3);
            graph_.DrawLine(pen, r7.Left - 3, r7.Top - 12 + 3, r7.Left + 3, r7.Top - 12 - 3);
            // The value is printed from the beam end, 28 pixels above the beam top, clear of the
            // dimension line at 12 pixels above.
            graph_.DrawString(_shearConnectionsModel.Geometry.BeamSetback.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, labelFont, Brushes.Black, r7.Left, r7.Top - 28);
            #endregion

            if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
            {
                // For a single plate the support-side weld is a red line along the plate's left
                // edge. It is clipped to the beam depth left after the copes that are cut.
                graph_.DrawLine(redPen, r4.Left + 2, Math.Min(r4.Bottom, r7.Bottom - (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y" ? r13.Height : 0)), r4.Left + 2, Math.Max(r4.Top, r7.Top + (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y" ? r12.Height : 0)));
            }
            // Beam-side welds for B-W and W-W. A vertical red line runs just right of the plate
            // edge, clipped to the uncoped beam depth. Top and bottom returns run left from the
            // plate edge by WeldBeamTop_a and WeldBeamBottom_b, at r4.Top - 1 and r4.Bottom + 2,
            // where the later leader arrows point.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-W" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-W")
            {
                graph_.DrawLine(redPen, r4.Right + 2, Math.Min(r4.Bottom + 2, r7.Bottom - (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y" ? r13.Height : 0)), r4.Right + 2, Math.Max(r4.Top - 2, r7.Top + (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y" ? r12.Height : 0)));
                graph_.DrawLine(redPen, r4.Right + 3, r4.Top - 1, r4.Right - Convert.ToInt16(_shearConnectionsModel.Geometry.WeldBeamTop_a * zoomScale), r4.Top - 1);
                graph_.DrawLine(redPen, r4.Right + 3, r4.Bottom + 2, r4.Right - Convert.ToInt16(_shearConnectionsModel.Geometry.WeldBeamBottom_b * zoomScale), r4.Bottom + 2);

                // The weld symbol for the vertical weld has an arrowhead near the plate edge, a
                // leader to a reference line, and a small triangle with the weld size. It goes
                // below the plate bottom for positive eccentricity, 10 pixels higher when
                // eccentricity is exactly 0, and above the plate top when eccentricity is
                // negative.
                if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL >= 0)
                {
                    // The -10 shift applies to the whole symbol and is cleared by the
                    // ResetTransform at the end of this branch.
                    if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL == 0) graph_.TranslateTransform(0, -10);
                    graph_.DrawLine(pen, r4.Right + 2, r4.Bottom - 20, r4.Right + 30, r4.Bottom + 5);
                    graph_.DrawLine(pen, r4.Right + 30, r4.Bottom + 5, r4.Right + 70, r4.Bottom + 5);
                    graph_.DrawLine(pen, r4.Right + 2, r4.Bottom - 20, r4.Right + 2 + 4, r4.Bottom - 20 + 7);
                    graph_.DrawLine(pen, r4.Right + 2, r4.Bottom - 20, r4.Right + 2 + 7, r4.Bottom - 20 + 3);
                    graph_.DrawLine(pen, r4.Right + 2 + 4, r4.Bottom - 20 + 6, r4.Right + 2 + 7, r4.Bottom - 20 + 3);
                    graph_.DrawLine(pen, r4.Right + 50, r4.Bottom + 5, r4.Right + 50, r4.Bottom + 15);
                    graph_.DrawLine(pen, r4.Right + 60, r4.Bottom + 5, r4.Right + 50, r4.Bottom + 15);
                    graph_.DrawString(_shearConnectionsModel.Materials.WeldSizeString, labelFont, Brushes.Black, r4.Right + 27, r4.Bottom + 5);
                    graph_.ResetTransform();
                }
                else
                {
                    graph_.DrawLine(pen, r4.Right + 2, r4.Top + 20, r4.Right + 30, r4.Top - 5);
                    graph_.DrawLine(pen, r4.Right + 30, r4.Top - 5, r4.Right + 70, r4.Top - 5);
                    graph_.DrawLine(pen, r4.Right + 2, r4.Top + 20, r4.Right + 2 + 4, r4.Top + 20 - 7);
                    graph_.DrawLine(pen, r4.Right + 2, r4.Top + 20, r4.Right + 2 + 7, r4.Top + 20 - 3);
                    graph_.DrawLine(pen, r4.Right + 2 + 4, r4.Top + 20 - 6, r4.Right + 2 + 7, r4.Top + 20 - 3);
                    graph_.DrawLine(pen, r4.Right + 50, r4.Top - 5, r4.Right + 50, r4.Top + 5);
                    graph_.DrawLine(pen, r4.Right + 60, r4.Top - 5, r4.Right + 50, r4.Top + 5);
                    graph_.DrawString(_shearConnectionsModel.Materials.WeldSizeString, labelFont, Brushes.Black, r4.Right + 27, r4.Top - 5);
                    graph_.ResetTransform();
                }

                // This symbol marks the bottom return. The (-17, 22) shift moves the arrowhead
                // from (r4.Right + 2, r4.Bottom - 20) to (r4.Right - 15, r4.Bottom + 2), onto the
                // bottom return. If the reference line at r4.Bottom + 47 would fall between 10
                // pixels above the web bottom and 3 pixels below the beam, the leader is
                // lengthened 20 pixels right and down.
                if (r4.Bottom + 25 + 22 < r8.Bottom - 10 || r4.Bottom + 25 + 22 > r7.Bottom + 3)
                {
                    graph_.TranslateTransform(-17, 22);
                    graph_.DrawLine(pen, r4.Right + 2, r4.Bottom - 20, r4.Right + 30 + 20, r4.Bottom + 5 + 20);
                    graph_.DrawLine(pen, r4.Right + 30 + 20, r4.Bottom + 5 + 20, r4.Right + 70 + 20, r4.Bottom + 5 + 20);
                    graph_.DrawLine(pen, r4.Right + 2, r4.Bottom - 20, r4.Right + 2 + 4, r4.Bottom - 20 + 7);
                    graph_.DrawLine(pen, r4.Right + 2, r4.Bottom - 20, r4.Right + 2 + 7, r4.Bottom - 20 + 3);
                    graph_.DrawLine(pen, r4.Right + 2 + 4, r4.Bottom - 20 + 6, r4.Right + 2 + 7, r4.Bottom - 20 + 3);
                    graph_.DrawLine(pen, r4.Right + 50 + 20, r4.Bottom + 5 + 20, r4.Right + 50 + 20, r4.Bottom + 15 + 20);
                    graph_.DrawLine(pen, r4.Right + 60 + 20, r4.Bottom + 5 + 20, r4.Right + 50 + 20, r4.Bottom + 15 + 20);
                    graph_.DrawString(_shearConnectionsModel.Materials.WeldSizeString, labelFont, Brushes.Black, r4.Right + 27 + 20, r4.Bottom + 5 + 20);
                    // The second label is the return length in one decimal, placed after the weld
                    // size.
                    graph_.DrawString(_shearConnectionsModel.Geometry.WeldBeamBottom_b.ToString("F1"), labelFont, Brushes.Black, r4.Right + 35 + 20 + 25, r4.Bottom + 5 + 20);
                }
                else
                {
                    graph_.TranslateTransform(-17, 22);
                    graph_.DrawLine(pen, r4.Right + 2, r4.Bottom - 20, r4.Right + 30 + 20 + 20, r4.Bottom + 5 + 20 + 20);
                    graph_.DrawLine(pen, r4.Right + 30 + 20 + 20, r4.Bottom + 5 + 20 + 20, r4.Right + 70 + 20 + 20, r4.Bottom + 5 + 20 + 20);
                    graph_.DrawLine(pen, r4.Right + 2, r4.Bottom - 20, r4.Right + 2 + 4, r4.Bottom - 20 + 7);
                    graph_.DrawLine(pen, r4.Right + 2, r4.Bottom - 20, r4.Right + 2 + 7, r4.Bottom - 20 + 3);
                    graph_.DrawLine(pen, r4.Right + 2 + 4, r4.Bottom - 20 + 6, r4.Right + 2 + 7, r4.Bottom - 20 + 3);
                    graph_.DrawLine(pen, r4.Right + 50 + 20 + 20, r4.Bottom + 5 + 20 + 20, r4.Right + 50 + 20 + 20, r4.Bottom + 15 + 20 + 20);
                    graph_.DrawLine(pen, r4.Right + 60 + 20 + 20, r4.Bottom + 5 + 20 + 20, r4.Right + 50 + 20 + 20, r4.Bottom + 15 + 20 + 20);
                    graph_.DrawString(_shearConnectionsModel.Materials.WeldSizeString, labelFont, Brushes.Black, r4.Right + 27 + 20 + 20, r4.Bottom + 5 + 20 + 20);
                    graph_.DrawString(_shearConnectionsModel.Geometry.WeldBeamBottom_b.ToString("F1"), labelFont, Brushes.Black, r4.Right + 35 + 20 + 25 + 20, r4.Bottom + 5 + 20 + 20);
                }
                graph_.ResetTransform();
                // The top return uses a (-17, 0) shift, which puts the arrowhead at (r4.Right -
                // 12, r4.Top - 2), beside the top return at r4.Top - 1. The reference line at
                // r4.Top - 35 moves 20 pixels further up and right when it would fall between 10
                // pixels above the beam top and 3 pixels below the web top.
                if (r4.Top - 35 < r7.Top - 10 || r4.Top - 35 > r8.Top + 3)
                {
                    graph_.TranslateTransform(-17, 0);
                    graph_.DrawLine(pen, r4.Right + 5, r4.Top - 2, r4.Right + 30 + 20, r4.Top - 5 - 30);
                    graph_.DrawLine(pen, r4.Right + 30 + 20, r4.Top - 5 - 30, r4.Right + 70 + 20, r4.Top - 5 - 30);
                    graph_.DrawLine(pen, r4.Right + 5, r4.Top - 2, r4.Right + 5 + 5, r4.Top - 2 - 6);
                    graph_.DrawLine(pen, r4.Right + 5, r4.Top - 2, r4.Right + 5 + 8, r4.Top - 2 - 3);
                    graph_.DrawLine(pen, r4.Right + 5 + 5, r4.Top - 2 - 6, r4.Right + 5 + 8, r4.Top - 2 - 3);
                    graph_.DrawLine(pen, r4.Right + 50 + 20, r4.Top - 5 - 30, r4.Right + 50 + 20, r4.Top - 5 - 30 + 10);
                    graph_.DrawLine(pen, r4.Right + 60 + 20, r4.Top - 5 - 30, r4.Right + 50 + 20, r4.Top - 5 - 30 + 10);
                    graph_.DrawString(_shearConnectionsModel.Materials.WeldSizeString, labelFont, Brushes.Black, r4.Right + 27 + 20, r4.Top - 5 - 30);
                    graph_.DrawString(_shearConnectionsModel.Geometry.WeldBeamTop_a.ToString("F1"), labelFont, Brushes.Black, r4.Right + 35 + 20 + 25, r4.Top - 5 - 30);
                    graph_.ResetTransform();
                }
                else
                {
                    graph_.TranslateTransform(-17, 0);
                    graph_.DrawLine(pen, r4.Right + 5, r4.Top - 2, r4.Right + 30 + 20 + 20, r4.Top - 5 - 30 - 20);
                    graph_.DrawLine(pen, r4.Right + 30 + 20 + 20, r4.Top - 5 - 30 - 20, r4.Right + 70 + 20 + 20, r4.Top - 5 - 30 - 20);
                    graph_.DrawLine(pen, r4.Right + 5, r4.Top - 2, r4.Right + 5 + 5, r4.Top - 2 - 6);
                    graph_.DrawLine(pen, r4.Right + 5, r4.Top - 2, r4.Right + 5 + 8, r4.Top - 2 - 3);
                    graph_.DrawLine(pen, r4.Right + 5 + 5, r4.Top - 2 - 6, r4.Right + 5 + 8, r4.Top - 2 - 3);
                    graph_.DrawLine(pen, r4.Right + 50 + 20 + 20, r4.Top - 5 - 30 - 20, r4.Right + 50 + 20 + 20, r4.Top - 5 - 30 - 20 + 10);
                    graph_.DrawLine(pen, r4.Right + 60 + 20 + 20, r4.Top - 5 - 30 - 20, r4.Right + 50 + 20 + 20, r4.Top - 5 - 30 - 20 + 10);
                    graph_.DrawString(_shearConnectionsModel.Materials.WeldSizeString, labelFont, Brushes.Black, r4.Right + 27 + 20 + 20, r4.Top - 5 - 30 - 20);
                    graph_.DrawString(_shearConnectionsModel.Geometry.WeldBeamTop_a.ToString("F1"), labelFont, Brushes.Black, r4.Right + 35 + 20 + 25 + 20, r4.Top - 5 - 30 - 20);
                    graph_.ResetTransform();
                }
            }
            // The image stays valid after its Graphics is disposed. The pens, fonts, format,
            // brushes and path are released here.
            graph_.Dispose();
            pen.Dispose();
            pen_.Dispose();
            redPen.Dispose();
            pen3.Dispose();
            yellowBrush.Dispose();
            emeraldGreenBrush.Dispose();
            redBrush.Dispose();
            labelFont.Dispose(); format.Dispose(); springGreenBrush.Dispose(); darkTurquoiseBrush.Dispose(); turquoiseBrush.Dispose(); whiteBrush.Dispose(); supportBeamPath.Dispose();
            // The caller receives the bitmap and is responsible for disposing it.
            return image;
        }
    }
}
