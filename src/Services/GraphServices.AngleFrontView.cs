/*
 * Draws a 240 by 240 pixel front view of an angle connection from a ShearConnectionsModel and
 * returns it as a bitmap. Graph5 first derives one zoom factor from the beam depth, then turns
 * every model size into integer pixel rectangles about the canvas centre, where the beam sits. It
 * paints in layers (support member, angle legs, beam section, bolts) and then adds dashed centre
 * lines, dimension lines with slash ticks and labels, and weld notes. Repeated bolt rows and
 * mirrored parts are drawn by shifting the one shared Graphics transform, so each group needs a
 * ResetTransform before later coordinates are read as plain canvas pixels.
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
        /// Only reads the model. The returned bitmap is the one GDI+ object not disposed at the
        /// end, so the caller owns it. currentDPI sets only the two font sizes; the canvas size is
        /// fixed.
        /// </summary>
        public Image Graph5(ShearConnectionsModel _shearConnectionsModel, int currentDPI)
        {
            // Pixels per model length unit. Every model size below is multiplied by it, but the
            // fixed pixel offsets used for dimension lines and labels are not.
            double zoomlevel;
            if (_shearConnectionsModel.UnitsVariables.Units == "us")
            {
                // The beam depth is fitted to 120 px, half the canvas, and capped at 14 px per
                // unit so shallow beams stay small, then enlarged by 10%. Example: Depth 12 gives
                // min(14, 10) = 10, times 1.1 = 11 px per unit, so the beam is 132 px tall. Depth
                // 6 hits the cap and gives 15.4. Only the exact lowercase string "us" takes this
                // branch; any other Units value falls to the next one.
                zoomlevel = Math.Min(14.0, 120.0 / _shearConnectionsModel.Properties.Depth) * 1.1;
            }
            else
            {
                // Same fit with the cap divided by 2.54, about 5.51. The 120 / Depth term is
                // unchanged, so Depth 300 gives 0.4 × 1.1 = 0.44 and the beam is again 132 px
                // tall.
                zoomlevel = Math.Min(14.0/2.54, 120.0 / _shearConnectionsModel.Properties.Depth) * 1.1;
            }

            int sc_x = 120;   //for std size 240 x 240
            int sc_y = 120;

            // 24 bpp RGB has no alpha channel; the Clear below gives the opaque white background.
            Image bitmap1 = new Bitmap(240, 240, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            Graphics g = Graphics.FromImage(bitmap1);
            g.Clear(Color.White);

            Pen blackPen = new Pen(Color.Black, 1);
            Pen blackPenWide = new Pen(Color.Black, 2);
            Pen redPenWide = new Pen(Color.Red, 2);
            Pen bluePenWide = new Pen(Color.Blue, 3);
            StringFormat drawFormatFar = new StringFormat
            {
                Alignment = StringAlignment.Far
            };
            StringFormat drawFormatCenter = new StringFormat
            {
                Alignment = StringAlignment.Center
            };

            // Point size falls as currentDPI rises. At 96 drawFont is 8.25 pt and drawFont2 is 7
            // pt (672 / 96); at 144 they are 5.5 and about 4.67. Every label below uses drawFont2.
            Font drawFont = new Font("Microsoft Sans Serif", 792f / currentDPI);
            Font drawFont2 = new Font("Microsoft Sans Serif", 672f / currentDPI);
            SolidBrush brushYellow = new SolidBrush(Color.Yellow);
            SolidBrush brushEmeraldGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush brushSpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush brushDarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush brushTurquoise = new SolidBrush(Color.Turquoise);
            SolidBrush brushRed = new SolidBrush(Color.Red);
            SolidBrush brushWhiteSmoke = new SolidBrush(Color.WhiteSmoke);

            // Column flange seen face-on: Bf_support wide, centred on sc_x, starting 2 px above
            // the canvas and 250 units tall so it runs off the bottom edge. Convert.ToInt16 rounds
            // each term on its own to the nearest integer, ties to even, so sums of terms can be a
            // pixel off, and it throws OverflowException past ±32767.
            Rectangle columnFlangeSupport = new Rectangle(sc_x - Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support / 2.0 * zoomlevel), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support * zoomlevel), Convert.ToInt16(250.0 * zoomlevel));
            // Beam bounding box, Bf wide and Depth tall, centred on (sc_x, sc_y). With Depth 12 at
            // zoom 11 it spans y 54 to 186. Its edges anchor the beam path, the centre line and
            // every dimension drawn later.
            Rectangle wholeBeam = new Rectangle(sc_x - Convert.ToInt16(_shearConnectionsModel.Properties.Bf / 2.0 * zoomlevel), sc_y - Convert.ToInt16(_shearConnectionsModel.Properties.Depth / 2.0 * zoomlevel), Convert.ToInt16(_shearConnectionsModel.Properties.Bf * zoomlevel), Convert.ToInt16(_shearConnectionsModel.Properties.Depth * zoomlevel));
            // HSS beam support: a band 260 px wide from x = -10 so it crosses the whole canvas,
            // Ht_HSS_support tall and centred on sc_y.
            Rectangle wholeBeamHSS = new Rectangle(-10, sc_y - Convert.ToInt16(_shearConnectionsModel.Properties.Ht_HSS_support / 2.0 * zoomlevel), 260, Convert.ToInt16(_shearConnectionsModel.Properties.Ht_HSS_support * zoomlevel));
            // Supporting beam: 300 px wide from x = -30. Its top is level with the supported
            // beam's top (sc_y minus half of Depth, not of Depth_support), and it extends
            // Depth_support downward.
            Rectangle supportBeam = new Rectangle(sc_x - 150, sc_y - Convert.ToInt16(_shearConnectionsModel.Properties.Depth / 2.0 * zoomlevel), 300, Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * zoomlevel));
            // Region between the supporting beam's flanges: moved down by Tf_support and shortened
            // by twice Tf_support, so the darker supportBeam fill shows only as two flange strips.
            Rectangle supportBeamWeb = new Rectangle(sc_x - 150, sc_y - Convert.ToInt16(_shearConnectionsModel.Properties.Depth / 2.0 * zoomlevel) + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * zoomlevel), 300, Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * zoomlevel) - Convert.ToInt16(2 * _shearConnectionsModel.Properties.Tf_support * zoomlevel));
            // Column web support: Depth_support wide, centred and running the full height. The
            // next rectangle insets it by Tf_support on each side, so the flanges show as two dark
            // side strips.
            Rectangle columnWebSupport = new Rectangle(sc_x - Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support / 2.0 * zoomlevel), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * zoomlevel), Convert.ToInt16(250.0 * zoomlevel));
            Rectangle columnWebSupportWeb = new Rectangle(sc_x - Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support / 2.0 * zoomlevel) + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * zoomlevel), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * zoomlevel) - Convert.ToInt16(2 * _shearConnectionsModel.Properties.Tf_support * zoomlevel), Convert.ToInt16(250.0 * zoomlevel));
            // Angle leg lying on the support. Its right edge is at sc_x - Tw/2, the beam web's
            // left face, and it reaches AngleLegOnSupportDim to the left. It is ConnectorLength
            // tall, centred on sc_y and then raised by ConnectorEccToBeamCL, so a positive
            // eccentricity moves it up and a negative one moves it down.
            Rectangle angleOnSupport = new Rectangle(
                sc_x - Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2.0 * zoomlevel) - Convert.ToInt16(_shearConnectionsModel.Geometry.AngleLegOnSupportDim * zoomlevel),
                sc_y - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorLength / 2.0 * zoomlevel) - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL * zoomlevel),
                Convert.ToInt16(_shearConnectionsModel.Geometry.AngleLegOnSupportDim * zoomlevel), Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorLength * zoomlevel));
            // The other leg seen edge-on: a strip ConnectorThickness wide on the right edge of the
            // support leg, against the web, with the same top and height.
            Rectangle angleOnSupportTransverse = new Rectangle(angleOnSupport.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorThickness * zoomlevel), angleOnSupport.Top, Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorThickness * zoomlevel), angleOnSupport.Height);
            // First-row bolt circle in the support leg, centred ConnectorHorizontalEdge in from
            // the leg's left edge and ConnectorVerticalEdge down from its top, BoltDiameter
            // across. Later rows reuse it through the transform.
            Rectangle boltRect = new Rectangle(
                angleOnSupport.Left + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge * zoomlevel) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * zoomlevel),
                angleOnSupport.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomlevel) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * zoomlevel),
                Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter * zoomlevel), Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter * zoomlevel));
            // Bolt through the web seen from the side. The bar starts 2 px left of the edge-on leg
            // and is as long as the leg thickness plus the web thickness plus 4 px, so it sticks
            // out 2 px at each end. It is half a diameter tall and centred on the same row height
            // as boltRect.
            Rectangle boltRect2 = new Rectangle(
                angleOnSupportTransverse.Left - 2,
                angleOnSupport.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomlevel) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4 * zoomlevel),
                Convert.ToInt16((_shearConnectionsModel.Properties.Tw + _shearConnectionsModel.Calculations.ConnectorThickness) * zoomlevel) + 4, Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * zoomlevel));
            // Bolt circle for the mirrored angle. angleOnSupport.Right + Width + Tw is the outer
            // edge of the copy drawn beyond the web, so the circle sits ConnectorHorizontalEdge in
            // from that edge, mirroring boltRect about the web.
            Rectangle boltRectDA = new Rectangle(
                angleOnSupport.Right + angleOnSupport.Width + Convert.ToInt16(_shearConnectionsModel.Properties.Tw * zoomlevel) - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge * zoomlevel) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * zoomlevel),
                angleOnSupport.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomlevel) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * zoomlevel),
                Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter * zoomlevel), Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter * zoomlevel));
            // Like boltRect2, but it spans both edge-on legs and the web, so its length uses twice
            // ConnectorThickness.
            Rectangle boltRect2DA = new Rectangle(
                angleOnSupportTransverse.Left - 2,
                angleOnSupport.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomlevel) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4 * zoomlevel),
                Convert.ToInt16((_shearConnectionsModel.Properties.Tw + 2 * _shearConnectionsModel.Calculations.ConnectorThickness) * zoomlevel) + 4, Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * zoomlevel));
            // "Short Face" takes b_HSS_support as the column width; any other ConnectingFace value
            // takes Ht_HSS_support.
            Rectangle hssColumnSupport;
            if (_shearConnectionsModel.Geometry.ConnectingFace == "Short Face")
            {
                hssColumnSupport = new Rectangle(sc_x - Convert.ToInt16(_shearConnectionsModel.Properties.b_HSS_support / 2.0 * zoomlevel), -2, Convert.ToInt16(_shearConnectionsModel.Properties.b_HSS_support * zoomlevel), Convert.ToInt16(250.0 * zoomlevel));
            }
            else
            {
                hssColumnSupport = new Rectangle(sc_x - Convert.ToInt16(_shearConnectionsModel.Properties.Ht_HSS_support / 2.0 * zoomlevel), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Ht_HSS_support * zoomlevel), Convert.ToInt16(250.0 * zoomlevel));
            }
            // I-section outline as one polyline: top flange, right web face, bottom flange, left
            // web face, ending on the start point so the outline closes without CloseFigure. The
            // type array marks the first point as a figure start (0) and the other twelve as line
            // segments (1), and it needs one entry per point.
            GraphicsPath beamPath = new GraphicsPath(new Point[]{
                new Point(wholeBeam.Left,wholeBeam.Top),
                new Point (wholeBeam.Right,wholeBeam.Top),
                new Point (wholeBeam.Right, wholeBeam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf * zoomlevel)),
                new Point (sc_x + Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * zoomlevel),wholeBeam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf * zoomlevel)),
                new Point (sc_x + Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * zoomlevel),wholeBeam.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf * zoomlevel)),
                new Point(wholeBeam.Right,wholeBeam.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf * zoomlevel)),
                new Point(wholeBeam.Right,wholeBeam.Bottom),
                new Point(wholeBeam.Left,wholeBeam.Bottom),
                new Point(wholeBeam.Left,wholeBeam.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf * zoomlevel)),
                new Point (sc_x - Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * zoomlevel),wholeBeam.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf * zoomlevel)),
                new Point (sc_x - Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2 * zoomlevel),wholeBeam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf * zoomlevel)),
                new Point (wholeBeam.Left, wholeBeam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf * zoomlevel)),
                new Point(wholeBeam.Left,wholeBeam.Top)
            },
            new byte[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 });

            // The support is painted first so the angle and beam cover it. SupportType is matched
            // exactly against five strings; any other value draws no support.
            if (_shearConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                g.FillRectangle(brushTurquoise, columnFlangeSupport);
                g.DrawRectangle(blackPen, columnFlangeSupport);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "Beam-Web")
            {
                g.FillRectangle(brushDarkTurquoise, supportBeam);
                g.FillRectangle(brushTurquoise, supportBeamWeb);
                g.DrawRectangle(blackPen, supportBeam);
                g.DrawRectangle(blackPen, supportBeamWeb);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "Column-Web")
            {
                g.FillRectangle(brushDarkTurquoise, columnWebSupport);
                g.FillRectangle(brushTurquoise, columnWebSupportWeb);
                g.DrawRectangle(blackPen, columnWebSupport);
                g.DrawRectangle(blackPen, columnWebSupportWeb);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "HSS-Column")
            {
                g.FillRectangle(brushTurquoise, hssColumnSupport);
                g.DrawRectangle(blackPen, hssColumnSupport);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "HSS-Beam")
            {
                g.FillRectangle(brushTurquoise, wholeBeamHSS);
                g.DrawRectangle(blackPen, wholeBeamHSS);
            }

            // The angle is painted before the beam path, so the beam's fill hides any part of the
            // leg that overlaps the flanges.
            g.FillRectangle(brushYellow, angleOnSupport);
            g.DrawRectangle(blackPen, angleOnSupport);
            g.DrawRectangle(blackPen, angleOnSupportTransverse);
            // For double angles the second angle is drawn beyond the web by shifting the transform
            // instead of building new rectangles.
            if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
            {
                // A shift of Width + Tw moves the leg's left edge from sc_x - Tw/2 - Width to sc_x
                // + Tw/2, the web's right face. The transform is reset right after so the next
                // shift starts from zero.
                g.TranslateTransform(angleOnSupport.Width + Convert.ToInt16(_shearConnectionsModel.Properties.Tw * zoomlevel), 0);
                g.FillRectangle(brushYellow, angleOnSupport);
                g.DrawRectangle(blackPen, angleOnSupport);
                g.ResetTransform();

                // A shift of thickness + Tw moves the edge-on leg from the web's left face to its
                // right face.
                g.TranslateTransform(angleOnSupportTransverse.Width + Convert.ToInt16(_shearConnectionsModel.Properties.Tw * zoomlevel), 0);
                g.DrawRectangle(blackPen, angleOnSupportTransverse);
                g.ResetTransform();
            }
            // The beam is filled after the angles, and the bolts are drawn after the beam, so the
            // bolts stay visible on top of it.
            g.FillPath(brushEmeraldGreen, beamPath);
            g.DrawPath(blackPen, beamPath);


            // First bolt row. Circles are drawn only for "B-B" and "B-W", bars only for "B-B" and
            // "W-B"; "W-W" or any other value gets no bolts.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                g.FillEllipse(brushRed, boltRect);
                g.DrawEllipse(blackPen, boltRect);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    g.FillEllipse(brushRed, boltRectDA);
                    g.DrawEllipse(blackPen, boltRectDA);
                }
            }
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                g.FillRectangle(brushRed, boltRect2);
                g.DrawRectangle(blackPen, boltRect2);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    g.FillRectangle(brushRed, boltRect2DA);
                    g.DrawRectangle(blackPen, boltRect2DA);
                }
            }

            // Second row, one BoltVerticalSpacing lower, drawn with the same rectangles through
            // the shifted transform.
            g.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoomlevel));
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                g.FillEllipse(brushRed, boltRect);
                g.DrawEllipse(blackPen, boltRect);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    g.FillEllipse(brushRed, boltRectDA);
                    g.DrawEllipse(blackPen, boltRectDA);
                }
            }
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                g.FillRectangle(brushRed, boltRect2);
                g.DrawRectangle(blackPen, boltRect2);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    g.FillRectangle(brushRed, boltRect2DA);
                    g.DrawRectangle(blackPen, boltRect2DA);
                }
            }


            // Draws rows 3 through BoltRows. TranslateTransform adds to the current offset, so
            // each pass moves one more spacing down. With spacing 3 at zoom 11 (33 px) and
            // BoltRows 4, rows fall 0, 33, 66 and 99 px below the first. BoltRows of 2 or less
            // skips the loop.
            for (int i = 3; i < _shearConnectionsModel.Geometry.BoltRows + 1; i++)
            {
                g.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoomlevel));
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    g.FillEllipse(brushRed, boltRect);
                    g.DrawEllipse(blackPen, boltRect);
                    if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                    {
                        g.FillEllipse(brushRed, boltRectDA);
                        g.DrawEllipse(blackPen, boltRectDA);
                    }
                }
                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    g.FillRectangle(brushRed, boltRect2);
                    g.DrawRectangle(blackPen, boltRect2);
                    if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                    {
                        g.FillRectangle(brushRed, boltRect2DA);
                        g.DrawRectangle(blackPen, boltRect2DA);
                    }
                }
            }

            // Clears the accumulated row shift, because the dimension work below uses canvas
            // coordinates.
            g.ResetTransform();
            blackPen.DashStyle = DashStyle.Dash;     //To draw center line
            // Beam centre line at mid-height. It reaches 70 px left of the beam to make room for
            // the CL label and 30 px right, past the dimension column at wholeBeam.Right + 25.
            g.DrawLine(blackPen, wholeBeam.Left - 70, wholeBeam.Top + (wholeBeam.Height / 2), wholeBeam.Right + 30, wholeBeam.Top + (wholeBeam.Height / 2));
            // The connector centre line is drawn only when the angle is off-centre; with zero
            // eccentricity it would lie on the beam centre line.
            if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL != 0)
            {
                g.DrawLine(blackPen, angleOnSupport.Left - 12, angleOnSupport.Top + (angleOnSupport.Height / 2), wholeBeam.Right + 25 + 6, angleOnSupport.Top + (angleOnSupport.Height / 2));
            }
            // blackPen is shared by every later line, so it goes back to solid here or all
            // dimensions would come out dashed.
            blackPen.DashStyle = DashStyle.Solid;
            // Far alignment makes the text end at this x, 30 px left of the angle and just above
            // the centre line. The beam designation goes just below the line.
            g.DrawString("CL", drawFont2, Brushes.Black, angleOnSupport.Left - 20 - 10, sc_y - 14, drawFormatFar);
            g.DrawString(_shearConnectionsModel.Properties.BeamDesignation, drawFont2, Brushes.Black, angleOnSupport.Left - 5 - 10, sc_y + 2, drawFormatFar);
            if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL > 0)   //For positive beam offset close to beam flange
            {
                // Eccentricity dimension in the column at wholeBeam.Right + 25. A vertical line
                // runs from the connector centre to the beam centre, overshooting 4 px at each
                // end, with a 6 px diagonal slash as the tick at each end.
                g.DrawLine(blackPen, wholeBeam.Right + 25, angleOnSupport.Top + (angleOnSupport.Height / 2) - 4, wholeBeam.Right + 25, sc_y + 4);
                g.DrawLine(blackPen, wholeBeam.Right + 25 - 3, angleOnSupport.Top + (angleOnSupport.Height / 2) + 3, wholeBeam.Right + 25 + 3, angleOnSupport.Top + (angleOnSupport.Height / 2) - 3);
                g.DrawLine(blackPen, wholeBeam.Right + 25 - 3, sc_y + 3, wholeBeam.Right + 25 + 3, sc_y - 3);
                // The label sits midway between the two centres, and the -5 lifts the text onto
                // that height. Example: eccentricity 1.5 at zoom 11 gives 8.25, rounded to 8, so y
                // = 120 - 8 - 5 = 107.
                g.DrawString(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, drawFont2, Brushes.Black, wholeBeam.Right + 32, sc_y - Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorEccToBeamCL / 2.0) * zoomlevel) - 5);
            }
            else if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL < 0)     //For negative beam offset close to web
            {
                // Here the connector centre is below sc_y, so the 4 px overshoots swap sign.
                g.DrawLine(blackPen, wholeBeam.Right + 25, angleOnSupport.Top + (angleOnSupport.Height / 2) + 4, wholeBeam.Right + 25, sc_y - 4);
                g.DrawLine(blackPen, wholeBeam.Right + 25 - 3, angleOnSupport.Top + (angleOnSupport.Height / 2) + 3, wholeBeam.Right + 25 + 3, angleOnSupport.Top + (angleOnSupport.Height / 2) - 3);
                g.DrawLine(blackPen, wholeBeam.Right + 25 - 3, sc_y + 3, wholeBeam.Right + 25 + 3, sc_y - 3);
                // Math.Abs prints the size without a sign, while the y term keeps the signed
                // value, so the label still lands midway, now below sc_y.
                g.DrawString(Math.Abs(_shearConnectionsModel.Calculations.ConnectorEccToBeamCL).ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, drawFont2, Brushes.Black, wholeBeam.Right + 32, sc_y - Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorEccToBeamCL / 2.0) * zoomlevel) - 5);
            }

            // Bolt edge and spacing dimensions for every condition except "W-W"; the else branch
            // dimensions half the welded length instead.
            if (_shearConnectionsModel.Calculations.ConnectionCondition != "W-W")
            {
                // With zero or positive eccentricity the dimensions run down from the angle top;
                // with a negative one they run up from its bottom.
                if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL >= 0)     //For positive beam offset close to beam flange
                {
                    // Dimension line from the angle top to the first bolt row. Extension lines run
                    // from Right + 5 to Right + 30 at each end.
                    g.DrawLine(blackPen, wholeBeam.Right + 25, (angleOnSupport.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomlevel)) + 4, wholeBeam.Right + 25, angleOnSupport.Top - 4);
                    g.DrawLine(blackPen, wholeBeam.Right + 5, angleOnSupport.Top, wholeBeam.Right + 30, angleOnSupport.Top);
                    g.DrawLine(blackPen, wholeBeam.Right + 25 - 3, angleOnSupport.Top + 3, wholeBeam.Right + 25 + 3, angleOnSupport.Top - 3);

                    // Shifts by the edge distance so the same angle-top coordinates draw the
                    // extension line and tick at the first bolt row. The shift stays in force
                    // until a reset.
                    g.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomlevel));
                    g.DrawLine(blackPen, wholeBeam.Right + 5, angleOnSupport.Top, wholeBeam.Right + 30, angleOnSupport.Top);
                    g.DrawLine(blackPen, wholeBeam.Right + 25 - 3, angleOnSupport.Top + 3, wholeBeam.Right + 25 + 3, angleOnSupport.Top - 3);
                    if (_shearConnectionsModel.Geometry.BoltRows > 2)
                    {
                        // Adds the spacing dimension from row 1 to row 2 by shifting one more
                        // spacing. Only this first spacing is dimensioned, however many rows there
                        // are.
                        g.DrawLine(blackPen, wholeBeam.Right + 25, (angleOnSupport.Top + Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoomlevel)) + 4, wholeBeam.Right + 25, angleOnSupport.Top - 4);

                        g.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoomlevel));
                        g.DrawLine(blackPen, wholeBeam.Right + 5, angleOnSupport.Top, wholeBeam.Right + 30, angleOnSupport.Top);
                        g.DrawLine(blackPen, wholeBeam.Right + 25 - 3, angleOnSupport.Top + 3, wholeBeam.Right + 25 + 3, angleOnSupport.Top - 3);

                        // Reset before the labels so their y values are plain canvas values. The
                        // spacing label sits midway between rows 1 and 2, and the edge label
                        // midway between the angle top and row 1.
                        g.ResetTransform();
                        g.DrawString(_shearConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, drawFont2, Brushes.Black, wholeBeam.Right + 32, angleOnSupport.Top + Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge + (_shearConnectionsModel.Geometry.BoltVerticalSpacing / 2.0)) * zoomlevel) - 5);
                        g.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, drawFont2, Brushes.Black, wholeBeam.Right + 32, angleOnSupport.Top + Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2.0) * zoomlevel) - 5);
                    }
                    else
                    {
                        // No reset has happened on this path, so the edge-distance shift still
                        // applies. The text lands at Top - VE/2 - 5 + VE, that is Top + VE/2 - 5,
                        // the same spot as the edge label in the branch above.
                        g.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, drawFont2, Brushes.Black, wholeBeam.Right + 32, angleOnSupport.Top - Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2.0) * zoomlevel) - 5);
                    }
                }
                else //For negative beam offset close to web
                {
                    // The same dimensions measured upward from the angle bottom: an edge distance
                    // and then one spacing, using shifts of negative sign.
                    g.DrawLine(blackPen, wholeBeam.Right + 25, (angleOnSupport.Bottom - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomlevel) - 4), wholeBeam.Right + 25, angleOnSupport.Bottom + 4);
                    g.DrawLine(blackPen, wholeBeam.Right + 5, angleOnSupport.Bottom, wholeBeam.Right + 30, angleOnSupport.Bottom);
                    g.DrawLine(blackPen, wholeBeam.Right + 25 - 3, angleOnSupport.Bottom + 3, wholeBeam.Right + 25 + 3, angleOnSupport.Bottom - 3);

                    g.TranslateTransform(0, -Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * zoomlevel));
                    g.DrawLine(blackPen, wholeBeam.Right + 5, angleOnSupport.Bottom, wholeBeam.Right + 30, angleOnSupport.Bottom);
                    g.DrawLine(blackPen, wholeBeam.Right + 25 - 3, angleOnSupport.Bottom + 3, wholeBeam.Right + 25 + 3, angleOnSupport.Bottom - 3);
                    if (_shearConnectionsModel.Geometry.BoltRows > 2)
                    {
                        g.DrawLine(blackPen, wholeBeam.Right + 25, (angleOnSupport.Bottom - Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoomlevel) - 4), wholeBeam.Right + 25, angleOnSupport.Bottom + 4);

                        g.TranslateTransform(0, -Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * zoomlevel));
                        g.DrawLine(blackPen, wholeBeam.Right + 5, angleOnSupport.Bottom, wholeBeam.Right + 30, angleOnSupport.Bottom);
                        g.DrawLine(blackPen, wholeBeam.Right + 25 - 3, angleOnSupport.Bottom + 3, wholeBeam.Right + 25 + 3, angleOnSupport.Bottom - 3);

                        g.ResetTransform();
                        g.DrawString(_shearConnectionsModel.Geometry.BoltVerticalSpacing.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, drawFont2, Brushes.Black, wholeBeam.Right + 32, angleOnSupport.Bottom - Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge + (_shearConnectionsModel.Geometry.BoltVerticalSpacing / 2.0)) * zoomlevel) - 5);
                        g.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, drawFont2, Brushes.Black, wholeBeam.Right + 32, angleOnSupport.Bottom - Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2.0) * zoomlevel) - 5);
                    }
                    else
                    {
                        // The active shift of -VE turns Bottom + VE/2 - 5 into Bottom - VE/2 - 5,
                        // midway along the edge dimension.
                        g.DrawString(_shearConnectionsModel.Calculations.ConnectorVerticalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, drawFont2, Brushes.Black, wholeBeam.Right + 32, angleOnSupport.Bottom + Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorVerticalEdge / 2.0) * zoomlevel) - 5);
                    }
                }
            }
            else
            {
                // For "W-W", one dimension runs from the angle top to its mid-height, with a tick
                // at the top only.
                g.DrawLine(blackPen, wholeBeam.Right + 25, angleOnSupport.Top + (angleOnSupport.Height / 2) + 4, wholeBeam.Right + 25, angleOnSupport.Top - 4);
                g.DrawLine(blackPen, wholeBeam.Right + 5, angleOnSupport.Top, wholeBeam.Right + 30, angleOnSupport.Top);
                g.DrawLine(blackPen, wholeBeam.Right + 25 - 3, angleOnSupport.Top + 3, wholeBeam.Right + 25 + 3, angleOnSupport.Top - 3);
                // Half of ConnectorLengthWelded, placed a quarter of the angle height down from
                // its top, 3 px higher.
                g.DrawString((_shearConnectionsModel.Calculations.ConnectorLengthWelded / 2.0).ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, drawFont2, Brushes.Black, wholeBeam.Right + 32, (float)(angleOnSupport.Top + (angleOnSupport.Height / 4) - 3));
            }

            // Clears any shift left by the branches above, including the two-row paths that never
            // reset.
            g.ResetTransform();
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                // Horizontal edge dimension, drawn only when the support leg is bolted.
                // boltRect.Right minus the scaled half diameter gives about the bolt centre x. The
                // extension line rises from 5 to 16 px above the beam top.
                g.DrawLine(blackPen, boltRect.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomlevel), wholeBeam.Top - 5, boltRect.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomlevel), wholeBeam.Top - 16);
                // The dimension line, 12 px above the beam top, runs from the bolt centre to the
                // leg's left edge with 4 px overshoot at each end.
                g.DrawLine(blackPen, boltRect.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomlevel) + 4, wholeBeam.Top - 16 + 4, angleOnSupport.Left - 4, wholeBeam.Top - 16 + 4);
                g.DrawLine(blackPen, boltRect.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomlevel) - 3, wholeBeam.Top - 16 + 4 + 3, boltRect.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * zoomlevel) + 3, wholeBeam.Top - 16 + 4 - 3);
                g.DrawLine(blackPen, angleOnSupport.Left - 3, wholeBeam.Top - 16 + 4 + 3, angleOnSupport.Left + 3, wholeBeam.Top - 16 + 4 - 3);
                // Right-aligned so the label ends 7 px left of the angle, 20 px above the beam
                // top.
                g.DrawString(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, drawFont2, Brushes.Black, angleOnSupport.Left - 7, wholeBeam.Top - 20, drawFormatFar);
            }

            g.DrawLine(blackPen, angleOnSupport.Left, wholeBeam.Top - 5, angleOnSupport.Left, wholeBeam.Top - 26);
            g.DrawLine(blackPen, angleOnSupport.Right, wholeBeam.Top - 5, angleOnSupport.Right, wholeBeam.Top - 26);
            g.DrawLine(blackPen, angleOnSupport.Right + 4, wholeBeam.Top - 26 + 4, angleOnSupport.Left - 4, wholeBeam.Top - 26 + 4);
            g.DrawLine(blackPen, angleOnSupport.Right - 3, wholeBeam.Top - 26 + 4 + 3, angleOnSupport.Right + 3, wholeBeam.Top - 26 + 4 - 3);
            g.DrawLine(blackPen, angleOnSupport.Left - 3, wholeBeam.Top - 26 + 4 + 3, angleOnSupport.Left + 3, wholeBeam.Top - 26 + 4 - 3);
            // When the leg is bolted, the edge label already sits left of the angle at Top - 20,
            // so this label goes 10 px higher in the same right-aligned column. Otherwise it is
            // centred over the leg.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                g.DrawString(_shearConnectionsModel.Geometry.AngleLegOnSupportDim.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, drawFont2, Brushes.Black, angleOnSupport.Left - 7, wholeBeam.Top - 30, drawFormatFar);
            }
            else
            {
                g.DrawString(_shearConnectionsModel.Geometry.AngleLegOnSupportDim.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, drawFont2, Brushes.Black, angleOnSupport.Left + (angleOnSupport.Width / 2), wholeBeam.Top - 26 - 10, drawFormatCenter);
            }

            // Welded support legs ("W-B", "W-W") get a 2 px red weld line down the leg's left edge
            // with returns along the top and bottom.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "W-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-W")
            {
                g.DrawLine(redPenWide, angleOnSupport.Left - 1, angleOnSupport.Bottom + 2, angleOnSupport.Left - 1, angleOnSupport.Top - 2);
                // The top return is 2 × WeldSize long and the bottom one is WeldSupportBottom_k;
                // the notes below print the same two values.
                g.DrawLine(redPenWide, angleOnSupport.Left - 2, angleOnSupport.Top - 1, angleOnSupport.Left + Convert.ToInt16(2.0 * _shearConnectionsModel.Calculations.WeldSize * zoomlevel), angleOnSupport.Top - 1);
                g.DrawLine(redPenWide, angleOnSupport.Left - 2, angleOnSupport.Bottom + 2, angleOnSupport.Left + Convert.ToInt16(_shearConnectionsModel.Geometry.WeldSupportBottom_k * zoomlevel), angleOnSupport.Bottom + 2);

                if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    // Same shift as the mirrored angle. The lines move to Right + 2, the copy's
                    // outer edge, and the returns point back toward the web.
                    g.TranslateTransform(angleOnSupport.Width + Convert.ToInt16(_shearConnectionsModel.Properties.Tw * zoomlevel), 0);
                    g.DrawLine(redPenWide, angleOnSupport.Right + 2, angleOnSupport.Bottom + 2, angleOnSupport.Right + 2, angleOnSupport.Top - 2);
                    g.DrawLine(redPenWide, angleOnSupport.Right + 3, angleOnSupport.Top - 1, angleOnSupport.Right - Convert.ToInt16(2.0 * _shearConnectionsModel.Calculations.WeldSize * zoomlevel), angleOnSupport.Top - 1);
                    g.DrawLine(redPenWide, angleOnSupport.Right + 3, angleOnSupport.Bottom + 2, angleOnSupport.Right - Convert.ToInt16(_shearConnectionsModel.Geometry.WeldSupportBottom_k * zoomlevel), angleOnSupport.Bottom + 2);
                    g.ResetTransform();
                }

                #region Weld Notations
                //Left Weld notation
                if (_shearConnectionsModel.Calculations.ConnectorEccToBeamCL <= 0)
                {
                    // The leader runs from 20 px above the leg's bottom-left corner down to a
                    // horizontal reference line that ends 70 px left of the angle. The next three
                    // lines form a small triangular arrowhead at the leader tip.
                    g.DrawLine(blackPen, angleOnSupport.Left - 2, angleOnSupport.Bottom - 20, angleOnSupport.Left - 25, angleOnSupport.Bottom);
                    g.DrawLine(blackPen, angleOnSupport.Left - 25, angleOnSupport.Bottom, angleOnSupport.Left - 70, angleOnSupport.Bottom);
                    g.DrawLine(blackPen, angleOnSupport.Left - 2, angleOnSupport.Bottom - 20, angleOnSupport.Left - 2 - 4, angleOnSupport.Bottom - 20 + 7);
                    g.DrawLine(blackPen, angleOnSupport.Left - 2, angleOnSupport.Bottom - 20, angleOnSupport.Left - 2 - 7, angleOnSupport.Bottom - 20 + 3);
                    g.DrawLine(blackPen, angleOnSupport.Left - 2 - 4, angleOnSupport.Bottom - 20 + 6, angleOnSupport.Left - 2 - 7, angleOnSupport.Bottom - 20 + 3);

                    // Small right-triangle weld mark below the reference line, 35 to 45 px left of
                    // the angle.
                    g.DrawLine(blackPen, angleOnSupport.Left - 45, angleOnSupport.Bottom, angleOnSupport.Left - 45, angleOnSupport.Bottom + 10);
                    g.DrawLine(blackPen, angleOnSupport.Left - 35, angleOnSupport.Bottom, angleOnSupport.Left - 45, angleOnSupport.Bottom + 10);

                    // DrawString's y is the top of the text, so the weld size sits just under the
                    // reference line at its left end.
                    g.DrawString(_shearConnectionsModel.Materials.WeldSizeString, drawFont2, Brushes.Black, angleOnSupport.Left - 70, angleOnSupport.Bottom);
                }
                else
                {
                    // With the angle raised, the note leads from the angle top instead. The whole
                    // note is shifted 7 px left and 40 px down, with its own +10 offsets, and the
                    // reset at the end of the branch clears the shift.
                    g.TranslateTransform(-7, 40);

                    g.DrawLine(blackPen, angleOnSupport.Left + 5, angleOnSupport.Top - 2, angleOnSupport.Left - 15, angleOnSupport.Top - 20);
                    g.DrawLine(blackPen, angleOnSupport.Left - 15, angleOnSupport.Top - 20, angleOnSupport.Left - 60, angleOnSupport.Top - 20);
                    g.DrawLine(blackPen, angleOnSupport.Left + 5, angleOnSupport.Top - 2, angleOnSupport.Left + 5 - 4, angleOnSupport.Top - 2 - 7);
                    g.DrawLine(blackPen, angleOnSupport.Left + 5, angleOnSupport.Top - 2, angleOnSupport.Left + 5 - 7, angleOnSupport.Top - 2 - 4);
                    g.DrawLine(blackPen, angleOnSupport.Left + 5 - 4, angleOnSupport.Top - 2 - 7, angleOnSupport.Left + 5 - 7, angleOnSupport.Top - 2 - 4);

                    g.DrawLine(blackPen, angleOnSupport.Left - 45 + 10, angleOnSupport.Top - 20, angleOnSupport.Left - 45 + 10, angleOnSupport.Top - 20 + 10);
                    g.DrawLine(blackPen, angleOnSupport.Left - 35 + 10, angleOnSupport.Top - 20, angleOnSupport.Left - 45 + 10, angleOnSupport.Top - 20 + 10);

                    g.DrawString(_shearConnectionsModel.Materials.WeldSizeString, drawFont2, Brushes.Black, angleOnSupport.Left - 70 + 10, angleOnSupport.Top - 20 + 1);

                    g.ResetTransform();
                }

                //Right Weld notation
                g.TranslateTransform(15, 22);
                // Same shape as the lower left note, shifted 15 px right and 22 px down. The
                // reference line is longer, reaching Left - 80, so that both the size and the
                // return length fit.
                g.DrawLine(blackPen, angleOnSupport.Left - 2, angleOnSupport.Bottom - 20, angleOnSupport.Left - 30, angleOnSupport.Bottom + 10);
                g.DrawLine(blackPen, angleOnSupport.Left - 30, angleOnSupport.Bottom + 10, angleOnSupport.Left - 80, angleOnSupport.Bottom + 10);
                g.DrawLine(blackPen, angleOnSupport.Left - 2, angleOnSupport.Bottom - 20, angleOnSupport.Left - 2 - 4, angleOnSupport.Bottom - 20 + 7);
                g.DrawLine(blackPen, angleOnSupport.Left - 2, angleOnSupport.Bottom - 20, angleOnSupport.Left - 2 - 7, angleOnSupport.Bottom - 20 + 3);
                g.DrawLine(blackPen, angleOnSupport.Left - 2 - 4, angleOnSupport.Bottom - 20 + 6, angleOnSupport.Left - 2 - 7, angleOnSupport.Bottom - 20 + 3);

                g.DrawLine(blackPen, angleOnSupport.Left - 45 - 10, angleOnSupport.Bottom + 10, angleOnSupport.Left - 45 - 10, angleOnSupport.Bottom + 10 + 10);
                g.DrawLine(blackPen, angleOnSupport.Left - 35 - 10, angleOnSupport.Bottom + 10, angleOnSupport.Left - 45 - 10, angleOnSupport.Bottom + 10 + 10);

                g.DrawString(_shearConnectionsModel.Materials.WeldSizeString, drawFont2, Brushes.Black, angleOnSupport.Left - 80, angleOnSupport.Bottom + 10);
                // Return length with one decimal, beside the weld mark. It is the same
                // WeldSupportBottom_k that sets the red bottom return.
                g.DrawString(_shearConnectionsModel.Geometry.WeldSupportBottom_k.ToString("F1"), drawFont2, Brushes.Black, angleOnSupport.Left - 42, angleOnSupport.Bottom + 10);
                g.ResetTransform();

                //Beam/Connector Weld
                g.DrawLine(blackPen, angleOnSupport.Left + 5, angleOnSupport.Top - 2, angleOnSupport.Left - 15, angleOnSupport.Top - 20);
                // Same geometry as the raised left note but without its shift, so the reference
                // line ends 70 px left of the angle.
                g.DrawLine(blackPen, angleOnSupport.Left - 15, angleOnSupport.Top - 20, angleOnSupport.Left - 70, angleOnSupport.Top - 20);
                g.DrawLine(blackPen, angleOnSupport.Left + 5, angleOnSupport.Top - 2, angleOnSupport.Left + 5 - 4, angleOnSupport.Top - 2 - 7);
                g.DrawLine(blackPen, angleOnSupport.Left + 5, angleOnSupport.Top - 2, angleOnSupport.Left + 5 - 7, angleOnSupport.Top - 2 - 4);
                g.DrawLine(blackPen, angleOnSupport.Left + 5 - 4, angleOnSupport.Top - 2 - 7, angleOnSupport.Left + 5 - 7, angleOnSupport.Top - 2 - 4);

                g.DrawLine(blackPen, angleOnSupport.Left - 45, angleOnSupport.Top - 20, angleOnSupport.Left - 45, angleOnSupport.Top - 20 + 10);
                g.DrawLine(blackPen, angleOnSupport.Left - 35, angleOnSupport.Top - 20, angleOnSupport.Left - 45, angleOnSupport.Top - 20 + 10);

                g.DrawString(_shearConnectionsModel.Materials.WeldSizeString, drawFont2, Brushes.Black, angleOnSupport.Left - 70, angleOnSupport.Top - 20 + 1);
                // 2 × WeldSize, the top return length drawn in red above.
                g.DrawString((2 * _shearConnectionsModel.Calculations.WeldSize).ToString("F1"), drawFont2, Brushes.Black, angleOnSupport.Left - 34, angleOnSupport.Top - 20 + 1);
                #endregion
            }

            // Graphics is disposed first, then every pen, font, brush and string format and the
            // path created in this method. Brushes.Black is a shared system brush and is left
            // alone.
            g.Dispose();
            blackPen.Dispose();
            blackPenWide.Dispose();
            redPenWide.Dispose();
            bluePenWide.Dispose();
            drawFont.Dispose();
            brushYellow.Dispose();
            brushEmeraldGreen.Dispose();
            brushRed.Dispose();
            drawFont2.Dispose(); drawFormatFar.Dispose(); drawFormatCenter.Dispose(); brushSpringGreen.Dispose(); brushDarkTurquoise.Dispose(); brushTurquoise.Dispose(); brushWhiteSmoke.Dispose(); beamPath.Dispose();

            return bitmap1;
        }      
    }
}
