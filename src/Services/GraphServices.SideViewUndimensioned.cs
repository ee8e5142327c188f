/*
 * Draws an undimensioned side view of a shear connection into a 240 by 240 bitmap: the support
 * (column web, column flange or supporting beam), the supported beam with any copes, the connector
 * and its bolt rows. A scale factor taken from the units and the beam depth turns model lengths
 * into pixels. Every shape is first built as a rectangle or path from two fixed anchors,
 * supportFaceX and beamCenterlineY. The shapes are then painted in a fixed order, so later shapes
 * cover earlier ones. Each bolt row after the first reuses the same two bolt rectangles by
 * shifting the Graphics transform down one spacing at a time.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using ShearConnectionsManager.Models;

namespace ShearConnectionsManager.Services
{
    public partial class GraphServices
    {
        public Image Graph4a(ShearConnectionsModel _shearConnectionsModel, int currentDPI)
        {
            // Pixels per model length unit, used by every dimension below; Convert.ToInt16 rounds
            // each scaled value to the nearest whole pixel and throws OverflowException outside
            // the short range.
            double scaleFactor;

            // Only the exact string "us" takes this branch, and every other Units value falls to
            // the else branch. For example, Depth 24 gives 120 / 24 = 5, which is under the cap of
            // 14, so the scale is 5 * 0.35 = 1.75; a shallow Depth 6 gives 20, which is capped to
            // 14, so the scale is 4.9.
            if (_shearConnectionsModel.UnitsVariables.Units == "us")
            {
                scaleFactor = Math.Min(14, 120 / _shearConnectionsModel.Properties.Depth) * 0.35;
            }
            else
            {
                // For example, Depth 600 gives 120 / 600 = 0.2, which is under the cap, so the
                // scale is 0.2 * 1.1 = 0.22 pixels per unit.
                scaleFactor = Math.Min(5.511811023622047, 120 / _shearConnectionsModel.Properties.Depth) * 1.1;
            }

            // The image has no alpha channel, so Clear fills every pixel with the background
            // colour, which the cope rectangles reuse further down.
            Image image = new Bitmap(240, 240, PixelFormat.Format24bppRgb);
            Graphics gr = Graphics.FromImage(image);

            gr.Clear(Color.WhiteSmoke);

            Pen outlinePen = new Pen(Color.Black, 1);
            Pen outlinePen2 = new Pen(Color.Black, 2);
            Pen redPen = new Pen(Color.Red, 2);
            Pen heavyPen = new Pen(Color.Blue, 3);

            //Some Fonts
            Font myFont = new Font("Microsoft Sans Serif", (float)(792d / currentDPI));
            // Font sizes are divided by the screen DPI, so 96 DPI gives 792 / 96 = 8.25 pt and 672
            // / 96 = 7 pt.
            Font myFont2 = new Font("Microsoft Sans Serif", (float)(672d / currentDPI));
            StringFormat _stringFormat = new StringFormat();
            _stringFormat.Alignment = StringAlignment.Center;

            SolidBrush connectorFillBrush = new SolidBrush(Color.Yellow);
            SolidBrush beamFillBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush beamWebFillBrush = new SolidBrush(Color.SpringGreen);
            SolidBrush columnOutlineFillBrush = new SolidBrush(Color.DarkTurquoise);
            SolidBrush columnFillBrush = new SolidBrush(Color.Turquoise);
            SolidBrush boltFillBrush = new SolidBrush(Color.Red);
            SolidBrush copeFillBrush = new SolidBrush(Color.WhiteSmoke);

            // The x of the support face that the connector sits against. 120 is the vertical
            // middle of the 240-pixel image.
            int supportFaceX = 60;
            int beamCenterlineY = 120;

            // The rectangle starts at -2 and is 250 tall, so its left, top and bottom edges fall
            // outside the canvas and only its right edge, the support face, shows.
            Rectangle support_outline_flange = new Rectangle(supportFaceX - 62, -2, 62, 250);
            // This is narrower than the outline by the flange thickness plus one pixel, so the
            // strip left showing between support_flange.Right and supportFaceX is the flange,
            // painted in the outline brush.
            Rectangle support_flange = new Rectangle(support_outline_flange.Left,
                support_outline_flange.Top,
                support_outline_flange.Width - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor + 1),
                support_outline_flange.Height);

            // This rectangle is Bf_support wide and centred on the middle of the web, which is
            // supportFaceX minus half of Tw_support, so its right part reaches past the support
            // face.
            Rectangle support_outline_web = new Rectangle(supportFaceX - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support / 2 * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support / 2 * scaleFactor), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support * scaleFactor), 250);
            // The web strip ends exactly at supportFaceX and is Tw_support wide.
            Rectangle support_web = new Rectangle(supportFaceX - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support * scaleFactor), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support * scaleFactor), 250);

            // Its top lines up with the top of the supported beam and its height is the supporting
            // beam's own depth, so the two tops are flush.
            Rectangle support_outline_beam = new Rectangle(supportFaceX - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support / 2 * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support / 2 * scaleFactor), beamCenterlineY - Convert.ToInt16(_shearConnectionsModel.Properties.Depth / 2 * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * scaleFactor));
            // The beam starts one setback to the right of the support face and is 300 wide, so it
            // always runs off the right edge of the 240-pixel image.
            Rectangle beam = new Rectangle(supportFaceX + Convert.ToInt16(_shearConnectionsModel.Geometry.BeamSetback * scaleFactor), beamCenterlineY - Convert.ToInt16(_shearConnectionsModel.Properties.Depth / 2 * scaleFactor), 300, Convert.ToInt16(_shearConnectionsModel.Properties.Depth * scaleFactor));
            // The web is inset by Tf plus one pixel from the top, and its height is Depth minus
            // both flanges less one pixel.
            Rectangle beamWeb = new Rectangle(beam.Left, beam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf * scaleFactor + 1), beam.Width, Convert.ToInt16((_shearConnectionsModel.Properties.Depth - 2 * _shearConnectionsModel.Properties.Tf) * scaleFactor) - 1);
            // The connector is centred on the beam centreline, moved up by ConnectorEccToBeamCL.
            // With Length 9, eccentricity 0 and scale 1.75, Top = 120 - round(7.875) = 112 and
            // Height = round(15.75) = 16.
            Rectangle connector = new Rectangle(supportFaceX, beamCenterlineY - Convert.ToInt16((_shearConnectionsModel.Calculations.ConnectorLength / 2 + _shearConnectionsModel.Calculations.ConnectorEccToBeamCL) * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorLength * scaleFactor));
            Rectangle connectorThickness;
            Rectangle supportBolt;

            // Only the exact type "Tee" takes its thickness from Tf_tee, and every other type uses
            // ConnectorThickness. That choice sets both the width of the thickness strip and the
            // length of the support bolt.
            if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
            {
                connectorThickness = new Rectangle(connector.Left, connector.Top, Convert.ToInt16(_shearConnectionsModel.Properties.Tf_tee * scaleFactor), connector.Height);
                // The support bolt is a shank seen from the side, half a diameter tall and centred
                // on the first bolt line. It starts 2 pixels left of support_flange.Right and
                // spans the support flange plus the connector thickness, plus 4 pixels.
                supportBolt = new Rectangle(support_flange.Right - 2, connector.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4 * scaleFactor), Convert.ToInt16((_shearConnectionsModel.Properties.Tf_support + _shearConnectionsModel.Properties.Tf_tee) * scaleFactor) + 4, Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * scaleFactor));
            }
            else
            {
                connectorThickness = new Rectangle(connector.Left, connector.Top, Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorThickness * scaleFactor), connector.Height);
                supportBolt = new Rectangle(support_flange.Right - 2, connector.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4 * scaleFactor), Convert.ToInt16((_shearConnectionsModel.Properties.Tf_support + _shearConnectionsModel.Calculations.ConnectorThickness) * scaleFactor) + 4, Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * scaleFactor + 1));
            }

            // The bolt through the beam side is a circle one diameter across, centred
            // HorizontalEdge in from connector.Right and VerticalEdge down from connector.Top.
            Rectangle _firstBolt = new Rectangle(connector.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * scaleFactor), connector.Top + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorVerticalEdge * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2 * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter * scaleFactor));
            
            Rectangle _copeTop = new Rectangle(beam.Left, beam.Top, Convert.ToInt16(_shearConnectionsModel.Geometry.CopeLengthTop * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Geometry.CopeHeightTop * scaleFactor));
            // The bottom cope is anchored to beam.Bottom and is one pixel taller, so it also
            // covers the beam's bottom outline beneath the notch.
            Rectangle _copeBottom = new Rectangle(beam.Left, beam.Bottom - Convert.ToInt16(_shearConnectionsModel.Geometry.CopeHeightBottom * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Geometry.CopeLengthBottom * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Geometry.CopeHeightBottom * scaleFactor) + 1);
            // The supporting beam's I-section, traced as 13 points that close back on the first.
            // The flanges are Bf_support wide and Tf_support deep, and the web runs from
            // supportFaceX - Tw_support to supportFaceX. The type array below needs exactly one
            // entry per point.
            GraphicsPath supportBeamPath = new GraphicsPath(new Point[] {
                    new Point(support_outline_beam.Left, support_outline_beam.Top),
                    new Point(support_outline_beam.Right, support_outline_beam.Top),
                    new Point(support_outline_beam.Right, support_outline_beam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor)),
                    new Point(supportFaceX, support_outline_beam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor)),
                    new Point(supportFaceX, support_outline_beam.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor)),
                    new Point(support_outline_beam.Right, support_outline_beam.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor)),
                    new Point(support_outline_beam.Right, support_outline_beam.Bottom),
                    new Point(support_outline_beam.Left, support_outline_beam.Bottom),
                    new Point(support_outline_beam.Left, support_outline_beam.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor)),
                    new Point(supportFaceX - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support * scaleFactor), support_outline_beam.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor)),
                    new Point(supportFaceX - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support * scaleFactor), support_outline_beam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor)),
                    new Point(support_outline_beam.Left, support_outline_beam.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor)),
                    new Point(support_outline_beam.Left, support_outline_beam.Top)
                }, new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line });

            // The column web is painted before the beam, so the beam covers any part of the column
            // flange outline that reaches to its right.
            if (_shearConnectionsModel.Geometry.SupportType == "Column-Web")
            {
                gr.FillRectangle(columnFillBrush, support_outline_web);
                gr.FillRectangle(columnOutlineFillBrush, support_web);
                gr.DrawRectangle(outlinePen, support_outline_web);
                gr.DrawRectangle(outlinePen, support_web);
            }

            gr.FillRectangle(beamFillBrush, beam);
            gr.FillRectangle(beamWebFillBrush, beamWeb);
            gr.DrawRectangle(outlinePen, beam);
            gr.DrawRectangle(outlinePen, beamWeb);

            // A cope is painted in the background colour over the beam to cut a notch, and only
            // its two inner edges are outlined, so the notch reads as open. Only the exact value
            // "y" draws it.
            if (_shearConnectionsModel.Geometry.BeamIsCopedTop == "y")
            {
                gr.FillRectangle(copeFillBrush, _copeTop);
                gr.DrawLine(outlinePen, _copeTop.Left, _copeTop.Bottom, _copeTop.Right, _copeTop.Bottom);
                gr.DrawLine(outlinePen, _copeTop.Right, _copeTop.Top, _copeTop.Right, _copeTop.Bottom);
            }

            if (_shearConnectionsModel.Geometry.BeamIsCopedBottom == "y")
            {
                gr.FillRectangle(copeFillBrush, _copeBottom);
                gr.DrawLine(outlinePen, _copeBottom.Left, _copeBottom.Top, _copeBottom.Right, _copeBottom.Top);
                gr.DrawLine(outlinePen, _copeBottom.Right, _copeBottom.Top, _copeBottom.Right, _copeBottom.Bottom - 1);
            }

            // These supports are painted after the beam and copes, so they sit on top where they
            // overlap. A SupportType that matches none of the three strings draws no support.
            if (_shearConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                gr.FillRectangle(columnOutlineFillBrush, support_outline_flange);
                gr.FillRectangle(columnFillBrush, support_flange);
                gr.DrawRectangle(outlinePen, support_outline_flange);
                gr.DrawRectangle(outlinePen, support_flange);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "Beam-Web")
            {
                gr.FillPath(columnOutlineFillBrush, supportBeamPath);
                gr.DrawPath(outlinePen, supportBeamPath);
            }

            // The connector comes after the support and beam, so it covers both where they
            // overlap.
            gr.FillRectangle(connectorFillBrush, connector);
            gr.DrawRectangle(outlinePen, connector);

            // Every type except "Single-Plate" gets its thickness strip outlined, and "Tee" is one
            // of them.
            if (_shearConnectionsModel.Geometry.ConnectionType != "Single-Plate")
            {
                gr.DrawRectangle(outlinePen, connectorThickness);
            }

            // Row one. "B-B" and "W-B" draw the beam-side circle, and "B-B" and "B-W" draw the
            // support bolt, so "B-B" draws both. Any other condition draws no bolts at all.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                gr.FillEllipse(boltFillBrush, _firstBolt);
                gr.DrawEllipse(outlinePen, _firstBolt);
            }

            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                gr.FillRectangle(boltFillBrush, supportBolt);
                gr.DrawRectangle(outlinePen, supportBolt);
            }

            // Rows one and two are drawn before the loop whatever BoltRows is. The loop adds rows
            // 3 through BoltRows, so BoltRows 4 runs i = 3 and i = 4.
            gr.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * scaleFactor));

            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                gr.FillEllipse(boltFillBrush, _firstBolt);
                gr.DrawEllipse(outlinePen, _firstBolt);
            }

            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                gr.FillRectangle(boltFillBrush, supportBolt);
                gr.DrawRectangle(outlinePen, supportBolt);
            }

            for (int i = 3; i < _shearConnectionsModel.Geometry.BoltRows + 1; i++)
            {
                // Each translation adds to the previous one, so every pass moves the same
                // _firstBolt and supportBolt one more spacing down without
                // building new rectangles.
                gr.TranslateTransform(0, Convert.ToInt16(_shearConnectionsModel.Geometry.BoltVerticalSpacing * scaleFactor));

                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
                {
                    gr.FillEllipse(boltFillBrush, _firstBolt);
                    gr.DrawEllipse(outlinePen, _firstBolt);
                }

                if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
                {
                    gr.FillRectangle(boltFillBrush, supportBolt);
                    gr.DrawRectangle(outlinePen, supportBolt);
                }
            }

            gr.ResetTransform();
            // The Graphics, pens, fonts, brushes and path made here are disposed before returning.
            // The bitmap itself stays undisposed and goes back to the caller.
            gr.Dispose();

            outlinePen.Dispose();
            outlinePen2.Dispose();
            redPen.Dispose();
            heavyPen.Dispose();
            myFont.Dispose();
            connectorFillBrush.Dispose();
            beamFillBrush.Dispose();
            boltFillBrush.Dispose();
            myFont2.Dispose(); _stringFormat.Dispose(); beamWebFillBrush.Dispose(); columnOutlineFillBrush.Dispose(); columnFillBrush.Dispose(); copeFillBrush.Dispose(); supportBeamPath.Dispose();

            return image;
        }
    }
}
