/*
 * Draws a 240-pixel-square elevation of an I-shaped beam section joined through a tee-shaped
 * connector to one of several support types, and returns it as a Bitmap the caller owns and must
 * dispose. Graph5a reads every size from the ShearConnectionsModel and converts it to pixels with
 * one scale factor fitted to the beam depth. It builds all rectangles first, then paints in a
 * fixed order: the support, the connector flange and stem, the beam, the bolts row by row, and
 * finally dimensions and weld symbols. The two letters of ConnectionCondition decide what appears.
 * A leading B draws flange bolt circles, a trailing B draws the bar through the stem and web, and
 * a leading W draws red welds on the flange edges. The Graphics transform carries offsets from one
 * step to the next, so every translation is undone or reset before later drawing treats
 * coordinates as absolute.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ShearConnectionsManager.Models;

namespace ShearConnectionsManager.Services
{
    public partial class GraphServices
    {

        /// <summary>
        /// currentDPI affects only the font sizes, never the geometry, so the drawing keeps its 240
        /// x 240 pixel size on any display. The model is only read here and is never changed.
        /// </summary>
        public Image Graph5a(ShearConnectionsModel _shearConnectionsModel, int currentDPI)
        {
            // Pixels per model length unit; every model dimension below is multiplied by this
            // before it is rounded to whole pixels.
            double scaleFactor;

            // The scale fits the beam depth to 120 px, half the canvas, but is capped at 14, then
            // enlarged by 1.1. With Depth 18: 120/18 = 6.67, which is below 14, so the scale is
            // 7.33 and the beam is drawn about 132 px tall. With Depth 6 the cap applies, giving
            // 14 x 1.1 = 15.4.
            if (_shearConnectionsModel.UnitsVariables.Units == "us")
            {
                scaleFactor = Math.Min(14, 120 / _shearConnectionsModel.Properties.Depth) * 1.1;
            }
            else
            {
                // Any Units value other than "us" takes this branch, where the cap is 14/2.54
                // (about 5.51, or 6.06 after the 1.1).
                scaleFactor = Math.Min((14 / 2.54), 120 / _shearConnectionsModel.Properties.Depth) * 1.1;
            }

            // The fixed 240 x 240 canvas makes (120, 120) its centre, which x and y below use as
            // the beam centreline.
            Image image = new Bitmap(240, 240, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(image);
            g.Clear(System.Drawing.Color.White);

            Pen outlinePen = new Pen(Color.Black, 1);
            Pen outlinePenBold = new Pen(Color.Black, 2);
            Pen redPen = new Pen(Color.Red, 2);
            Pen bluePen = new Pen(Color.Blue, 3);
            StringFormat formatFar = new StringFormat();
            formatFar.Alignment = StringAlignment.Far;
            StringFormat formatCenter = new StringFormat();
            formatCenter.Alignment = StringAlignment.Center;
            // Point sizes are divided by the DPI so the text keeps the same pixel height on any
            // display: 792/96 = 8.25 pt and 672/96 = 7 pt. Only font2 is used for text below.
            Font font = new Font("Microsoft Sans Serif", (float)(792d / currentDPI));
            Font font2 = new Font("Microsoft Sans Serif", (float)(672d / currentDPI));
            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush emeraldGreenBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush springGreenBrush = new SolidBrush(Color.SpringGreen);
            SolidBrush darkTurquoiseBrush = new SolidBrush(Color.DarkTurquoise);
            SolidBrush turquoiseBrush = new SolidBrush(Color.Turquoise);
            SolidBrush redBrush = new SolidBrush(Color.Red);
            SolidBrush whiteSmokeBrush = new SolidBrush(Color.WhiteSmoke);

            int x = 120;
            int y = 120;
            // Convert.ToInt16 rounds to the nearest integer, with ties going to even, and throws
            // OverflowException past ±32767. Very large scaled values therefore fail here rather
            // than being clipped. The -2 top and 250 * scaleFactor height let the member run past
            // the canvas edges.
            Rectangle r1 = new Rectangle(
                x - Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support / 2 * scaleFactor),
                -2,
                Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support * scaleFactor),
                Convert.ToInt16(250 * scaleFactor)
                );
            // The bounding box of the beam section: Bf wide and Depth tall, centred on (120, 120).
            // The I-shaped beamPath is built from its corners.
            Rectangle r2 = new Rectangle(
                x - Convert.ToInt16(_shearConnectionsModel.Properties.Bf / 2 * scaleFactor),
                y - Convert.ToInt16(_shearConnectionsModel.Properties.Depth / 2 * scaleFactor),
                Convert.ToInt16(_shearConnectionsModel.Properties.Bf * scaleFactor),
                Convert.ToInt16(_shearConnectionsModel.Properties.Depth * scaleFactor)
                );
            // The 300 px width runs past both sides of the 240 px canvas, so the support shows as
            // a full-width band. Its top lines up with the top of the supported beam, and it is
            // Depth_support tall.
            Rectangle r3 = new Rectangle(
                x - 150,
                y - Convert.ToInt16(_shearConnectionsModel.Properties.Depth / 2 * scaleFactor),
                300,
                Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * scaleFactor)
                );
            // The inner area of r3, inset by Tf_support at the top and bottom. Drawn lighter over
            // the darker r3, it leaves two dark flange strips showing.
            Rectangle r4 = new Rectangle(
                x - 150,
                y - Convert.ToInt16(_shearConnectionsModel.Properties.Depth / 2 * scaleFactor) + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor),
                300,
                Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * scaleFactor) - Convert.ToInt16(2 * _shearConnectionsModel.Properties.Tf_support * scaleFactor)
                );
            // A vertical band Depth_support wide, centred on x. r6 below is the same band inset by
            // Tf_support on each side, so the darker r5 shows only as two flange strips.
            Rectangle r5 = new Rectangle(
                x - Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support / 2 * scaleFactor),
                -2,
                Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * scaleFactor),
                Convert.ToInt16(250 * scaleFactor)
                );
            Rectangle r6 = new Rectangle(
                x - Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support / 2 * scaleFactor) + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor),
                -2,
                Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * scaleFactor) - Convert.ToInt16(2 * _shearConnectionsModel.Properties.Tf_support * scaleFactor),
                Convert.ToInt16(250 * scaleFactor)
                );
            // The connector flange. Its centre sits at x - Tw/2 - Tw_tee/2, on the axis of the
            // stem, which lies against the left face of the beam web. Vertically it is centred at
            // y - ConnectorEccToBeamCL x scale, so a positive eccentricity raises it. With length
            // 9, eccentricity 1 and scale 7.33, the top is 120 - 33 - 7 = 80 and the height is 66.
            Rectangle r7 = new Rectangle(
                x - Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_tee / 2 * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Properties.Bf_tee / 2 * scaleFactor),
                y - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorLength / 2 * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL * scaleFactor),
                Convert.ToInt16(_shearConnectionsModel.Properties.Bf_tee * scaleFactor),
                Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorLength * scaleFactor)
                );
            // The stem has width Tw_tee and ends at the left face of the web. It shares r7's top
            // and height, so every row offset measured from r7 also holds for r8.
            Rectangle r8 = new Rectangle(
                x - Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_tee * scaleFactor),
                r7.Top,
                Convert.ToInt16(_shearConnectionsModel.Properties.Tw_tee * scaleFactor),
                r7.Height
                );
            // The bounding square of the upper-left bolt: its centre is ConnectorHorizontalEdge in
            // from r7's left edge and ConnectorVerticalEdge down from its top. With edge 1.5,
            // diameter 0.75 and scale 7.33, this gives left = r7.Left + 11 - 3 and width 6 (5.5
            // rounds to even).
            Rectangle r9 = new Rectangle(
                r7.Left + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * scaleFactor),
                r7.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * scaleFactor),
                Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter * scaleFactor),
                Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter * scaleFactor)
                );
            // A horizontal bar through the stem and the beam web at the first bolt row. It is half
            // a bolt diameter tall and centred on the row, and it reaches 2 px past each side of
            // the combined thickness Tw + ConnectorThickness.
            Rectangle r10 = new Rectangle(
                r8.Left - 2,
                r7.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4 * scaleFactor),
                Convert.ToInt16((_shearConnectionsModel.Properties.Tw + _shearConnectionsModel.Calculations.ConnectorThickness) * scaleFactor) + 4,
                Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * scaleFactor)
                );

            Rectangle r13;

            // Any value other than "Short Face" sizes the HSS band from Ht_HSS_support. Like all
            // the other rectangles, r13 is computed even when the support type never draws it.
            if (_shearConnectionsModel.Geometry.ConnectingFace == "Short Face")
            {
                r13 = new Rectangle(
                x - Convert.ToInt16(_shearConnectionsModel.Properties.b_HSS_support / 2 * scaleFactor),
                -2,
                Convert.ToInt16(_shearConnectionsModel.Properties.b_HSS_support * scaleFactor),
                Convert.ToInt16(250 * scaleFactor)
                );
            }
            else
            {
                r13 = new Rectangle(
                    x - Convert.ToInt16(_shearConnectionsModel.Properties.Ht_HSS_support / 2 * scaleFactor),
                    -2,
                    Convert.ToInt16(_shearConnectionsModel.Properties.Ht_HSS_support * scaleFactor),
                    Convert.ToInt16(250 * scaleFactor)
                    );
            }

            // Twelve corners trace the I-section clockwise from the top-left corner: flanges Tf
            // thick and a web Tw wide centred on x. The thirteenth point repeats the start, so the
            // outline closes without a CloseSubpath flag. The type array needs exactly one entry
            // per point.
            GraphicsPath beamPath = new GraphicsPath(
                new Point[] {
                    new Point(r2.Left,r2.Top),
                    new Point(r2.Right,r2.Top),
                    new Point(r2.Right,r2.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf * scaleFactor)),
                    new Point(x + Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * scaleFactor),r2.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf * scaleFactor)),
                    new Point(x + Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * scaleFactor),r2.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf * scaleFactor)),
                    new Point(r2.Right,r2.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf * scaleFactor)),
                    new Point(r2.Right,r2.Bottom),
                    new Point(r2.Left,r2.Bottom),
                    new Point(r2.Left,r2.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf * scaleFactor)),
                    new Point(x - Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * scaleFactor),r2.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf * scaleFactor)),
                    new Point(x - Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * scaleFactor),r2.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf * scaleFactor)),
                    new Point(r2.Left,r2.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf * scaleFactor)),
                    new Point(r2.Left,r2.Top)
                },
                 new Byte[] {
                     (byte)PathPointType.Start,
                     (byte)PathPointType.Line,
                     (byte)PathPointType.Line,
                     (byte)PathPointType.Line,
                     (byte)PathPointType.Line,
                     (byte)PathPointType.Line,
                     (byte)PathPointType.Line,
                     (byte)PathPointType.Line,
                     (byte)PathPointType.Line,
                     (byte)PathPointType.Line,
                     (byte)PathPointType.Line,
                     (byte)PathPointType.Line,
                     (byte)PathPointType.Line
                }
                );

            // The support types compared here each draw a support behind everything else; any
            // other SupportType leaves the background white. HSS-Beam reuses the same r3/r4 band
            // as Beam-Web.
            if (_shearConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                g.FillRectangle(turquoiseBrush, r1);
                g.DrawRectangle(outlinePen, r1);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "Beam-Web")
            {
                g.FillRectangle(darkTurquoiseBrush, r3);
                g.FillRectangle(turquoiseBrush, r4);
                g.DrawRectangle(outlinePen, r3);
                g.DrawRectangle(outlinePen, r4);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "Column-Web")
            {
                g.FillRectangle(darkTurquoiseBrush, r5);
                g.FillRectangle(turquoiseBrush, r6);
                g.DrawRectangle(outlinePen, r5);
                g.DrawRectangle(outlinePen, r6);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "HSS-Column") 
            {
                g.FillRectangle(turquoiseBrush, r13);
                g.DrawRectangle(outlinePen, r13);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "HSS-Beam")
            {
                g.FillRectangle(darkTurquoiseBrush, r3);
                g.FillRectangle(turquoiseBrush, r4);
                g.DrawRectangle(outlinePen, r3);
                g.DrawRectangle(outlinePen, r4);
            }
            // The beam is filled after the connector, so wherever they overlap the beam covers the
            // flange and stem. The stem r8 is only outlined, so whatever lies beneath it shows
            // through.
            g.FillRectangle(yellowBrush, r7);
            g.DrawRectangle(outlinePen, r7);
            g.DrawRectangle(outlinePen, r8);
            g.FillPath(emeraldGreenBrush, beamPath);
            g.DrawPath(outlinePen, beamPath);



            // The first bolt is drawn at r9. Shifting by r7.Width - 2 x edge x scale mirrors it
            // about the flange centre: with width 44 and edge 11, the shift is 22 px, leaving the
            // second centre 11 px from the right edge. The opposite shift restores the origin so
            // row offsets stay vertical only.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                g.FillEllipse(redBrush, r9);
                g.DrawEllipse(outlinePen, r9);
                g.TranslateTransform(Convert.ToInt16(r7.Width - 2 * _shearConnectionsModel.Calculations.ConnectorHorizontalEdge * scaleFactor), 0);
                g.FillEllipse(redBrush, r9);
                g.DrawEllipse(outlinePen, r9);
                g.TranslateTransform(-Convert.ToInt16(r7.Width - 2 * _shearConnectionsModel.Calculations.ConnectorHorizontalEdge * scaleFactor), 0);
            }
            // The bar through the stem is drawn when the second letter is B ("B-B" or "W-B").
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                g.FillRectangle(redBrush, r10);
                g.DrawRectangle(outlinePen, r10);
            }
            // The transforms from here on stack: each row adds one BoltVerticalSpacing *
            // scaleFactor, because r9 and r10 stay fixed at the first row.
            g.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * scaleFactor));

            // Row two is drawn whatever BoltRows holds, so any count below 3 still shows two rows.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                g.FillEllipse(redBrush, r9);
                g.DrawEllipse(outlinePen, r9);
                g.TranslateTransform(Convert.ToInt16(r7.Width - 2 * _shearConnectionsModel.Calculations.ConnectorHorizontalEdge * scaleFactor), 0);
                g.FillEllipse(redBrush, r9);
                g.DrawEllipse(outlinePen, r9);
                g.TranslateTransform(-Convert.ToInt16(r7.Width - 2 * _shearConnectionsModel.Calculations.ConnectorHorizontalEdge * scaleFactor), 0);
            }
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                g.FillRectangle(redBrush, r10);
                g.DrawRectangle(outlinePen, r10);

            }
            // The loop adds rows three onward, one spacing per pass. With BoltRows 4 it runs for i
            // = 3 and 4, giving four rows in all.
            for (int i = 3; i < _shearConnectionsModel.Geometry.BoltRows + 1; i = i + 1)
            {
                g.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * scaleFactor));

                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    g.FillEllipse(redBrush, r9);
                    g.DrawEllipse(outlinePen, r9);
                    g.TranslateTransform(Convert.ToInt16(r7.Width - 2 * _shearConnectionsModel.Calculations.ConnectorHorizontalEdge * scaleFactor), 0);
                    g.FillEllipse(redBrush, r9);
                    g.DrawEllipse(outlinePen, r9);
                    g.TranslateTransform(-Convert.ToInt16(r7.Width - 2 * _shearConnectionsModel.Calculations.ConnectorHorizontalEdge * scaleFactor), 0);
                }
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    g.FillRectangle(redBrush, r10);
                    g.DrawRectangle(outlinePen, r10);

                }
            }


            // Removes the accumulated row offsets; all drawing from here to the dimension section
            // uses absolute coordinates.
            g.ResetTransform();
            outlinePen.DashStyle = DashStyle.Dash;
            // A dashed centreline at the beam's mid-depth, running 70 px left and 30 px right of
            // the section. A second dashed line at the connector's mid-height is added only when
            // the eccentricity is nonzero, because otherwise the two lines would coincide.
            g.DrawLine(outlinePen, r2.Left - 70, r2.Top + r2.Height / 2, r2.Right + 30, r2.Top + r2.Height / 2);
            if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL != 0)
            { g.DrawLine(outlinePen, r7.Left - 12, r7.Top + r7.Height / 2, r2.Right + 25 + 6, r7.Top + r7.Height / 2); }
            outlinePen.DashStyle = DashStyle.Solid;

            // With formatFar, the x coordinate is the right edge of the text, so both labels end
            // just left of the connector flange.
            g.DrawString("CL", font2, Brushes.Black, r7.Left - 20 - 10, y - 14, formatFar);
            g.DrawString(_shearConnectionsModel.Properties.BeamDesignation, font2, Brushes.Black, r7.Left - 5 - 10, y + 2, formatFar);


            // The eccentricity dimension sits 25 px right of the beam, running between the stem's
            // mid-height and y, with a slash tick at each end. The label is placed halfway:
            // eccentricity 1 at scale 7.33 gives text at y - 4 - 5.
            if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL > 0)
            {
                g.DrawLine(outlinePen, r2.Right + 25, r8.Top + r8.Height / 2 - 4, r2.Right + 25, y + 4);
                g.DrawLine(outlinePen, r2.Right + 25 - 3, r8.Top + r8.Height / 2 + 3, r2.Right + 25 + 3, r8.Top + r8.Height / 2 - 3);
                g.DrawLine(outlinePen, r2.Right + 25 - 3, y + 3, r2.Right + 25 + 3, y - 3);
                g.DrawString(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, r2.Right + 32, y - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL / 2 * scaleFactor) - 5);
            }
            else if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL < 0)
            {
                // Mirror of the positive case. Math.Abs keeps the printed value positive, while
                // the label's y still uses the signed value, so it lands below the centreline.
                g.DrawLine(outlinePen, r2.Right + 25, r8.Top + r8.Height / 2 + 4, r2.Right + 25, y - 4);
                g.DrawLine(outlinePen, r2.Right + 25 - 3, r8.Top + r8.Height / 2 + 3, r2.Right + 25 + 3, r8.Top + r8.Height / 2 - 3);
                g.DrawLine(outlinePen, r2.Right + 25 - 3, y + 3, r2.Right + 25 + 3, y - 3);
                g.DrawString(Math.Abs(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, r2.Right + 32, y - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL / 2 * scaleFactor) - 5);
            }

            // Vertical edge and spacing dimensions. They are measured from the stem top when the
            // connector sits at or above the beam centreline, and from its bottom otherwise. "W-W"
            // instead gets a single half-length dimension.
            if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
            {

                if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL >= 0)
                {

                    // Each extension line runs from 5 to 30 px right of the beam, and the
                    // dimension line extends 4 px past both ends.
                    g.DrawLine(outlinePen, r2.Right + 25, r8.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * scaleFactor) + 4, r2.Right + 25, r8.Top - 4);
                    g.DrawLine(outlinePen, r2.Right + 5, r8.Top, r2.Right + 30, r8.Top);
                    g.DrawLine(outlinePen, r2.Right + 25 - 3, r8.Top + 3, r2.Right + 25 + 3, r8.Top - 3);

                    // The translation is left active. Both the spacing branch and the single-label
                    // branch below depend on it.
                    g.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * scaleFactor));
                    g.DrawLine(outlinePen, r2.Right + 5, r8.Top, r2.Right + 30, r8.Top);
                    g.DrawLine(outlinePen, r2.Right + 25 - 3, r8.Top + 3, r2.Right + 25 + 3, r8.Top - 3);
                    // Spacing is dimensioned only when BoltRows exceeds 2; with exactly two rows
                    // only the edge distance is labelled.
                    if (_shearConnectionsModel.Geometry.BoltRows > 2)
                    {
                        g.DrawLine(outlinePen, r2.Right + 25, r8.Top + Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * scaleFactor) + 4, r2.Right + 25, r8.Top - 4);
                        g.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * scaleFactor));
                        g.DrawLine(outlinePen, r2.Right + 5, r8.Top, r2.Right + 30, r8.Top);
                        g.DrawLine(outlinePen, r2.Right + 25 - 3, r8.Top + 3, r2.Right + 25 + 3, r8.Top - 3);
                        // The reset comes before the labels, so their y values add the full edge
                        // offset, and half the spacing, from r8.Top themselves.
                        g.ResetTransform();

                        g.DrawString(_shearConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, r2.Right + 32, r8.Top + Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge + _shearConnectionsModel.Geometry.BoltVerticalSpacing / 2) * scaleFactor) - 5);
                        g.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, r2.Right + 32, r8.Top + Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge) / 2 * scaleFactor) - 5);
                    }
                    else
                    {
                        // This label is placed while the +edge translation is still active.
                        // Subtracting half the edge therefore puts the text at the midpoint of the
                        // edge distance, below r8.Top, not above it. The reset at the end of the
                        // W-W/non-W-W block clears it.
                        g.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, r2.Right + 32, r8.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * scaleFactor) - 5);
                    }
                }
                else
                {
                    // Mirror of the upper case, working from r8.Bottom with negative translations,
                    // for a connector sitting below the beam centreline.
                    g.DrawLine(outlinePen, r2.Right + 25, r8.Bottom - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * scaleFactor) - 4, r2.Right + 25, r8.Bottom + 4);
                    g.DrawLine(outlinePen, r2.Right + 5, r8.Bottom, r2.Right + 30, r8.Bottom);
                    g.DrawLine(outlinePen, r2.Right + 25 - 3, r8.Bottom + 3, r2.Right + 25 + 3, r8.Bottom - 3);
                    g.TranslateTransform(0, -Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * scaleFactor));
                    g.DrawLine(outlinePen, r2.Right + 5, r8.Bottom, r2.Right + 30, r8.Bottom);
                    g.DrawLine(outlinePen, r2.Right + 25 - 3, r8.Bottom + 3, r2.Right + 25 + 3, r8.Bottom - 3);
                    if (_shearConnectionsModel.Geometry.BoltRows > 2)
                    {
                        g.DrawLine(outlinePen, r2.Right + 25, r8.Bottom - Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * scaleFactor) - 4, r2.Right + 25, r8.Bottom + 4);
                        g.TranslateTransform(0, -Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * scaleFactor));
                        g.DrawLine(outlinePen, r2.Right + 5, r8.Bottom, r2.Right + 30, r8.Bottom);
                        g.DrawLine(outlinePen, r2.Right + 25 - 3, r8.Bottom + 3, r2.Right + 25 + 3, r8.Bottom - 3);
                        g.ResetTransform();

                        g.DrawString(_shearConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, r2.Right + 32, r8.Bottom - Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge + _shearConnectionsModel.Geometry.BoltVerticalSpacing / 2) * scaleFactor) - 5);
                        g.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, r2.Right + 32, r8.Bottom - Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge) / 2 * scaleFactor) - 5);
                    }
                    else
                    {
                        // The -edge translation is still active here, so adding half the edge
                        // brings the label back to the midpoint above r8.Bottom.
                        g.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, r2.Right + 32, r8.Bottom + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * scaleFactor) - 5);
                    }
                }
            }
            else
            {
                // The line spans from the stem top to half of r8's height, which comes from
                // ConnectorLength, while the text shows half of ConnectorLengthWelded.
                g.DrawLine(outlinePen, r2.Right + 25, r8.Top + r8.Height/2 + 4, r2.Right + 25, r8.Top - 4);
                g.DrawLine(outlinePen, r2.Right + 5, r8.Top, r2.Right + 30, r8.Top);
                g.DrawLine(outlinePen, r2.Right + 25 - 3, r8.Top + 3, r2.Right + 25 + 3, r8.Top - 3);
                g.DrawString((_shearConnectionsModel.Calculations.ConnectorLengthWelded / 2).ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, r2.Right + 32, r8.Top + r8.Height / 4 - 3);
            }
            // Clears whichever translation the chosen branch left behind.
            g.ResetTransform();

            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                // The horizontal edge dimension sits 12 px above the beam. Its right witness line
                // rises from the bolt centre (r9.Right minus half a diameter), and its left
                // witness line is the flange-edge line drawn next.
                g.DrawLine(outlinePen, r9.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * scaleFactor), r2.Top - 5, r9.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * scaleFactor), r2.Top - 16);
                g.DrawLine(outlinePen, r9.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * scaleFactor) + 4, r2.Top - 16 + 4, r7.Left - 4, r2.Top - 16 + 4);
                g.DrawLine(outlinePen, r9.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * scaleFactor) - 3, r2.Top - 16 + 4 + 3, r9.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * scaleFactor) + 3, r2.Top - 16 + 4 - 3);
                g.DrawLine(outlinePen, r7.Left - 3, r2.Top - 16 + 4 + 3, r7.Left + 3, r2.Top - 16 + 4 - 3);
                g.DrawString(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, r7.Left - 7, r2.Top - 20, formatFar);
            }

            // Flange-width dimension 22 px above the beam. The r7.Left and r7.Right witness lines
            // reach to 26 px above the beam, so the left one also serves the edge dimension.
            g.DrawLine(outlinePen, r7.Left, r2.Top - 5, r7.Left, r2.Top - 26);
            g.DrawLine(outlinePen, r7.Right, r2.Top - 5, r7.Right, r2.Top - 26);
            g.DrawLine(outlinePen, r7.Right + 4, r2.Top - 26 + 4, r7.Left - 4, r2.Top - 26 + 4);
            g.DrawLine(outlinePen, r7.Right - 3, r2.Top - 26 + 4 + 3, r7.Right + 3, r2.Top - 26 + 4 - 3);
            g.DrawLine(outlinePen, r7.Left - 3, r2.Top - 26 + 4 + 3, r7.Left + 3, r2.Top - 26 + 4 - 3);
            // When bolts are shown, the width label goes left of the flange at 30 px above the
            // beam, one step above the edge label at 20. Otherwise it is centred over the flange.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                g.DrawString(_shearConnectionsModel.Properties.Bf_tee.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, r7.Left - 7, r2.Top - 30, formatFar);
            }
            else
            {
                g.DrawString(_shearConnectionsModel.Properties.Bf_tee.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, r7.Left + r7.Width / 2, r2.Top - 26 - 10, formatCenter);
            }

            if (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-W")
            {
                // Welds along both vertical flange edges, pulled 1–3 px outward so the 2 px red
                // pen sits outside the black outline.
                g.DrawLine(redPen, r7.Left - 1, r7.Bottom + 2, r7.Left - 1, r7.Top - 2);
                // The top returns run 2 x WeldSize inward from each edge; the bottom returns run
                // WeldSupportBottom_k inward. These are the lengths printed next to the two
                // lower-right weld symbols.
                g.DrawLine(redPen, r7.Left - 2, r7.Top - 1, r7.Left + Convert.ToInt16(2 * _shearConnectionsModel.Calculations.WeldSize * scaleFactor), r7.Top - 1);
                g.DrawLine(redPen, r7.Left - 2, r7.Bottom + 2, r7.Left + Convert.ToInt16(_shearConnectionsModel.Geometry.WeldSupportBottom_k * scaleFactor), r7.Bottom + 2);

                g.DrawLine(redPen, r7.Right + 2, r7.Bottom + 2, r7.Right + 2, r7.Top - 2);
                g.DrawLine(redPen, r7.Right + 3, r7.Top - 1, r7.Right - Convert.ToInt16(2 * _shearConnectionsModel.Calculations.WeldSize * scaleFactor), r7.Top - 1);
                g.DrawLine(redPen, r7.Right + 3, r7.Bottom + 2, r7.Right - Convert.ToInt16(_shearConnectionsModel.Geometry.WeldSupportBottom_k * scaleFactor), r7.Bottom + 2);
                if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL <= 0)
                {
                    // A weld symbol with a three-stroke arrowhead pointing at the left weld 20 px
                    // above the flange bottom, a reference line, and a small triangle standing on
                    // it.
                    g.DrawLine(outlinePen, r7.Left - 2, r7.Bottom - 20, r7.Left - 25, r7.Bottom);
                    g.DrawLine(outlinePen, r7.Left - 25, r7.Bottom, r7.Left - 70, r7.Bottom);
                    g.DrawLine(outlinePen, r7.Left - 2, r7.Bottom - 20, r7.Left - 2 - 4, r7.Bottom - 20 + 7);
                    g.DrawLine(outlinePen, r7.Left - 2, r7.Bottom - 20, r7.Left - 2 - 7, r7.Bottom - 20 + 3);
                    g.DrawLine(outlinePen, r7.Left - 2 - 4, r7.Bottom - 20 + 6, r7.Left - 2 - 7, r7.Bottom - 20 + 3);
                    g.DrawLine(outlinePen, r7.Left - 45, r7.Bottom, r7.Left - 45, r7.Bottom + 10);
                    g.DrawLine(outlinePen, r7.Left - 35, r7.Bottom, r7.Left - 45, r7.Bottom + 10);
                    g.DrawString(_shearConnectionsModel.Materials.WeldSizeString, font2, Brushes.Black, r7.Left - 70, r7.Bottom);
                }
                else
                {
                    // The same shape as the top-left symbol, shifted 7 px left and 40 px down, so
                    // its arrow lands on the left weld about 38 px below the flange top.
                    g.TranslateTransform(-7, 40);
                    g.DrawLine(outlinePen, r7.Left + 5, r7.Top - 2, r7.Left - 15, r7.Top - 20);
                    g.DrawLine(outlinePen, r7.Left - 15, r7.Top - 20, r7.Left - 60, r7.Top - 20);
                    g.DrawLine(outlinePen, r7.Left + 5, r7.Top - 2, r7.Left + 5 - 4, r7.Top - 2 - 7);
                    g.DrawLine(outlinePen, r7.Left + 5, r7.Top - 2, r7.Left + 5 - 7, r7.Top - 2 - 4);
                    g.DrawLine(outlinePen, r7.Left + 5 - 4, r7.Top - 2 - 7, r7.Left + 5 - 7, r7.Top - 2 - 4);
                    g.DrawLine(outlinePen, r7.Left - 45 + 10, r7.Top - 20, r7.Left - 45 + 10, r7.Top - 20 + 10);
                    g.DrawLine(outlinePen, r7.Left - 35 + 10, r7.Top - 20, r7.Left - 45 + 10, r7.Top - 20 + 10);
                    g.DrawString(_shearConnectionsModel.Materials.WeldSizeString, font2, Brushes.Black, r7.Left - 70 + 10, r7.Top - 20 + 1);
                    g.ResetTransform();
                }
                // This offset moves the arrow tip to (r7.Left + 13, r7.Bottom + 2), onto the
                // bottom return line. Its second label gives that return's length,
                // WeldSupportBottom_k.
                g.TranslateTransform(15, 22);
                g.DrawLine(outlinePen, r7.Left - 2, r7.Bottom - 20, r7.Left - 30, r7.Bottom + 10);
                g.DrawLine(outlinePen, r7.Left - 30, r7.Bottom + 10, r7.Left - 80, r7.Bottom + 10);
                g.DrawLine(outlinePen, r7.Left - 2, r7.Bottom - 20, r7.Left - 2 - 4, r7.Bottom - 20 + 7);
                g.DrawLine(outlinePen, r7.Left - 2, r7.Bottom - 20, r7.Left - 2 - 7, r7.Bottom - 20 + 3);
                g.DrawLine(outlinePen, r7.Left - 2 - 4, r7.Bottom - 20 + 6, r7.Left - 2 - 7, r7.Bottom - 20 + 3);
                g.DrawLine(outlinePen, r7.Left - 45 - 10, r7.Bottom + 10, r7.Left - 45 - 10, r7.Bottom + 10 + 10);
                g.DrawLine(outlinePen, r7.Left - 35 - 10, r7.Bottom + 10, r7.Left - 45 - 10, r7.Bottom + 10 + 10);
                g.DrawString(_shearConnectionsModel.Materials.WeldSizeString, font2, Brushes.Black, r7.Left - 80, r7.Bottom + 10);
                g.DrawString(_shearConnectionsModel.Geometry.WeldSupportBottom_k.ToString("F1"), font2, Brushes.Black, r7.Left - 42, r7.Bottom + 10);

                g.ResetTransform();

                // Points at the top return near r7's top-left corner and labels its length, 2 x
                // WeldSize, with one decimal.
                g.DrawLine(outlinePen, r7.Left + 5, r7.Top - 2, r7.Left - 15, r7.Top - 20);
                g.DrawLine(outlinePen, r7.Left - 15, r7.Top - 20, r7.Left - 70, r7.Top - 20);
                g.DrawLine(outlinePen, r7.Left + 5, r7.Top - 2, r7.Left + 5 - 4, r7.Top - 2 - 7);
                g.DrawLine(outlinePen, r7.Left + 5, r7.Top - 2, r7.Left + 5 - 7, r7.Top - 2 - 4);
                g.DrawLine(outlinePen, r7.Left + 5 - 4, r7.Top - 2 - 7, r7.Left + 5 - 7, r7.Top - 2 - 4);
                g.DrawLine(outlinePen, r7.Left - 45, r7.Top - 20, r7.Left - 45, r7.Top - 20 + 10);
                g.DrawLine(outlinePen, r7.Left - 35, r7.Top - 20, r7.Left - 45, r7.Top - 20 + 10);
                g.DrawString(_shearConnectionsModel.Materials.WeldSizeString, font2, Brushes.Black, r7.Left - 70, r7.Top - 20 + 1);
                g.DrawString((2 * _shearConnectionsModel.Calculations.WeldSize).ToString("F1"), font2, Brushes.Black, r7.Left - 34, r7.Top - 20 + 1);
            }
            // Only the drawing objects created here are disposed. The Bitmap is returned open, so
            // the caller owns it.
            g.Dispose();
            outlinePen.Dispose();
            outlinePenBold.Dispose();
            redPen.Dispose();
            bluePen.Dispose();
            font.Dispose();
            yellowBrush.Dispose();
            emeraldGreenBrush.Dispose();
            redBrush.Dispose();
            font2.Dispose(); formatFar.Dispose(); formatCenter.Dispose(); springGreenBrush.Dispose(); darkTurquoiseBrush.Dispose(); turquoiseBrush.Dispose(); whiteSmokeBrush.Dispose(); beamPath.Dispose();
            return image;
        }
    }
}
