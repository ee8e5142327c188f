/*
 * Drives MainForm without showing a window: each test builds a form, sets inputs on its
 * _shearConnectionsModel or tables, then calls Recalculate, the sheet paint handler or a
 * print-page handler before asserting. Painting and printing go through Graphics objects over
 * in-memory bitmaps. Results are read back from public fields the form fills in, from images the
 * model holds, or from the HasMorePages flag. Drawings are compared as PNG byte arrays, so an
 * expected graph must be drawn from the same model state and at the same DPI.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ShearConnectionsManager.Models;
using ShearConnectionsManager.Services;
using Xunit;

namespace ShearConnectionsManager.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Both the margin and page bounds are set to the whole bitmap, so a print handler can be
        /// called directly with no printer and draws onto the bitmap.
        /// </summary>
        private static PrintPageEventArgs PrintPage(Bitmap bitmap)
        {
            Rectangle bounds = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            return new PrintPageEventArgs(Graphics.FromImage(bitmap), bounds, bounds, new PageSettings());
        }

        /// <summary>
        /// Two images count as equal in these tests only when their PNG encodings give
        /// byte-for-byte the same array.
        /// </summary>
        private static byte[] Png(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        [Theory]
        [InlineData("ASD")]
        [InlineData("LRFD")]
        public void SheetMarksTheRowWhoseStrengthIsTheLeast(string designMethod)
        {
            using (MainForm form = new MainForm())
            using (Bitmap bitmap = new Bitmap(1000, 1300))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                form._shearConnectionsModel.Loads.DesignMethod = designMethod;
                form._shearConnectionsModel.Geometry.BoltRows = 4;
                form.Recalculate();

                // The controlling values are asserted after this paint call, so the test expects
                // painting the sheet to leave them filled in.
                form.SheetPanel_Paint(null, new PaintEventArgs(graphics, new Rectangle(0, 0, 1000, 1300)));

                Assert.False(string.IsNullOrEmpty(form.controllingLimitState));
                // ASD divides the nominal strength by the safety factor and LRFD multiplies it by
                // the resistance factor. The check uses exact equality, so the minimum must come
                // from these same three fields with no extra rounding.
                Assert.Equal(form.phi_Rn_Min, designMethod == "ASD" ? form.controllingRn / form.controllingOmega : form.controllingPhi * form.controllingRn);
            }
        }

        [Fact]
        public void StrongSinglePlateStillFindsItsControllingRow()
        {
            using (MainForm form = new MainForm())
            using (Bitmap bitmap = new Bitmap(1000, 1300))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                ShearConnectionsModel model = form._shearConnectionsModel;
                model.Geometry.ConnectionType = "Single-Plate";
                model.Geometry.BoltRows = 16;
                model.Geometry.PlateThickness = 1.5;
                model.Materials.BoltDiameterString = "1-1/8\"";
                model.Materials.BoltMaterial = "A490";
                model.CriteriaVariables.NeglectBoltsEccBeamSinglePlate = "y";
                model.Properties.Depth = 44;
                model.Properties.Tw = 1;

                // Sixteen rows of large A490 bolts in a thick plate are chosen so that bolt shear
                // at the beam, rather than a plate limit, gives the minimum strength.
                form.Recalculate();
                form.SheetPanel_Paint(null, new PaintEventArgs(graphics, new Rectangle(0, 0, 1000, 1300)));

                // 16 bolts x Fnv 68 ksi x Ab 0.9940 in² / Omega 2.00
                Assert.Equal(540.7, form.phi_Rn_Min, 1);
                // The precision argument 1 compares to one decimal place: 68 x 0.9940 = 67.59, x
                // 16 = 1081.47, / 2.00 = 540.74, which rounds to 540.7.
                Assert.Equal("Bolt Shear Rupture at Beam", form.controllingLimitState);
            }
        }

        [Theory]
        [InlineData("Double-Angle")]
        [InlineData("Tee")]
        [InlineData("Single-Plate")]
        public void FrontViewIsDrawnForTheConnectionType(string connectionType)
        {
            using (MainForm form = new MainForm())
            {
                ShearConnectionsModel model = form._shearConnectionsModel;
                model.Geometry.ConnectionType = connectionType;

                form.Recalculate();

                GraphServices graphServices = new GraphServices();
                // The DPI is taken from the form's own image, so the expected graph is drawn at
                // the same resolution and the PNG bytes can match.
                int currentDPI = (int)Graphics.FromImage(model.GraphImages.GraphImage5).DpiX;
                // Tee maps to Graph5a, Single-Plate to Graph5b, and any other type to Graph5.
                Image expected = connectionType == "Tee" ? graphServices.Graph5a(model, currentDPI)
                    : connectionType == "Single-Plate" ? graphServices.Graph5b(model, currentDPI)
                    : graphServices.Graph5(model, currentDPI);
                Assert.Equal(Png(expected), Png(model.GraphImages.GraphImage5));
            }
        }

        [Fact]
        public void SinglePlateFrontViewDimensionsTheBoltEdgeOnlyWhereBoltsAreDrawn()
        {
            using (MainForm form = new MainForm())
            {
                ShearConnectionsModel model = form._shearConnectionsModel;
                model.Geometry.ConnectionType = "Single-Plate";
                model.Geometry.PlateEccToBeamCL = 0;
                int[] blackAboveBeam = new int[2];
                string[] beamConnections = { "Bolted", "Welded" };
                // Index 0 is bolted and index 1 is welded, and the same form is recalculated each
                // time, so the two counts differ only in how the plate meets the beam.
                for (int i = 0; i < 2; i++)
                {
                    model.Geometry.PlateBeamConn = beamConnections[i];
                    form.Recalculate();

                    // Beam top: 120 - 10.1 / 2 x min(14, 120 / 10.1) x 1.1 = 54 px; the edge
                    // dimension stands 5 to 16 px above it, beside the plate thickness dimension.
                    Bitmap front = (Bitmap)model.GraphImages.GraphImage5;
                    // This scans the 12 pixel rows from 38 to 49 inclusive across the full image
                    // width.
                    for (int y = 54 - 16; y <= 54 - 5; y++)
                    {
                        for (int x = 0; x < front.Width; x++)
                        {
                            blackAboveBeam[i] += front.GetPixel(x, y).ToArgb() == Color.Black.ToArgb() ? 1 : 0;
                        }
                    }
                }

                // The bolt edge dimension is drawn only for a bolted plate, so the bolted image
                // must have more black pixels in this band.
                Assert.True(blackAboveBeam[0] > blackAboveBeam[1]);
            }
        }

        [Fact]
        public void FactorsTypedIntoTheFactoredTableMakeTheUserDefinedCombinations()
        {
            using (MainForm form = new MainForm())
            {
                ShearConnectionsModel model = form._shearConnectionsModel;
                model.CriteriaVariables.CombinationsCode = "User Defined";
                model.Loads.DesignMethod = "LRFD";
                model.Loads.PreCombined = "n";
                model.Loads.P_Dead = 10;
                model.Loads.P_Live = 20;

                // Recalculate is never called here. The test expects these cell edits alone to
                // update the model's combinations and maxima.
                form._factoredTable.Rows[0].Cells[0].Value = 1.3;
                form._factoredTable.Rows[1].Cells[0].Value = 1.0;
                form._factoredTable.Rows[1].Cells[1].Value = 1.0;

                // 1.3 x 10 = 13 against 10 + 20 = 30
                Assert.Equal(30, model.Calculations.P_Max, 6);
                // The second table row is reported as index 2, and Combo uses the same numbering,
                // so it must name that row D+L.
                Assert.Equal(2, model.Calculations.P_MaxIndex);
                Assert.Equal("D+L", model.CombinationsVariables.Combo[2]);
            }
        }

        [Fact]
        public void CriteriaPictureFollowsTheConnectionType()
        {
            using (MainForm form = new MainForm())
            {
                GraphServices graphServices = new GraphServices();
                // One form is reused for all three types, so each Recalculate must replace the
                // previous criteria picture, not keep it.
                foreach ((string connectionType, Image expected) in new[] { ("Double-Angle", graphServices.Graph2()), ("Single-Plate", graphServices.Graph2a()), ("Tee", graphServices.Graph2b()) })
                {
                    form._shearConnectionsModel.Geometry.ConnectionType = connectionType;

                    form.Recalculate();

                    Assert.Equal(Png(expected), Png(form._criteriaPicture.Image));
                }
            }
        }

        [Fact]
        public void CondensedReportHasTwoPages()
        {
            using (MainForm form = new MainForm())
            using (Bitmap bitmap = new Bitmap(850, 1100))
            {
                PrintPageEventArgs page1 = PrintPage(bitmap);
                // The same handler is called twice on one form. The form must carry its page
                // position between calls: true after the first page, false after the second.
                form.CondensedReport_PrintPage(null, page1);
                PrintPageEventArgs page2 = PrintPage(bitmap);
                form.CondensedReport_PrintPage(null, page2);

                Assert.True(page1.HasMorePages);
                Assert.False(page2.HasMorePages);
            }
        }

        [Fact]
        public void DrawingsPageIsOnePage()
        {
            using (MainForm form = new MainForm())
            using (Bitmap bitmap = new Bitmap(850, 1100))
            {
                PrintPageEventArgs page = PrintPage(bitmap);
                // The flag is set to true first, so the assertion shows that the handler itself
                // clears it.
                page.HasMorePages = true;

                form.DrawingsReport_PrintPage(null, page);

                Assert.False(page.HasMorePages);
            }
        }

        [Fact]
        public void NarrowBeamGapTurnsTheSetbackCheckNg()
        {
            using (MainForm form = new MainForm())
            using (Bitmap bitmap = new Bitmap(1000, 1300))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // 3.5 in leg - 1.5 in gap = 2.0 in, less than two 1.25 in edges
                form._shearConnectionsModel.Geometry.BeamSetback = 1.5;

                form.Recalculate();
                form.SheetPanel_Paint(null, new PaintEventArgs(graphics, new Rectangle(0, 0, 1000, 1300)));

                // The test reads 1 as the failing setback result: 3.5 - 1.5 = 2.0 is below 2 x
                // 1.25 = 2.5.
                Assert.Equal(1, form._shearConnectionsModel.Calculations.BeamSetbackCheck);
            }
        }
    }
}
