/*
 * Renders a 240 by 180 plan-view sketch of a beam-to-support shear connection and returns it as a
 * bitmap. Graph6 reads sizes from the model's Properties, Geometry and Calculations, multiplies
 * each by one scale factor and rounds it to whole pixels around a fixed anchor (x 70, y 90). At
 * that anchor the support's face, the connector's heel and the beam's centerline row meet. It
 * first builds every rectangle and path, then picks which to fill and outline from the
 * SupportType, ConnectionType and ConnectionCondition strings, and then adds labels and dimension
 * lines. Every pen, brush, font, path and the Graphics created here are disposed, and only the
 * bitmap is returned.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

using ShearConnectionsManager.Models;

namespace ShearConnectionsManager.Services {
    public partial class GraphServices
    {
        #region Graph 6 - Connection at CL
        /// <summary>
        /// The typical graph of the Connection at CL
        /// </summary>
        public System.Drawing.Image Graph6(ShearConnectionsModel _shearConnectionsModel, int currentDPI)
        {
            #region Declare variables

            // Pixels per model length unit. The Min caps it so the beam's Depth spans at most 120
            // px before the 1.1 boost. For example, "us" with Depth 18 gives min(14, 6.67) × 1.1 ≈
            // 7.33, while Depth 6 gives min(14, 20) × 1.1 = 15.4. A Depth of zero makes 120 / 0
            // positive infinity, so the fixed cap alone applies.
            double scaleFactor;
            // Only the exact, case-sensitive string "us" selects the first cap; any other value,
            // null included, takes the metric branch.
            if (_shearConnectionsModel.UnitsVariables.Units == "us")
            {
                scaleFactor = Math.Min(14.0, 120 / _shearConnectionsModel.Properties.Depth)*1.1;
            }
            else
            {
                // The metric cap 140 / 25.4 is about 5.51. For example, Depth 457 gives min(5.51,
                // 0.263) × 1.1 ≈ 0.289 px per unit, so metric sizes in the example further down
                // scale very differently from the us example.
                scaleFactor = Math.Min((140 / 25.4), 120 / _shearConnectionsModel.Properties.Depth)*1.1;
            }
            #region Colors and pens

            // Fixed 240 by 180 canvas; every position below is a fixed pixel offset inside it, and
            // shapes that run past its edges are clipped. Format24bppRgb has no alpha channel, so
            // Clear paints the background solid white.
            System.Drawing.Image image = new Bitmap(240, 180, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            // Every g call below draws straight into image. Translate and rotate transforms set on
            // g persist until ResetTransform, which is why each transformed block ends with a
            // reset.
            Graphics g = Graphics.FromImage(image);
            g.Clear(Color.White);

            // The number in each pen name is its width. Pen_Black1 is the only pen the drawing
            // uses.
            Pen Pen_Black1 = new Pen(Color.Black, 1);
            Pen Pen_Black2 = new Pen(Color.Black, 2);
            Pen Pen_Black3 = new Pen(Color.Black, 3);
            Pen Pen_Blue3 = new Pen(Color.Blue, 3);

            // With Center alignment, DrawString treats the given x as the text's horizontal
            // middle; calls that omit DrawFormat put the text's left edge at x.
            StringFormat DrawFormat = new StringFormat();
            DrawFormat.Alignment = StringAlignment.Center;

            // The point size is inversely proportional to currentDPI. At 96 DPI Font_MSS9 is 8.25
            // pt and Font_MSS7 is 7 pt; at 144 DPI they are 5.5 pt and about 4.67 pt. Only
            // Font_MSS7 is used for any text here.
            Font Font_MSS9 = new Font("Microsoft Sans Serif", 792f / currentDPI);
            Font Font_MSS7 = new Font("Microsoft Sans Serif", 672f / currentDPI);

            // Support shapes fill with the two turquoise shades and the beam with the two greens.
            // Connectors are yellow and the bars through web or support are red. White refills the
            // HSS column's interior so that only its walls stay colored.
            SolidBrush b_Yellow = new SolidBrush(Color.Yellow);
            SolidBrush b_Green = new SolidBrush(Color.FromArgb(255, 000, 231, 127));
            SolidBrush b_SpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush b_DarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush b_Turquoise = new SolidBrush(Color.Turquoise);
            SolidBrush b_Red = new SolidBrush(Color.Red);
            SolidBrush b_White = new SolidBrush(Color.White);

            #endregion

            // center is the x where the support face and the connector heel sit. height is the y
            // of the beam's centerline row. Both anchor every shape and label below, so changing
            // either moves the whole sketch.
            int center = 70;
            int height = (90);

            #endregion

            #region Connection geometry

            // Thickness of the support plate that the transverse bar crosses: the column flange
            // Tf_support for "Column-Flange", and Tw_support for any other SupportType, including
            // the HSS and Beam-Web ones.
            double Support_Flange_or_Web_Dimension;
            if (_shearConnectionsModel.Geometry.SupportType == "Column-Flange")
                Support_Flange_or_Web_Dimension = _shearConnectionsModel.Properties.Tf_support;
            else
                Support_Flange_or_Web_Dimension = _shearConnectionsModel.Properties.Tw_support;

            // Second thickness the transverse bar also crosses: the tee flange Tf_tee for "Tee",
            // otherwise the calculated ConnectorThickness.
            double ConnectorOrPlateThickness;
            if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
                ConnectorOrPlateThickness = _shearConnectionsModel.Properties.Tf_tee;
            else
                ConnectorOrPlateThickness = _shearConnectionsModel.Calculations.ConnectorThickness;

            // Distance along y from the beam web's lower face to the connector's far edge, used by
            // both support-side dimensions. For Tee it is Bf_tee/2 + Tw_tee/2, which reaches the
            // flange tip because the tee flange is centered on the stem's midline. Single-Plate
            // uses PlateThickness, the plate's lower edge, and any other type uses the angle's
            // support-leg length.
            double DistanceVerticalBoltLine;
            if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
                DistanceVerticalBoltLine = (_shearConnectionsModel.Properties.Bf_tee / 2 + _shearConnectionsModel.Properties.Tw_tee / 2);
            else if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
                DistanceVerticalBoltLine = _shearConnectionsModel.Geometry.PlateThickness;
            else
                DistanceVerticalBoltLine = _shearConnectionsModel.Geometry.AngleLegOnSupportDim;

            // Column of W shape
            var Column_FlangeSupport_Rectangle = new System.Drawing.Rectangle((center - Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * scaleFactor)), (height - Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support / 2.0 * scaleFactor)), Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support * scaleFactor));
            // Column-Web bounding box: Bf_support wide along x and Depth_support tall along y,
            // centered on the beam's row and on the web. The Column-Flange box before it runs
            // Depth_support to the left of center, with Bf_support along y. Each term goes through
            // Convert.ToInt16, which rounds to nearest with ties to even (2.5 → 2) and throws
            // OverflowException beyond ±32767. Because terms are rounded separately, sums can sit
            // one pixel off the exact value.
            var Column_WebSupport_Rectangle = new System.Drawing.Rectangle((center - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support / 2.0 * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support / 2.0 * scaleFactor)), (height - Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support / 2.0 * scaleFactor)), Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Properties.Depth_support * scaleFactor));
            // Beam of W shape
            var W_BeamSupport_Rectangle = new System.Drawing.Rectangle((center - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support / 2.0 * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support / 2.0 * scaleFactor)), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Bf_support * scaleFactor), 250);
            // Beam-Web support in plan view. The first strip is the girder's flange width; the
            // second is its web, ending exactly at center. Both start at y −2 and are 250 tall, so
            // their ends lie outside the 180 px canvas and no top or bottom border shows.
            var W_BeamSupport_Rectangle2 = new System.Drawing.Rectangle((center - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support * scaleFactor)), -2, Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support * scaleFactor), 250);
            // Beam
            var Beam_Rectangle = new System.Drawing.Rectangle((center + Convert.ToInt16(_shearConnectionsModel.Geometry.BeamSetback * scaleFactor)), (height - Convert.ToInt16(_shearConnectionsModel.Properties.Bf / 2.0 * scaleFactor)), Convert.ToInt16(200 * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Properties.Bf * scaleFactor));
            // The beam bands start at the setback gap right of center and are centered on height.
            // Their 200 × scaleFactor length is about 1466 px in the us example, which runs far
            // past the canvas, but only about 58 px in the metric example, so there the beam's end
            // is visible.
            var Beam_RectangleWeb = new System.Drawing.Rectangle((center + Convert.ToInt16(_shearConnectionsModel.Geometry.BeamSetback * scaleFactor)), (height - Convert.ToInt16(_shearConnectionsModel.Properties.Tw / 2.0 * scaleFactor)), Convert.ToInt16(200 * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Properties.Tw * scaleFactor));
            // For the connectors
            var PositiveConnectorVerticalLine_Rectangle = new System.Drawing.Rectangle((center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4.0 * scaleFactor)), ((Beam_RectangleWeb.Top - 2)), Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * scaleFactor), Convert.ToInt16((_shearConnectionsModel.Properties.Tw + _shearConnectionsModel.Calculations.ConnectorThickness) * scaleFactor + 4));
            // Bars half a bolt diameter wide, centered on the bolt line at ConnectorWidth −
            // ConnectorHorizontalEdge from center. The positive bar before this one covers the web
            // plus one connector thickness below it. This negative bar starts one connector
            // thickness above the web and covers both connectors. Each reaches 2 px beyond both of
            // its ends.
            var NegativeConnectorVerticalLine_Rectangle = new System.Drawing.Rectangle((center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4.0 * scaleFactor)), ((Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorThickness * scaleFactor) - 2)), Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * scaleFactor), Convert.ToInt16((_shearConnectionsModel.Properties.Tw + 2 * _shearConnectionsModel.Calculations.ConnectorThickness) * scaleFactor + 4));
            // For tranverse connector line  (connection with flange)
            var transverseConnectorRectangle = new System.Drawing.Rectangle(center - Convert.ToInt16(Support_Flange_or_Web_Dimension * scaleFactor) - 2, height - 2, Convert.ToInt16(Support_Flange_or_Web_Dimension * scaleFactor) + Convert.ToInt16(ConnectorOrPlateThickness * scaleFactor) + 4, Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 2.0 * scaleFactor));
            // HSS column
            var HSS_Column_Rectangle = new System.Drawing.Rectangle((center - Convert.ToInt16(_shearConnectionsModel.Calculations.HSS_ColumnDepth * scaleFactor)), (height - Convert.ToInt16(_shearConnectionsModel.Calculations.HSS_ColumnWidth / 2.0 * scaleFactor)), Convert.ToInt16(_shearConnectionsModel.Calculations.HSS_ColumnDepth * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Calculations.HSS_ColumnWidth * scaleFactor));
            // The hollow interior is inset by the wall thickness t_HSS_support on every side, then
            // made one more pixel narrower and shorter. Filling it white over the dark outer box
            // leaves only the walls colored. The outer box lies left of center, with
            // HSS_ColumnDepth along x and HSS_ColumnWidth centered on height.
            var HSS_ColumnInner_Rectangle = new System.Drawing.Rectangle(HSS_Column_Rectangle.Left + Convert.ToInt16(_shearConnectionsModel.Properties.t_HSS_support * scaleFactor), HSS_Column_Rectangle.Top + Convert.ToInt16(_shearConnectionsModel.Properties.t_HSS_support * scaleFactor), HSS_Column_Rectangle.Width - Convert.ToInt16(2 * _shearConnectionsModel.Properties.t_HSS_support * scaleFactor) - 1, HSS_Column_Rectangle.Height - Convert.ToInt16(2 * _shearConnectionsModel.Properties.t_HSS_support * scaleFactor) - 1);
            // HSS beam
            var HSS_Beam_Rectangle = new System.Drawing.Rectangle((center - Convert.ToInt16(_shearConnectionsModel.Calculations.HSS_ColumnDepth * scaleFactor)), (-5), Convert.ToInt16(_shearConnectionsModel.Calculations.HSS_ColumnDepth * scaleFactor), 190);

            System.Drawing.Rectangle Plate_Rectangle;
            // The plate sits just below the web at center, PlateWidth along x and PlateThickness
            // along y. With ThroughPlate it instead starts at the HSS column's left edge and adds
            // the HSS depth to its width, so it passes through the column. It uses the HSS
            // rectangle whatever the SupportType is.
            if (!_shearConnectionsModel.Geometry.ThroughPlate)
                Plate_Rectangle = new System.Drawing.Rectangle((center), Beam_RectangleWeb.Bottom, Convert.ToInt16(_shearConnectionsModel.Geometry.PlateWidth * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Geometry.PlateThickness * scaleFactor));
            else
                Plate_Rectangle = new System.Drawing.Rectangle(HSS_Column_Rectangle.Left, Beam_RectangleWeb.Bottom, HSS_Column_Rectangle.Width + Convert.ToInt16(_shearConnectionsModel.Geometry.PlateWidth * scaleFactor), Convert.ToInt16(_shearConnectionsModel.Geometry.PlateThickness * scaleFactor));

            // L-shaped outline below the web (larger y). One leg runs along the web for
            // ConnectorWidth; the other runs down the support face at x = center for
            // AngleLegOnSupportDim; both are AngleThickness thick. The last point repeats the
            // first to close the shape, and the type array must have one entry per point, seven
            // here.
            GraphicsPath p_TopAnglePath1 = new GraphicsPath(new Point[]
            {
                new Point(center,  Beam_RectangleWeb.Bottom),
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor), Beam_RectangleWeb.Bottom),
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor), Beam_RectangleWeb.Bottom + Convert.ToInt16(_shearConnectionsModel.Geometry.AngleThickness * scaleFactor)), // Cross bar (Angle thickness)
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Geometry.AngleThickness * scaleFactor), Beam_RectangleWeb.Bottom + Convert.ToInt16(_shearConnectionsModel.Geometry.AngleThickness * scaleFactor)),
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Geometry.AngleThickness * scaleFactor), Beam_RectangleWeb.Bottom + Convert.ToInt16(_shearConnectionsModel.Geometry.AngleLegOnSupportDim * scaleFactor)),
                new Point(center, Beam_RectangleWeb.Bottom + Convert.ToInt16(_shearConnectionsModel.Geometry.AngleLegOnSupportDim * scaleFactor)),
                new Point(center,  Beam_RectangleWeb.Bottom)
            }, new byte[]
            {
                (byte) PathPointType.Start,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line
            });
            // Mirror of the top angle about the web, with every y offset measured upward from the
            // web's top edge instead of downward from its bottom; only Double-Angle draws it.
            GraphicsPath p_BottomAnglePath2 = new GraphicsPath(new Point[]
            {
                new Point(center,  Beam_RectangleWeb.Top),
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor), Beam_RectangleWeb.Top),
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor), Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Geometry.AngleThickness * scaleFactor)),
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Geometry.AngleThickness * scaleFactor), Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Geometry.AngleThickness * scaleFactor)),
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Geometry.AngleThickness * scaleFactor), Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Geometry.AngleLegOnSupportDim * scaleFactor)),
                new Point(center, Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Geometry.AngleLegOnSupportDim * scaleFactor)),
                new Point(center,  Beam_RectangleWeb.Top)
            }, new byte[]
            {
                (byte) PathPointType.Start,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line
            });
            // Tee in plan view: the flange lies against the support from center to center +
            // Tf_tee, Bf_tee long and centered at web bottom + Tw_tee/2. The stem, Tw_tee thick,
            // runs along the web's lower face out to Depth_tee. The outline walks the stem, goes
            // down the flange's inner face, goes around the flange and comes back up, leaving open
            // the joint with the stem. Example: Tw_tee 0.5, Bf_tee 6 and s 7.33 give 2 and 22 px,
            // so the flange spans web bottom −20 to +24.
            GraphicsPath p_TeePath = new GraphicsPath(new Point[]
            {
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_tee * scaleFactor), Beam_RectangleWeb.Bottom),
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Properties.Depth_tee * scaleFactor), Beam_RectangleWeb.Bottom), //Top line
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Properties.Depth_tee * scaleFactor), Beam_RectangleWeb.Bottom + Convert.ToInt16(_shearConnectionsModel.Properties.Tw_tee * scaleFactor)), // 2nd horizontal line (3rd corner)
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_tee * scaleFactor), Beam_RectangleWeb.Bottom + Convert.ToInt16(_shearConnectionsModel.Properties.Tw_tee * scaleFactor)), // Stem right side (4th corner)
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_tee * scaleFactor), Beam_RectangleWeb.Bottom + Convert.ToInt16(_shearConnectionsModel.Properties.Tw_tee / 2.0 * scaleFactor) + Convert.ToInt16(_shearConnectionsModel.Properties.Bf_tee / 2.0 * scaleFactor)), // Upper right corner (5th corner)
                new Point(center, Beam_RectangleWeb.Bottom + Convert.ToInt16(_shearConnectionsModel.Properties.Tw_tee / 2.0 * scaleFactor) + Convert.ToInt16(_shearConnectionsModel.Properties.Bf_tee / 2.0 * scaleFactor)), // Upper left corner (6th corner)
                new Point(center, Beam_RectangleWeb.Bottom + Convert.ToInt16(_shearConnectionsModel.Properties.Tw_tee / 2.0 * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Properties.Bf_tee / 2.0 * scaleFactor)), // Lower left corner (7th corner)
                new Point(center+ Convert.ToInt16(_shearConnectionsModel.Properties.Tf_tee * scaleFactor), Beam_RectangleWeb.Bottom + Convert.ToInt16(_shearConnectionsModel.Properties.Tw_tee / 2.0 * scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Properties.Bf_tee / 2.0 * scaleFactor)), // Lower right corner (8th corner)
                new Point(center + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_tee * scaleFactor), Beam_RectangleWeb.Bottom) // Line to close the shape
            }, new byte[]
            {
                (byte) PathPointType.Start,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line
            });

            GraphicsPath column_Shaped = new GraphicsPath(new System.Drawing.Point[]
            {
                new System.Drawing.Point(Column_FlangeSupport_Rectangle.Left, Column_FlangeSupport_Rectangle.Top),
                new System.Drawing.Point(Column_FlangeSupport_Rectangle.Left + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor), Column_FlangeSupport_Rectangle.Top),
                new System.Drawing.Point(Column_FlangeSupport_Rectangle.Left + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor), (height - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support/ 2.0 * scaleFactor))),
                new System.Drawing.Point(Column_FlangeSupport_Rectangle.Right - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor), (height - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support/ 2.0 * scaleFactor))),
                new System.Drawing.Point(Column_FlangeSupport_Rectangle.Right - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor), Column_FlangeSupport_Rectangle.Top),
                new System.Drawing.Point(Column_FlangeSupport_Rectangle.Right, Column_FlangeSupport_Rectangle.Top),
                new System.Drawing.Point(Column_FlangeSupport_Rectangle.Right, Column_FlangeSupport_Rectangle.Bottom),
                new System.Drawing.Point(Column_FlangeSupport_Rectangle.Right - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor), Column_FlangeSupport_Rectangle.Bottom),
                new System.Drawing.Point(Column_FlangeSupport_Rectangle.Right - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor),(height + Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support/ 2.0 * scaleFactor))),
                new System.Drawing.Point(Column_FlangeSupport_Rectangle.Left + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor), (height + Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support/ 2.0 * scaleFactor))),
                new System.Drawing.Point(Column_FlangeSupport_Rectangle.Left + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor), Column_FlangeSupport_Rectangle.Bottom),
                new System.Drawing.Point(Column_FlangeSupport_Rectangle.Left, Column_FlangeSupport_Rectangle.Bottom),
                new System.Drawing.Point(Column_FlangeSupport_Rectangle.Left, Column_FlangeSupport_Rectangle.Top)
            }, new byte[]
            {
                (byte) PathPointType.Start,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line
            });
            GraphicsPath WShapedSupport = new GraphicsPath(new System.Drawing.Point[]
            {
                new System.Drawing.Point(Column_WebSupport_Rectangle.Left, Column_WebSupport_Rectangle.Top), //Point 1
                new System.Drawing.Point(Column_WebSupport_Rectangle.Right, Column_WebSupport_Rectangle.Top), //Point 2
                new System.Drawing.Point(Column_WebSupport_Rectangle.Right, Column_WebSupport_Rectangle.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor)),
                new System.Drawing.Point(center, Column_WebSupport_Rectangle.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support*scaleFactor)),
                new System.Drawing.Point(center, Column_WebSupport_Rectangle.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor)),
                new System.Drawing.Point(Column_WebSupport_Rectangle.Right, Column_WebSupport_Rectangle.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support * scaleFactor)),
                new System.Drawing.Point(Column_WebSupport_Rectangle.Right, Column_WebSupport_Rectangle.Bottom),
                new System.Drawing.Point(Column_WebSupport_Rectangle.Left, Column_WebSupport_Rectangle.Bottom),
                new System.Drawing.Point(Column_WebSupport_Rectangle.Left, Column_WebSupport_Rectangle.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support*scaleFactor)),
                new System.Drawing.Point(center - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support*scaleFactor),Column_WebSupport_Rectangle.Bottom - Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support*scaleFactor)),
                new System.Drawing.Point(center - Convert.ToInt16(_shearConnectionsModel.Properties.Tw_support*scaleFactor),Column_WebSupport_Rectangle.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support*scaleFactor)),
                new System.Drawing.Point(Column_WebSupport_Rectangle.Left, Column_WebSupport_Rectangle.Top + Convert.ToInt16(_shearConnectionsModel.Properties.Tf_support*scaleFactor)),
                new System.Drawing.Point(Column_WebSupport_Rectangle.Left, Column_WebSupport_Rectangle.Top)
            }, new byte[]
            {
                (byte)PathPointType.Start,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line,
                (byte) PathPointType.Line
            });

            #endregion

            #region Format

            // Flange it or Web it
            if (_shearConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                // At most one support branch runs, chosen by exact SupportType string; an
                // unrecognized value draws no support, and the rest of the sketch still renders.
                // Each shape is filled first and outlined second, so its black border stays on
                // top.
                g.FillPath(b_DarkTurquoise, column_Shaped);
                g.DrawPath(Pen_Black1, column_Shaped);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "Column-Web")
            {
                g.FillPath(b_DarkTurquoise, WShapedSupport);
                g.DrawPath(Pen_Black1, WShapedSupport);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "Beam-Web")
            {
                // Beam-Web
                g.FillRectangle(b_Turquoise, W_BeamSupport_Rectangle);
                // The darker web strip is painted over the lighter flange strip, so the web stays
                // visible inside it.
                g.FillRectangle(b_DarkTurquoise, W_BeamSupport_Rectangle2);
                g.DrawRectangle(Pen_Black1, W_BeamSupport_Rectangle);
                g.DrawRectangle(Pen_Black1, W_BeamSupport_Rectangle2);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "HSS-Column")
            {
                // HSS-Column
                g.FillRectangle(b_DarkTurquoise, HSS_Column_Rectangle);
                // The white fill over the inner rectangle hides the dark interior; both outlines
                // are then drawn so the inner and outer wall faces both show.
                g.FillRectangle(b_White, HSS_ColumnInner_Rectangle);
                g.DrawRectangle(Pen_Black1, HSS_Column_Rectangle);
                g.DrawRectangle(Pen_Black1, HSS_ColumnInner_Rectangle);
            }
            else if (_shearConnectionsModel.Geometry.SupportType == "HSS-Beam")
            {
                // HSS-Beam
                g.FillRectangle(b_Turquoise, HSS_Beam_Rectangle);
                // HSS-Beam is a single strip HSS_ColumnDepth wide left of center, from y −5 and
                // 190 tall, so it runs off both the top and bottom of the canvas.
                g.DrawRectangle(Pen_Black1, HSS_Beam_Rectangle);
            }

            // The beam
            g.FillRectangle(b_SpringGreen, Beam_Rectangle);
            // The beam is drawn after the support, so wherever they overlap it covers the support.
            // The Beam-Web flange strip, for one, reaches past center by Bf_support/2 −
            // Tw_support/2. The web band is painted over the flange band.
            g.FillRectangle(b_Green, Beam_RectangleWeb);
            g.DrawRectangle(Pen_Black1, Beam_Rectangle);
            g.DrawRectangle(Pen_Black1, Beam_RectangleWeb);

            // Both angle types draw the top angle, and Single-Plate draws the plate. Any other
            // ConnectionType, not only "Tee", falls through to the tee outline.
            if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
            {
                // Top angle   
                g.FillPath(b_Yellow, p_TopAnglePath1);
                g.DrawPath(Pen_Black1, p_TopAnglePath1);
                if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    // Bottom angle      
                    g.FillPath(b_Yellow, p_BottomAnglePath2);
                    g.DrawPath(Pen_Black1, p_BottomAnglePath2);
                }
            }
            else if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Plate")
            {
                g.FillRectangle(b_Yellow, Plate_Rectangle);
                g.DrawRectangle(Pen_Black1, Plate_Rectangle);
            }
            else
            {
                // Tee connection
                g.FillPath(b_Yellow, p_TeePath);
                g.DrawPath(Pen_Black1, p_TeePath);
            }

            // Positive and negative connectors
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                // Bars through the beam web appear only for "B-B" and "W-B". Double-Angle uses the
                // negative bar spanning both angles; every other type uses the positive bar,
                // covering the web and the connector below it.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    g.FillRectangle(b_Red, NegativeConnectorVerticalLine_Rectangle);
                    g.DrawRectangle(Pen_Black1, NegativeConnectorVerticalLine_Rectangle);
                }
                else
                {
                    g.FillRectangle(b_Red, PositiveConnectorVerticalLine_Rectangle);
                    g.DrawRectangle(Pen_Black1, PositiveConnectorVerticalLine_Rectangle);
                }
            }

            // Transverse connector
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                // Bars through the support appear for "B-B" and "B-W". The bar is defined once at
                // y = height − 2, running from the support's far face through the connector with 2
                // px spare on each side. Each copy is placed by a vertical TranslateTransform, and
                // the transform is reset right after. Single-Plate matches neither branch and gets
                // no bar.
                if (_shearConnectionsModel.Geometry.ConnectionType == "Single-Angle" || _shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                {
                    // The downward shift is half the web, plus the leg length, minus
                    // AngleHorizontalEdge measured back from the leg's tip. Example: Tw 0.3, leg
                    // 3.5, edge 1.25 and s 7.33 give (0.15 + 3.5 − 1.25) × 7.33 = 17.6, which
                    // rounds to 18 px.
                    g.TranslateTransform(0, Convert.ToInt16((_shearConnectionsModel.Properties.Tw / 2.0 + _shearConnectionsModel.Geometry.AngleLegOnSupportDim - _shearConnectionsModel.Geometry.AngleHorizontalEdge)*scaleFactor));
                    g.FillRectangle(b_Red, transverseConnectorRectangle);
                    g.DrawRectangle(Pen_Black1, transverseConnectorRectangle);
                    // Transforms accumulate on g, so without this reset the next shift would add
                    // to this one and the second bar, or any later drawing, would land offset.
                    g.ResetTransform();

                    if (_shearConnectionsModel.Geometry.ConnectionType == "Double-Angle")
                    {
                        // Negating every term gives the same distance upward, placing the bar on
                        // the bottom angle's leg above the web.
                        g.TranslateTransform(0, Convert.ToInt16((-_shearConnectionsModel.Properties.Tw / 2.0 - _shearConnectionsModel.Geometry.AngleLegOnSupportDim + _shearConnectionsModel.Geometry.AngleHorizontalEdge)*scaleFactor));
                        g.FillRectangle(b_Red, transverseConnectorRectangle);
                        g.DrawRectangle(Pen_Black1, transverseConnectorRectangle);
                        g.ResetTransform();
                    }
                }
                else if (_shearConnectionsModel.Geometry.ConnectionType == "Tee")
                {
                    // For a tee, two bars go one near each flange tip. The flange's middle lies
                    // Tw/2 + Tw_tee/2 below the centerline, and adding Bf_tee/2 −
                    // ConnectorHorizontalEdge reaches the lower bolt line. Example: Tw 0.3, Tw_tee
                    // 0.5, Bf_tee 6, edge 1.5 and s 7.33 give (0.15 + 0.25 + 3 − 1.5) × 7.33 =
                    // 13.9, which rounds to 14 px.
                    g.TranslateTransform(0, Convert.ToInt16((_shearConnectionsModel.Properties.Tw / 2.0 + _shearConnectionsModel.Properties.Tw_tee / 2.0 + _shearConnectionsModel.Properties.Bf_tee / 2.0 - _shearConnectionsModel.Calculations.ConnectorHorizontalEdge)*scaleFactor));
                    g.FillRectangle(b_Red, transverseConnectorRectangle);
                    g.DrawRectangle(Pen_Black1, transverseConnectorRectangle);
                    g.ResetTransform();

                    // Subtracting the half flange instead gives the upper bolt line. With the
                    // numbers above, (0.4 − 3 + 1.5) × 7.33 = −8.1, which rounds to −8 px, placing
                    // the bar above the centerline.
                    g.TranslateTransform(0, Convert.ToInt16((_shearConnectionsModel.Properties.Tw / 2.0 + _shearConnectionsModel.Properties.Tw_tee / 2.0 - _shearConnectionsModel.Properties.Bf_tee / 2.0 + _shearConnectionsModel.Calculations.ConnectorHorizontalEdge)*scaleFactor));
                    g.FillRectangle(b_Red, transverseConnectorRectangle);
                    g.DrawRectangle(Pen_Black1, transverseConnectorRectangle);
                    g.ResetTransform();
                }
            }

            // Drawing and Texts Positions

            // Texts
            g.DrawString("CL", Font_MSS7, Brushes.Black, 210, height - 14, DrawFormat);
            // With height 90, "CL" is drawn at y 76 and the beam designation at y 92, both
            // centered on x 210 through DrawFormat.
            g.DrawString(_shearConnectionsModel.Properties.BeamDesignation, Font_MSS7, Brushes.Black, 210, height + 2, DrawFormat);
            // The support labels have no format, so they start at x 0, at y 48 and 64. These
            // positions are fixed and do not follow the support's drawn size.
            g.DrawString("Support", Font_MSS7, Brushes.Black, 0, (height - 14 - 28));
            g.DrawString(_shearConnectionsModel.Properties.SupportDesignation, Font_MSS7, Brushes.Black, 0, (height + 4 - 30));
            // Edge-distance dimension on the beam side, drawn above the web only for "B-B" and
            // "W-B". The negative bar's right edge minus a quarter bolt diameter is the bolt line,
            // the same x at which the positive bar is centered, so the left extension line sits
            // there whichever bar was drawn.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-B")
            {
                // Extension lines rise from 25 px above the web's top edge to ConnectorWidth × s +
                // 16 px above it. Example: web top 89 (Tw 0.3) and ConnectorWidth 3 at s 7.33 (22
                // px) give y 64 up to y 51.
                g.DrawLine(Pen_Black1, (NegativeConnectorVerticalLine_Rectangle.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4.0 * scaleFactor)), Beam_RectangleWeb.Top - 25, (NegativeConnectorVerticalLine_Rectangle.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4.0 * scaleFactor)), (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 16));


                g.DrawLine(Pen_Black1, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor), Beam_RectangleWeb.Top - 25, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor), (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 16));
                // The dimension line sits 4 px below the extensions' upper ends, at y 55 in the
                // example, and overshoots each extension by 4 px.
                g.DrawLine(Pen_Black1, ((NegativeConnectorVerticalLine_Rectangle.Right) - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4.0 * scaleFactor) - 4), (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 16 + 4), center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 4, (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 16 + 4));
                // Each tick is a 45° slash reaching 3 px each way from the point where the
                // dimension line crosses an extension line.
                g.DrawLine(Pen_Black1, NegativeConnectorVerticalLine_Rectangle.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4.0 * scaleFactor) - 3, ((Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 16 + 4) + 3), NegativeConnectorVerticalLine_Rectangle.Right - Convert.ToInt16(_shearConnectionsModel.Calculations.BoltDiameter / 4.0 * scaleFactor) + 3, (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 16 + 4 - 3));
                g.DrawLine(Pen_Black1, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 3, (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 16 + 4 + 3), center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 3, (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 16 + 4 - 3));

                // The label sits 7 px right of the connector's end and 8 px above the dimension
                // line. F2 keeps two decimals, so 1.5 becomes "1.50", followed by the unit text
                // from UnitsVariables.Inches.
                g.DrawString(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, Font_MSS7, Brushes.Black, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 7, (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 16 + 4 - 8));
            }
            // Horizontal dimensions
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-B" || _shearConnectionsModel.Calculations.ConnectionCondition == "B-W")
            {
                // Bolt-line dimension on the support side, for "B-B" and "B-W". Two horizontal
                // extension lines run from center + 25 to 16 px past the connector's end. One sits
                // at the connector's far edge (web bottom + DistanceVerticalBoltLine), and this
                // one sits ConnectorHorizontalEdge back from it, at the bolt line.
                g.DrawLine(Pen_Black1, center + 25, (Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge*scaleFactor)), center + (Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16), Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge*scaleFactor));
                g.DrawLine(Pen_Black1, center + 25, (Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor)), center + (Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16), Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor));
                g.DrawLine(Pen_Black1, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 - 4, ((Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor)) - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge*scaleFactor) - 4), center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 - 4, Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor) + 4);
                g.DrawLine(Pen_Black1, center + (Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 - 4) - 3, ((Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor)) - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge*scaleFactor) + 3), center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 - 4 + 3, (Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor) - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge*scaleFactor) - 3));
                g.DrawLine(Pen_Black1, center + (Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 - 4) - 3, (Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor)) + 3, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 - 4 + 3, Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor) - 3);

                // The origin moves to 1 px right of the extensions' end on the far-edge line, then
                // rotates −90°. With y pointing down, this makes the text run upward from the far
                // edge toward the bolt line. The reset afterwards returns later coordinates to the
                // unrotated frame.
                g.TranslateTransform(center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 + 1, Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor));
                g.RotateTransform(-90);
                g.DrawString(_shearConnectionsModel.Calculations.ConnectorHorizontalEdge.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, Font_MSS7, Brushes.Black, 0, 0);
                g.ResetTransform();
            }

            // Vertical dimensions
            g.DrawLine(Pen_Black1, center, Beam_RectangleWeb.Top - 25, center, (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 26));
            // Connector-width dimension, drawn for every condition. Its extension lines at center
            // and at the connector's end reach ConnectorWidth × s + 26 px above the web, 10 px
            // higher than the edge-distance ones. Its dimension line therefore sits 10 px above
            // that one, at y 45 in the earlier example.
            g.DrawLine(Pen_Black1, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor), Beam_RectangleWeb.Top - 25, (center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor)), (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 26));
            g.DrawLine(Pen_Black1, ((center) - 4), (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 26 + 4), center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 4, Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 26 + 4);
            g.DrawLine(Pen_Black1, ((center) - 3), ((Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 26 + 4)) + 3, center + 3, (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 26 + 4) - 3);
            g.DrawLine(Pen_Black1, (center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor)) - 3, ((Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 26 + 4) + 3), center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 3, (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 26 + 4) - 3);
            // For "B-W" and "W-W", which skip the edge-distance label, the width label is centered
            // over the dimension's midpoint, 14 px above its line. For any other condition it goes
            // 7 px right of the connector's end, 10 px above where the edge-distance label sits.
            if (_shearConnectionsModel.Calculations.ConnectionCondition == "B-W" || _shearConnectionsModel.Calculations.ConnectionCondition == "W-W")
            {
                g.DrawString(_shearConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, Font_MSS7, Brushes.Black, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth / 2.0 * scaleFactor), (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 26 + 4 - 8 - 6), DrawFormat);
            }
            else
            {
                g.DrawString(_shearConnectionsModel.Calculations.ConnectorWidth.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, Font_MSS7, Brushes.Black, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 7, (Beam_RectangleWeb.Top - Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) - 26 + 4 - 8));
            }

            // Two webs
            g.DrawLine(Pen_Black1, center + 25, (Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor)), center + (Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 + 20), Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor));
            // Dimension of DistanceVerticalBoltLine from the beam web's lower face, drawn for
            // every condition. Its far-edge extension reaches 20 px past the bolt-line extensions,
            // and the dimension line at the connector's end + 32 px runs from 4 px above the web
            // bottom to 4 px past the far edge.
            g.DrawLine(Pen_Black1, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 + 20 - 4, Beam_RectangleWeb.Bottom - 4, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 + 20 - 4, Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor) + 4);
            g.DrawLine(Pen_Black1, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 + 20 - 4 - 3, Beam_RectangleWeb.Bottom + 3, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 + 20 - 4 + 3, Beam_RectangleWeb.Bottom - 3);
            g.DrawLine(Pen_Black1, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 + 20 - 4 - 3, Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor) + 3, center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 + 20 - 4 + 3, Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine*scaleFactor) - 3);
            // The origin moves to the midpoint of the measured span, 1 px right of the extension's
            // end. After the −90° rotation, the centered DrawFormat places the label's middle at
            // that midpoint, reading upward.
            g.TranslateTransform(center + Convert.ToInt16(_shearConnectionsModel.Calculations.ConnectorWidth * scaleFactor) + 16 + 20 + 1, Beam_RectangleWeb.Bottom + Convert.ToInt16(DistanceVerticalBoltLine/2.0*scaleFactor));
            g.RotateTransform(-90);
            g.DrawString(DistanceVerticalBoltLine.ToString("F2") + " " + _shearConnectionsModel.UnitsVariables.Inches, Font_MSS7, Brushes.Black, 0, 0, DrawFormat);
            g.ResetTransform();

            #endregion

            #region Dispose

            // Releases the drawing surface and every pen, font, brush, string format and path
            // created above. Brushes.Black is a shared system brush and is not disposed here.
            g.Dispose();
            Pen_Black1.Dispose();
            Pen_Black2.Dispose();
            Pen_Black3.Dispose();
            Pen_Blue3.Dispose();
            Font_MSS9.Dispose();
            b_Yellow.Dispose();
            b_Green.Dispose();
            b_Red.Dispose();
            Font_MSS7.Dispose(); DrawFormat.Dispose(); b_SpringGreen.Dispose(); b_DarkTurquoise.Dispose(); b_Turquoise.Dispose(); b_White.Dispose(); p_TopAnglePath1.Dispose(); p_BottomAnglePath2.Dispose(); p_TeePath.Dispose(); column_Shaped.Dispose(); WShapedSupport.Dispose();
            #endregion

            // The bitmap is returned undisposed, so the caller owns it and must dispose it after
            // use.
            return image;
        }
        #endregion
    }
}
