/*
 * Draws a 240 x 240 front-view picture of a single-plate connection into a new bitmap and returns
 * it: the support member chosen by SupportType at the back, the yellow plate beside the beam web,
 * the green I-shaped beam section, then weld lines and callout, bolt bars and dimension labels
 * according to ConnectionCondition. Every position comes from a model dimension times one zoom
 * factor around the canvas centre (120, 120), rounded to whole pixels. Repeated features such as
 * bolt rows and dimension ticks reuse one rectangle or coordinate under Graphics translations,
 * which add up until ResetTransform, so each translated block needs a reset before absolute
 * drawing resumes. Numeric labels show two decimals followed by the units string.
 */
using ShearConnectionsManager.Models;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ShearConnectionsManager.Services
{
    public partial class GraphServices
    {
        /// <summary>
        /// currentDPI only scales the two font sizes; all geometry is in bitmap pixels from zoom.
        /// The returned Bitmap is new on each call and is the one object not disposed here, so the
        /// caller owns it.
        /// </summary>
        public Image Graph5b(ShearConnectionsModel _shearConnectionsModel, int currentDPI)
        {
            // zoom is pixels per model length unit. It fits the beam depth into about 132 px (120
            // * 1.1) of the canvas, with a cap for shallow beams. Example, "us" with Depth = 18:
            // 120 / 18 = 6.667, below 14, so zoom = 7.333 and the beam is 132 px tall; Depth = 6
            // hits the cap, 14 * 1.1 = 15.4. Depth = 0 gives an infinite quotient, so Math.Min
            // falls back to the cap.
            var zoom = _shearConnectionsModel.UnitsVariables.Units == "us"
                            ? Math.Min(14.0, 120.0 / _shearConnectionsModel.Properties.Depth) * 1.1
                            : Math.Min(5.511811023622047, 120.0 / _shearConnectionsModel.Properties.Depth) * 1.1;

            // Fixed 240 x 240 canvas; CenterH and CenterV below are its midpoint, and the beam
            // section is centred on it.
            Image image1 = new Bitmap(240, 240, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(image1);
            g.Clear(Color.White);

            Pen blackPen = new Pen(Color.Black, 1f);
            Pen blackPenBold = new Pen(Color.Black, 2f);
            Pen redPen = new Pen(Color.Red, 2f);
            Pen bluePen = new Pen(Color.Blue, 3f);
            StringFormat formatFar = new StringFormat { Alignment = StringAlignment.Far };
            StringFormat formatCenter = new StringFormat { Alignment = StringAlignment.Center };
            // The point size is scaled by 72 / currentDPI: at 96 DPI it is 8.25.
            Font font1 = new Font("Microsoft Sans Serif", (float)(11 * 72.0 / currentDPI));
            // 672 / currentDPI is evaluated in doubles: 96 DPI gives 7, 120 DPI gives 5.6.
            Font font2 = new Font("Microsoft Sans Serif", (float)(672d / currentDPI));
            SolidBrush brushYellow = new SolidBrush(Color.Yellow);
            SolidBrush brushEmeraldGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush brushDarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush brushTurquoise = new SolidBrush(Color.Turquoise);
            SolidBrush brushRed = new SolidBrush(Color.Red);

            // Drawing
            int CenterH = 120;
            int CenterV = 120;
            // Every Convert.ToInt16 below rounds to the nearest whole pixel, with halves going to
            // the even value, and throws OverflowException outside the Int16 range. Each term is
            // rounded on its own, so a sum of rounded pieces can differ by a pixel from the
            // rounded total. The column rectangles start at y = -2 with a height of 250 * zoom,
            // which runs past the canvas bottom so the column looks continuous.
            Rectangle recSuppColFlange = new Rectangle(CenterH - Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support / 2 * zoom), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support * zoom), Convert.ToInt16(250 * zoom));
            // Beam section box centred on (120, 120), Bf wide and Depth tall; the I-shape path
            // below is built from its corners.
            Rectangle recBeam = new Rectangle(CenterH - Convert.ToInt16(_shearConnectionsModel.Properties.Bf / 2 * zoom), CenterV - Convert.ToInt16(_shearConnectionsModel.Properties.Depth / 2 * zoom), Convert.ToInt16(_shearConnectionsModel.Properties.Bf * zoom), Convert.ToInt16(_shearConnectionsModel.Properties.Depth * zoom));
            // The supporting beam spans x = -30 to 270, wider than the canvas, with its top
            // aligned to the supported beam's top edge and its height taken from Depth_support.
            Rectangle recSuppBeam = new Rectangle(CenterH - 150, CenterV - Convert.ToInt16(_shearConnectionsModel.Properties.Depth / 2 * zoom), 300, Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * zoom));
            // This is the inner band between the flanges of the supporting member: Tf_support in
            // from the top and from the bottom. Filled over recSuppBeam, it leaves the
            // flanges in the darker colour.
            Rectangle recSuppBeamWeb = new Rectangle(CenterH - 150, CenterV - Convert.ToInt16(_shearConnectionsModel.Properties.Depth / 2 * zoom) + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * zoom), 300, Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * zoom) - Convert.ToInt16(2 * _shearConnectionsModel.Properties.Tf_support * zoom));
            // Column seen across its depth: Depth_support wide, centred horizontally.
            Rectangle recSuppCol = new Rectangle(CenterH - Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support / 2 * zoom), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * zoom), Convert.ToInt16(250 * zoom));
            // Inner band Tf_support in from each side of recSuppCol; painted over it, it leaves
            // the two flanges in the darker colour.
            Rectangle recSuppColWeb = new Rectangle((CenterH - Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support / 2 * zoom) + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * zoom)), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * zoom) - Convert.ToInt16(2 * _shearConnectionsModel.Properties.Tf_support * zoom), Convert.ToInt16(250 * zoom));
            // The plate's right face sits 2 px left of the beam web's left face. Vertically it is
            // centred on CenterV and then moved up by ConnectorEccToBeamCL, since screen y grows
            // downward, so a positive eccentricity raises the plate. Example with zoom 7.333,
            // ConnectorLength 9 and eccentricity 1: Top = 120 - 33 - 7 = 80 and the height is 66.
            Rectangle recPlate = new Rectangle(CenterH - Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * zoom) - Convert.ToInt16(_shearConnectionsModel.Geometry.PlateThickness * zoom) - 2, CenterV - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorLength / 2 * zoom) - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL * zoom), Convert.ToInt16(_shearConnectionsModel.Geometry.PlateThickness * zoom), Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorLength * zoom));
            // One bolt drawn as a bar seen from the side: it starts 2 px left of the plate, spans
            // (Tw + ConnectorThickness) * zoom + 4 px across, and is half a BoltDiameter tall,
            // centred on the first bolt row ConnectorVerticalEdge below the plate top. Later rows
            // reuse this rectangle under a translate transform.
            Rectangle recBolt = new Rectangle(recPlate.Left - 2, (recPlate.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoom) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4 * zoom)), Convert.ToInt16((_shearConnectionsModel.Properties.Tw + _shearConnectionsModel.Calculations.ConnectorThickness) * zoom) + 4, Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * zoom));
            Rectangle recSuppHSSCol;
            // Exact string match: "Short Face" uses b_HSS_support for the visible width; any other
            // value, null included, uses Ht_HSS_support.
            if (_shearConnectionsModel.Geometry.ConnectingFace == "Short Face")
                recSuppHSSCol = new Rectangle(CenterH - Convert.ToInt16(_shearConnectionsModel.Properties.b_HSS_support / 2 * zoom), -2, Convert.ToInt16(_shearConnectionsModel.Properties.b_HSS_support * zoom), Convert.ToInt16(250 * zoom));
            else
                recSuppHSSCol = new Rectangle(CenterH - Convert.ToInt16(_shearConnectionsModel.Properties.Ht_HSS_support / 2 * zoom), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Ht_HSS_support * zoom), Convert.ToInt16(250 * zoom));

            // One point type per vertex of beamPath: a Start followed by twelve Line entries for
            // its thirteen points. Adding or removing a vertex needs the same change here.
            byte[] aTypes =
                {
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
                   (byte)PathPointType.Line,
                };
            // Outline of the I-shaped section, clockwise from the top-left corner: across the top
            // flange, down the right side of the web between the flanges, around the bottom
            // flange, and up the left side of the web back to the start. Flange depth is Tf and
            // web width Tw, both centred on CenterH.
            GraphicsPath beamPath = new GraphicsPath(
                new Point[] {
                               new Point(recBeam.Left, recBeam.Top),
                               new Point(recBeam.Right, recBeam.Top),
                               new Point(recBeam.Right, recBeam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf * zoom)),
                               new Point(CenterH + Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * zoom), recBeam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf*zoom)),
                               new Point(CenterH + Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * zoom), recBeam.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf*zoom)),
                               new Point(recBeam.Right, recBeam.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf * zoom)),
                               new Point(recBeam.Right, recBeam.Bottom),
                               new Point(recBeam.Left, recBeam.Bottom),
                               new Point(recBeam.Left, recBeam.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf * zoom)),
                               new Point(CenterH - Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * zoom), recBeam.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf*zoom)),
                               new Point(CenterH - Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * zoom), recBeam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf*zoom)),
                               new Point(recBeam.Left, recBeam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf * zoom)),
                               new Point(recBeam.Left, recBeam.Top),},
                aTypes);

            // The support is painted first so the plate and beam cover it. Each SupportType is an
            // exact string match, and any other value draws no support. The two beam cases and
            // "Column-Web" paint the darker outer rectangle before the lighter inner band so the
            // flanges stay dark.
            if (_shearConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                g.FillRectangle(brushTurquoise, recSuppColFlange);
                g.DrawRectangle(blackPen, recSuppColFlange);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "Beam-Web")
            {
                g.FillRectangle(brushDarkTurquoise, recSuppBeam);
                g.FillRectangle(brushTurquoise, recSuppBeamWeb);
                g.DrawRectangle(blackPen, recSuppBeam);
                g.DrawRectangle(blackPen, recSuppBeamWeb);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "Column-Web")
            {
                g.FillRectangle(brushDarkTurquoise, recSuppCol);
                g.FillRectangle(brushTurquoise, recSuppColWeb);
                g.DrawRectangle(blackPen, recSuppCol);
                g.DrawRectangle(blackPen, recSuppColWeb);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "HSS-Column")
            {
                g.FillRectangle(brushTurquoise, recSuppHSSCol);
                g.DrawRectangle(blackPen, recSuppHSSCol);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "HSS-Beam")
            {
                g.FillRectangle(brushDarkTurquoise, recSuppBeam);
                g.FillRectangle(brushTurquoise, recSuppBeamWeb);
                g.DrawRectangle(blackPen, recSuppBeam);
                g.DrawRectangle(blackPen, recSuppBeamWeb);
            }
            // The beam path is painted after the plate, so where the plate reaches into the flange
            // zones the flanges cover it; the gap left of the web between the flanges is outside
            // the path, so the plate shows there.
            g.FillRectangle(brushYellow, recPlate);
            g.DrawRectangle(blackPen, recPlate);
            g.FillPath(brushEmeraldGreen, beamPath);
            g.DrawPath(blackPen, beamPath);

            // For "W-B" and "W-W", red lines run along both vertical faces of the plate, followed
            // by a callout labelled with WeldSizeString.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-W")
            {
                g.DrawLine(redPen, recPlate.Left - 1, recPlate.Bottom, recPlate.Left - 1, recPlate.Top);
                g.DrawLine(redPen, recPlate.Right + 2, recPlate.Bottom, recPlate.Right + 2, recPlate.Top);

                // With zero or negative eccentricity the leader starts 20 px above the plate's
                // bottom-left corner, slopes 28 px out to the left down to the bottom edge, and
                // runs on to 80 px left of the plate; the label sits under that line.
                if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL <= 0)
                {
                    g.DrawLine(blackPen, recPlate.Left - 2, recPlate.Bottom - 20, recPlate.Left - 30, recPlate.Bottom);
                    g.DrawLine(blackPen, recPlate.Left - 30, recPlate.Bottom, recPlate.Left - 80, recPlate.Bottom);

                    // Arrowhead at the leader tip: two short strokes and a closing edge form a
                    // small triangle.
                    g.DrawLine(blackPen, recPlate.Left - 2, recPlate.Bottom - 20, recPlate.Left - 2 - 4, recPlate.Bottom - 20 + 7);
                    g.DrawLine(blackPen, recPlate.Left - 2, recPlate.Bottom - 20, recPlate.Left - 2 - 7, recPlate.Bottom - 20 + 3);
                    g.DrawLine(blackPen, recPlate.Left - 2 - 4, recPlate.Bottom - 20 + 6, recPlate.Left - 2 - 7, recPlate.Bottom - 20 + 3);

                    // A triangle below and one above the reference line, between 45 and 55 px left
                    // of the plate.
                    g.DrawLine(blackPen, recPlate.Left - 45 - 10, recPlate.Bottom, recPlate.Left - 45 - 10, recPlate.Bottom + 10);
                    g.DrawLine(blackPen, recPlate.Left - 35 - 10, recPlate.Bottom, recPlate.Left - 45 - 10, recPlate.Bottom + 10);
                    g.DrawLine(blackPen, recPlate.Left - 45 - 10, recPlate.Bottom, recPlate.Left - 45 - 10, recPlate.Bottom - 10);
                    g.DrawLine(blackPen, recPlate.Left - 35 - 10, recPlate.Bottom, recPlate.Left - 45 - 10, recPlate.Bottom - 10);
                    // The label starts 80 px left of the plate, with its top on the reference
                    // line.
                    g.DrawString(_shearConnectionsModel.Materials.WeldSizeString, font2, Brushes.Black, recPlate.Left - 70 - 10, recPlate.Bottom);
                }
                else
                {
                    // Positive eccentricity measures from the plate top instead. The whole callout
                    // is shifted 7 px left and 30 px down by a transform, so the ResetTransform at
                    // the end of this branch is needed: the bolt translations below assume they
                    // start from identity.
                    g.TranslateTransform(-7, 30);
                    g.DrawLine(blackPen, recPlate.Left + 5, recPlate.Top - 2, recPlate.Left - 15 - 10, recPlate.Top - 20);
                    g.DrawLine(blackPen, recPlate.Left - 15 - 10, recPlate.Top - 20, recPlate.Left - 70, recPlate.Top - 20);

                    g.DrawLine(blackPen, recPlate.Left + 5, recPlate.Top - 2, recPlate.Left + 5 - 5, recPlate.Top - 2 - 5);
                    g.DrawLine(blackPen, recPlate.Left + 5, recPlate.Top - 2, recPlate.Left + 5 - 7, recPlate.Top - 2 - 2);
                    g.DrawLine(blackPen, recPlate.Left + 5 - 5, recPlate.Top - 2 - 5, recPlate.Left + 5 - 7, recPlate.Top - 2 - 2);
                    g.DrawLine(blackPen, recPlate.Left - 45, recPlate.Top - 20, recPlate.Left - 45, recPlate.Top - 20 + 10);
                    g.DrawLine(blackPen, recPlate.Left - 35, recPlate.Top - 20, recPlate.Left - 45, recPlate.Top - 20 + 10);
                    g.DrawLine(blackPen, recPlate.Left - 45, recPlate.Top - 20, recPlate.Left - 45, recPlate.Top - 20 - 10);
                    g.DrawLine(blackPen, recPlate.Left - 35, recPlate.Top - 20, recPlate.Left - 45, recPlate.Top - 20 - 10);
                    g.DrawString(_shearConnectionsModel.Materials.WeldSizeString, font2, Brushes.Black, recPlate.Left - 70, recPlate.Top - 20 + 1);

                    g.ResetTransform();
                }
            }

            // Bolted conditions ("B-B", "W-B") draw the first bolt row at recBolt's own position.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                g.FillRectangle(brushRed, recBolt);
                g.DrawRectangle(blackPen, recBolt);
            }
            // The translation runs for every condition and only the drawing is gated. Each
            // TranslateTransform adds to the one before, so recBolt lands on the next row down.
            g.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoom));

            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                g.FillRectangle(brushRed, recBolt);
                g.DrawRectangle(blackPen, recBolt);
            }

            // Rows 3 through BoltRows, each pass adding one more BoltVerticalSpacing. Example,
            // BoltRows = 4: i = 3 and 4, placing bars 2 and 3 spacings below the first row. Each
            // step is the same rounded spacing, so row n sits (n - 1) rounded spacings down.
            for (int i = 3; i < _shearConnectionsModel.Geometry.BoltRows + 1; i++)
            {
                g.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoom));
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    g.FillRectangle(brushRed, recBolt);
                    g.DrawRectangle(blackPen, recBolt);
                }
            }
            // Clears the accumulated bolt offsets before the centrelines, which use absolute
            // coordinates.
            g.ResetTransform();
            // blackPen is shared. Dash is switched on only for the centrelines and must be set back
            // to Solid before the dimension lines that follow.
            blackPen.DashStyle = DashStyle.Dash;
            // Beam centreline at the beam's mid-height, from 70 px left of the beam to 30 px past
            // it.
            g.DrawLine(blackPen, recBeam.Left - 70, recBeam.Top + (recBeam.Height / 2), recBeam.Right + 30, recBeam.Top + (recBeam.Height / 2));
            // The plate centreline is drawn only when the plate is offset, since at zero
            // eccentricity it would fall on the beam centreline.
            if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL != 0)
                g.DrawLine(blackPen, recPlate.Left - 12, recPlate.Top + recPlate.Height / 2, recBeam.Right + 25 + 6, recPlate.Top + recPlate.Height / 2);

            blackPen.DashStyle = DashStyle.Solid;
            // Labels to the left of the beam, right-aligned: "CL" just above the centreline and
            // the beam designation just below it.
            g.DrawString("CL", font2, Brushes.Black, recBeam.Left - 20 - 10, CenterV - 14, formatFar);
            g.DrawString(_shearConnectionsModel.Properties.BeamDesignation, font2, Brushes.Black, recBeam.Left - 5 - 10, CenterV + 2, formatFar);

            // Eccentricity dimension at x = recBeam.Right + 25, between the plate centre and
            // CenterV, overshooting each by 4 px, with 45-degree strokes as terminators. The label
            // sits midway: with eccentricity 2 and zoom 7.333, 2 / 2 * 7.333 rounds to 7, so y =
            // 120 - 7 - 5 = 108.
            if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL > 0)
            {
                g.DrawLine(blackPen, recBeam.Right + 25, recPlate.Top + recPlate.Height / 2 - 4, recBeam.Right + 25, CenterV + 4);
                g.DrawLine(blackPen, recBeam.Right + 25 - 3, recPlate.Top + recPlate.Height / 2 + 3, recBeam.Right + 25 + 3, recPlate.Top + recPlate.Height / 2 - 3);
                g.DrawLine(blackPen, recBeam.Right + 25 - 3, CenterV + 3, recBeam.Right + 25 + 3, CenterV - 3);
                g.DrawString(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, recBeam.Right + 32, CenterV - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL / 2 * zoom) - 5);
            }
            else if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL < 0)
            {
                // Same layout for a plate moved down. The label shows the absolute value, and
                // subtracting a negative half-offset moves the label below CenterV.
                g.DrawLine(blackPen, recBeam.Right + 25, recPlate.Top + recPlate.Height / 2 + 4, recBeam.Right + 25, CenterV - 4);
                g.DrawLine(blackPen, recBeam.Right + 25 - 3, recPlate.Top + recPlate.Height / 2 + 3, recBeam.Right + 25 + 3, recPlate.Top + recPlate.Height / 2 - 3);
                g.DrawLine(blackPen, recBeam.Right + 25 - 3, CenterV + 3, recBeam.Right + 25 + 3, CenterV - 3);
                g.DrawString(Math.Abs(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, recBeam.Right + 32, CenterV - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL / 2 * zoom) - 5);
            }

            // Edge and spacing dimensions share the x = recBeam.Right + 25 column with the
            // eccentricity dimension but start from the other plate end: the top when eccentricity
            // is zero or positive, the bottom when it is negative.
            if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
            {
                if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL >= 0)
                {
                    // Dimension line from the plate top down to the first bolt row, 4 px past each
                    // end, then the extension line and tick at the plate top.
                    g.DrawLine(blackPen, recBeam.Right + 25, recPlate.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoom) + 4, recBeam.Right + 25, recPlate.Top - 4);
                    g.DrawLine(blackPen, recBeam.Right + 5, recPlate.Top, recBeam.Right + 30, recPlate.Top);
                    g.DrawLine(blackPen, recBeam.Right + 25 - 3, recPlate.Top + 3, recBeam.Right + 25 + 3, recPlate.Top - 3);
                    // Shifts down to the first bolt row so the same recPlate.Top coordinates draw
                    // that row's extension line and tick.
                    g.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoom));
                    g.DrawLine(blackPen, recBeam.Right + 5, recPlate.Top, recBeam.Right + 30, recPlate.Top);
                    g.DrawLine(blackPen, recBeam.Right + 25 - 3, recPlate.Top + 3, recBeam.Right + 25 + 3, recPlate.Top - 3);
                    // The first spacing is dimensioned only with three or more rows, under a
                    // second shift; the reset then lets both labels use plate coordinates, midway
                    // between rows 1 and 2 and midway between the plate top and row 1. With two
                    // rows or fewer, the edge shift is still active at the label, so "Top minus
                    // half the edge distance" lands half an edge distance below the top.
                    if (_shearConnectionsModel.Geometry.BoltRows > 2)
                    {
                        g.DrawLine(blackPen, recBeam.Right + 25, recPlate.Top + Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoom) + 4, recBeam.Right + 25, recPlate.Top - 4);
                        g.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoom));
                        g.DrawLine(blackPen, recBeam.Right + 5, recPlate.Top, recBeam.Right + 30, recPlate.Top);
                        g.DrawLine(blackPen, recBeam.Right + 25 - 3, recPlate.Top + 3, recBeam.Right + 25 + 3, recPlate.Top - 3);
                        g.ResetTransform();
                        g.DrawString(_shearConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, recBeam.Right + 32, (recPlate.Top) + Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge + _shearConnectionsModel.Geometry.BoltVerticalSpacing / 2) * zoom) - 5);
                        g.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, recBeam.Right + 32, (recPlate.Top) + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * zoom) - 5);
                    }
                    else
                        g.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, recBeam.Right + 32, (recPlate.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * zoom) - 5));
                }
                else
                {
                    // Mirror image of the branch above: measured up from the plate bottom by
                    // ConnectorVerticalEdge, with negative translations.
                    g.DrawLine(blackPen, recBeam.Right + 25, recPlate.Bottom - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoom) - 4, recBeam.Right + 25, recPlate.Bottom + 4);
                    g.DrawLine(blackPen, recBeam.Right + 5, recPlate.Bottom, recBeam.Right + 30, recPlate.Bottom);
                    g.DrawLine(blackPen, recBeam.Right + 25 - 3, recPlate.Bottom + 3, recBeam.Right + 25 + 3, recPlate.Bottom - 3);
                    g.TranslateTransform(0, -Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoom));
                    g.DrawLine(blackPen, recBeam.Right + 5, recPlate.Bottom, recBeam.Right + 30, recPlate.Bottom);
                    g.DrawLine(blackPen, recBeam.Right + 25 - 3, recPlate.Bottom + 3, recBeam.Right + 25 + 3, recPlate.Bottom - 3);
                    // Same as above with the signs flipped. With two rows or fewer the upward
                    // shift is still active, so the label's "Bottom plus half the edge distance"
                    // ends up half an edge distance above the plate bottom.
                    if (_shearConnectionsModel.Geometry.BoltRows > 2)
                    {
                        g.DrawLine(blackPen, recBeam.Right + 25, recPlate.Bottom - Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoom) - 4, recBeam.Right + 25, recPlate.Bottom + 4);
                        g.TranslateTransform(0, -Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoom));
                        g.DrawLine(blackPen, recBeam.Right + 5, recPlate.Bottom, recBeam.Right + 30, recPlate.Bottom);
                        g.DrawLine(blackPen, recBeam.Right + 25 - 3, recPlate.Bottom + 3, recBeam.Right + 25 + 3, recPlate.Bottom - 3);
                        g.ResetTransform();
                        g.DrawString(_shearConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, recBeam.Right + 32, (recPlate.Bottom) - Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge + _shearConnectionsModel.Geometry.BoltVerticalSpacing / 2) * zoom) - 5);
                        g.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, recBeam.Right + 32, (recPlate.Bottom) - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * zoom) - 5);
                    }
                    else
                        g.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, recBeam.Right + 32, (recPlate.Bottom + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2 * zoom) - 5));
                }
            }
            else
            {
                // Welded-only plates get one dimension from the plate top to its mid-height,
                // labelled with half of ConnectorLengthWelded. The label sits a quarter of the
                // plate height down, and Height / 4 is integer division.
                g.DrawLine(blackPen, recBeam.Right + 25, recPlate.Top + recPlate.Height / 2 + 4, recBeam.Right + 25, recPlate.Top - 4);
                g.DrawLine(blackPen, recBeam.Right + 5, recPlate.Top, recBeam.Right + 30, recPlate.Top);
                g.DrawLine(blackPen, recBeam.Right + 25 - 3, recPlate.Top + 3, recBeam.Right + 25 + 3, recPlate.Top - 3);
                g.DrawString((_shearConnectionsModel.Calculations.ConnectorLengthWelded / 2).ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, recBeam.Right + 32, (float)(recPlate.Top + recPlate.Height / 4 - 3));
            }

            // The branches for two rows or fewer leave their edge translation in place, so this
            // reset is needed; the drawing below uses absolute coordinates.
            g.ResetTransform();
            // Bolted-to-beam conditions ("B-B", "W-B") also get the horizontal edge distance above
            // the beam: from the bolt centre (recBolt.Right minus half a diameter) to the plate
            // left face. It is right-aligned to end 7 px left of the plate.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                g.DrawLine(blackPen, recBolt.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * zoom), recBeam.Top - 5, recBolt.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * zoom), recBeam.Top - 16);
                g.DrawLine(blackPen, recBolt.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * zoom) + 4, recBeam.Top - 16 + 4, recPlate.Left - 4, recBeam.Top - 16 + 4);
                g.DrawLine(blackPen, recBolt.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * zoom) - 3, recBeam.Top - 16 + 4 + 3, recBolt.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * zoom) + 3, recBeam.Top - 16 + 4 - 3);
                g.DrawLine(blackPen, recPlate.Left - 3, recBeam.Top - 16 + 4 + 3, recPlate.Left + 3, recBeam.Top - 16 + 4 - 3);
                g.DrawString(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, (recPlate.Left - 7), (recBeam.Top - 20), formatFar);
            }

            // Plate thickness dimension above the beam for every condition. Extension lines at
            // both plate faces run from 5 to 26 px above the beam top, and the dimension line is
            // 22 px above it with a 4 px overshoot and a tick at each face.
            g.DrawLine(blackPen, recPlate.Left, recBeam.Top - 5, recPlate.Left, recBeam.Top - 26);
            g.DrawLine(blackPen, recPlate.Right, recBeam.Top - 5, recPlate.Right, recBeam.Top - 26);
            g.DrawLine(blackPen, recPlate.Right + 4, recBeam.Top - 26 + 4, recPlate.Left - 4, recBeam.Top - 26 + 4);
            g.DrawLine(blackPen, recPlate.Right - 3, recBeam.Top - 26 + 4 + 3, recPlate.Right + 3, recBeam.Top - 26 + 4 - 3);
            g.DrawLine(blackPen, recPlate.Left - 3, recBeam.Top - 26 + 4 + 3, recPlate.Left + 3, recBeam.Top - 26 + 4 - 3);

            // When bolted, the thickness label is right-aligned 7 px left of the plate at 30 px
            // above the beam, stacked over the edge-distance label at 20 px; otherwise it is
            // centred over the plate.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                g.DrawString(_shearConnectionsModel.Geometry.PlateThickness.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, recPlate.Left - 7, recBeam.Top - 30, formatFar);
            else
                g.DrawString(_shearConnectionsModel.Geometry.PlateThickness.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, font2, Brushes.Black, (float)(recPlate.Left + recPlate.Width / 2), recBeam.Top - 26 - 10, formatCenter);

            // Every pen, brush, font, format, the path and the Graphics created here are released.
            // Brushes.Black is a shared system brush and is not disposed, and image1 stays alive
            // for the caller.
            g.Dispose(); blackPen.Dispose(); blackPenBold.Dispose(); redPen.Dispose(); bluePen.Dispose(); font1.Dispose(); brushYellow.Dispose(); brushEmeraldGreen.Dispose(); brushRed.Dispose();
            font2.Dispose(); formatFar.Dispose(); formatCenter.Dispose(); brushDarkTurquoise.Dispose(); brushTurquoise.Dispose(); beamPath.Dispose();

            return image1;
        }
    }
}
