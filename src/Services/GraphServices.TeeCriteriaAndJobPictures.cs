/*
 * Renders two fixed diagrams with GDI+ into new 24-bit bitmaps that the caller receives and owns.
 * Graph2b draws a column with two yellow plates either side of a beam section, red outlines, and
 * three labelled leaders. Graph3 draws a smaller view with a yellow tee, a support outline and red
 * bars. Each method creates its own pens, brushes, font and paths and draws in a fixed order, so
 * later shapes cover earlier ones. It then disposes the Graphics and those resources before
 * returning the bitmap; all geometry comes from constant offsets scaled by a local Factor, with no
 * input and no shared state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ShearConnectionsManager.Services
{
    public partial class GraphServices
    {
        /// <summary>
        /// Draws a 220 by 200 image; nothing here is kept between calls, so each call returns a
        /// fresh bitmap that the caller must dispose.
        /// </summary>
        public Image Graph2b()
        {
            // Factor only stretches heights: r1 becomes 260, BeamF 130 and FlangeL 84 pixels tall,
            // because Convert.ToInt16 rounds 84.5 to the even 84.
            double Factor = 1.3;
            Image bmp = new Bitmap(220, 200, PixelFormat.Format24bppRgb);
            Graphics drw = Graphics.FromImage(bmp);
            drw.Clear(Color.WhiteSmoke);

            Pen blackPen = new Pen(Color.Black, 1);
            Pen boldBlackPen = new Pen(Color.Black, 2);
            Pen boldRedPen = new Pen(Color.Red, 2);
            Pen boldBluePen = new Pen(Color.Blue, 3);
            Font drawFont = new Font("Microsoft Sans Serif", 8);
            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush emeraldGreenBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush springGreenBrush = new SolidBrush(Color.SpringGreen);
            SolidBrush darkturquoiseBrush = new SolidBrush(Color.DarkTurquoise);
            SolidBrush turquoiseBrush = new SolidBrush(Color.Turquoise);
            SolidBrush redBrush = new SolidBrush(Color.Red);
            SolidBrush bgBrush = new SolidBrush(Color.WhiteSmoke);

            int offX = 100;  // Left offset
            int offY = 40;   // Top offset

            // The beam drawing - Parallel Flange
            Rectangle r1 = new Rectangle(offX - 47, 0 - 2, 94, Convert.ToInt16(200 * Factor));

            // BeamF spans x 76 to 124 and y 40 to 170, so its middle row, y 105, is where the
            // dashed line is drawn.
            Rectangle BeamF = new Rectangle(offX - 24, offY, 48, Convert.ToInt16(100 * Factor));
            // FlangeL covers x 61 to 98 and y 53 to 137; every later label, red outline and leader
            // is positioned relative to it, so moving it moves them all.
            Rectangle FlangeL = new Rectangle(offX - 24 - 15, offY + 13, 37, Convert.ToInt16(65 * Factor));
            // FlangeR shares FlangeL's left edge and top and is only outlined, never filled.
            Rectangle FlangeR = new Rectangle(offX - 24 - 15, FlangeL.Top, 32, Convert.ToInt16(65 * Factor));

            // The points trace the outline from the top-left corner: 6-pixel flanges at top and
            // bottom joined by a 4-pixel web at offX plus or minus 2. The type array marks the
            // first point as a start (0) and the rest as lines (1), and the last point repeats the
            // first so the outline closes.
            GraphicsPath PathW = new GraphicsPath(
                new Point[] {
					new Point(offX - BeamF.Width / 2, BeamF.Top), new Point(offX + BeamF.Width / 2, BeamF.Top),
					new Point(offX + BeamF.Width / 2, BeamF.Top + 6), new Point(offX + 2, BeamF.Top + 6),
					new Point(offX + 2, BeamF.Bottom - 6), new Point(offX + BeamF.Width / 2, BeamF.Bottom - 6),
					new Point(offX + BeamF.Width / 2, BeamF.Bottom), new Point(offX - BeamF.Width / 2, BeamF.Bottom),
					new Point(offX - BeamF.Width / 2, BeamF.Bottom - 6), new Point(offX - 2, BeamF.Bottom - 6),
					new Point(offX - 2, BeamF.Top + 6), new Point(offX - BeamF.Width / 2, BeamF.Top + 6),
					new Point(offX - BeamF.Width / 2, BeamF.Top)
	            },
                new byte[] {
					0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1
	            }
            );

            // Draw Colum
            drw.FillRectangle(turquoiseBrush, r1);
            // r1 is 94 wide from x 53 and 260 tall from y -2, so it runs past the 200-pixel bottom
            // and is clipped to a full-height column.
            drw.DrawRectangle(blackPen, r1);

            drw.FillRectangle(yellowBrush, FlangeL);
            drw.DrawRectangle(blackPen, FlangeL);

            drw.DrawRectangle(blackPen, FlangeR);

            // Check
            drw.TranslateTransform(32, 0);
            // A 32-pixel shift redraws the same FlangeL rectangle at x 93 to 130 as the second
            // yellow plate; the reset that follows keeps later coordinates unshifted.
            drw.FillRectangle(yellowBrush, FlangeL);
            drw.DrawRectangle(blackPen, FlangeL);
            drw.ResetTransform();

            // Draw Beam
            drw.FillPath(emeraldGreenBrush, PathW);
            // The beam is drawn after the plates, so its web at x 98 to 102 paints over the strip
            // of the shifted plate that crosses it.
            drw.DrawPath(blackPen, PathW);


            // Draw CL
            blackPen.DashStyle = DashStyle.Dash;
            // The line runs from x 26 to 174 at y 105; the pen is set back to solid afterwards
            // because the leaders below reuse blackPen.
            drw.DrawLine(blackPen, BeamF.Left - 50, BeamF.Top + BeamF.Height / 2, BeamF.Right + 54, BeamF.Top + BeamF.Height / 2);
            blackPen.DashStyle = DashStyle.Solid;

            // Text
            drw.DrawString("CL", drawFont, Brushes.Black, r1.Right + 10, FlangeL.Top + 2 + 22 + 15);
            drw.DrawString("Beam", drawFont, Brushes.Black, r1.Right + 5, FlangeL.Top + 2 + 22 + 15 + 14);

            drw.DrawString("Tee", drawFont, Brushes.Black, r1.Left - 25, FlangeL.Top + 20);
            // The short leader from x 51 to 71 at y 80 runs from the "Tee" label across the column
            // edge onto the left plate.
            drw.DrawLine(blackPen, r1.Left - 2, FlangeL.Top + 27, FlangeL.Left + 10, FlangeL.Top + 27);

            drw.DrawString("Support", drawFont, Brushes.Black, FlangeL.Right - 18, BeamF.Bottom + 10);
            // These three 2-pixel red lines form a bracket along the left plate's edge at x 60,
            // with a 12-pixel tick at the top and a 20-pixel tick at the bottom.
            drw.DrawLine(boldRedPen, FlangeL.Left - 1, FlangeL.Bottom + 2, FlangeL.Left - 1, FlangeL.Top - 2);
            drw.DrawLine(boldRedPen, FlangeL.Left - 2, FlangeL.Top - 1, FlangeL.Left + 10, FlangeL.Top - 1);
            drw.DrawLine(boldRedPen, FlangeL.Left - 2, FlangeL.Bottom + 2, FlangeL.Left + 18, FlangeL.Bottom + 2);

            // Check
            drw.TranslateTransform(32, 0);
            // With the same 32-pixel shift as the second plate, the bracket is mirrored onto that
            // plate's right edge at x 132, its ticks pointing left.
            drw.DrawLine(boldRedPen, FlangeL.Right + 2, FlangeL.Bottom + 2, FlangeL.Right + 2, FlangeL.Top - 2);
            drw.DrawLine(boldRedPen, FlangeL.Right + 3, FlangeL.Top - 1, FlangeL.Right - 10, FlangeL.Top - 1);
            drw.DrawLine(boldRedPen, FlangeL.Right + 3, FlangeL.Bottom + 2, FlangeL.Right - 18, FlangeL.Bottom + 2);
            drw.ResetTransform();

            // Bottom Load
            drw.DrawLine(blackPen, FlangeL.Left - 2, FlangeL.Bottom - 20, FlangeL.Left - 25, FlangeL.Bottom);
            // The leader ends at x -9, left of the image, so it is clipped at the border.
            drw.DrawLine(blackPen, FlangeL.Left - 25, FlangeL.Bottom, FlangeL.Left - 70, FlangeL.Bottom);

            // These three short lines form an arrowhead whose tip is the leader's start, (59,
            // 117), just outside the plate's left edge.
            drw.DrawLine(blackPen, FlangeL.Left - 2, FlangeL.Bottom - 20, FlangeL.Left - 2 - 4, (FlangeL.Bottom - 20) + 7);
            drw.DrawLine(blackPen, FlangeL.Left - 2, FlangeL.Bottom - 20, FlangeL.Left - 2 - 7, (FlangeL.Bottom - 20) + 3);
            drw.DrawLine(blackPen, FlangeL.Left - 2 - 4, (FlangeL.Bottom - 20) + 6, FlangeL.Left - 2 - 7, (FlangeL.Bottom - 20) + 3);

            // A vertical and a slanted stroke meeting at (16, 147) hang under the leader beside
            // the "w" label.
            drw.DrawLine(blackPen, FlangeL.Left - 45, FlangeL.Bottom, FlangeL.Left - 45, FlangeL.Bottom + 10);
            drw.DrawLine(blackPen, FlangeL.Left - 35, FlangeL.Bottom, FlangeL.Left - 45, FlangeL.Bottom + 10);

            drw.DrawString("w", drawFont, Brushes.Black, FlangeL.Left - 60, FlangeL.Bottom);

            // Middle load
            drw.TranslateTransform(15, 22);
            // Under the (15, 22) shift this leader starts 15 pixels right and 22 lower, and its
            // slant drops 30 pixels instead of 20 before turning left.
            drw.DrawLine(blackPen, FlangeL.Left - 2, FlangeL.Bottom - 20, FlangeL.Left - 30, FlangeL.Bottom + 10);
            drw.DrawLine(blackPen, FlangeL.Left - 30, FlangeL.Bottom + 10, FlangeL.Left - 70, FlangeL.Bottom + 10);

            drw.DrawLine(blackPen, FlangeL.Left - 2, FlangeL.Bottom - 20, FlangeL.Left - 2 - 4, (FlangeL.Bottom - 20) + 7);
            drw.DrawLine(blackPen, FlangeL.Left - 2, FlangeL.Bottom - 20, FlangeL.Left - 2 - 7, (FlangeL.Bottom - 20) + 3);
            drw.DrawLine(blackPen, FlangeL.Left - 2 - 4, (FlangeL.Bottom - 20) + 6, FlangeL.Left - 2 - 7, (FlangeL.Bottom - 20) + 3);

            drw.DrawLine(blackPen, FlangeL.Left - 45 - 10, FlangeL.Bottom + 10, FlangeL.Left - 45 - 10, FlangeL.Bottom + 10 + 10);
            drw.DrawLine(blackPen, FlangeL.Left - 35 - 10, FlangeL.Bottom + 10, FlangeL.Left - 45 - 10, FlangeL.Bottom + 10 + 10);

            // On this leader "w" and "k" are both printed on the line, 28 pixels apart.
            drw.DrawString("w", drawFont, Brushes.Black, FlangeL.Left - 70, FlangeL.Bottom + 10);
            drw.DrawString("k", drawFont, Brushes.Black, FlangeL.Left - 42, FlangeL.Bottom + 10);
            // The reset must come before the top leader, whose coordinates are absolute.
            drw.ResetTransform();

            // Top load
            drw.DrawLine(blackPen, FlangeL.Left + 5, FlangeL.Top - 2, FlangeL.Left - 15, FlangeL.Top - 20);
            // The top leader starts at (66, 51), just inside the plate's top-left corner, and
            // rises to y 33 before running left off the image at x -9.
            drw.DrawLine(blackPen, FlangeL.Left - 15, FlangeL.Top - 20, FlangeL.Left - 70, FlangeL.Top - 20);

            // Its arrowhead points down and right into that corner, the mirror of the ones below.
            drw.DrawLine(blackPen, FlangeL.Left + 5, FlangeL.Top - 2, FlangeL.Left + 5 - 4, (FlangeL.Top - 2) - 7);
            drw.DrawLine(blackPen, FlangeL.Left + 5, FlangeL.Top - 2, FlangeL.Left + 5 - 7, (FlangeL.Top - 2) - 4);
            drw.DrawLine(blackPen, FlangeL.Left + 5 - 4, (FlangeL.Top - 2) - 7, FlangeL.Left + 5 - 7, (FlangeL.Top - 2) - 4);

            drw.DrawLine(blackPen, FlangeL.Left - 45, FlangeL.Top - 20, FlangeL.Left - 45, FlangeL.Top - 20 + 10);
            drw.DrawLine(blackPen, FlangeL.Left - 35, FlangeL.Top - 20, FlangeL.Left - 45, FlangeL.Top - 20 + 10);

            drw.DrawString("w", drawFont, Brushes.Black, FlangeL.Left - 60, FlangeL.Top - 20 + 1);
            // "2w" sits 26 pixels right of "w" on the same line.
            drw.DrawString("2w", drawFont, Brushes.Black, FlangeL.Left - 34, FlangeL.Top - 20 + 1);

            // End Draw
            drw.Dispose();

            // Remove
            blackPen.Dispose();
            boldBlackPen.Dispose();
            boldRedPen.Dispose();
            boldBluePen.Dispose();
            drawFont.Dispose();
            yellowBrush.Dispose();
            emeraldGreenBrush.Dispose();
            redBrush.Dispose();
            springGreenBrush.Dispose(); darkturquoiseBrush.Dispose(); turquoiseBrush.Dispose(); bgBrush.Dispose(); PathW.Dispose();

            // The Graphics is already disposed, so the returned bitmap holds the finished drawing
            // and the caller must dispose it.
            return bmp;
        }
        /// <summary>
        /// Draws a 100 by 70 image at Factor 0.7, so every scaled length shrinks and is rounded by
        /// Convert.ToInt16, which rounds halves to even.
        /// </summary>
        public Image Graph3()
        {
            double Factor = 0.7;
            Image bmp = new Bitmap(100, 70, PixelFormat.Format24bppRgb);
            Graphics drw = Graphics.FromImage(bmp);
            drw.Clear(Color.WhiteSmoke);

            Pen blackPen = new Pen(Color.Black, 1);
            Pen boldBlackPen = new Pen(Color.Black, 2);
            Pen heavyBlackPen = new Pen(Color.Black, 3);
            Pen boldBluePen = new Pen(Color.Blue, 3);
            Font drawFont = new Font("Microsoft Sans Serif", 8);
            SolidBrush yellowBrush = new SolidBrush(Color.Yellow);
            SolidBrush emeraldGreenBrush = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush springGreenBrush = new SolidBrush(Color.SpringGreen);
            SolidBrush darkturquoiseBrush = new SolidBrush(Color.DarkTurquoise);
            SolidBrush turquoiseBrush = new SolidBrush(Color.Turquoise);
            SolidBrush redBrush = new SolidBrush(Color.Red);
            SolidBrush bgBrush = new SolidBrush(Color.WhiteSmoke);

            int offX = 35;  // Left offset
            int offY = 33;   // Top offset

            // The beam drawing - Parallel Flange
            Rectangle rCLV = new Rectangle(offX, -2, Convert.ToInt16(5 * Factor), Convert.ToInt16(200 * Factor));
            // rCLV itself is never painted; its right edge, 35 + 4 = 39, is the x reference for
            // most shapes. rBeam starts at 39 + 6.3 rounded, which is 45, and is 140 wide and 4
            // tall (y 33 to 37), running past the right border.
            Rectangle rBeam = new Rectangle(Convert.ToInt16(rCLV.Right + 9 * Factor), offY, Convert.ToInt16(200 * Factor), Convert.ToInt16(5 * Factor));
            // These rectangles sit at the origin and are placed later by TranslateTransform:
            // rChannel is 3 by 11 and rAnchorR is 3 by 13.
            Rectangle rChannel = new Rectangle(0, 0, Convert.ToInt16(4 * Factor), Convert.ToInt16(16 * Factor));
            Rectangle rAnchorR = new Rectangle(0, 0, Convert.ToInt16(4 * Factor), Convert.ToInt16(18 * Factor));
            // rAnchorWL and rAnchorWR are strips as tall as the image, used only to repaint
            // background over the left and right ends.
            Rectangle rAnchorWL = new Rectangle(0, 0, 7, 70);
            Rectangle rAnchorWR = new Rectangle(0, 0, 12, 70);

            // gp3 traces a tee: a stem from x 39 to 43 between y 20 and 58, and a flange from x 43
            // to 64 between y 37 and 41, just under the beam's bottom edge.
            GraphicsPath gp3 = new GraphicsPath(
                new Point[] {
					new Point(Convert.ToInt16(rCLV.Right + 6 * Factor), rBeam.Bottom),
					new Point(rCLV.Right + Convert.ToInt16(36 * Factor) , rBeam.Bottom),
					new Point(rCLV.Right + Convert.ToInt16(36 * Factor), Convert.ToInt16(rBeam.Bottom + 6 * Factor)),
					new Point(Convert.ToInt16(rCLV.Right + 6 * Factor), Convert.ToInt16(rBeam.Bottom + 6 * Factor)),
					new Point(Convert.ToInt16(rCLV.Right + 6 * Factor), rBeam.Bottom + Convert.ToInt16(30 * Factor)),
					new Point(rCLV.Right, rBeam.Bottom + Convert.ToInt16(30 * Factor)),
					new Point(rCLV.Right, rBeam.Bottom - Convert.ToInt16(24 * Factor)),
					new Point(Convert.ToInt16(rCLV.Right + 6 * Factor), rBeam.Bottom - Convert.ToInt16(24 * Factor)),
					new Point(Convert.ToInt16(rCLV.Right + 6 * Factor), rBeam.Bottom)
				},
                new byte[] {
					0, 1, 1, 1, 1, 1, 1, 1, 1
				}
            );
            // rBeam.Height / 2 is integer division (2), so gp4 is a 5-pixel plate at x 34 to 39
            // from y 7 to 63, plus a strip from x -36 to 34 between y 33 and 37 that runs off the
            // left border.
            GraphicsPath gp4 = new GraphicsPath(
                new Point[] {
					new Point(rCLV.Right, rBeam.Top + Convert.ToInt16(rBeam.Height / 2 - 40 * Factor)),
					new Point(rCLV.Right, rBeam.Top + Convert.ToInt16(rBeam.Height / 2 + 40 * Factor)),
					new Point(Convert.ToInt16(rCLV.Right - 7 * Factor), rBeam.Top + Convert.ToInt16(rBeam.Height / 2 + 40 * Factor)),
					new Point(Convert.ToInt16(rCLV.Right - 7 * Factor), rBeam.Top + Convert.ToInt16(rBeam.Height / 2 + 2.6*Factor)),
					new Point(Convert.ToInt16(rCLV.Right - 7 * Factor - 70) , rBeam.Top + Convert.ToInt16(rBeam.Height / 2 + 2.6*Factor)),
					new Point(Convert.ToInt16(rCLV.Right - 7 * Factor - 70 ), rBeam.Top + Convert.ToInt16(rBeam.Height / 2 - 2.6*Factor)),
					new Point(Convert.ToInt16(rCLV.Right - 7 * Factor), rBeam.Top + Convert.ToInt16(rBeam.Height / 2 - 2.6 * Factor)),
					new Point(Convert.ToInt16(rCLV.Right - 7 * Factor), rBeam.Top + Convert.ToInt16(rBeam.Height / 2 - 40*Factor)),
					new Point(rCLV.Right, rBeam.Top + Convert.ToInt16(rBeam.Height / 2 - 40 * Factor))
				},
                new byte[] {
					0, 1, 1, 1, 1, 1, 1, 1, 1
				}
            );

            // Draw Colum
            drw.FillPath(darkturquoiseBrush, gp4);
            // gp4 is drawn before the tee, so the tee's stem covers the edge they share at x 39.
            drw.DrawPath(blackPen, gp4);

            // The 4-pixel shift (6 × 0.7, rounded) places the beam at x 49 to 189.
            drw.TranslateTransform(Convert.ToInt16(6 * Factor), 0);
            drw.FillRectangle(emeraldGreenBrush, rBeam);
            drw.DrawRectangle(blackPen, rBeam);
            drw.ResetTransform();

            // Painting the background colour over the first 7 columns trims the left end of gp4's
            // strip.
            drw.FillRectangle(bgBrush, rAnchorWL);

            // The 88-pixel shift puts rAnchorWR at x 88 to 100, cutting the beam off 12 pixels
            // before the right border; the reset after it lets the tee be drawn in absolute
            // coordinates.
            drw.TranslateTransform(36 + 36 + 16, 0);
            drw.FillRectangle(bgBrush, rAnchorWR);

            // Check - Top
            drw.ResetTransform();

            // Draw Beam

            drw.FillPath(yellowBrush, gp3);

            drw.DrawPath(blackPen, gp3);

            // Channel
            drw.TranslateTransform(rCLV.Right + Convert.ToInt16(23 * Factor), Convert.ToInt16(rBeam.Top - 3 * Factor));
            // The shift to (55, 31) puts rChannel at x 55 to 58 and y 31 to 42, crossing both the
            // beam and the tee flange.
            drw.FillRectangle(redBrush, rChannel);
            drw.DrawRectangle(blackPen, rChannel);
            drw.ResetTransform();

            drw.TranslateTransform(Convert.ToInt16(rCLV.Right + 8 * Factor), Convert.ToInt16(rBeam.Bottom + 18 * Factor));
            // With y pointing down, a 90-degree rotation turns clockwise, so the 3 by 13 rAnchorR
            // becomes 13 wide and 3 tall, ending at the origin. With the origin at (45, 50) it
            // covers x 32 to 45 and y 50 to 53, across the tee stem and into gp4's plate.
            drw.RotateTransform(90);
            drw.FillRectangle(redBrush, rAnchorR);
            drw.DrawRectangle(blackPen, rAnchorR);
            drw.ResetTransform();


            // The same bar is repeated above the beam with its origin at (45, 25), covering y 25
            // to 28.
            drw.TranslateTransform(Convert.ToInt16(rCLV.Right + 8 * Factor), Convert.ToInt16(rBeam.Bottom - 17 * Factor));
            drw.RotateTransform(90);
            drw.FillRectangle(redBrush, rAnchorR);
            drw.DrawRectangle(blackPen, rAnchorR);
            drw.ResetTransform();    

            // End Draw
            drw.Dispose();

            // Remove
            blackPen.Dispose();
            boldBlackPen.Dispose();
            heavyBlackPen.Dispose();
            boldBluePen.Dispose();
            drawFont.Dispose();
            yellowBrush.Dispose();
            emeraldGreenBrush.Dispose();
            redBrush.Dispose();
            springGreenBrush.Dispose(); darkturquoiseBrush.Dispose(); turquoiseBrush.Dispose(); bgBrush.Dispose(); gp3.Dispose(); gp4.Dispose();

            // As in Graph2b, the caller receives and must dispose the bitmap; the other GDI+
            // objects were released above.
            return bmp;
        }
    }
}
