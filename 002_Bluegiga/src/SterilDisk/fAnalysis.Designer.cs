namespace SterilDisk
{
	partial class fAnalysis
	{
		private System.Windows.Forms.Panel pSetup;
		private System.Windows.Forms.GroupBox gbStat;
		private System.Windows.Forms.Label lStat;
		private System.Windows.Forms.Label lMinT;
		private System.Windows.Forms.Label lMaxT;
		private System.Windows.Forms.Label lMin;
		private System.Windows.Forms.Label lMax;
		private System.Windows.Forms.Label lMinW;
		private System.Windows.Forms.Label lMaxW;
		private System.Windows.Forms.Label lMinS;
		private System.Windows.Forms.Label lMaxS;
		private System.Windows.Forms.Label lSerial;
		private System.Windows.Forms.Label lWhen;
		private System.Windows.Forms.Label lTemp;
		private System.Windows.Forms.ComboBox cbData;
		private System.Windows.Forms.ListView lvData;
		private System.Windows.Forms.ColumnHeader ch1;
		private System.Windows.Forms.ColumnHeader ch2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lVF0;
		private System.Windows.Forms.Label lVMax;
		private System.Windows.Forms.Label lVMin;
		private System.Windows.Forms.Label lF0;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button bSetGrid;
		private System.Windows.Forms.Label lXGrid;
		private System.Windows.Forms.Label lYGrid;
		private System.Windows.Forms.TextBox tbXGrid;
		private System.Windows.Forms.TextBox tbYGrid;
		private System.Windows.Forms.ContextMenuStrip cmsZoom;
		private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem unzoomToolStripMenuItem;
		private System.Windows.Forms.Button bPrint;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.PrintDialog printDialog;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fAnalysis));
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
			this.pSetup = new System.Windows.Forms.Panel();
			this.bPrint = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.bSetGrid = new System.Windows.Forms.Button();
			this.lXGrid = new System.Windows.Forms.Label();
			this.lYGrid = new System.Windows.Forms.Label();
			this.tbXGrid = new System.Windows.Forms.TextBox();
			this.tbYGrid = new System.Windows.Forms.TextBox();
			this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lVF0 = new System.Windows.Forms.Label();
			this.lVMax = new System.Windows.Forms.Label();
			this.lVMin = new System.Windows.Forms.Label();
			this.lF0 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lvData = new System.Windows.Forms.ListView();
			this.ch1 = new System.Windows.Forms.ColumnHeader();
			this.ch2 = new System.Windows.Forms.ColumnHeader();
			this.cmsZoom = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.unzoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cbData = new System.Windows.Forms.ComboBox();
			this.gbStat = new System.Windows.Forms.GroupBox();
			this.lSerial = new System.Windows.Forms.Label();
			this.lWhen = new System.Windows.Forms.Label();
			this.lTemp = new System.Windows.Forms.Label();
			this.lMinW = new System.Windows.Forms.Label();
			this.lMaxW = new System.Windows.Forms.Label();
			this.lMinS = new System.Windows.Forms.Label();
			this.lMaxS = new System.Windows.Forms.Label();
			this.lMinT = new System.Windows.Forms.Label();
			this.lMaxT = new System.Windows.Forms.Label();
			this.lMin = new System.Windows.Forms.Label();
			this.lMax = new System.Windows.Forms.Label();
			this.lStat = new System.Windows.Forms.Label();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.pSetup.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
			this.panel2.SuspendLayout();
			this.cmsZoom.SuspendLayout();
			this.gbStat.SuspendLayout();
			this.SuspendLayout();
			// 
			// pSetup
			// 
			resources.ApplyResources(this.pSetup, "pSetup");
			this.pSetup.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
			this.pSetup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pSetup.Controls.Add(this.bPrint);
			this.pSetup.Controls.Add(this.panel1);
			this.pSetup.Controls.Add(this.chart1);
			this.pSetup.Controls.Add(this.panel2);
			this.pSetup.Controls.Add(this.lvData);
			this.pSetup.Controls.Add(this.cbData);
			this.pSetup.Controls.Add(this.gbStat);
			this.pSetup.Name = "pSetup";
			// 
			// bPrint
			// 
			resources.ApplyResources(this.bPrint, "bPrint");
			this.bPrint.BackColor = System.Drawing.Color.Transparent;
			this.bPrint.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
			this.bPrint.FlatAppearance.BorderSize = 0;
			this.bPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.bPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
			this.bPrint.Image = SterilDisk.Properties.Resources.paper;
			this.bPrint.Name = "bPrint";
			this.bPrint.UseVisualStyleBackColor = false;
			this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.bSetGrid);
			this.panel1.Controls.Add(this.lXGrid);
			this.panel1.Controls.Add(this.lYGrid);
			this.panel1.Controls.Add(this.tbXGrid);
			this.panel1.Controls.Add(this.tbYGrid);
			this.panel1.Name = "panel1";
			// 
			// bSetGrid
			// 
			resources.ApplyResources(this.bSetGrid, "bSetGrid");
			this.bSetGrid.BackColor = System.Drawing.Color.Transparent;
			this.bSetGrid.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
			this.bSetGrid.FlatAppearance.BorderSize = 0;
			this.bSetGrid.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.bSetGrid.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
			this.bSetGrid.Image = SterilDisk.Properties.Resources.magnify;
			this.bSetGrid.Name = "bSetGrid";
			this.bSetGrid.UseVisualStyleBackColor = false;
			this.bSetGrid.Click += new System.EventHandler(this.bSetGrid_Click);
			// 
			// lXGrid
			// 
			resources.ApplyResources(this.lXGrid, "lXGrid");
			this.lXGrid.Name = "lXGrid";
			// 
			// lYGrid
			// 
			resources.ApplyResources(this.lYGrid, "lYGrid");
			this.lYGrid.Name = "lYGrid";
			// 
			// tbXGrid
			// 
			resources.ApplyResources(this.tbXGrid, "tbXGrid");
			this.tbXGrid.Name = "tbXGrid";
			// 
			// tbYGrid
			// 
			resources.ApplyResources(this.tbYGrid, "tbYGrid");
			this.tbYGrid.Name = "tbYGrid";
			// 
			// chart1
			// 
			resources.ApplyResources(this.chart1, "chart1");
			this.chart1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.chart1.BorderlineColor = System.Drawing.Color.LightSlateGray;
			this.chart1.BorderSkin.PageColor = System.Drawing.Color.FromArgb(0, 121, 197);
			this.chart1.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
			chartArea1.AxisX.LabelStyle.Format = "g";
			chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightSteelBlue;
			chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.Color.AliceBlue;
			chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.SystemColors.Control;
			chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.FromArgb(64, 64, 64);
			chartArea1.AxisY.IsStartedFromZero = false;
			chartArea1.AxisY.LabelStyle.Format = "N2";
			chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightSteelBlue;
			chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea1.AxisY.ScrollBar.BackColor = System.Drawing.Color.AliceBlue;
			chartArea1.AxisY.ScrollBar.ButtonColor = System.Drawing.SystemColors.Control;
			chartArea1.AxisY.ScrollBar.LineColor = System.Drawing.Color.FromArgb(64, 64, 64);
			chartArea1.BackColor = System.Drawing.Color.Lavender;
			chartArea1.BorderColor = System.Drawing.Color.Empty;
			chartArea1.CursorX.Interval = 0D;
			chartArea1.CursorX.IsUserEnabled = true;
			chartArea1.CursorX.IsUserSelectionEnabled = true;
			chartArea1.CursorX.SelectionColor = System.Drawing.SystemColors.Highlight;
			chartArea1.CursorY.Interval = 0D;
			chartArea1.CursorY.IsUserEnabled = true;
			chartArea1.CursorY.IsUserSelectionEnabled = true;
			chartArea1.CursorY.SelectionColor = System.Drawing.SystemColors.Highlight;
			chartArea1.Name = "Default";
			chartArea1.ShadowOffset = 2;
			this.chart1.ChartAreas.Add(chartArea1);
			legend1.BackColor = System.Drawing.Color.Lavender;
			legend1.BorderColor = System.Drawing.Color.Gray;
			legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
			legend1.Name = "Default";
			legend1.ShadowOffset = 2;
			legend1.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
			this.chart1.Legends.Add(legend1);
			this.chart1.Name = "chart1";
			this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Pastel;
			series1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			series1.BorderWidth = 2;
			series1.ChartArea = "Default";
			series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series1.Legend = "Default";
			series1.MarkerBorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			series1.Name = "Series1";
			series1.ShadowOffset = 1;
			series1.ToolTip = "#VALY{F2} #VALX";
			series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
			series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
			this.chart1.Series.Add(series1);
			title1.Name = "Title1";
			this.chart1.Titles.Add(title1);
			this.chart1.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart1_PostPaint);
			this.chart1.PrePaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart1_PrePaint);
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.lVF0);
			this.panel2.Controls.Add(this.lVMax);
			this.panel2.Controls.Add(this.lVMin);
			this.panel2.Controls.Add(this.lF0);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Name = "panel2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// lVF0
			// 
			resources.ApplyResources(this.lVF0, "lVF0");
			this.lVF0.Name = "lVF0";
			// 
			// lVMax
			// 
			resources.ApplyResources(this.lVMax, "lVMax");
			this.lVMax.Name = "lVMax";
			// 
			// lVMin
			// 
			resources.ApplyResources(this.lVMin, "lVMin");
			this.lVMin.Name = "lVMin";
			// 
			// lF0
			// 
			resources.ApplyResources(this.lF0, "lF0");
			this.lF0.Name = "lF0";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// lvData
			// 
			resources.ApplyResources(this.lvData, "lvData");
			this.lvData.BackColor = System.Drawing.Color.White;
			this.lvData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ch1,
			this.ch2});
			this.lvData.ContextMenuStrip = this.cmsZoom;
			this.lvData.FullRowSelect = true;
			this.lvData.GridLines = true;
			this.lvData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvData.Name = "lvData";
			this.lvData.ShowGroups = false;
			this.lvData.UseCompatibleStateImageBehavior = false;
			this.lvData.View = System.Windows.Forms.View.Details;
			// 
			// ch1
			// 
			resources.ApplyResources(this.ch1, "ch1");
			// 
			// ch2
			// 
			resources.ApplyResources(this.ch2, "ch2");
			// 
			// cmsZoom
			// 
			this.cmsZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.zoomToolStripMenuItem,
			this.unzoomToolStripMenuItem});
			this.cmsZoom.Name = "cmsZoom";
			resources.ApplyResources(this.cmsZoom, "cmsZoom");
			// 
			// zoomToolStripMenuItem
			// 
			this.zoomToolStripMenuItem.Image = SterilDisk.Properties.Resources.magnify;
			this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
			resources.ApplyResources(this.zoomToolStripMenuItem, "zoomToolStripMenuItem");
			this.zoomToolStripMenuItem.Click += new System.EventHandler(this.zoomToolStripMenuItem_Click);
			// 
			// unzoomToolStripMenuItem
			// 
			this.unzoomToolStripMenuItem.Name = "unzoomToolStripMenuItem";
			resources.ApplyResources(this.unzoomToolStripMenuItem, "unzoomToolStripMenuItem");
			this.unzoomToolStripMenuItem.Click += new System.EventHandler(this.unzoomToolStripMenuItem_Click);
			// 
			// cbData
			// 
			this.cbData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbData.FormattingEnabled = true;
			resources.ApplyResources(this.cbData, "cbData");
			this.cbData.Name = "cbData";
			this.cbData.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbData_DrawItem);
			this.cbData.SelectedIndexChanged += new System.EventHandler(this.cbData_SelectedIndexChanged);
			// 
			// gbStat
			// 
			resources.ApplyResources(this.gbStat, "gbStat");
			this.gbStat.Controls.Add(this.lSerial);
			this.gbStat.Controls.Add(this.lWhen);
			this.gbStat.Controls.Add(this.lTemp);
			this.gbStat.Controls.Add(this.lMinW);
			this.gbStat.Controls.Add(this.lMaxW);
			this.gbStat.Controls.Add(this.lMinS);
			this.gbStat.Controls.Add(this.lMaxS);
			this.gbStat.Controls.Add(this.lMinT);
			this.gbStat.Controls.Add(this.lMaxT);
			this.gbStat.Controls.Add(this.lMin);
			this.gbStat.Controls.Add(this.lMax);
			this.gbStat.Controls.Add(this.lStat);
			this.gbStat.Name = "gbStat";
			this.gbStat.TabStop = false;
			// 
			// lSerial
			// 
			resources.ApplyResources(this.lSerial, "lSerial");
			this.lSerial.Name = "lSerial";
			// 
			// lWhen
			// 
			resources.ApplyResources(this.lWhen, "lWhen");
			this.lWhen.Name = "lWhen";
			// 
			// lTemp
			// 
			resources.ApplyResources(this.lTemp, "lTemp");
			this.lTemp.Name = "lTemp";
			// 
			// lMinW
			// 
			resources.ApplyResources(this.lMinW, "lMinW");
			this.lMinW.Name = "lMinW";
			// 
			// lMaxW
			// 
			resources.ApplyResources(this.lMaxW, "lMaxW");
			this.lMaxW.Name = "lMaxW";
			// 
			// lMinS
			// 
			resources.ApplyResources(this.lMinS, "lMinS");
			this.lMinS.Name = "lMinS";
			// 
			// lMaxS
			// 
			resources.ApplyResources(this.lMaxS, "lMaxS");
			this.lMaxS.Name = "lMaxS";
			// 
			// lMinT
			// 
			resources.ApplyResources(this.lMinT, "lMinT");
			this.lMinT.Name = "lMinT";
			// 
			// lMaxT
			// 
			resources.ApplyResources(this.lMaxT, "lMaxT");
			this.lMaxT.Name = "lMaxT";
			// 
			// lMin
			// 
			resources.ApplyResources(this.lMin, "lMin");
			this.lMin.Name = "lMin";
			// 
			// lMax
			// 
			resources.ApplyResources(this.lMax, "lMax");
			this.lMax.Name = "lMax";
			// 
			// lStat
			// 
			resources.ApplyResources(this.lStat, "lStat");
			this.lStat.ForeColor = System.Drawing.Color.White;
			this.lStat.Name = "lStat";
			// 
			// printPreviewDialog
			// 
			resources.ApplyResources(this.printPreviewDialog, "printPreviewDialog");
			this.printPreviewDialog.Document = this.printDocument;
			this.printPreviewDialog.Name = "printPreviewDialog";
			// 
			// printDocument
			// 
			this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			this.printDialog.UseEXDialog = true;
			// 
			// fAnalysis
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.pSetup);
			this.Name = "fAnalysis";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.fAnalysis_Load);
			this.pSetup.ResumeLayout(false);
			this.pSetup.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.cmsZoom.ResumeLayout(false);
			this.gbStat.ResumeLayout(false);
			this.gbStat.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
