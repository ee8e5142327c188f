/*
 * Draws the printed report's page header and footer onto the Graphics of a PrintPageEventArgs,
 * with the content laid out between x 100 and x 750. Header chooses one of three layouts from the
 * model's GlobalVariables: a wide logo, a compact logo, or no logo. It shrinks the company name
 * through 10, 9 and 8 pt bold until it fits its box, then adds the project fields, the date and a
 * title band between double rules. Footer resets any transform before it prints the page count
 * and, in demo mode, a scaled watermark. Neither method changes the model.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using ShearConnectionsManager.Models;

namespace ShearConnectionsManager.Services
{
    public class ReportService
    {
        protected readonly GraphServices _graphServices = new GraphServices();

        #region Header
        /// <summary>
        /// The logo and company name are switched on only when their GlobalVariables flags equal
        /// exactly "y"; any other value, including "Y", takes the path without them.
        /// </summary>
        public void Header(PrintPageEventArgs e, ShearConnectionsModel _shearConnectionsModel)
        {
            StringFormat drawCenter = new StringFormat();
            drawCenter.Alignment = StringAlignment.Center;
            StringFormat drawRight = new StringFormat();
            drawRight.Alignment = StringAlignment.Far;
            StringFormat drawFormat = new StringFormat(StringFormatFlags.FitBlackBox);
            // For printing
            Font fnt0 = new Font("Arial", 10);
            Font fnt1 = new Font("Arial", 10, FontStyle.Bold);
            Font fnt2 = new Font("Arial", 9, FontStyle.Bold);
            Font fnt3 = new Font("Arial", 8, FontStyle.Bold);
            // Both widths are measured up front so that each layout can pick the largest of the
            // three fonts whose width fits the name box; the height is not checked.
            SizeF companyNameSize10 = e.Graphics.MeasureString(_shearConnectionsModel.GlobalVariables.CompanyName, fnt1);
            SizeF companyNameSize9 = e.Graphics.MeasureString(_shearConnectionsModel.GlobalVariables.CompanyName, fnt2);
            // A logo is drawn only when it is both requested and present; a null Logo with
            // IncludeLogo "y" falls through to the no-logo layout.
            if (_shearConnectionsModel.GlobalVariables.IncludeLogo == "y" &&
                _shearConnectionsModel.GlobalVariables.Logo != null)
            {
                double scalingFactor;
                // Converting to double keeps the ratio from being truncated; with integers, 250 /
                // 100 would give 2 and miss this branch. A ratio above 2 selects the wide layout,
                // so a 400 by 100 logo is wide while a 200 by 100 logo, at exactly 2, uses the
                // compact layout.
                if (Convert.ToDouble(_shearConnectionsModel.GlobalVariables.Logo.Width)
                    / Convert.ToDouble(_shearConnectionsModel.GlobalVariables.Logo.Height) > 2)
                {
                    if (_shearConnectionsModel.GlobalVariables.IncludeCompanyName == "y")
                    {
                        // Fits the logo within 240 wide by 30 high, leaving room for the name line
                        // at y 135; for example, a 600 by 150 logo gives min(0.2, 0.4) = 0.2 and
                        // is drawn at 120 by 30.
                        scalingFactor =
                            Math.Min(30f / _shearConnectionsModel.GlobalVariables.Logo.Height,
                            240f / _shearConnectionsModel.GlobalVariables.Logo.Width);
                        var companyNameRectangle = new Rectangle(100, 135, 250, 15);
                        // The comparison is strictly less than, so a name exactly as wide as the
                        // box drops to the next smaller font. The 8 pt font is used without being
                        // measured, so a longer name is left to DrawString's layout inside the
                        // 15-high box.
                        if (companyNameSize10.Width < companyNameRectangle.Width)
                        {
                            e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.CompanyName, fnt1, Brushes.Green, companyNameRectangle, drawFormat);
                        }
                        else if (companyNameSize9.Width < companyNameRectangle.Width)
                        {
                            e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.CompanyName, fnt2, Brushes.Green, companyNameRectangle, drawFormat);
                        }
                        else
                        {
                            e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.CompanyName, fnt3, Brushes.Green, companyNameRectangle, drawFormat);
                        }
                    }
                    else
                    {
                        // Without the name line below it, the wide logo may be up to 50 high; for
                        // example, a 600 by 150 logo gives min(0.333, 0.4) = 0.333 and is drawn at
                        // 200 by 50.
                        scalingFactor =
                            Math.Min(50f / _shearConnectionsModel.GlobalVariables.Logo.Height,
                            240f / _shearConnectionsModel.GlobalVariables.Logo.Width);
                    }
                    // The wide layout, like the no-logo layout, places labels at x 360 and values
                    // at x 425; the compact layout shifts them to 385 and 450.
                    e.Graphics.DrawString("Project:", fnt0, Brushes.Black, 360, 100);
                    e.Graphics.DrawString("Engineer:", fnt0, Brushes.Black, 360, 120);
                    e.Graphics.DrawString("Descrip:", fnt0, Brushes.Black, 360, 140);
                    e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.Project, fnt0, Brushes.Black, 425, 100);
                    e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.Engineer, fnt0, Brushes.Black, 425, 120);
                    e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.Description, fnt0, Brushes.Black, 425, 140);
                }
                else
                {
                    // Scales the logo so its longer side becomes 55, which keeps both sides within
                    // 55; for example, a 110 by 80 logo gives 0.5 and is drawn at 55 by 40.
                    scalingFactor =
                            55f / Math.Max(_shearConnectionsModel.GlobalVariables.Logo.Width,
                            _shearConnectionsModel.GlobalVariables.Logo.Height);
                    if (_shearConnectionsModel.GlobalVariables.IncludeCompanyName == "y")
                    {
                        // The name, address and city sit to the right of the logo starting at x
                        // 160, so this box is narrower, at 215, than in the other layouts.
                        var companyNameRectangle = new Rectangle(160, 100, 215, 15);
                        if (companyNameSize10.Width < companyNameRectangle.Width)
                        {
                            e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.CompanyName, fnt1, Brushes.Green, companyNameRectangle, drawFormat);
                        }
                        else if (companyNameSize9.Width < companyNameRectangle.Width)
                        {
                            e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.CompanyName, fnt2, Brushes.Green, companyNameRectangle, drawFormat);
                        }
                        else
                        {
                            e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.CompanyName, fnt3, Brushes.Green, companyNameRectangle, drawFormat);
                        }
                        // Address and City are drawn only in this layout and in the no-logo
                        // layout; the wide-logo layout leaves them out.
                        e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.Address, fnt0, Brushes.Green, 160, 120);
                        e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.City, fnt0, Brushes.Green, 160, 140);
                    }
                    e.Graphics.DrawString("Project:", fnt0, Brushes.Black, 385, 100);
                    e.Graphics.DrawString("Engineer:", fnt0, Brushes.Black, 385, 120);
                    e.Graphics.DrawString("Descrip:", fnt0, Brushes.Black, 385, 140);
                    e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.Project, fnt0, Brushes.Black, 450, 100);
                    e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.Engineer, fnt0, Brushes.Black, 450, 120);
                    e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.Description, fnt0, Brushes.Black, 450, 140);
                }

                // The cast truncates, so 120.9 becomes 120, and Math.Max keeps each side at least
                // 1 so that a very small scale still gives a drawable rectangle.
                int scaledWidth = (int)Math.Max(_shearConnectionsModel.GlobalVariables.Logo.Width * scalingFactor, 1);
                int scaledHeight = (int)Math.Max(_shearConnectionsModel.GlobalVariables.Logo.Height * scalingFactor, 1);
                // The source rectangle covers the whole image in pixels, so the full logo is
                // resized into the destination box with its top-left corner at (100, 100).
                e.Graphics.DrawImage(_shearConnectionsModel.GlobalVariables.Logo,
                    new Rectangle(100, 100, scaledWidth, scaledHeight),
                    new Rectangle(0, 0, _shearConnectionsModel.GlobalVariables.Logo.Width,
                    _shearConnectionsModel.GlobalVariables.Logo.Height), GraphicsUnit.Pixel);
            }
            else
            {
                var companyNameRectangle = new Rectangle(100, 100, 250, 15);
                if (companyNameSize10.Width < companyNameRectangle.Width)
                {
                    e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.CompanyName, fnt1, Brushes.Green, companyNameRectangle, drawFormat);
                }
                else if (companyNameSize9.Width < companyNameRectangle.Width)
                {
                    e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.CompanyName, fnt2, Brushes.Green, companyNameRectangle, drawFormat);
                }
                else
                {
                    e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.CompanyName, fnt3, Brushes.Green, companyNameRectangle, drawFormat);
                }
                e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.Address, fnt0, Brushes.Green, 100, 120);
                e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.City, fnt0, Brushes.Green, 100, 140);
                e.Graphics.DrawString("Project:", fnt0, Brushes.Black, 360, 100);
                e.Graphics.DrawString("Engineer:", fnt0, Brushes.Black, 360, 120);
                e.Graphics.DrawString("Descrip:", fnt0, Brushes.Black, 360, 140);
                e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.Project, fnt0, Brushes.Black, 425, 100);
                e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.Engineer, fnt0, Brushes.Black, 425, 120);
                e.Graphics.DrawString(_shearConnectionsModel.GlobalVariables.Description, fnt0, Brushes.Black, 425, 140);
            }
            // The page field is printed as a blank to be filled in by hand; Footer prints the
            // actual count.
            e.Graphics.DrawString("Page # ___", fnt0, Brushes.Black, 750, 100, drawRight);

            // Today's date in the current culture's short date format, right-aligned at x 750 like
            // the page field above it.
            e.Graphics.DrawString(DateTime.Today.ToShortDateString(), fnt0, Brushes.Black, 750, 120, drawRight);
            e.Graphics.DrawLine(Pens.Black, new Point(100, 156), new Point(750, 156));
            e.Graphics.DrawLine(Pens.Black, new Point(100, 158), new Point(750, 158));

            Font fnt4 = new Font("Arial", 10, FontStyle.Italic);
            Font fnt5 = new Font("Arial", 12, FontStyle.Bold);
            e.Graphics.DrawString("ALNORIO Steel " + _shearConnectionsModel.GlobalVariables.Version, fnt4, Brushes.Red, 100, 160);
            // The title is centered on x 425, between the double rules at y 156/158 and y 178/180.
            e.Graphics.DrawString("SHEAR CONNECTION DESIGN", fnt5, Brushes.Red, 425, 159, drawCenter);
            e.Graphics.DrawString("www.bravelin.com", fnt4, Brushes.Red, 750, 160, drawRight);

            e.Graphics.DrawLine(Pens.Black, new Point(100, 178), new Point(750, 178));
            e.Graphics.DrawLine(Pens.Black, new Point(100, 180), new Point(750, 180));
            // Releases all six fonts and the three formats, including fnt4 and fnt5, which were
            // created after the header rules.
            drawCenter.Dispose(); drawRight.Dispose(); drawFormat.Dispose(); fnt0.Dispose(); fnt1.Dispose(); fnt2.Dispose(); fnt3.Dispose(); fnt4.Dispose(); fnt5.Dispose();
        }
        #endregion Header

        #region Footer
        /// <summary>
        /// page is passed by ref but only read; it prints as "n of TotalPages", right-aligned at x
        /// 750, y 1040.
        /// </summary>
        public void Footer(PrintPageEventArgs e, ShearConnectionsModel _shearConnectionsModel, ref int page)
        {
            StringFormat drawRight = new StringFormat();
            drawRight.Alignment = StringAlignment.Far;

            // Clears any scaling or translation left on the page Graphics by earlier drawing, so
            // the footer and watermark land at fixed page coordinates.
            e.Graphics.ResetTransform();
            Font fnt0 = new Font("Arial", 8);
            e.Graphics.DrawString(page.ToString() + " of " + _shearConnectionsModel.GlobalVariables.TotalPages.ToString(),
                fnt0, Brushes.Black, 750, 1040, drawRight);
            fnt0.Dispose(); drawRight.Dispose();

            // The watermark is drawn only when Demo equals exactly "y".
            if (_shearConnectionsModel.GlobalVariables.Demo == "y")
            {
                // Bicubic interpolation smooths the enlarged watermark, and this setting remains
                // on the Graphics after the method returns.
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The watermark is enlarged 1.5 times, so a 300 by 200 image is drawn at 450 by
                // 300 starting at (200, 300); Math.Max keeps each side at least 1.
                int scaledWidth = (int)Math.Max(_shearConnectionsModel.GlobalVariables.Watermark.Width * 1.5, 1);
                int scaledHeight = (int)Math.Max(_shearConnectionsModel.GlobalVariables.Watermark.Height * 1.5, 1);
                e.Graphics.DrawImage(_shearConnectionsModel.GlobalVariables.Watermark,
                          new Rectangle(200, 300, scaledWidth, scaledHeight),
                          new Rectangle(0, 0, _shearConnectionsModel.GlobalVariables.Watermark.Width,
                          _shearConnectionsModel.GlobalVariables.Watermark.Height), GraphicsUnit.Pixel);
            }
        }
        #endregion
    }
}
