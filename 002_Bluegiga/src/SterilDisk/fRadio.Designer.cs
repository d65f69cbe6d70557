namespace SterilDisk
{
    partial class fRadio
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.lvLoggers = new System.Windows.Forms.ListView();
            this.chSerial = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chWhen = new System.Windows.Forms.ColumnHeader();
            this.chTemperature = new System.Windows.Forms.ColumnHeader();
            this.chF0PU = new System.Windows.Forms.ColumnHeader();
            this.chAlarm = new System.Windows.Forms.ColumnHeader();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pButtons = new System.Windows.Forms.Panel();
            this.bExport = new System.Windows.Forms.Button();
            this.bPrint = new System.Windows.Forms.Button();
            this.bClose = new System.Windows.Forms.Button();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.pButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvLoggers
            // 
            this.lvLoggers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSerial, this.chType, this.chWhen, this.chTemperature, this.chF0PU, this.chAlarm});
            this.lvLoggers.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvLoggers.FullRowSelect = true;
            this.lvLoggers.Name = "lvLoggers";
            this.lvLoggers.Size = new System.Drawing.Size(760, 130);
            this.lvLoggers.View = System.Windows.Forms.View.Details;
            this.chSerial.Text = "Serial";
            this.chSerial.Width = 100;
            this.chType.Text = "Type";
            this.chType.Width = 110;
            this.chWhen.Text = "Time";
            this.chWhen.Width = 150;
            this.chTemperature.Text = "T";
            this.chTemperature.Width = 90;
            this.chF0PU.Text = "F0/PU";
            this.chF0PU.Width = 80;
            this.chAlarm.Text = "Alarm";
            this.chAlarm.Width = 200;
            // 
            // chart1
            // 
            chartArea1.AxisX.LabelStyle.Format = "T";
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Format = "N2";
            chartArea1.Name = "Default";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Default";
            this.chart1.Legends.Add(legend1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Pastel;
            // 
            // pButtons
            // 
            this.pButtons.Controls.Add(this.bExport);
            this.pButtons.Controls.Add(this.bPrint);
            this.pButtons.Controls.Add(this.bClose);
            this.pButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pButtons.Size = new System.Drawing.Size(760, 40);
            this.bExport.Location = new System.Drawing.Point(8, 8);
            this.bExport.Size = new System.Drawing.Size(90, 25);
            this.bExport.Text = "Export";
            this.bExport.Click += new System.EventHandler(this.bExport_Click);
            this.bPrint.Location = new System.Drawing.Point(104, 8);
            this.bPrint.Size = new System.Drawing.Size(90, 25);
            this.bPrint.Text = "Print";
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            this.bClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bClose.Location = new System.Drawing.Point(662, 8);
            this.bClose.Size = new System.Drawing.Size(90, 25);
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // fRadio
            // 
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.lvLoggers);
            this.Controls.Add(this.pButtons);
            this.Name = "fRadio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.fRadio_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fRadio_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.pButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvLoggers;
        private System.Windows.Forms.ColumnHeader chSerial;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chWhen;
        private System.Windows.Forms.ColumnHeader chTemperature;
        private System.Windows.Forms.ColumnHeader chF0PU;
        private System.Windows.Forms.ColumnHeader chAlarm;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Panel pButtons;
        private System.Windows.Forms.Button bExport;
        private System.Windows.Forms.Button bPrint;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
    }
}
