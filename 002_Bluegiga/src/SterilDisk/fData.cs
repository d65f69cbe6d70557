/*
 * Shows one mission read from a SterilDisk device as a chart and a table, and computes minimum,
 * maximum, average and F0 between two time markers. fData_Load rebuilds each reading's time, fills
 * chart and list, and sets readings and end. UpdateMarkers, MarkerLine, export and printing all
 * depend on those two, so Load has to run first. The marker menu moves SDD.Markers and recomputes;
 * Save writes notes and markers back with the mission. Printing uses Page and TableRow, reset in
 * BeginPrint, to produce a graph page and then optional table pages.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using ZalnoTec;

namespace SterilDisk
{
	public partial class fData : System.Windows.Forms.Form
	{
		SterilDiskDevice SDD;
		/// <summary>
		/// Temperature mode for every conversion and format of a TEMPERATURE shown, exported or
		/// printed.
		/// </summary>
		ZalnoTec.TEMPMODE TM;
		string ExportPath;
		string DataPath;
		bool printTable;
		/// <summary>
		/// F0Z, F0N and F0Min are passed unchanged to SDD.F0_item for each reading in range.
		/// </summary>
		double F0Z;
		double F0N;
		double F0Min;
		/// <summary>
		/// When true, the raw counts appear as list column ch3 and as a third CSV field.
		/// </summary>
		bool BRAW;
		bool justDownloaded;

		System.Resources.ResourceManager locRM;

		// Letture della missione (ora e gradi Celsius) e fine dell'ultima
		List<ZalnoTec.TEMPERATURE> readings;
		/// <summary>
		/// Time just after the last reading; used as the range end when no Stop marker is placed.
		/// </summary>
		DateTime end;

		// Per Stampa
		string H1,H2,H3;
		int Page;
		/// <summary>
		/// Next reading to print; it carries over between columns and between PrintPage calls.
		/// </summary>
		int TableRow;

		public fData(SterilDiskDevice SDD, ZalnoTec.TEMPMODE T, string exportPath, bool printTable, double Z, double N,
			string dataPath, string h1, string h2, string h3, double F0Min, bool BRAW, bool justDownloaded)
		{
			locRM = new System.Resources.ResourceManager("SterilDisk.Strings", System.Reflection.Assembly.GetExecutingAssembly());

			InitializeComponent();
			this.SDD = SDD;
			TM = T;
			ExportPath = exportPath;
			this.printTable = printTable;
			F0Z = Z;
			F0N = N;
			DataPath = dataPath;
			H1 = h1;
			H2 = h2;
			H3 = h3;
			this.F0Min = F0Min;
			this.BRAW = BRAW;
			this.justDownloaded = justDownloaded;
		}

		public void fData_Load(object sender, System.EventArgs e)
		{
			// Mission start is epoch plus start seconds; UpdateMarkers uses the same value for an
			// unplaced Start marker.
			DateTime when = SDD.currentMission.epoch.AddSeconds(SDD.currentMission.start);
			lSerial.Text = locRM.GetString("strSerial") + ": " + SDD.serial.ToString("0000000000") + " - " + SDD.Name();
			lNote.Text = SDD.E2note;
			lStart.Text = locRM.GetString("strStarted") + ": " + when.ToString();
			lStep.Text = locRM.GetString("strStep") + ": " + TimeSpan.FromSeconds(SDD.currentMission.period).ToString();
			tbNotes.Text = SDD.PostMissionNotes;
			if (!BRAW)
				lvData.Columns.Remove(ch3);

			// Ogni lettura dura period * tickLength, come in fAnalysis e SterilDiskAnalysis
			readings = new List<ZalnoTec.TEMPERATURE>();
			Series Serie = chart1.Series[0];
			Serie.Name = SDD.serial.ToString("0000000000");
			lvData.BeginUpdate();
			// Each reading's time depends on the temperatures of the readings before it, because
			// the step length comes from tickSeconds.
			for (int i = 0; i < SDD.TotalAcq; i++)
			{
				ushort counts = SDD.getLoggedReading((UInt16)i);
				ZalnoTec.TEMPERATURE T = new ZalnoTec.TEMPERATURE(when, SDD.countsToCelsius(counts));
				readings.Add(T);
				// X is an OLE Automation date so it matches the series' DateTime X value type.
				Serie.Points.AddXY(T.w.ToOADate(), T.ToDouble(TM));
				ListViewItem LVI = new ListViewItem(T.w.ToString());
				LVI.SubItems.Add(T.ToString(TM));
				if (BRAW)
					LVI.SubItems.Add(counts.ToString());
				lvData.Items.Add(LVI);
				double tick = SDD.tickSeconds(T.c);
				if (tick == 0)
					tick = 1.024;
				// Example: period 60 and the 1.024 fallback give a step of 61.44 s between
				// readings.
				when = when.AddSeconds(SDD.currentMission.period * tick);
			}
			lvData.EndUpdate();
			// Example: three readings at 61.44 s give end = start + 184.32 s.
			end = when;
			UpdateMarkers();

			// Dopo lo scarico la missione va in archivio
			if (justDownloaded)
				SDD.Save(DataPath, false);
		}

		// Min, Max, Media e F0 delle letture che iniziano tra i marker; un marker non posto vale
		// inizio o fine missione. L'F0 di ogni lettura si ferma al marker di fine.
		private void UpdateMarkers()
		{
			MARKERS M = SDD.Markers;
			DateTime from = M.Start.When == DateTime.MinValue ? SDD.currentMission.epoch.AddSeconds(SDD.currentMission.start) : M.Start.When;
			DateTime to = M.Stop.When == DateTime.MinValue ? end : M.Stop.When;
			double sum = 0;
			int n = 0;
			M.Min = new ZalnoTec.TEMPERATURE();
			M.Max = new ZalnoTec.TEMPERATURE();
			M.F0 = 0;
			for (int i = 0; i < readings.Count; i++)
			{
				ZalnoTec.TEMPERATURE T = readings[i];
				// The range is half open, so a Stop marker set on a reading leaves that reading
				// out.
				if (T.w >= from && T.w < to)
				{
					// The first reading in range sets both Max and Min; later ones replace them
					// only when strictly higher or lower.
					if ((n == 0) || (T.c > M.Max.c))
						M.Max = T;
					if ((n == 0) || (T.c < M.Min.c))
						M.Min = T;
					sum += T.c;
					n++;
					// The second argument is the seconds from this reading to the range end. The
					// index i is the position in the whole mission, not in the range.
					M.F0 += SDD.F0_item(0, (float)(to - T.w).TotalSeconds, F0Z, F0N, i, F0Min);
				}
			}
			// With no reading in range, n is 0 and this double division gives NaN, while Min and
			// Max stay default TEMPERATUREs.
			M.Avg = sum / n;

			lMin.Text = locRM.GetString("strMin") + ": " + M.Min.ToString(TM);
			lMax.Text = locRM.GetString("strMax") + ": " + M.Max.ToString(TM);
			lAvg.Text = locRM.GetString("strAvg") + ": " + ZalnoTec.TEMPERATURE.ToString(M.Avg, TM);
			lF0.Text = locRM.GetString("strF0") + ": " + M.F0.ToString("##0.##") + " " + locRM.GetString("strMinutes");
			lFirst.Text = locRM.GetString("strFirst") + ": " + from.ToString();
			lLast.Text = locRM.GetString("strLast") + ": " + to.ToString();

			// Linee verticali dei marker posti
			while (chart1.Series.Count > 1)
				chart1.Series.RemoveAt(1);
			if (M.Start.When != DateTime.MinValue)
				MarkerLine(locRM.GetString("strFirst"), from);
			if (M.Stop.When != DateTime.MinValue)
				MarkerLine(locRM.GetString("strLast"), to);
			chart1.Invalidate();
		}

		private void MarkerLine(string name, DateTime w)
		{
			Series Serie = chart1.Series.Add(name);
			Serie.ChartType = chart1.Series[0].ChartType;
			Serie.XValueType = chart1.Series[0].XValueType;
			// A vertical line is two points at the same X, from the lowest to the highest reading
			// of the whole mission.
			Serie.Points.AddXY(w.ToOADate(), readings.Min(T => T.ToDouble(TM)));
			Serie.Points.AddXY(w.ToOADate(), readings.Max(T => T.ToDouble(TM)));
		}

		// Sposta il marker di inizio o di fine sulla lettura scelta in tabella
		private void miMarker_Click(object sender, System.EventArgs e)
		{
			if (lvData.SelectedIndices.Count == 0)
				return;
			TIMEMARKER M = sender == miFirst ? SDD.Markers.Start : SDD.Markers.Stop;
			// The row index matches readings because rows are added in the same order and the
			// header cannot be clicked to sort them.
			M.When = readings[lvData.SelectedIndices[0]].w;
			UpdateMarkers();
		}

		// Salva note e marker con la missione
		private void bSave_Click(object sender, System.EventArgs e)
		{
			SDD.PostMissionNotes = tbNotes.Text;
			SDD.Save(DataPath, false);
		}

		private void bExport_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The file is always data_log.csv in ExportPath. Each row is time;temperature,
				// plus ;counts when BRAW is set.
				StreamWriter sw = new StreamWriter(ExportPath + "\\data_log.csv");
				for (int i = 0; i < readings.Count; i++)
					sw.WriteLine(readings[i].w.ToString() + ";" + ZalnoTec.TEMPERATURE.ToShortString(readings[i].c, TM)
						+ (BRAW ? ";" + SDD.getLoggedReading((UInt16)i) : ""));
				sw.Close();
				MessageBox.Show(locRM.GetString("strDataSaved"));
			}
			catch (Exception)
			{
				MessageBox.Show(locRM.GetString("strExportFileError"));
			}
		}

		private void bPrint_Click(object sender, System.EventArgs e)
		{
			printPreviewDialog.ShowDialog();
		}

		private void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			// Every preview or print run starts again from the graph page and the first row.
			Page = 0;
			TableRow = 0;
		}

		// Pagina del grafico, poi le pagine della tabella se richieste
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			if (Page == 0)
			{
				PrintMissionGraphPage(e);
				// Table pages follow only when printTable was requested.
				e.HasMorePages = printTable;
			}
			else
				e.HasMorePages = PrintTable(e.MarginBounds.Top, e);
			Page++;
		}

		// Intestazione, dati della missione, valori tra i marker, grafico e note
		public void PrintMissionGraphPage(PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			// Integer division happens before the float conversion. Example: a margin height of
			// 1000 gives a pitch of 8 and a data box 144 high.
			float pitch = e.MarginBounds.Height / 120;
			Font f = new Font("Arial", e.MarginBounds.Height / 50, GraphicsUnit.Pixel);
			int y = 0;
			// Empty header lines are skipped; the report title always comes last.
			foreach (string H in new string[] { H1, H2, H3, locRM.GetString("strTemperatureMonitorReport") })
				if (H.Length > 0)
				{
					g.DrawString(H, f, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - g.MeasureString(H, f).Width) / 2, e.MarginBounds.Top + y);
					y += f.Height;
				}
			f.Dispose();

			f = new Font("Arial", e.MarginBounds.Height / 60, GraphicsUnit.Pixel);
			Rectangle R = new Rectangle(e.MarginBounds.Left, e.MarginBounds.Top + y + f.Height, e.MarginBounds.Width, (int)(pitch * 18));
			// There are ten cells in five rows: even indexes go to the left half, odd ones to the
			// right. Example: i = 5 (lFirst) lands in the right half of row 2.
			Label[] cells = { lSerial, lStart, lNote, lStep, lMin, lFirst, lMax, lLast, lAvg, lF0 };
			for (int i = 0; i < cells.Length; i++)
				g.DrawString(cells[i].Text, f, Brushes.Black, new Rectangle(R.Left + (i % 2) * R.Width / 2 + f.Height, R.Top + (i / 2) * R.Height / 5, R.Width / 2, R.Height / 5));
			g.DrawRectangle(Pens.Black, R);

			// Salva il colore della pagina e lo sfondo
			Color PageColor = chart1.BorderSkin.PageColor;
			chart1.BorderSkin.PageColor = System.Drawing.Color.Transparent;
			BorderSkinStyle SkinStyle = chart1.BorderSkin.SkinStyle;
			chart1.BorderSkin.SkinStyle = BorderSkinStyle.None;
			Color backColor = chart1.BackColor;
			chart1.BackColor = System.Drawing.Color.Transparent;

			Rectangle C = new Rectangle(e.MarginBounds.Left, R.Bottom + f.Height, e.MarginBounds.Width, e.MarginBounds.Height / 2);
			chart1.Printing.PrintPaint(g, C);
			chart1.BorderSkin.PageColor = PageColor;
			chart1.BorderSkin.SkinStyle = SkinStyle;
			chart1.BackColor = backColor;

			// Notes fill the space below the chart down to three lines above the bottom margin,
			// where the print time is written.
			g.DrawString(locRM.GetString("strPrnNotes") + ": " + tbNotes.Text, f, Brushes.Black, new Rectangle(e.MarginBounds.Left, C.Bottom + f.Height, e.MarginBounds.Width, e.MarginBounds.Bottom - C.Bottom - 3 * f.Height));
			g.DrawString(locRM.GetString("strPrintedOn") + " " + DateTime.Now.ToString(), f, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Bottom - f.Height);
			f.Dispose();
		}

		// Una pagina di tabella da top in giu', in due colonne; true se restano letture da stampare
		public bool PrintTable(int top, PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			Font f = new Font("Arial", e.MarginBounds.Height / 80, GraphicsUnit.Pixel);
			g.DrawString(lSerial.Text, f, Brushes.Black, e.MarginBounds.Left, top);
			for (int c = 0; c < 2; c++)
			{
				int x = e.MarginBounds.Left + c * e.MarginBounds.Width / 2;
				// Rows start two lines below top, under the serial line. A column ends at the
				// bottom margin or when the readings run out.
				for (int y = top + 2 * f.Height; TableRow < readings.Count && y + f.Height <= e.MarginBounds.Bottom; y += f.Height, TableRow++)
				{
					// Row numbers are shown starting from 1.
					g.DrawString((TableRow + 1).ToString(), f, Brushes.Black, x, y);
					g.DrawString(readings[TableRow].w.ToString(), f, Brushes.Black, x + e.MarginBounds.Width / 12, y);
					g.DrawString(readings[TableRow].ToString(TM), f, Brushes.Black, x + e.MarginBounds.Width / 3, y);
				}
			}
			f.Dispose();
			return TableRow < readings.Count;
		}
	}
}
