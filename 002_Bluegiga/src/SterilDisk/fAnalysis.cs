/*
 * Builds the analysis view for a set of logger devices held in SDA: the Load handler turns each
 * device's logged counts into a timestamped chart series and fills the combo box, then SDA.Analyse
 * supplies the overall maximum and minimum shown in the statistics box. Picking a device in the
 * combo box lists its readings with times and shows its minimum, maximum and F0 value. Printing
 * runs as a state machine across PrintPage calls: one global summary page, then one graph page per
 * device, each optionally followed by table pages rendered by an fData instance kept in `data`
 * between pages.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Resources;
using System.Reflection;
using System.Windows.Forms.DataVisualization.Charting;
using ZalnoTec;

namespace SterilDisk
{
	public partial class fAnalysis : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays null after construction; the caller must assign it before the form loads, since
		/// Load and the selection handler do nothing while it is null.
		/// </summary>
		public SterilDiskAnalysis SDA=null;
		/// <summary>
		/// Temperature mode used for every conversion to a displayed or plotted value.
		/// </summary>
		ZalnoTec.TEMPMODE TM;
		/// <summary>
		/// F0Z, F0N and F0Min are only passed through to the F0 calculations, here and in the
		/// printed device pages.
		/// </summary>
		double F0Z;
		double F0N;
		double F0Min;

		/// <summary>
		/// Localized report titles are read from the SterilDisk.Strings resources.
		/// </summary>
		System.Resources.ResourceManager locRM;

		// Per Stampa
		string H1,H2,H3;

		/// <summary>
		/// Printing moves GLOBAL_SUMMARY, then MISSION_SUMMARY and optional MISSION_TABLE pages per
		/// device, with print_status, Mission and TablePage holding the position between PrintPage
		/// calls.
		/// </summary>
		enum PRINT_STATUS { GLOBAL_SUMMARY, MISSION_SUMMARY, MISSION_TABLE };

		private PRINT_STATUS print_status;
		int Page;
		int Mission;
		int TablePage;
		fData data;

		public fAnalysis(ZalnoTec.TEMPMODE T, double Z, double N, double F0Min,
			string h1, string h2, string h3)
		{
            locRM = new System.Resources.ResourceManager("SterilDisk.Strings", System.Reflection.Assembly.GetExecutingAssembly());

			InitializeComponent();
			SDA=null;
			TM=T;
			F0Z=Z;
			F0N=N;
			this.F0Min = F0Min;
			H1=h1;
			H2=h2;
			H3=h3;
        }
        // Calculate the cross between C0 and C1 on C0->C2 line
        private double nextT(double C0, double T0, double C1, double C2, double T2)
        {
            double Tint;
            // Linear interpolation: Tint is the time at which value C1 is crossed between samples
            // (T0, C0) and (T2, C2); the result is the time from that crossing to T2. Example:
            // C0=100, T0=10, C1=121, C2=130, T2=40 gives Tint=31 and a result of 9. The Load
            // caller only reaches it with C0 at or below C1 and C2 above it, so C2-C0 is never
            // zero there.
            Tint = (C1 - C0) / (C2 - C0) * (T2 - T0) + T0;

            return T2 - Tint;
        }

		private void fAnalysis_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				if (SDA != null)
				{
					// Inserisco l'elenco dei device che hanno acquisizioni
					// in questo range di tempo
					ZalnoTec.TEMPERATURE T0 = new ZalnoTec.TEMPERATURE(0.0);
					ZalnoTec.TEMPERATURE T1 = new ZalnoTec.TEMPERATURE(0.0);

					cbData.Items.Clear();
					double tick;
					bool TemperatureThresholdReached;

					// The designer-made series is kept only as a template for chart type and axis
					// settings before all series are removed.
					Series baseSerie = chart1.Series[0];

					chart1.Series.Clear();
					foreach (SterilDiskDevice SDD in SDA.SDL)
					{
						cbData.Items.Add(SDD);
						// Creo una nuova serie con quella data
						Series Serie;
						if (SDA.Type == SterilDiskAnalysis.AnalysisType.TEMP) // sterilizzazione in temperatura
						{	// sterilizzazione in temperatura
							// Serial 123 gives key "0000000123"; a second device with that serial
							// gets "0000000123[2]", a third "0000000123[3]", so series names stay
							// unique.
							int rep = 2;
							string key = SDD.serial.ToString("0000000000");
							while (chart1.Series.IndexOf(key) != -1)
							{
								key = SDD.serial.ToString("0000000000") + "[" + rep.ToString() + "]";
								rep++;
							}
							Serie = chart1.Series.Add(key);
						}
						else // sterilizzazione a tempo
							if (chart1.Series.IndexOf(SDD.serial.ToString("0000000000")) != -1) // ce ne stanno due con lo stesso numero
								Serie = chart1.Series.Add(SDD.currentMission.epoch.AddSeconds(SDD.currentMission.start).ToString());
							else
								Serie = chart1.Series.Add(SDD.serial.ToString("0000000000"));
						Serie.ChartType = baseSerie.ChartType;
						Serie.XAxisType = baseSerie.XAxisType;
						Serie.XValueType = baseSerie.XValueType;
						Serie.ToolTip = SDD.serial.ToString() + " #VALY{F2} #VALX{dd/MM/yy HH:mm} ";
						// Each device starts at its own mission start; T0 holds the previous
						// sample for the threshold interpolation.
						tick = 1.024;
						TemperatureThresholdReached = false;
						T1.w = SDD.currentMission.epoch.AddSeconds(SDD.currentMission.start);
                        T0.w = DateTime.FromOADate(0d);

                        for (int i = 0; i < SDD.TotalAcq; i++)
						{
							T1.c = SDD.countsToCelsius(SDD.getLoggedReading((UInt16)i));

							switch (SDA.Type)
							{
								// sterilizzazione in temperatura
                                case SterilDiskAnalysis.AnalysisType.TEMP:
                                    // In temperature mode nothing is plotted until the first
                                    // sample above the threshold.
                                    if (!TemperatureThresholdReached)
                                        if (T1.ToDouble(TM) > SDA.TemperatureTreshold)
                                        {
                                            if (i != 0)
                                            {
                                                // The crossing becomes point zero: a
                                                // threshold-valued point at OA date 0, and the
                                                // current sample is moved to the time elapsed since
                                                // the interpolated crossing, so the rest of the
                                                // series runs on time since the crossing.
                                                Serie.Points.AddXY(new System.DateTime(0).ToOADate(),SDA.TemperatureTreshold);
                                                T1.w = DateTime.FromOADate(nextT(T0.ToDouble(TM), T0.w.ToOADate(), SDA.TemperatureTreshold, T1.ToDouble(TM), T1.w.ToOADate()));
                                            }
                                            else
                                            {
                                                // If the very first sample is already above the
                                                // threshold, no crossing point is added and times
                                                // stay anchored at mission start.
                                                T1.w = SDD.currentMission.epoch.AddSeconds(SDD.currentMission.start);
                                            }

                                            TemperatureThresholdReached = true;
                                        }
                                    break;
							}

                            if (SDA.Type != SterilDiskAnalysis.AnalysisType.TEMP || TemperatureThresholdReached)

                                Serie.Points.AddXY(T1.w.ToOADate(), T1.ToDouble(TM));

							T0.c = T1.c;
							T0.w = T1.w;
							// The next sample time depends on the current reading: ticks below 10
							// scale the period in seconds, larger ticks in milliseconds, and a
							// zero tick falls back to 1.024.
							tick = SDD.tickLength(T1.c);
							if (tick < 10.0)
							{
								if (tick == 0)
									tick = 1.024;
								try
								{
									T1.w = T1.w.AddSeconds(SDD.currentMission.period * tick);
								}
								catch (Exception)
								{
									// If the scaled step throws (for example a DateTime out of
									// range), a fixed factor of 1024 is used instead.
									T1.w = T1.w.AddSeconds(SDD.currentMission.period * 1024);
								}
							}
							else {
								try {
									T1.w = T1.w.AddMilliseconds(SDD.currentMission.period * tick);
								}
								catch (Exception)
								{
									T1.w = T1.w.AddMilliseconds(SDD.currentMission.period * 1024);
								}
							}
						}
					}
					// With temperature analysis the X values are elapsed time from the crossing,
					// so a time-only label format is used.
					if (SDA.Type == SterilDiskAnalysis.AnalysisType.TEMP)
						chart1.ChartAreas["Default"].AxisX.LabelStyle.Format = "T";
                    // apro le sonde e calcolo massima e minima
					SDA.Analyse();
					// Visualizzo il risultato dell'analisi
					// Valore massimo
					if (SDA.Max.value != null)
					{
						// A null Max or Min value means the analysis found nothing, and its three
						// labels are blanked.
						lMaxT.Text = SDA.Max.value.ToString(TM);
                        lMaxS.Text = SDA.Max.sd.serial.ToString();
                        lMaxW.Text =  SDA.Max.value.w.ToString();
					}
					else
					{
						lMaxT.Text="";
                        lMaxS.Text = "";
                        lMaxW.Text =  "";
					}
					// Valore Minimo
					if (SDA.Min.value != null)
					{
						lMinT.Text =  SDA.Min.value.ToString(TM);
                        lMinS.Text = SDA.Min.sd.serial.ToString();
                        lMinW.Text =  SDA.Min.value.w.ToString();
					}
					else
					{
						lMinT.Text="";
						lMinS.Text="";
						lMinW.Text="";
					}
				}
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void cbData_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (SDA==null) return;
			// The list is cleared first, so a device with no readings leaves it empty and keeps
			// the previous F0, min and max labels.
			lvData.Items.Clear();
			if (cbData.SelectedItem!=null)
			{
				SterilDiskDevice SDD=(SterilDiskDevice)cbData.SelectedItem;
				if (SDD.TotalAcq == 0)
					return;

				DateTime when = SDD.currentMission.epoch.AddSeconds(SDD.currentMission.start);
				double tick = 1.0;

				ZalnoTec.TEMPERATURE T;
				ZalnoTec.TEMPERATURE Min=null;
				ZalnoTec.TEMPERATURE Max=null;
				lvData.BeginUpdate();
				for (int i=0; i<SDD.TotalAcq; i++)
				{
					// Each row takes the time before the step, so the first row shows the mission
					// start.
					T = new ZalnoTec.TEMPERATURE(when, SDD.countsToCelsius(SDD.getLoggedReading((UInt16)i)));
					// As for the chart, a tick of 10 or above is in milliseconds.
					tick = SDD.tickSeconds(T.c);
					if (tick == 0)
						tick = 1.024;
					try
					{
						when = when.AddSeconds(SDD.currentMission.period * tick);
					}
					catch (Exception)
					{
						when = when.AddSeconds(SDD.currentMission.period * 1024);
					}
					ListViewItem LVI = new ListViewItem();
					LVI.Text=T.w.ToString();
					LVI.SubItems.Add(T.ToString(TM));
					lvData.Items.Add(LVI);
					// The i==0 test short-circuits, so the null Max and Min are never read.
					if ((i==0)||(T.c>Max.c))
						Max=T;
					if ((i==0)||(T.c<Min.c))
						Min=T;
				}
				lvData.EndUpdate();
				// F0 spans from mission start to the time after the last step. Example: period 60
				// and a constant tick of 1.024 over 3 readings give 184.32 seconds.
				lVF0.Text = SDD.F0(0, (float)(when - SDD.currentMission.epoch.AddSeconds(SDD.currentMission.start)).TotalSeconds, 
					F0Z, F0N, F0Min).ToString("##0.##");
				lVMin.Text=Min.ToString(TM);
				lVMax.Text=Max.ToString(TM);
			}
		}

		private void chart1_PrePaint(object sender, System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs e)
		{
			// The wait cursor is shown only while the chart redraws.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
		}

		private void chart1_PostPaint(object sender, System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		private void bSetGrid_Click(object sender, System.EventArgs e)
		{
			if (tbYGrid.Text.Length!=0)
			{
                try
                {
				    // Parsing uses the current culture; empty, unparsable or zero input leaves
				    // that axis's grid interval unchanged.
				    double y = double.Parse(tbYGrid.Text);
				    if (y!=0.0)
                        chart1.ChartAreas["Default"].AxisY.MajorGrid.Interval = y;
				}
                catch (Exception)
				{
				}
			}
			if (tbXGrid.Text.Length!=0)
            {
				try
				{
				    double x = double.Parse(tbXGrid.Text);
				    if (x!=0.0)
                        chart1.ChartAreas["Default"].AxisX.MajorGrid.Interval = x;
                }
				catch (Exception)
				{
				}
			}

		}

		private void cbData_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
		}

			
		private void unzoomToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Resetting to level 0 undoes every stacked zoom on both axes.
			chart1.ChartAreas["Default"].AxisX.ScaleView.ZoomReset(0);
			chart1.ChartAreas["Default"].AxisY.ScaleView.ZoomReset(0);
		}

		private void zoomToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// At least two selected rows are needed; the zoom spans from the earliest to the
			// latest selected row, wherever they sit in the selection.
			if (lvData.SelectedIndices.Count>1)
			{
				int min=lvData.SelectedIndices[0];
				int max=min;
				foreach (int i in lvData.SelectedIndices)
				{
					if (i<min) min=i;
					if (i>max) max=i;
				}
				// Row text was written with DateTime.ToString, so reading it back with the same
				// culture restores the time; only the X axis is zoomed.
				DateTime dmin=Convert.ToDateTime(lvData.Items[min].Text);
				DateTime dmax=Convert.ToDateTime(lvData.Items[max].Text);
				chart1.ChartAreas["Default"].AxisX.ScaleView.Zoom(dmin.ToOADate(), dmax.ToOADate());
			}
		}


		// Crea una versione di chart1 adatta alla stampa
		private System.Windows.Forms.DataVisualization.Charting.Chart CreatePrinterFriendlyChart(System.Windows.Forms.DataVisualization.Charting.Chart originalChart)
		{
			// Serializing all content into memory and loading it into a new Chart yields an
			// independent copy, so dropping its title and border skin leaves chart1 unchanged.
			MemoryStream ms = new MemoryStream();

			// Serializza il grafico
			originalChart.Serializer.Content = SerializationContents.All;

			originalChart.Serializer.Save(ms);

			// Create the new chart.
			Chart copyChart = new Chart();

			// Deserializza nel nuovo grafico
			ms.Seek(0, SeekOrigin.Begin);
			copyChart.Serializer.Load(ms);
			ms.Close();

			// Cancella il titolo
			copyChart.Titles.Clear();

			// Rimuove il rettangolo
			copyChart.BorderSkin.PageColor = System.Drawing.Color.Transparent;
			copyChart.BorderSkin.SkinStyle = BorderSkinStyle.None;

			return copyChart;
		}

		private void bPrint_Click(object sender, System.EventArgs e)
		{
			printDialog.Document = printDocument;
			// The preview dialog drives printDocument, so BeginPrint and the PrintPage calls start
			// from here after the printer choice is confirmed.
			if (printDialog.ShowDialog() == DialogResult.OK)
			{
				printPreviewDialog.Document = printDocument;
				printPreviewDialog.ShowDialog();
			}
		}

		private void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			// Each print or preview run restarts from the global summary with no fData loaded.
			Page = 0;
			Mission = 0;
			TablePage = 0;
			data = null;
			print_status = PRINT_STATUS.GLOBAL_SUMMARY;
		}

		// Base: rettangolo base
		// x, y, posizione della cella (colonna, riga)
		// Columns, Rows: numeri totali di righe e Columns
		// w: Quante colonne deve occupare la cella
		private Rectangle GetCell(Rectangle Base, int x, int y, int Columns, int Rows, int w)
		{
			// Integer division: a base 800 wide with 8 columns gives cells 100 wide, so x=2, w=3
			// starts 200 in and spans 300; leftover pixels stay unused.
			int CellW = Base.Width / Columns;
			int CellH = Base.Height / Rows;
			return new Rectangle(Base.Left + CellW * x, Base.Top + CellH * y, CellW * w, CellH);
		}

		// Stampa la prima pagina
		private void firstPage(PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;

			// Sizes are fractions of the margin height; the division is on integers, so a height
			// of 1000 gives a pitch of 8.
			float pitch = e.MarginBounds.Height / 120;
			Font f = new Font("Arial", e.MarginBounds.Height / 50, GraphicsUnit.Pixel);
			int y = 0;
			// Each non-empty header line is centred and pushes the following content down by one
			// font height.
			if (H1.Length > 0)
			{
				g.DrawString(H1, f, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - g.MeasureString(H1, f).Width) / 2, e.MarginBounds.Top + y);
				y += f.Height;
			}
			if (H2.Length > 0)
			{
				g.DrawString(H2, f, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - g.MeasureString(H2, f).Width) / 2, e.MarginBounds.Top + y);
				y += f.Height;
			}
			if (H3.Length > 0)
			{
				g.DrawString(H3, f, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - g.MeasureString(H3, f).Width) / 2, e.MarginBounds.Top + y);
				y += f.Height;
			}

			f.Dispose();
			f = new Font("Arial", e.MarginBounds.Height / 20, GraphicsUnit.Pixel);
			if (SDA.Type == SterilDiskAnalysis.AnalysisType.TIME)
				g.DrawString(locRM.GetString("strAnalysisTimeReport"),
					f, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - g.MeasureString(locRM.GetString("strAnalysisTimeReport"), f).Width) / 2, e.MarginBounds.Top + y);
			else
				g.DrawString(locRM.GetString("strAnalysisTempReport"),
					f, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - g.MeasureString(locRM.GetString("strAnalysisTempReport"), f).Width) / 2, e.MarginBounds.Top + y);
			y += f.Height;
			f.Dispose();

			f = new Font("Arial", e.MarginBounds.Height / 60, GraphicsUnit.Pixel);

			// The statistics table is 8 columns by 3 rows, 18 pitches high, below the report
			// title; column 0 holds row captions, and columns 1, 2-4 and 5-7 hold value, time and
			// serial.
			Rectangle R = new Rectangle(e.MarginBounds.Left, e.MarginBounds.Top + y + f.Height, e.MarginBounds.Width, (int)(pitch * 18));

			StringFormat F = new StringFormat();
			F.Alignment = StringAlignment.Center;
			F.LineAlignment = StringAlignment.Center;

				g.DrawString(lTemp.Text, f, Brushes.Black, GetCell(R, 1, 0, 8, 3, 1), F);
				g.DrawString(lWhen.Text, f, Brushes.Black, GetCell(R, 2, 0, 8, 3, 3), F);
				g.DrawString(lSerial.Text, f, Brushes.Black, GetCell(R, 5, 0, 8, 3, 3), F);
				g.DrawString(lMax.Text, f, Brushes.Black, GetCell(R, 0, 1, 8, 3, 1), F);
				g.DrawString(lMin.Text, f, Brushes.Black, GetCell(R, 0, 2, 8, 3, 1), F);
				g.DrawString(lMaxT.Text, f, Brushes.Black, GetCell(R, 1, 1, 8, 3, 1), F);
				g.DrawString(lMaxW.Text, f, Brushes.Black, GetCell(R, 2, 1, 8, 3, 3), F);
				g.DrawString(lMaxS.Text, f, Brushes.Black, GetCell(R, 5, 1, 8, 3, 3), F);
				g.DrawString(lMinT.Text, f, Brushes.Black, GetCell(R, 1, 2, 8, 3, 1), F);
				g.DrawString(lMinW.Text, f, Brushes.Black, GetCell(R, 2, 2, 8, 3, 3), F);
				g.DrawString(lMinS.Text, f, Brushes.Black, GetCell(R, 5, 2, 8, 3, 3), F);

			f.Dispose();


			// Salva il colore della pagina
			Color PageColor = chart1.BorderSkin.PageColor;
			chart1.BorderSkin.PageColor = System.Drawing.Color.Transparent;
			BorderSkinStyle SkinStyle = chart1.BorderSkin.SkinStyle;
			chart1.BorderSkin.SkinStyle = BorderSkinStyle.None;

			// Salva il colore di sfondo
			Color backColor = chart1.BackColor;
			chart1.BackColor = System.Drawing.Color.Transparent;

			// The chart takes half the margin height, placed below the statistics table.
			chart1.Printing.PrintPaint(g, new System.Drawing.Rectangle(e.MarginBounds.Left, (int)(e.MarginBounds.Top + e.MarginBounds.Height / 15 + pitch * 29), e.MarginBounds.Width, e.MarginBounds.Height / 2));
			// Ripristina il colore originale della pagina
			chart1.BorderSkin.PageColor = PageColor;
			chart1.BorderSkin.SkinStyle = SkinStyle;
			chart1.BackColor = backColor;

			g.DrawRectangle(Pens.Black, R);
		}

		private void missionGraphPage(PrintPageEventArgs e)
		{
			// Returns false when no fData is loaded, which ends the table pages for the current
			// device.
			if (data == null)
				return;
			data.PrintMissionGraphPage(e);
		}

		private bool missionTablePage(PrintPageEventArgs e)
		{
			if (data == null)
				return false;
			return data.PrintTable(e.MarginBounds.Top, e);
		}


		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				// A device page is printed by a new fData built for SDA.SDL[Mission] and loaded by
				// calling its Load handler directly.
				switch (print_status)
				{
				case PRINT_STATUS.GLOBAL_SUMMARY:
					firstPage(e);
					e.HasMorePages = true;
					print_status = PRINT_STATUS.MISSION_SUMMARY;
					Mission = 0;
					e.HasMorePages = true;
					break;

				case PRINT_STATUS.MISSION_SUMMARY:
					// A new fData is built and loaded for each logger page. The table pages that
					// follow reuse this instance through `data`. An empty SDL throws here, and the
					// catch below reports it.
					if (data != null) data.Dispose();
					data = new fData(SDA.SDL[Mission], TM, "", false, F0Z, F0N, SterilDisk.Properties.Settings.Default.DataPath, H1, H2, H3, 0, false, false);
					data.fData_Load(null, null);

					missionGraphPage(e);

					TablePage = 0;
					// With table printing on, the next pages come from PrintTable until it returns
					// false; otherwise the next device or the end follows.
					if (Properties.Settings.Default.PrintTable)
					{
						print_status = PRINT_STATUS.MISSION_TABLE;
						e.HasMorePages = true;
					}
					else
					{
						Mission++;
						if (Mission < SDA.SDL.Count)
						{
							e.HasMorePages = true;
						}
						else
						{
							e.HasMorePages = false;
						}
					}
					break;

				case PRINT_STATUS.MISSION_TABLE:
					// A true result means the table needs another page for the same device.
					if (missionTablePage(e))
					{
						e.HasMorePages = true;
						TablePage++;
					}
					else
					{
						Mission++;
						if (Mission < SDA.SDL.Count)
						{
							print_status = PRINT_STATUS.MISSION_SUMMARY;
							e.HasMorePages = true;
						}
						else
						{
							e.HasMorePages = false;
						}
					}
					break;

				}
				Page++;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}
	}
}
