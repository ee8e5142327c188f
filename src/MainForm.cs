using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ShearConnectionsManager.Models;
using ShearConnectionsManager.Services;

namespace ShearConnectionsManager
{
    /// <summary>
    /// The main window: the inputs of one connection, its condensed calculation sheet, its
    /// drawings and its printed reports.
    /// </summary>
    public class MainForm : Form
    {
        internal readonly ShearConnectionsModel _shearConnectionsModel = new ShearConnectionsModel();
        private readonly CalculationsService _calculationsService = new CalculationsService();
        private readonly CondensedService _condensedService = new CondensedService();
        private readonly CondensedReportService _condensedReportService = new CondensedReportService();
        private readonly DetailedReportService _detailedReportService = new DetailedReportService();
        private readonly GraphServices _graphServices = new GraphServices();

        #region Results
        internal double phi_Rn_Min;
        internal string controllingLimitState;
        internal double controllingPhi;
        internal double controllingOmega;
        internal double controllingRn;
        private int page = 1;
        #endregion

        #region Controls
        private readonly TabControl _inputTabs = new TabControl { Dock = DockStyle.Left, Width = 330 };
        private readonly List<PropertyGrid> _inputGrids = new List<PropertyGrid>();
        internal readonly PictureBox _criteriaPicture = new PictureBox();
        internal DataGridView _factoredTable;
        private readonly Panel _sheetPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, AutoScrollMinSize = new Size(1000, 1300), BackColor = Color.White };
        private readonly FlowLayoutPanel _drawingsPanel = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 300, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private readonly PictureBox[] _drawings = new PictureBox[4];
        #endregion

        public MainForm()
        {
            Text = "Shear Connections Manager";
            Size = new Size(1260, 980);

            AddInputTab("Job", _shearConnectionsModel.GlobalVariables, new PictureBox { Image = _graphServices.Graph3() });
            AddInputTab("Geometry", _shearConnectionsModel.Geometry, new PictureBox { Image = _graphServices.Graph1() });
            AddInputTab("Materials", _shearConnectionsModel.Materials, null);
            AddInputTab("Loads", _shearConnectionsModel.Loads, null);
            AddInputTab("Properties", _shearConnectionsModel.Properties, null);
            AddInputTab("Criteria", _shearConnectionsModel.CriteriaVariables, _criteriaPicture);
            TabPage combinations = AddInputTab("Combinations", _shearConnectionsModel.CombinationsVariables, null);
            _factoredTable = AddFactorsTable(combinations, "Factored", () => _shearConnectionsModel.CombinationsVariables.FactoredFactors_UserDefined);
            AddFactorsTable(combinations, "Service", () => _shearConnectionsModel.CombinationsVariables.ServiceFactors_UserDefined);
            AddInputTab("Units", _shearConnectionsModel.UnitsVariables, null);

            for (int i = 0; i < _drawings.Length; i++)
            {
                _drawings[i] = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(270, 240) };
                _drawingsPanel.Controls.Add(_drawings[i]);
            }

            _sheetPanel.Paint += SheetPanel_Paint;

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("File");
            file.DropDownItems.Add("Print Preview...", null, (sender, e) => ShowPreview(2, CondensedReport_PrintPage));
            file.DropDownItems.Add("Print Drawings...", null, (sender, e) => ShowPreview(1, DrawingsReport_PrintPage));
            menu.Items.Add(file);

            Controls.Add(_sheetPanel);
            Controls.Add(_drawingsPanel);
            Controls.Add(_inputTabs);
            Controls.Add(menu);
            MainMenuStrip = menu;

            Recalculate();
        }

        /// <summary>
        /// One tab of inputs: a PropertyGrid over the section, with the illustration that explains
        /// it below.
        /// </summary>
        private TabPage AddInputTab(string title, object section, PictureBox illustration)
        {
            TabPage tab = new TabPage(title);
            PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = section };
            grid.PropertyValueChanged += (sender, e) => Recalculate();
            _inputGrids.Add(grid);
            tab.Controls.Add(grid);
            if (illustration != null)
            {
                illustration.Dock = DockStyle.Bottom;
                illustration.Height = 250;
                illustration.SizeMode = PictureBoxSizeMode.CenterImage;
                tab.Controls.Add(illustration);
            }
            _inputTabs.TabPages.Add(tab);
            return tab;
        }

        /// <summary>
        /// One table of user-defined load factors below the tab's PropertyGrid: a row a
        /// combination, a column a load (D, L, Lr, S, W, E), each cell the model's own element.
        /// An edited cell writes its number into that element and recalculates.
        /// </summary>
        private DataGridView AddFactorsTable(TabPage tab, string title, Func<double[,]> factors)
        {
            DataGridView table = new DataGridView
            {
                Dock = DockStyle.Bottom,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowHeadersWidth = 80,
            };
            table.TopLeftHeaderCell.Value = title;
            foreach (string load in new[] { "D", "L", "Lr", "S", "W", "E" })
            {
                table.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = load, ValueType = typeof(double) });
            }
            table.RowCount = factors().GetLength(0);
            table.Height = table.ColumnHeadersHeight + table.RowCount * table.RowTemplate.Height + 3;
            table.CellValueNeeded += (sender, e) => e.Value = factors()[e.RowIndex, e.ColumnIndex];
            table.CellValuePushed += (sender, e) =>
            {
                factors()[e.RowIndex, e.ColumnIndex] = Convert.ToDouble(e.Value);
                Recalculate();
            };
            tab.Controls.Add(table);
            return table;
        }

        #region Recalculate
        /// <summary>
        /// Sets the unit labels, combines the loads, runs the checks, finds the least strength and
        /// redraws the drawings and the sheet.
        /// </summary>
        internal void Recalculate()
        {
            SetUnitLabels();
            _calculationsService.LoadCombinations(_shearConnectionsModel);
            _calculationsService.Calcs(_shearConnectionsModel);
            phi_Rn_Min = PhiRnMin();

            int currentDPI;
            using (Graphics graphics = CreateGraphics())
            {
                currentDPI = (int)graphics.DpiX;
            }

            string connectionType = _shearConnectionsModel.Geometry.ConnectionType;
            _shearConnectionsModel.GraphImages.GraphImage5 = connectionType == "Tee" ? _graphServices.Graph5a(_shearConnectionsModel, currentDPI)
                : connectionType == "Single-Plate" ? _graphServices.Graph5b(_shearConnectionsModel, currentDPI)
                : _graphServices.Graph5(_shearConnectionsModel, currentDPI);
            _shearConnectionsModel.GraphImages.GraphImage4 = _graphServices.Graph4(_shearConnectionsModel, currentDPI);
            _shearConnectionsModel.GraphImages.GraphImage6 = _graphServices.Graph6(_shearConnectionsModel, currentDPI);
            _shearConnectionsModel.GraphImages.GraphImage7 = _graphServices.Graph7(_shearConnectionsModel, currentDPI, ref phi_Rn_Min);

            _drawings[0].Image = _shearConnectionsModel.GraphImages.GraphImage5;
            _drawings[1].Image = _shearConnectionsModel.GraphImages.GraphImage4;
            _drawings[2].Image = _shearConnectionsModel.GraphImages.GraphImage6;
            _drawings[3].Image = _shearConnectionsModel.GraphImages.GraphImage7;
            _criteriaPicture.Image = connectionType == "Tee" ? _graphServices.Graph2b()
                : connectionType == "Single-Plate" ? _graphServices.Graph2a()
                : _graphServices.Graph2();

            _sheetPanel.Invalidate();
            foreach (PropertyGrid grid in _inputGrids)
            {
                grid.Refresh();
            }
        }

        /// <summary>
        /// The labels that every value on the sheet and reports carries, from Units.
        /// </summary>
        private void SetUnitLabels()
        {
            UnitsVariables units = _shearConnectionsModel.UnitsVariables;
            bool us = units.Units == "us";
            units.Inches = us ? "in" : "cm";
            units.In2 = us ? "in²" : "cm²";
            units.In3 = us ? "in³" : "cm³";
            units.In4 = us ? "in⁴" : "cm⁴";
            units.Kip = us ? "kips" : units.Units == "si" ? "kN" : "t";
            units.Ksi = us ? "ksi" : units.Units == "si" ? "MPa" : "kg/cm²";
            units.K_ft = us ? "k-ft" : units.Units == "si" ? "kN-m" : "t-m";
        }

        /// <summary>
        /// The least strength in the CONNECTION STRENGTH table of the sheet and the condensed
        /// report, every row in table order, each with the exact expression that the table prints
        /// and compares with ==: Rn / Omega under "ASD", Phi * Rn otherwise. Rows not in play hold
        /// 10000 and so pass through the minimum.
        /// </summary>
        private double PhiRnMin()
        {
            Calculations c = _shearConnectionsModel.Calculations;
            double[] rows;
            if (_shearConnectionsModel.Loads.DesignMethod == "ASD")
            {
                rows = new double[]
                {
                    c.Rn_boltRuptureSupport_Min / c.Omega_boltRupture,                       // Bolt Shear Rupture at Support
                    c.Rn_boltRuptureBeam_Min / c.Omega_boltRupture,                          // Bolt Shear Rupture at Beam
                    c.Rn_connectorHoleBearingSupport / c.Omega_connectorHoleBearing,         // <Connector> Bearing Holes at Support
                    c.Rn_connectorHoleBearingBeam / c.Omega_connectorHoleBearing,            // <Connector> Bearing Holes at Beam
                    c.Rn_connectorShearYielding / c.Omega_connectorShearYielding,            // <Connector> Shear Yielding
                    c.Rn_connectorShearRupture / c.Omega_connectorShearRupture,              // <Connector> Shear Rupture
                    c.Rn_connectorBlockShear / c.Omega_connectorBlockShear,                  // <Connector> Block Shear
                    c.Rn_plateFlexuralLocalBuckling / c.Omega_beamFlexuralLocalBuckling,     // Plate Flexural Local Buckling
                    c.Rn_supportHoleBearing / c.Omega_beamHoleBearing,                       // Support Bearing Bolt Holes
                    c.Rn_beamHoleBearing / c.Omega_beamHoleBearing,                          // Beam Bearing Bolt Holes
                    c.Rn_beamShearYielding / c.Omega_beamShearYielding,                      // Beam Web Shear Yielding
                    c.Rn_beamShearRupture / c.Omega_beamShearRupture,                        // Beam Web Shear Rupture
                    c.Rn_beamBlockShear / c.Omega_beamBlockShear,                            // Beam Web Block Shear
                    c.Rn_beamFlexuralLocalBuckling / c.Omega_beamFlexuralLocalBuckling,      // Beam Flexural Local Buckling
                    c.Rn_beamFlexuralYielding / c.Omega_beamFlexuralYielding,                // Beam Flexural Yielding
                    c.Rn_weldShearSupport / c.Omega_weldShear,                               // Weld Shear at Support
                    c.Rn_weldShearBeam / c.Omega_weldShear,                                  // Weld Shear at Beam Web
                    c.Rn_HSS_PunchingShear / c.Omega_weldShear,                              // Punching Shear at HSS Column
                    c.Rn_HSS_ShearYielding / c.Omega_HSS_ShearYielding,                      // Shear Yielding at HSS Columnn
                    c.Rn_HSS_ShearRupture / c.Omega_HSS_ShearRupture,                        // Shear Rupture at HSS Columnn
                };
            }
            else
            {
                rows = new double[]
                {
                    c.Phi_boltRupture * c.Rn_boltRuptureSupport_Min,
                    c.Phi_boltRupture * c.Rn_boltRuptureBeam_Min,
                    c.Phi_connectorHoleBearing * c.Rn_connectorHoleBearingSupport,
                    c.Phi_connectorHoleBearing * c.Rn_connectorHoleBearingBeam,
                    c.Phi_connectorShearYielding * c.Rn_connectorShearYielding,
                    c.Phi_connectorShearRupture * c.Rn_connectorShearRupture,
                    c.Phi_connectorBlockShear * c.Rn_connectorBlockShear,
                    c.Phi_beamFlexuralLocalBuckling * c.Rn_plateFlexuralLocalBuckling,
                    c.Phi_beamHoleBearing * c.Rn_supportHoleBearing,
                    c.Phi_beamHoleBearing * c.Rn_beamHoleBearing,
                    c.Phi_beamShearYielding * c.Rn_beamShearYielding,
                    c.Phi_beamShearRupture * c.Rn_beamShearRupture,
                    c.Phi_beamBlockShear * c.Rn_beamBlockShear,
                    c.Phi_beamFlexuralLocalBuckling * c.Rn_beamFlexuralLocalBuckling,
                    c.Phi_beamFlexuralYielding * c.Rn_beamFlexuralYielding,
                    c.Phi_weldShear * c.Rn_weldShearSupport,
                    c.Phi_weldShear * c.Rn_weldShearBeam,
                    c.Phi_weldShear * c.Rn_HSS_PunchingShear,
                    c.Phi_HSS_ShearYielding * c.Rn_HSS_ShearYielding,
                    c.Phi_HSS_ShearRupture * c.Rn_HSS_ShearRupture,
                };
            }

            return rows.Min();
        }
        #endregion

        #region Sheet
        internal void SheetPanel_Paint(object sender, PaintEventArgs e)
        {
            _condensedService.Condensed(_shearConnectionsModel, e.Graphics, _sheetPanel.AutoScrollPosition.X, _sheetPanel.AutoScrollPosition.Y, (int)e.Graphics.DpiX,
                ref controllingLimitState, ref phi_Rn_Min, ref controllingPhi, ref controllingOmega, ref controllingRn);
        }
        #endregion

        #region Print
        /// <summary>
        /// Shows a report of totalPages pages in a print preview; its Print button prints to the
        /// system printer.
        /// </summary>
        private void ShowPreview(int totalPages, PrintPageEventHandler printPage)
        {
            PrintDocument document = new PrintDocument();
            document.BeginPrint += (sender, e) =>
            {
                _shearConnectionsModel.GlobalVariables.TotalPages = totalPages;
                page = 1;
            };
            document.PrintPage += printPage;
            using (PrintPreviewDialog preview = new PrintPreviewDialog { Document = document, Width = 900, Height = 1000 })
            {
                // Mono's dialog leaves its Print button (tag 0 of its ToolBar) without an action and
                // its Document on the preview's controller; the .NET Framework's dialog has a
                // ToolStrip instead, so this adds nothing there.
                foreach (ToolBar toolBar in preview.Controls.OfType<ToolBar>())
                {
                    toolBar.ButtonClick += (sender, e) =>
                    {
                        if (Equals(e.Button.Tag, 0))
                        {
                            document.PrintController = new StandardPrintController();
                            document.Print();
                        }
                    };
                }
                preview.ShowDialog(this);
            }
        }

        /// <summary>
        /// The condensed report: page 1 then page 2, each under the header.
        /// </summary>
        internal void CondensedReport_PrintPage(object sender, PrintPageEventArgs e)
        {
            DrawPage(e, reportPage =>
            {
                _condensedReportService.Header(reportPage, _shearConnectionsModel);
                if (page == 1)
                {
                    _condensedReportService.Page1(reportPage, _shearConnectionsModel, ref page, ref controllingLimitState, ref phi_Rn_Min, ref controllingPhi, ref controllingOmega, ref controllingRn);
                }
                else
                {
                    _condensedReportService.Page2(reportPage, _shearConnectionsModel, ref page);
                }
            });
        }

        /// <summary>
        /// The detailed report's drawings page, under the header.
        /// </summary>
        internal void DrawingsReport_PrintPage(object sender, PrintPageEventArgs e)
        {
            DrawPage(e, reportPage =>
            {
                _detailedReportService.Header(reportPage, _shearConnectionsModel);
                _detailedReportService.Page50(reportPage, _shearConnectionsModel, ref page);
            });
        }

        /// <summary>
        /// Draws one report page on a bitmap of its own, then onto the page. The report
        /// pages dispose their Graphics when they end, and Mono hands every page of a print job the
        /// same one.
        /// </summary>
        private static void DrawPage(PrintPageEventArgs e, Action<PrintPageEventArgs> drawReportPage)
        {
            using (Bitmap bitmap = new Bitmap(e.PageBounds.Width, e.PageBounds.Height))
            {
                Graphics graphics = Graphics.FromImage(bitmap);
                graphics.Clear(Color.White);
                PrintPageEventArgs reportPage = new PrintPageEventArgs(graphics, e.MarginBounds, e.PageBounds, e.PageSettings);
                drawReportPage(reportPage);
                e.Graphics.DrawImage(bitmap, e.PageBounds);
                e.HasMorePages = reportPage.HasMorePages;
            }
        }
        #endregion
    }
}
