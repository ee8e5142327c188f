/*
 * Renders a fixed 270 by 180 pixel design summary image with three pass/fail rows: the model's
 * maximum load over a supplied minimum strength, the stored maximum design check ratio, and a
 * geometric check made from six integer flags. Each row prints its value at x 210 and a mark at
 * about x 250, either a red X for failure or a green check glyph from a symbol font. Font sizes
 * are scaled by the caller's DPI. The caller receives the bitmap and is responsible for disposing
 * it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using ShearConnectionsManager.Models;

namespace ShearConnectionsManager.Services
{
    public partial class GraphServices
    {
        #region Graph7
        /// <summary>
        /// phi_Rn_Min is passed by ref but only read here; if it is 0 while P_Max is positive, the
        /// ratio is infinity and the row shows the red X.
        /// </summary>
        public Image Graph7(ShearConnectionsModel _shearConnectionsModel, int currentDPI, ref double phi_Rn_Min)
        {
            // A 24-bit RGB format has no alpha channel, so the Clear(Color.White) call below
            // leaves an opaque white background.
            Bitmap objBmp = new Bitmap(270, 180, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics objGraphics = Graphics.FromImage(objBmp);
            objGraphics.Clear(Color.White);
            Pen myPen_thinBlack = new Pen(Color.Black, 1);
            Pen myPen_mediumBlack = new Pen(Color.Black, 2);
            Pen myPen_wideBlack = new Pen(Color.Black, 3);
            Pen myPen_wideBlue = new Pen(Color.Blue, 3);
            StringFormat drawFormatCenter = new StringFormat();
            drawFormatCenter.Alignment = StringAlignment.Center;
            // Converts 11 pixels to points, for example 11 * 72 / 96 = 8.25 pt at 96 DPI, so the
            // text is about 11 pixels high when the bitmap's resolution matches currentDPI.
            Font fnt3 = new Font("Microsoft Sans Serif", (float)(11 * 72D / currentDPI));
            Font fnt4 = new Font("Microsoft Sans Serif", (float)(11 * 72D / currentDPI), FontStyle.Bold);
            // At 96 DPI, 16 * 72 / 96 = 12 pt.
            Font fnt5 = new Font("Wingdings", (float)(16 * 72D / currentDPI));
            SolidBrush brushFill_Yellow = new SolidBrush(Color.Yellow);
            SolidBrush brushFill_EmeraldGreen = new SolidBrush(Color.FromArgb(255, 0, 231, 127));
            SolidBrush brushFill_SpringGreen = new SolidBrush(Color.SpringGreen);
            SolidBrush brushFill_DarkTurquoise = new SolidBrush(Color.DarkTurquoise);
            SolidBrush brushFill_Turquoise = new SolidBrush(Color.Turquoise);
            SolidBrush brushFill_Red = new SolidBrush(Color.Red);
            SolidBrush brushFill_WhiteSmoke = new SolidBrush(Color.WhiteSmoke);
            // drawFormatCenter centers the title on x 140, near the middle of the 270-pixel-wide
            // image.
            objGraphics.DrawString("DESIGN SUMMARY", fnt4, Brushes.Black, 140, 25, drawFormatCenter);
            objGraphics.DrawLine(Pens.Black, new Point(20, 40), new Point(260, 40));
            objGraphics.DrawString("Connection Strength Ratio  .,,...,...", fnt3, Brushes.Black, 20, 50);
            // Worked example: P_Max 45 with phi_Rn_Min 50 prints 0.90 with the check mark, and 55
            // over 50 prints 1.10 with the X. A ratio of exactly 1 passes.
            objGraphics.DrawString((_shearConnectionsModel.Calculations.P_Max / phi_Rn_Min).ToString("F2"),
                fnt3, Brushes.Black, 210, 50);
            if (_shearConnectionsModel.Calculations.P_Max / phi_Rn_Min > 1)
            {
                objGraphics.DrawString("X", fnt3, Brushes.Red, 250, 50);
            }
            else
            {
                // In the symbol font held by fnt5 this character draws a check mark, which is why
                // this branch uses fnt5 and the failing branch uses the plain text font.
                objGraphics.DrawString("ü", fnt5, Brushes.Green, 250, 50);
            }
            objGraphics.DrawString("Design Check Ratio .....................", fnt3, Brushes.Black, 20, 70);
            objGraphics.DrawString(_shearConnectionsModel.Calculations.DesignCheckRatio_Max.ToString("F2"), fnt3,
                Brushes.Black, 210, 70);
            // Uses the same threshold as the row above, so values up to and including 1 pass.
            if (_shearConnectionsModel.Calculations.DesignCheckRatio_Max > 1)
            {
                objGraphics.DrawString("X", fnt3, Brushes.Red, 250, 70);
            }
            else
            {
                objGraphics.DrawString("ü", fnt5, Brushes.Green, 250, 70);
            }
            objGraphics.DrawString("Geometric Constraints Check  ....", fnt3, Brushes.Black, 20, 90);
            // The six check values are summed, and the result is OK only when the total is 0; for
            // example, five zeros and one 1 give NG.
            if (_shearConnectionsModel.Calculations.ConnectorSupportCheck
                + _shearConnectionsModel.Calculations.ConnectorWidthCheck
                + _shearConnectionsModel.Calculations.ConnectorLengthCheck
                + _shearConnectionsModel.Calculations.BeamSetbackCheck
                + _shearConnectionsModel.Calculations.BeamTopCopeCheck
                + _shearConnectionsModel.Calculations.BeamBottomCopeCheck == 0)
            {
                objGraphics.DrawString("OK", fnt3, Brushes.Green, 212, 90);
                objGraphics.DrawString("ü", fnt5, Brushes.Green, 250, 90);
            }
            else
            {
                objGraphics.DrawString("NG", fnt3, Brushes.Red, 212, 90);
                objGraphics.DrawString("X", fnt3, Brushes.Red, 252, 90);
            }
            // now clean up
            objGraphics.Dispose();
            // The bitmap is not disposed because it is returned; only the drawing objects created
            // above are released here.
            myPen_thinBlack.Dispose();
            myPen_mediumBlack.Dispose();
            myPen_wideBlack.Dispose();
            myPen_wideBlue.Dispose();
            fnt3.Dispose();
            brushFill_Yellow.Dispose();
            brushFill_EmeraldGreen.Dispose();
            brushFill_Red.Dispose();
            fnt4.Dispose(); fnt5.Dispose(); drawFormatCenter.Dispose(); brushFill_SpringGreen.Dispose(); brushFill_DarkTurquoise.Dispose(); brushFill_Turquoise.Dispose(); brushFill_WhiteSmoke.Dispose();
            // return the modified bitmap image
            return objBmp;
        }
        #endregion Graph7
    }
}
