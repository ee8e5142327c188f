/*
 * Renders three fixed diagrams into new bitmaps with System.Drawing and returns each bitmap to the
 * caller. Each method creates its own pens, brushes and font, places shapes relative to a Left/Top
 * origin (some sizes scaled by a Zoom of 1.3), and fills then outlines them in back-to-front
 * order. It then disposes the drawing objects, while the returned image stays alive. Graph1 and
 * Graph2a draw repeated rows by shifting the Graphics with TranslateTransform in 28 px steps and
 * resetting it afterwards. Graph2 and Graph2a share the same 13-point outline path and dashed
 * centerline, then add dimension lines, text labels and leader marks; no state is shared between
 * the methods.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ShearConnectionsManager.Services
{
    public partial class GraphServices
    {
        /// <summary>
        /// Draws a 230x200 diagram: two overlapping turquoise rectangles at the left edge, a green
        /// rectangle pair, a yellow rectangle over their junction, and three circles with red bars
        /// placed 28 px apart.
        /// </summary>
        public Image Graph1()
        {

            // Zoom scales many widths and heights. Convert.ToInt16 rounds to the nearest integer,
            // so 47 * 1.3 = 61.1 gives 61 and 6 * 1.3 = 7.8 gives 8.
            double Zoom = 1.3;

            // The bitmap is returned undisposed, so the caller owns it. Format24bppRgb has no
            // alpha, so every pixel takes the Clear colour first.
            Bitmap curBitmap = new Bitmap(230, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            Graphics g = System.Drawing.Graphics.FromImage(curBitmap);

            // The background matches whiteSmokeBrush, so areas filled with that brush blend into
            // the canvas.
            g.Clear(Color.WhiteSmoke);

            Pen blackPen = new Pen(Color.Black, 1);

            Pen blackBoldPen = new Pen(Color.Black, 2);

            Pen redPen = new Pen(Color.Red, 2);

            Pen bluePen = new Pen(Color.Blue, 3);

            Font labelFont = new Font("Microsoft Sans Serif", 8);

            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);

            SolidBrush emeraldGreenBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));

            SolidBrush springGreenBrush = new SolidBrush(Color.SpringGreen);

            SolidBrush darkTurquoiseBrush = new SolidBrush(Color.DarkTurquoise);

            SolidBrush turquoiseBrush = new SolidBrush(Color.Turquoise);

            SolidBrush redBrush = new SolidBrush(Color.Red);

            SolidBrush whiteSmokeBrush = new SolidBrush(Color.WhiteSmoke);

            int Left = 60;

            int Top = 40;

            // Starting at (-2, -2) pushes the left and top borders off the canvas. The height of
            // 260 exceeds the 200 px bitmap, so the bottom is clipped too. rectangle2 has the same
            // origin but is 53 wide instead of 61, so an 8 px dark turquoise strip (x 51 to 59)
            // remains visible once it is drawn over rectangle1.
            Rectangle rectangle1 = new Rectangle(Left - 62, -2, Convert.ToInt16(47 * Zoom), Convert.ToInt16(200 * Zoom));

            Rectangle rectangle2 = new Rectangle(Left - 62, -2, Convert.ToInt16(41 * Zoom), Convert.ToInt16(200 * Zoom));

            // At x = 68 with width 260, rectangle3 runs to x = 328, past the 230 px width, so its
            // right part is clipped. rectangle4 starts 7 px lower and is 116 tall, ending at y 163
            // against rectangle3's 170, which leaves a 7 px band above and below it.
            Rectangle rectangle3 = new Rectangle(Left + 8, Top, Convert.ToInt16(200 * Zoom), Convert.ToInt16(100 * Zoom));

            Rectangle rectangle4 = new Rectangle(Left + 8, Top + 7, Convert.ToInt16(200 * Zoom), Convert.ToInt16(89 * Zoom));

            // rectangle5 starts at x 60, overlapping both the 59 px edge of the dark strip and
            // rectangle3's left side at 68. rectangle6 shares its top, left and height but is only
            // 5 px wide and is outlined only, marking a thin strip inside it.
            Rectangle rectangle5 = new Rectangle(Left, Top + 13, Convert.ToInt16(30 * Zoom), Convert.ToInt16(65 * Zoom));

            Rectangle rectangle6 = new Rectangle(Left, rectangle5.Top, Convert.ToInt16(4 * Zoom), Convert.ToInt16(65 * Zoom));

            // holeRect is 8x8 at (79, 63), so its centre is (83, 67). rectangle9 is 18x4 at (49,
            // 65), so its vertical centre is also 67, keeping each bar level with its circle. The
            // bar begins 11 px left of rectangle5.
            Rectangle holeRect = new Rectangle(Left + 19, rectangle5.Top + 10, Convert.ToInt16(6 * Zoom), Convert.ToInt16(6 * Zoom));

            Rectangle rectangle9 = new Rectangle(rectangle5.Left - 11, rectangle5.Top + 12, Convert.ToInt16(14 * Zoom), Convert.ToInt16(3 * Zoom));

            // Order matters: each fill covers what was drawn before, so the narrower rectangle2
            // must follow rectangle1, and outlines follow their own fills so they are not painted
            // over.
            g.FillRectangle(darkTurquoiseBrush, rectangle1);

            g.FillRectangle(turquoiseBrush, rectangle2);

            g.DrawRectangle(blackPen, rectangle1);

            g.DrawRectangle(blackPen, rectangle2);

            g.FillRectangle(emeraldGreenBrush, rectangle3);

            g.FillRectangle(springGreenBrush, rectangle4);

            g.DrawRectangle(blackPen, rectangle3);

            g.DrawRectangle(blackPen, rectangle4);

            // The yellow rectangle comes after the green fills so it covers their overlapping left
            // part.
            g.FillRectangle(yellowBrush, rectangle5);

            g.DrawRectangle(blackPen, rectangle5);

            g.DrawRectangle(blackPen, rectangle6);

            // The first circle and bar use untransformed coordinates (circle top at y 63).
            g.FillEllipse(redBrush, holeRect);

            g.DrawEllipse(blackPen, holeRect);

            g.FillRectangle(redBrush, rectangle9);

            g.DrawRectangle(blackPen, rectangle9);

            // Translations add up, so the second hole is drawn 28 px lower and the third 56 px
            // lower. The 28 px step is the bolt pitch.
            g.TranslateTransform(0, 28);

            g.FillEllipse(redBrush, holeRect);

            g.DrawEllipse(blackPen, holeRect);

            g.FillRectangle(redBrush, rectangle9);

            g.DrawRectangle(blackPen, rectangle9);

            // This second shift stacks on the first, so the third circle's top lands at 63 + 56 =
            // 119.
            g.TranslateTransform(0, 28);

            g.FillEllipse(redBrush, holeRect);

            g.DrawEllipse(blackPen, holeRect);

            g.FillRectangle(redBrush, rectangle9);

            g.DrawRectangle(blackPen, rectangle9);

            // Without this reset, the dashed line below would be drawn 56 px too low.
            g.ResetTransform();

            // DashStyle changes the shared pen itself, so it is restored to Solid immediately
            // after the one dashed line.
            blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            // The midline sits at y = 40 + 130 / 2 = 105 and spans x 68 to 328, clipped at the
            // bitmap edge.
            g.DrawLine(blackPen, rectangle3.Left, rectangle3.Top + rectangle3.Height / 2, rectangle3.Right, rectangle3.Top + rectangle3.Height / 2);

            blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // Disposing the Graphics first ends drawing; the pixels stay in curBitmap, which is
            // not disposed here.
            g.Dispose();

            blackPen.Dispose();

            blackBoldPen.Dispose();

            redPen.Dispose();

            bluePen.Dispose();

            labelFont.Dispose();

            yellowBrush.Dispose();

            emeraldGreenBrush.Dispose();

            redBrush.Dispose();
            springGreenBrush.Dispose(); darkTurquoiseBrush.Dispose(); turquoiseBrush.Dispose(); whiteSmokeBrush.Dispose();

            return curBitmap;


        }

        /// <summary>
        /// Draws a 220x200 section: a turquoise rectangle, a green outline path, and a yellow
        /// rectangle beside the path's central stem. It adds a dashed centerline, dimension lines
        /// labelled L/2 and Ecc, a CL label, a red bracket and three leader marks with w, k and 2w
        /// labels.
        /// </summary>
        public Image Graph2()
        {

            double Zoom = 1.3;

            Bitmap curBitmap = new Bitmap(220, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            Graphics g = System.Drawing.Graphics.FromImage(curBitmap);

            g.Clear(Color.WhiteSmoke);

            Pen blackPen = new Pen(Color.Black, 1);

            Pen blackBoldPen = new Pen(Color.Black, 2);

            Pen redPen = new Pen(Color.Red, 2);

            Pen bluePen = new Pen(Color.Blue, 3);

            Font labelFont = new Font("Microsoft Sans Serif", 8);

            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);

            SolidBrush emeraldGreenBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));

            SolidBrush springGreenBrush = new SolidBrush(Color.SpringGreen);

            SolidBrush darkTurquoiseBrush = new SolidBrush(Color.DarkTurquoise);

            SolidBrush turquoiseBrush = new SolidBrush(Color.Turquoise);

            SolidBrush redBrush = new SolidBrush(Color.Red);

            SolidBrush whiteSmokeBrush = new SolidBrush(Color.WhiteSmoke);

            int Left = 100;

            int Top = 40;

            // Width 94 centred on Left covers x 53 to 147.
            Rectangle rectangle1 = new Rectangle(Left - 47, -2, 94, Convert.ToInt16(200 * Zoom));

            // rectangle3 (x 76 to 124, y 40 to 170) is never drawn itself. It only supplies
            // coordinates for the path and the centerline.
            Rectangle rectangle3 = new Rectangle(Left - 24, Top, 48, Convert.ToInt16(100 * Zoom));

            // rectangle5 spans x 61 to 98, so its right edge equals Left - 2, the stem's left face
            // in the path. rectangle6 is 32 wide, ending at 93 and leaving a 5 px strip outlined
            // inside rectangle5.
            Rectangle rectangle5 = new Rectangle(Left - 39, Top + 13, 37, Convert.ToInt16(65 * Zoom));

            Rectangle rectangle6 = new Rectangle(Left - 39, rectangle5.Top, 32, Convert.ToInt16(65 * Zoom));

            // With Width / 2 = 24, the points trace (76,40) (124,40) (124,46) (102,46) (102,164)
            // (124,164) (124,170) (76,170) (76,164) (98,164) (98,46) (76,46) and back to (76,40).
            // This gives 6 px bars top and bottom joined by a 4 px stem centred on x = 100.
            Point[] point = new Point[13] { new Point(Left - rectangle3.Width / 2, rectangle3.Top),
                                        new Point(Left + rectangle3.Width / 2, rectangle3.Top),
                                        new Point(Left + rectangle3.Width / 2, rectangle3.Top +6),
                                        new Point(Left + 2 , rectangle3.Top+6),
                                        new Point(Left + 2 , rectangle3.Bottom-6),
                                        new Point(Left + rectangle3.Width / 2, rectangle3.Bottom -6),
                                        new Point(Left + rectangle3.Width / 2, rectangle3.Bottom),
                                        new Point(Left - rectangle3.Width / 2, rectangle3.Bottom),
                                        new Point(Left - rectangle3.Width / 2, rectangle3.Bottom-6),
                                        new Point(Left - 2 , rectangle3.Bottom-6),
                                        new Point(Left -2 , rectangle3.Top+6),
                                         new Point(Left - rectangle3.Width / 2, rectangle3.Top+6),
                                         new Point(Left - rectangle3.Width / 2, rectangle3.Top)
            };

            // In GDI+ path point types, 0 starts a figure and 1 adds a straight segment. The array
            // length must match the 13 points.
            byte[] pointTypes = new byte[13] { 0,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1
            };

            // No CloseFigure is called. Instead the last point repeats the first, so DrawPath's
            // outline returns to the start, and FillPath closes the shape implicitly.
            GraphicsPath myPath = new GraphicsPath(point, pointTypes);

            g.FillRectangle(turquoiseBrush, rectangle1);

            g.DrawRectangle(blackPen, rectangle1);

            g.FillPath(emeraldGreenBrush, myPath);

            g.DrawPath(blackPen, myPath);

            g.FillRectangle(yellowBrush, rectangle5);

            g.DrawRectangle(blackPen, rectangle5);

            g.DrawRectangle(blackPen, rectangle6);

            blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            // The centerline sits at y 105 and runs from x 36 to 178, past both sides of the path.
            g.DrawLine(blackPen, rectangle3.Left - 40, rectangle3.Top + rectangle3.Height / 2, rectangle3.Right + 54, rectangle3.Top + rectangle3.Height / 2);

            blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // The whole dimension group is shifted 40 px right. Labels drawn after the reset add
            // that 40 by hand instead.
            g.TranslateTransform(40, 0);

            //Left Dimention
            g.DrawLine(blackPen, rectangle5.Right + 5, rectangle3.Top + rectangle3.Height / 2 - 11, rectangle5.Right + 30, rectangle3.Top + rectangle3.Height / 2 - 11);
            // Heights are measured from the centerline at 105: 105 - 11 = 94, and 94 - 28 - 13 =
            // 53, which equals rectangle5.Top. That makes the 41 px interval equal to 28 + 13, the
            // two parts Graph2a labels separately.
            g.DrawLine(blackPen, rectangle5.Right + 5, rectangle3.Top + rectangle3.Height / 2 - 11 - 28 - 13, rectangle5.Right + 30, rectangle3.Top + rectangle3.Height / 2 - 11 - 28 - 13);

            // On the canvas the vertical line runs at x = 98 + 25 + 40 = 163, overshooting 4 px
            // above y 53 and 5 px below the centerline.
            g.DrawLine(blackPen, rectangle5.Right + 25, rectangle3.Top + rectangle3.Height / 2 - 11 - 28 - 13 - 4, rectangle5.Right + 25, rectangle3.Top + rectangle3.Height / 2 + 5);

            // Each tick is a 6x6 slash across the vertical line, at y 53, 94 and 105. The last one
            // has no extension line of its own and relies on the dashed centerline.
            g.DrawLine(blackPen, rectangle5.Right + 25 - 3, rectangle3.Top + rectangle3.Height / 2 - 11 - 28 - 13 + 3, rectangle5.Right + 25 + 3, rectangle3.Top + rectangle3.Height / 2 - 11 - 28 - 13 - 3);
            g.DrawLine(blackPen, rectangle5.Right + 25 - 3, rectangle3.Top + rectangle3.Height / 2 - 11 + 3, rectangle5.Right + 25 + 3, rectangle3.Top + rectangle3.Height / 2 - 11 - 3);
            g.DrawLine(blackPen, rectangle5.Right + 25 - 3, rectangle3.Top + rectangle3.Height / 2 + 3, rectangle5.Right + 25 + 3, rectangle3.Top + rectangle3.Height / 2 - 3);

            g.ResetTransform();
            // With rectangle5.Right = 98, labels start at x 170. L/2 sits at y 67, between the 53
            // and 94 ticks, and Ecc at y 103, beside the 94 to 105 interval.
            g.DrawString("L/2", labelFont, System.Drawing.Brushes.Black, rectangle5.Right + 32 + 40, rectangle5.Top + 2 + 12);
            g.DrawString("Ecc", labelFont, System.Drawing.Brushes.Black, rectangle5.Right + 32 + 40, rectangle5.Top + 2 + 22 + 26);
            // CL lands at x 33, left of rectangle1, with its top at y 92, above the dashed line.
            g.DrawString("CL", labelFont, System.Drawing.Brushes.Black, rectangle1.Left - 20, rectangle5.Top + 2 + 22 + 15);

            // The 2 px red lines form a bracket: a vertical line at x 60 along rectangle5's left
            // edge, a 12 px stub at the top and a 20 px stub below the bottom.
            g.DrawLine(redPen, rectangle5.Left - 1, rectangle5.Bottom + 2, rectangle5.Left - 1, rectangle5.Top - 2);
            g.DrawLine(redPen, rectangle5.Left - 2, rectangle5.Top - 1, rectangle5.Left + 10, rectangle5.Top - 1);
            g.DrawLine(redPen, rectangle5.Left - 2, rectangle5.Bottom + 2, rectangle5.Left + 18, rectangle5.Bottom + 2);

            // This leader starts near rectangle5's left edge, 20 px above its bottom, and runs
            // down-left to a horizontal line at the bottom level. That line reaches x = -9, so it
            // is clipped at the canvas edge.
            g.DrawLine(blackPen, rectangle5.Left - 2, rectangle5.Bottom - 20, rectangle5.Left - 25, rectangle5.Bottom);
            g.DrawLine(blackPen, rectangle5.Left - 25, rectangle5.Bottom, rectangle5.Left - 70, rectangle5.Bottom);

            // The three segments form a closed arrowhead at the tip (59, Bottom - 20), pointing
            // back at rectangle5.
            g.DrawLine(blackPen, rectangle5.Left - 2, rectangle5.Bottom - 20, rectangle5.Left - 2 - 4, rectangle5.Bottom - 20 + 7);
            g.DrawLine(blackPen, rectangle5.Left - 2, rectangle5.Bottom - 20, rectangle5.Left - 2 - 7, rectangle5.Bottom - 20 + 3);
            g.DrawLine(blackPen, rectangle5.Left - 2 - 4, rectangle5.Bottom - 20 + 6, rectangle5.Left - 2 - 7, rectangle5.Bottom - 20 + 3);

            // A vertical line at x 16 and a diagonal from x 26 form a small triangle hanging below
            // the horizontal line, with the w label just left of it.
            g.DrawLine(blackPen, rectangle5.Left - 45, rectangle5.Bottom, rectangle5.Left - 45, rectangle5.Bottom + 10);
            g.DrawLine(blackPen, rectangle5.Left - 35, rectangle5.Bottom, rectangle5.Left - 45, rectangle5.Bottom + 10);
            g.DrawString("w", labelFont, System.Drawing.Brushes.Black, rectangle5.Left - 60, rectangle5.Bottom);

            // The second leader reuses the first one's numbers shifted by (15, 22), so its tip
            // lands at (74, Bottom + 2). Unlike the labels after the earlier reset, the w and k
            // strings below are drawn while this shift is active and move with it.
            g.TranslateTransform(15, 22);
            g.DrawLine(blackPen, rectangle5.Left - 2, rectangle5.Bottom - 20, rectangle5.Left - 30, rectangle5.Bottom + 10);
            g.DrawLine(blackPen, rectangle5.Left - 30, rectangle5.Bottom + 10, rectangle5.Left - 70, rectangle5.Bottom + 10);

            g.DrawLine(blackPen, rectangle5.Left - 2, rectangle5.Bottom - 20, rectangle5.Left - 2 - 4, rectangle5.Bottom - 20 + 7);
            g.DrawLine(blackPen, rectangle5.Left - 2, rectangle5.Bottom - 20, rectangle5.Left - 2 - 7, rectangle5.Bottom - 20 + 3);
            g.DrawLine(blackPen, rectangle5.Left - 2 - 4, rectangle5.Bottom - 20 + 6, rectangle5.Left - 2 - 7, rectangle5.Bottom - 20 + 3);

            g.DrawLine(blackPen, rectangle5.Left - 45 - 10, rectangle5.Bottom + 10, rectangle5.Left - 45 - 10, rectangle5.Bottom + 10 + 10);
            g.DrawLine(blackPen, rectangle5.Left - 35 - 10, rectangle5.Bottom + 10, rectangle5.Left - 45 - 10, rectangle5.Bottom + 10 + 10);

            g.DrawString("w", labelFont, System.Drawing.Brushes.Black, rectangle5.Left - 70, rectangle5.Bottom + 10);
            g.DrawString("k", labelFont, System.Drawing.Brushes.Black, rectangle5.Left - 42, rectangle5.Bottom + 10);

            // Resetting is required because the third leader is written in raw canvas coordinates.
            g.ResetTransform();

            // The third leader runs from (66, 51), just above rectangle5, up-left to a horizontal
            // line at y 33 that extends to x -9.
            g.DrawLine(blackPen, rectangle5.Left + 5, rectangle5.Top - 2, rectangle5.Left - 15, rectangle5.Top - 20);
            g.DrawLine(blackPen, rectangle5.Left - 15, rectangle5.Top - 20, rectangle5.Left - 70, rectangle5.Top - 20);

            g.DrawLine(blackPen, rectangle5.Left + 5, rectangle5.Top - 2, rectangle5.Left + 5 - 4, rectangle5.Top - 2 - 7);
            g.DrawLine(blackPen, rectangle5.Left + 5, rectangle5.Top - 2, rectangle5.Left + 5 - 7, rectangle5.Top - 2 - 4);
            g.DrawLine(blackPen, rectangle5.Left + 5 - 4, rectangle5.Top - 2 - 7, rectangle5.Left + 5 - 7, rectangle5.Top - 2 - 4);

            // The triangle mark hangs from y 33 to 43 below this line, between the w and 2w labels
            // drawn at y 34.
            g.DrawLine(blackPen, rectangle5.Left - 45, rectangle5.Top - 20, rectangle5.Left - 45, rectangle5.Top - 20 + 10);
            g.DrawLine(blackPen, rectangle5.Left - 35, rectangle5.Top - 20, rectangle5.Left - 45, rectangle5.Top - 20 + 10);

            g.DrawString("w", labelFont, System.Drawing.Brushes.Black, rectangle5.Left - 60, rectangle5.Top - 20 + 1);
            g.DrawString("2w", labelFont, System.Drawing.Brushes.Black, rectangle5.Left - 34, rectangle5.Top - 20 + 1);



            // Only the drawing objects and the path are released; the returned bitmap keeps the
            // image.
            g.Dispose();

            blackPen.Dispose();

            blackBoldPen.Dispose();

            redPen.Dispose();

            bluePen.Dispose();

            labelFont.Dispose();
            yellowBrush.Dispose();

            emeraldGreenBrush.Dispose();

            redBrush.Dispose();
            springGreenBrush.Dispose(); darkTurquoiseBrush.Dispose(); turquoiseBrush.Dispose(); whiteSmokeBrush.Dispose(); myPath.Dispose();

            return curBitmap;


        }


        /// <summary>
        /// Draws the same section as Graph2 but with a 5 px yellow rectangle beside the stem, three
        /// red bars crossing it 28 px apart, Edge, Spacing and Ecc dimensions, and CL and Beam
        /// labels.
        /// </summary>
        public Image Graph2a()
        {

            double Zoom = 1.3;

            // The variable is typed as Image; Graphics.FromImage accepts any Image, and the value
            // is returned as is.
            Image curBitmap = new Bitmap(220, 200, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            Graphics g = System.Drawing.Graphics.FromImage(curBitmap);

            g.Clear(Color.WhiteSmoke);

            Pen blackPen = new Pen(Color.Black, 1);

            Pen blackBoldPen = new Pen(Color.Black, 2);

            Pen redPen = new Pen(Color.Red, 2);

            Pen bluePen = new Pen(Color.Blue, 3);

            Font labelFont = new Font("Microsoft Sans Serif", 8);

            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);

            SolidBrush emeraldGreenBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));

            SolidBrush springGreenBrush = new SolidBrush(Color.SpringGreen);

            SolidBrush darkTurquoiseBrush = new SolidBrush(Color.DarkTurquoise);

            SolidBrush turquoiseBrush = new SolidBrush(Color.Turquoise);

            SolidBrush redBrush = new SolidBrush(Color.Red);

            SolidBrush whiteSmokeBrush = new SolidBrush(Color.WhiteSmoke);

            int Left = 100;

            int Top = 40;

            Rectangle rectangle1 = new Rectangle(Left - 47, -2, 94, Convert.ToInt16(200 * Zoom));

            Rectangle rectangle3 = new Rectangle(Left - 24, Top, 48, Convert.ToInt16(100 * Zoom));

            // rectangle5 spans only x 91 to 96 here and has no inner outline rectangle.
            Rectangle rectangle5 = new Rectangle(Left - 9, Top + 13, 5, Convert.ToInt16(65 * Zoom));

            // rectangle9 is 15x4 at (89, 65), spanning x 89 to 104, so each bar crosses rectangle5
            // and the path's 98 to 102 stem.
            Rectangle rectangle9 = new Rectangle(Left - 11, rectangle5.Top + 12, 15, 4);

            Point[] point = new Point[13] { new Point(Left - rectangle3.Width / 2, rectangle3.Top),
                                        new Point(Left + rectangle3.Width / 2, rectangle3.Top),
                                        new Point(Left + rectangle3.Width / 2, rectangle3.Top +6),
                                        new Point(Left + 2 , rectangle3.Top+6),
                                        new Point(Left + 2 , rectangle3.Bottom-6),
                                        new Point(Left + rectangle3.Width / 2, rectangle3.Bottom -6),
                                        new Point(Left + rectangle3.Width / 2, rectangle3.Bottom),
                                        new Point(Left - rectangle3.Width / 2, rectangle3.Bottom),
                                        new Point(Left - rectangle3.Width / 2, rectangle3.Bottom-6),
                                        new Point(Left - 2 , rectangle3.Bottom-6),
                                        new Point(Left -2 , rectangle3.Top+6),
                                         new Point(Left - rectangle3.Width / 2, rectangle3.Top+6),
                                         new Point(Left - rectangle3.Width / 2, rectangle3.Top)
            };

            byte[] pointTypes = new byte[13] { 0,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1,
                                        1
            };

            GraphicsPath myPath = new GraphicsPath(point, pointTypes);

            g.FillRectangle(turquoiseBrush, rectangle1);

            g.DrawRectangle(blackPen, rectangle1);

            g.FillPath(emeraldGreenBrush, myPath);

            g.DrawPath(blackPen, myPath);

            g.FillRectangle(yellowBrush, rectangle5);

            g.DrawRectangle(blackPen, rectangle5);

            blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            // This centerline starts 10 px further left than in Graph2, at x 26.
            g.DrawLine(blackPen, rectangle3.Left - 50, rectangle3.Top + rectangle3.Height / 2, rectangle3.Right + 54, rectangle3.Top + rectangle3.Height / 2);

            blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            g.TranslateTransform(40, 0);

            //Left Dimention
            g.DrawLine(blackPen, rectangle5.Right + 5, rectangle3.Top + rectangle3.Height / 2 - 11, rectangle5.Right + 30, rectangle3.Top + rectangle3.Height / 2 - 11);
            // The extra extension line at y 66 splits the 53 to 94 interval into 13 px (Edge) and
            // 28 px (Spacing). The 28 equals the translation step between the bars.
            g.DrawLine(blackPen, rectangle5.Right + 5, rectangle3.Top + rectangle3.Height / 2 - 11 - 28, rectangle5.Right + 30, rectangle3.Top + rectangle3.Height / 2 - 11 - 28);
            g.DrawLine(blackPen, rectangle5.Right + 5, rectangle3.Top + rectangle3.Height / 2 - 11 - 28 - 13, rectangle5.Right + 30, rectangle3.Top + rectangle3.Height / 2 - 11 - 28 - 13);

            // On the canvas the vertical line sits at x = 96 + 25 + 40 = 161.
            g.DrawLine(blackPen, rectangle5.Right + 25, rectangle3.Top + rectangle3.Height / 2 - 11 - 28 - 13 - 4, rectangle5.Right + 25, rectangle3.Top + rectangle3.Height / 2 + 5);

            // Four ticks mark y 53, 66, 94 and 105.
            g.DrawLine(blackPen, rectangle5.Right + 25 - 3, rectangle3.Top + rectangle3.Height / 2 - 11 - 28 - 13 + 3, rectangle5.Right + 25 + 3, rectangle3.Top + rectangle3.Height / 2 - 11 - 28 - 13 - 3);
            g.DrawLine(blackPen, rectangle5.Right + 25 - 3, rectangle3.Top + rectangle3.Height / 2 - 11 - 28 + 3, rectangle5.Right + 25 + 3, rectangle3.Top + rectangle3.Height / 2 - 11 - 28 - 3);
            g.DrawLine(blackPen, rectangle5.Right + 25 - 3, rectangle3.Top + rectangle3.Height / 2 - 11 + 3, rectangle5.Right + 25 + 3, rectangle3.Top + rectangle3.Height / 2 - 11 - 3);
            g.DrawLine(blackPen, rectangle5.Right + 25 - 3, rectangle3.Top + rectangle3.Height / 2 + 3, rectangle5.Right + 25 + 3, rectangle3.Top + rectangle3.Height / 2 - 3);

            g.ResetTransform();
            // Labels start at x 168. Edge at y 55 sits in the 53 to 66 interval, Spacing at y 75
            // in 66 to 94, and Ecc at y 103 beside 94 to 105.
            g.DrawString("Edge", labelFont, System.Drawing.Brushes.Black, rectangle5.Right + 32 + 40, rectangle5.Top + 2);
            g.DrawString("Spacing", labelFont, System.Drawing.Brushes.Black, rectangle5.Right + 32 + 40, rectangle5.Top + 2 + 20);
            g.DrawString("Ecc", labelFont, System.Drawing.Brushes.Black, rectangle5.Right + 32 + 40, rectangle5.Top + 2 + 22 + 26);
            // CL (top at y 92) and Beam (top at y 106) sit left of rectangle1, on either side of
            // the centerline at 105.
            g.DrawString("CL", labelFont, System.Drawing.Brushes.Black, rectangle1.Left - 24, rectangle5.Top + 2 + 22 + 15);
            g.DrawString("Beam", labelFont, System.Drawing.Brushes.Black, rectangle1.Left - 30, rectangle5.Top + 2 + 22 + 15 + 14);

            // The 2 px red lines run along both long edges of rectangle5, at x 91 and x 97.
            g.DrawLine(redPen, rectangle5.Left, rectangle5.Bottom + 1, rectangle5.Left, rectangle5.Top);

            g.DrawLine(redPen, rectangle5.Right + 1, rectangle5.Bottom + 1, rectangle5.Right + 1, rectangle5.Top);

            g.DrawLine(blackPen, rectangle5.Left - 2, rectangle5.Bottom - 20, rectangle5.Left - 25, rectangle5.Bottom);
            g.DrawLine(blackPen, rectangle5.Left - 25, rectangle5.Bottom, rectangle5.Left - 70, rectangle5.Bottom);

            g.DrawLine(blackPen, rectangle5.Left - 2, rectangle5.Bottom - 20, rectangle5.Left - 2 - 4, rectangle5.Bottom - 20 + 7);
            g.DrawLine(blackPen, rectangle5.Left - 2, rectangle5.Bottom - 20, rectangle5.Left - 2 - 7, rectangle5.Bottom - 20 + 3);
            g.DrawLine(blackPen, rectangle5.Left - 2 - 4, rectangle5.Bottom - 20 + 6, rectangle5.Left - 2 - 7, rectangle5.Bottom - 20 + 3);

            // Here the mark at x 41 to 51 has a triangle both below and above the horizontal line,
            // unlike Graph2's single triangle.
            g.DrawLine(blackPen, rectangle5.Left - 45 - 5, rectangle5.Bottom, rectangle5.Left - 45 - 5, rectangle5.Bottom + 10);
            g.DrawLine(blackPen, rectangle5.Left - 35 - 5, rectangle5.Bottom, rectangle5.Left - 45 - 5, rectangle5.Bottom + 10);

            g.DrawLine(blackPen, rectangle5.Left - 45 - 5, rectangle5.Bottom, rectangle5.Left - 45 - 5, rectangle5.Bottom - 10);
            g.DrawLine(blackPen, rectangle5.Left - 35 - 5, rectangle5.Bottom, rectangle5.Left - 45 - 5, rectangle5.Bottom - 10);

            g.DrawString("w", labelFont, System.Drawing.Brushes.Black, rectangle5.Left - 60 - 5, rectangle5.Bottom);



            //row
            g.FillRectangle(redBrush, rectangle9);

            // The bars are drawn last, so they paint over rectangle5, the stem and the red edge
            // lines.
            g.DrawRectangle(blackPen, rectangle9);

            // The shifts accumulate, putting the bar tops at y 65, 93 and 121.
            g.TranslateTransform(0, 28);

            g.FillRectangle(redBrush, rectangle9);

            g.DrawRectangle(blackPen, rectangle9);

            g.TranslateTransform(0, 28);

            g.FillRectangle(redBrush, rectangle9);

            g.DrawRectangle(blackPen, rectangle9);

            g.ResetTransform();

            // The Graphics and drawing objects are released here, but curBitmap is not; the caller
            // must dispose the returned image.
            g.Dispose();

            blackPen.Dispose();

            blackBoldPen.Dispose();

            redPen.Dispose();

            bluePen.Dispose();

            labelFont.Dispose();
            yellowBrush.Dispose();

            emeraldGreenBrush.Dispose();

            redBrush.Dispose();
            springGreenBrush.Dispose(); darkTurquoiseBrush.Dispose(); turquoiseBrush.Dispose(); whiteSmokeBrush.Dispose(); myPath.Dispose();

            return curBitmap;


        }










    }
}
