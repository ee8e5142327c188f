/*
 * Renders the closing page of a detailed shear-connection report onto the print event's Graphics,
 * using drawings held in the model's GraphImages. Front and side views share one size taken from
 * GraphImage5, while the top view and a fourth, uncaptioned drawing are placed at their own sizes.
 * The footer is drawn on the same shifted canvas, after which the method ends the print job and
 * releases its drawing objects.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using ShearConnectionsManager.Models;

namespace ShearConnectionsManager.Services
{
    public partial class DetailedReportService : ReportService
    {
        /// <summary>
        /// Draws the last report page: four connection drawings with captions, then the footer, and
        /// ends the print job. page is passed by reference to Footer, which prints it.
        /// </summary>
        public void Page50(PrintPageEventArgs e, ShearConnectionsModel _shearConnectionsModel, ref int page)
        {


            StringFormat StrFormat = new StringFormat();
            // Centre alignment makes a caption's x value the horizontal midpoint of its drawing,
            // so FRONT VIEW sits at 130 + Width/2.
            StrFormat.Alignment = StringAlignment.Center;
            StringFormat StrFormatR = new StringFormat();
            StrFormatR.Alignment = StringAlignment.Far;
            Font FontContext = new Font("Microsoft Sans Serif", 8.25F);
            Font FontContextBold = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            Font FontContextItalic = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic);
            Font FontContextWingdings = new Font("Wingdings", 12F);
            Font FontContextUnderline = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline);
            Font FontEmoji = new Font("Segoe UI Emoji", 16F);
            Font FontSmall = new Font("Microsoft Sans Serif", 7F);
            Font FontTitle = new Font("Microsoft Sans Serif", 10F, (FontStyle.Bold | FontStyle.Underline));
            Pen BlackPen = new Pen(Color.Black);
            SolidBrush FillColor = new SolidBrush(Color.White);

            // Shifts everything drawn afterwards, Footer included, up by 120 units, so a drawing
            // placed at y = 360 lands at 240 on the page.
            e.Graphics.TranslateTransform(0, -120);

            // Sets how GDI+ resamples an image when its source and destination rectangles differ,
            // as with a side view that is scaled to fit.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;


            // Math.Max keeps the destination at least 1 by 1. For a 300 by 200 image, the drawing
            // fills (130, 360, 300, 200) and its caption is centred at x = 280, y = 580, or 460
            // after the shift.
            int Width = Math.Max(_shearConnectionsModel.GraphImages.GraphImage5.Width, 1);
            int Height = Math.Max(_shearConnectionsModel.GraphImages.GraphImage5.Height, 1);
            e.Graphics.DrawImage(_shearConnectionsModel.GraphImages.GraphImage5, new Rectangle(130, 360, Width, Height), new Rectangle(0, 0, _shearConnectionsModel.GraphImages.GraphImage5.Width, _shearConnectionsModel.GraphImages.GraphImage5.Height), GraphicsUnit.Pixel);
            e.Graphics.DrawString("FRONT VIEW", FontTitle, Brushes.Black, 130 + Convert.ToInt16(Width / 2), Convert.ToInt16(360 + Height + 20), StrFormat);
            // The side view is drawn at the front view's size, so if GraphImage4 differs in size it
            // is scaled to fit.
            e.Graphics.DrawImage(_shearConnectionsModel.GraphImages.GraphImage4, new Rectangle(490, 360, Width, Height), new Rectangle(0, 0, _shearConnectionsModel.GraphImages.GraphImage4.Width, _shearConnectionsModel.GraphImages.GraphImage4.Height), GraphicsUnit.Pixel);
            e.Graphics.DrawString("SIDE VIEW", FontTitle, Brushes.Black, 490 + Convert.ToInt16(Width / 2), Convert.ToInt16(360 + Height + 20), StrFormat);


            int Width1 = Math.Max(_shearConnectionsModel.GraphImages.GraphImage6.Width, 1);
            int Height1 = Math.Max(_shearConnectionsModel.GraphImages.GraphImage6.Height, 1);
            e.Graphics.DrawImage(_shearConnectionsModel.GraphImages.GraphImage6, new Rectangle(490, 700, Width1, Height1), new Rectangle(0, 0, _shearConnectionsModel.GraphImages.GraphImage6.Width, _shearConnectionsModel.GraphImages.GraphImage6.Height), GraphicsUnit.Pixel);
            // The comparison is exact and case-sensitive. For "Column-Flange" the caption moves up
            // 25 units, and any other value keeps the default position.
            if (_shearConnectionsModel.Geometry.SupportType == "Column-Flange")
            {
                e.Graphics.DrawString("TOP VIEW", FontTitle, Brushes.Black,
                490 + Convert.ToInt16(Width1 / 2), Convert.ToInt16(700 + Height1 + 20) - 25, StrFormat);
            }
            else
            {
                e.Graphics.DrawString("TOP VIEW", FontTitle, Brushes.Black,
                490 + Convert.ToInt16(Width1 / 2), Convert.ToInt16(700 + Height1 + 20), StrFormat);
            }
            // This drawing sits left of the top view and gets no caption.
            int Width2 = Math.Max(_shearConnectionsModel.GraphImages.GraphImage7.Width, 1);
            int Height2 = Math.Max(_shearConnectionsModel.GraphImages.GraphImage7.Height, 1);
            e.Graphics.DrawImage(_shearConnectionsModel.GraphImages.GraphImage7, new Rectangle(120, 700, Width2, Height2), new Rectangle(0, 0, _shearConnectionsModel.GraphImages.GraphImage7.Width, _shearConnectionsModel.GraphImages.GraphImage7.Height), GraphicsUnit.Pixel);



            // page is passed by reference, so the caller sees any change Footer makes to the
            // counter.
            Footer(e, _shearConnectionsModel, ref page);

            // Tells the PrintDocument that no further PrintPage event follows, which ends the job
            // on this page.
            e.HasMorePages = false;
            StrFormat.Dispose(); StrFormatR.Dispose(); FontContext.Dispose(); FontContextBold.Dispose(); FontContextItalic.Dispose(); FontContextWingdings.Dispose(); FontContextUnderline.Dispose(); FontEmoji.Dispose(); FontSmall.Dispose(); FontTitle.Dispose(); BlackPen.Dispose(); FillColor.Dispose();
            // The event's Graphics is disposed here, so nothing may draw on e after this method
            // returns.
            e.Graphics.Dispose();
        }
    }
}
