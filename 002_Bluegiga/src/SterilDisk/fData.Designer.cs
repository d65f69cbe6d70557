namespace SterilDisk
{
	partial class fData
	{
		private System.Windows.Forms.Panel pSetup;
		private System.Windows.Forms.Label lSerial;
		private System.Windows.Forms.Label lNote;
		private System.Windows.Forms.Label lStart;
		private System.Windows.Forms.Label lStep;
		private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
		private System.Windows.Forms.ListView lvData;
		private System.Windows.Forms.ColumnHeader ch1;
		private System.Windows.Forms.ColumnHeader ch2;
		private System.Windows.Forms.ColumnHeader ch3;
		private System.Windows.Forms.ContextMenuStrip cmsMarkers;
		private System.Windows.Forms.ToolStripMenuItem miFirst;
		private System.Windows.Forms.ToolStripMenuItem miLast;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lMin;
		private System.Windows.Forms.Label lMax;
		private System.Windows.Forms.Label lAvg;
		private System.Windows.Forms.Label lF0;
		private System.Windows.Forms.Label lFirst;
		private System.Windows.Forms.Label lLast;
		private System.Windows.Forms.Label lNotes;
		private System.Windows.Forms.TextBox tbNotes;
		private System.Windows.Forms.Button bSave;
		private System.Windows.Forms.Button bExport;
		private System.Windows.Forms.Button bPrint;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fData));
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			this.pSetup = new System.Windows.Forms.Panel();
			this.lSerial = new System.Windows.Forms.Label();
			this.lNote = new System.Windows.Forms.Label();
			this.lStart = new System.Windows.Forms.Label();
			this.lStep = new System.Windows.Forms.Label();
			this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.lvData = new System.Windows.Forms.ListView();
			this.ch1 = new System.Windows.Forms.ColumnHeader();
			this.ch2 = new System.Windows.Forms.ColumnHeader();
			this.ch3 = new System.Windows.Forms.ColumnHeader();
			this.cmsMarkers = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miFirst = new System.Windows.Forms.ToolStripMenuItem();
			this.miLast = new System.Windows.Forms.ToolStripMenuItem();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lMin = new System.Windows.Forms.Label();
			this.lMax = new System.Windows.Forms.Label();
			this.lAvg = new System.Windows.Forms.Label();
			this.lF0 = new System.Windows.Forms.Label();
			this.lFirst = new System.Windows.Forms.Label();
			this.lLast = new System.Windows.Forms.Label();
			this.lNotes = new System.Windows.Forms.Label();
			this.tbNotes = new System.Windows.Forms.TextBox();
			this.bSave = new System.Windows.Forms.Button();
			this.bExport = new System.Windows.Forms.Button();
			this.bPrint = new System.Windows.Forms.Button();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.pSetup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
			this.cmsMarkers.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pSetup
			// 
			resources.ApplyResources(this.pSetup, "pSetup");
			this.pSetup.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
			this.pSetup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pSetup.Controls.Add(this.lSerial);
			this.pSetup.Controls.Add(this.lNote);
			this.pSetup.Controls.Add(this.lStart);
			this.pSetup.Controls.Add(this.lStep);
			this.pSetup.Controls.Add(this.chart1);
			this.pSetup.Controls.Add(this.lvData);
			this.pSetup.Controls.Add(this.panel2);
			this.pSetup.Controls.Add(this.lNotes);
			this.pSetup.Controls.Add(this.tbNotes);
			this.pSetup.Controls.Add(this.bSave);
			this.pSetup.Controls.Add(this.bExport);
			this.pSetup.Controls.Add(this.bPrint);
			this.pSetup.Name = "pSetup";
			// 
			// lSerial
			// 
			resources.ApplyResources(this.lSerial, "lSerial");
			this.lSerial.ForeColor = System.Drawing.Color.White;
			this.lSerial.Name = "lSerial";
			// 
			// lNote
			// 
			resources.ApplyResources(this.lNote, "lNote");
			this.lNote.ForeColor = System.Drawing.Color.White;
			this.lNote.Name = "lNote";
			// 
			// lStart
			// 
			resources.ApplyResources(this.lStart, "lStart");
			this.lStart.ForeColor = System.Drawing.Color.White;
			this.lStart.Name = "lStart";
			// 
			// lStep
			// 
			resources.ApplyResources(this.lStep, "lStep");
			this.lStep.ForeColor = System.Drawing.Color.White;
			this.lStep.Name = "lStep";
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
			chartArea1.AxisY.IsStartedFromZero = false;
			chartArea1.AxisY.LabelStyle.Format = "N2";
			chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightSteelBlue;
			chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea1.BackColor = System.Drawing.Color.Lavender;
			chartArea1.Name = "Default";
			this.chart1.ChartAreas.Add(chartArea1);
			legend1.BackColor = System.Drawing.Color.Lavender;
			legend1.BorderColor = System.Drawing.Color.Gray;
			legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
			legend1.Name = "Default";
			this.chart1.Legends.Add(legend1);
			this.chart1.Name = "chart1";
			this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Pastel;
			series1.BorderWidth = 2;
			series1.ChartArea = "Default";
			series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			series1.Legend = "Default";
			series1.Name = "Series1";
			series1.ToolTip = "#VALY{F2} #VALX";
			series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
			series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
			this.chart1.Series.Add(series1);
			// 
			// lvData
			// 
			resources.ApplyResources(this.lvData, "lvData");
			this.lvData.BackColor = System.Drawing.Color.White;
			this.lvData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ch1,
			this.ch2,
			this.ch3});
			this.lvData.ContextMenuStrip = this.cmsMarkers;
			this.lvData.FullRowSelect = true;
			this.lvData.GridLines = true;
			this.lvData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvData.MultiSelect = false;
			this.lvData.Name = "lvData";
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
			// ch3
			// 
			resources.ApplyResources(this.ch3, "ch3");
			// 
			// cmsMarkers
			// 
			this.cmsMarkers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miFirst,
			this.miLast});
			this.cmsMarkers.Name = "cmsMarkers";
			resources.ApplyResources(this.cmsMarkers, "cmsMarkers");
			// 
			// miFirst
			// 
			this.miFirst.Name = "miFirst";
			resources.ApplyResources(this.miFirst, "miFirst");
			this.miFirst.Click += new System.EventHandler(this.miMarker_Click);
			// 
			// miLast
			// 
			this.miLast.Name = "miLast";
			resources.ApplyResources(this.miLast, "miLast");
			this.miLast.Click += new System.EventHandler(this.miMarker_Click);
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.lMin);
			this.panel2.Controls.Add(this.lMax);
			this.panel2.Controls.Add(this.lAvg);
			this.panel2.Controls.Add(this.lF0);
			this.panel2.Controls.Add(this.lFirst);
			this.panel2.Controls.Add(this.lLast);
			this.panel2.ForeColor = System.Drawing.Color.White;
			this.panel2.Name = "panel2";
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
			// lAvg
			// 
			resources.ApplyResources(this.lAvg, "lAvg");
			this.lAvg.Name = "lAvg";
			// 
			// lF0
			// 
			resources.ApplyResources(this.lF0, "lF0");
			this.lF0.Name = "lF0";
			// 
			// lFirst
			// 
			resources.ApplyResources(this.lFirst, "lFirst");
			this.lFirst.Name = "lFirst";
			// 
			// lLast
			// 
			resources.ApplyResources(this.lLast, "lLast");
			this.lLast.Name = "lLast";
			// 
			// lNotes
			// 
			resources.ApplyResources(this.lNotes, "lNotes");
			this.lNotes.ForeColor = System.Drawing.Color.White;
			this.lNotes.Name = "lNotes";
			// 
			// tbNotes
			// 
			resources.ApplyResources(this.tbNotes, "tbNotes");
			this.tbNotes.Name = "tbNotes";
			// 
			// bSave
			// 
			resources.ApplyResources(this.bSave, "bSave");
			this.bSave.Image = SterilDisk.Properties.Resources.Check;
			this.bSave.Name = "bSave";
			this.bSave.UseVisualStyleBackColor = false;
			this.bSave.Click += new System.EventHandler(this.bSave_Click);
			// 
			// bExport
			// 
			resources.ApplyResources(this.bExport, "bExport");
			this.bExport.Image = SterilDisk.Properties.Resources.folder;
			this.bExport.Name = "bExport";
			this.bExport.UseVisualStyleBackColor = false;
			this.bExport.Click += new System.EventHandler(this.bExport_Click);
			// 
			// bPrint
			// 
			resources.ApplyResources(this.bPrint, "bPrint");
			this.bPrint.Image = SterilDisk.Properties.Resources.paper;
			this.bPrint.Name = "bPrint";
			this.bPrint.UseVisualStyleBackColor = false;
			this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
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
			// fData
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.pSetup);
			this.Name = "fData";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.fData_Load);
			this.pSetup.ResumeLayout(false);
			this.pSetup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
			this.cmsMarkers.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
