namespace SterilDisk
{
    partial class fDiagnostic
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fDiagnostic));
            this.gbBounds = new System.Windows.Forms.GroupBox();
            this.bReset = new System.Windows.Forms.Button();
            this.tbAbsoluteMinCounts = new System.Windows.Forms.TextBox();
            this.tbAbsoluteMinCelsius = new System.Windows.Forms.TextBox();
            this.tbMinTime = new System.Windows.Forms.TextBox();
            this.tbMinThresholdCounts = new System.Windows.Forms.TextBox();
            this.tbMinThresholdCelsius = new System.Windows.Forms.TextBox();
            this.tbMaxThresholdCounts = new System.Windows.Forms.TextBox();
            this.tbMaxThresholdCelsius = new System.Windows.Forms.TextBox();
            this.tbMaxTime = new System.Windows.Forms.TextBox();
            this.tbAbsoluteMaxCounts = new System.Windows.Forms.TextBox();
            this.tbAbsoluteMaxCelsius = new System.Windows.Forms.TextBox();
            this.lCounts = new System.Windows.Forms.Label();
            this.lCelsius = new System.Windows.Forms.Label();
            this.lAbsoluteMin = new System.Windows.Forms.Label();
            this.lMinTime = new System.Windows.Forms.Label();
            this.lMinThreshold = new System.Windows.Forms.Label();
            this.lMaxThreshold = new System.Windows.Forms.Label();
            this.lMaxTime = new System.Windows.Forms.Label();
            this.lAbsoluteMax = new System.Windows.Forms.Label();
            this.epError = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.gbFeatures = new System.Windows.Forms.GroupBox();
            this.cbFloatPrecision = new System.Windows.Forms.CheckBox();
            this.cbCanRecover = new System.Windows.Forms.CheckBox();
            this.cbRecoverable = new System.Windows.Forms.CheckBox();
            this.cbManualStart = new System.Windows.Forms.CheckBox();
            this.cbTrigger = new System.Windows.Forms.CheckBox();
            this.cbCanAverage = new System.Windows.Forms.CheckBox();
            this.cbStop = new System.Windows.Forms.CheckBox();
            this.cbQuartzed = new System.Windows.Forms.CheckBox();
            this.cbRadio = new System.Windows.Forms.CheckBox();
            this.cbMeasureBattery = new System.Windows.Forms.CheckBox();
            this.cbHiSpeed = new System.Windows.Forms.CheckBox();
            this.tbE2Rom = new System.Windows.Forms.TextBox();
            this.lE2Rom = new System.Windows.Forms.Label();
            this.tbFlash = new System.Windows.Forms.TextBox();
            this.lFlash = new System.Windows.Forms.Label();
            this.tbVersion = new System.Windows.Forms.TextBox();
            this.lVersion = new System.Windows.Forms.Label();
            this.tbType = new System.Windows.Forms.TextBox();
            this.lType = new System.Windows.Forms.Label();
            this.tbModel = new System.Windows.Forms.TextBox();
            this.lModel = new System.Windows.Forms.Label();
            this.gbCalibration = new System.Windows.Forms.GroupBox();
            this.dtpCalibrationExpiryDate = new System.Windows.Forms.DateTimePicker();
            this.dtpCalibrationCalibratedOnDate = new System.Windows.Forms.DateTimePicker();
            this.cCalibrationEnable = new System.Windows.Forms.CheckBox();
            this.bCalibrationWrite = new System.Windows.Forms.Button();
            this.lExpiryDate = new System.Windows.Forms.Label();
            this.lCalibrationDate = new System.Windows.Forms.Label();
            this.bCelsius2Count = new System.Windows.Forms.Button();
            this.bCount2Celsius = new System.Windows.Forms.Button();
            this.tbCelsius = new System.Windows.Forms.TextBox();
            this.tbCount = new System.Windows.Forms.TextBox();
            this.tbCalibrationRc3 = new System.Windows.Forms.TextBox();
            this.tbCalibrationRc2 = new System.Windows.Forms.TextBox();
            this.tbCalibrationRc1 = new System.Windows.Forms.TextBox();
            this.tbCalibrationRc0 = new System.Windows.Forms.TextBox();
            this.lCalibrationRC3 = new System.Windows.Forms.Label();
            this.lCalibrationRC2 = new System.Windows.Forms.Label();
            this.lCalibrationRC1 = new System.Windows.Forms.Label();
            this.lCalibrationRC0 = new System.Windows.Forms.Label();
            this.bCalibration2Clipboard = new System.Windows.Forms.Button();
            this.tbCalibrationNtcD = new System.Windows.Forms.TextBox();
            this.lCalibrationNtcD = new System.Windows.Forms.Label();
            this.tbCalibrationNtcC = new System.Windows.Forms.TextBox();
            this.lCalibrationNtcC = new System.Windows.Forms.Label();
            this.tbCalibrationNtcB = new System.Windows.Forms.TextBox();
            this.lCalibrationNtcB = new System.Windows.Forms.Label();
            this.tbCalibrationNtcA = new System.Windows.Forms.TextBox();
            this.lCalibrationNtcA = new System.Windows.Forms.Label();
            this.tbCalibrationComparisonResistor = new System.Windows.Forms.TextBox();
            this.lCalibrationComparisonResistor = new System.Windows.Forms.Label();
            this.tbCalibrationParallelResistor = new System.Windows.Forms.TextBox();
            this.lCalibrationParallelResistor = new System.Windows.Forms.Label();
            this.gbClock = new System.Windows.Forms.GroupBox();
            this.lClockDivHS = new System.Windows.Forms.Label();
            this.lClockDivHM = new System.Windows.Forms.Label();
            this.lClockSecond = new System.Windows.Forms.Label();
            this.lClockMinute = new System.Windows.Forms.Label();
            this.lClockHour = new System.Windows.Forms.Label();
            this.tClock = new System.Windows.Forms.Timer(this.components);
            this.gbThermoCouple = new System.Windows.Forms.GroupBox();
            this.dgvTCTable = new System.Windows.Forms.DataGridView();
            this.Values = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bTCReadTable = new System.Windows.Forms.Button();
            this.bTCWriteTable = new System.Windows.Forms.Button();
            this.tbTCScale = new System.Windows.Forms.TextBox();
            this.lTCScale = new System.Windows.Forms.Label();
            this.tbTCNumPoints = new System.Windows.Forms.TextBox();
            this.lTCNumPoints = new System.Windows.Forms.Label();
            this.tbTCStep = new System.Windows.Forms.TextBox();
            this.lTCStep = new System.Windows.Forms.Label();
            this.tbTCStart = new System.Windows.Forms.TextBox();
            this.lTCStart = new System.Windows.Forms.Label();
            this.cbTCModel = new System.Windows.Forms.ComboBox();
            this.lTCModel = new System.Windows.Forms.Label();
            this.gbMission = new System.Windows.Forms.GroupBox();
            this.cMissionRawData = new System.Windows.Forms.CheckBox();
            this.cMissionStartBelow = new System.Windows.Forms.CheckBox();
            this.cMissionStartAbove = new System.Windows.Forms.CheckBox();
            this.cMissionRadio = new System.Windows.Forms.CheckBox();
            this.cMissionManualStart = new System.Windows.Forms.CheckBox();
            this.cMissionMemFull = new System.Windows.Forms.CheckBox();
            this.cMissionStopped = new System.Windows.Forms.CheckBox();
            this.cMissionStarted = new System.Windows.Forms.CheckBox();
            this.tbMissionCheckTrigger = new System.Windows.Forms.TextBox();
            this.lMissionCheckTrigger = new System.Windows.Forms.Label();
            this.tbMissionCheckPeriod = new System.Windows.Forms.TextBox();
            this.lMissionCheckPeriod = new System.Windows.Forms.Label();
            this.tbMissionAverages = new System.Windows.Forms.TextBox();
            this.lMissionAverages = new System.Windows.Forms.Label();
            this.tbMissionNext = new System.Windows.Forms.TextBox();
            this.lMissionNext = new System.Windows.Forms.Label();
            this.tbMissionPeriod = new System.Windows.Forms.TextBox();
            this.lMissionPeriod = new System.Windows.Forms.Label();
            this.tbMissionStartSeconds = new System.Windows.Forms.TextBox();
            this.tbMissionStartDateTime = new System.Windows.Forms.TextBox();
            this.lMissionStart = new System.Windows.Forms.Label();
            this.tbMissionEpoch = new System.Windows.Forms.TextBox();
            this.lMissionEpoch = new System.Windows.Forms.Label();
            this.gbMemory = new System.Windows.Forms.GroupBox();
            this.pbMemory = new System.Windows.Forms.ProgressBar();
            this.tbMemoryRemainingAcqLength = new System.Windows.Forms.TextBox();
            this.tbMemoryTotalAcqLength = new System.Windows.Forms.TextBox();
            this.tbMemoryMaxAcqLength = new System.Windows.Forms.TextBox();
            this.tbMemoryRemainingAcq = new System.Windows.Forms.TextBox();
            this.lMemoryRemainingAcq = new System.Windows.Forms.Label();
            this.tbMemoryMaxAcq = new System.Windows.Forms.TextBox();
            this.lMemoryMaxAcq = new System.Windows.Forms.Label();
            this.tbMemoryTotalAcq = new System.Windows.Forms.TextBox();
            this.lMemoryTotalAcq = new System.Windows.Forms.Label();
            this.bSaveSE2 = new System.Windows.Forms.Button();
            this.gbBounds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epError)).BeginInit();
            this.gbInfo.SuspendLayout();
            this.gbFeatures.SuspendLayout();
            this.gbCalibration.SuspendLayout();
            this.gbClock.SuspendLayout();
            this.gbThermoCouple.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTCTable)).BeginInit();
            this.gbMission.SuspendLayout();
            this.gbMemory.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbBounds
            // 
            this.gbBounds.Controls.Add(this.bReset);
            this.gbBounds.Controls.Add(this.tbAbsoluteMinCounts);
            this.gbBounds.Controls.Add(this.tbAbsoluteMinCelsius);
            this.gbBounds.Controls.Add(this.tbMinTime);
            this.gbBounds.Controls.Add(this.tbMinThresholdCounts);
            this.gbBounds.Controls.Add(this.tbMinThresholdCelsius);
            this.gbBounds.Controls.Add(this.tbMaxThresholdCounts);
            this.gbBounds.Controls.Add(this.tbMaxThresholdCelsius);
            this.gbBounds.Controls.Add(this.tbMaxTime);
            this.gbBounds.Controls.Add(this.tbAbsoluteMaxCounts);
            this.gbBounds.Controls.Add(this.tbAbsoluteMaxCelsius);
            this.gbBounds.Controls.Add(this.lCounts);
            this.gbBounds.Controls.Add(this.lCelsius);
            this.gbBounds.Controls.Add(this.lAbsoluteMin);
            this.gbBounds.Controls.Add(this.lMinTime);
            this.gbBounds.Controls.Add(this.lMinThreshold);
            this.gbBounds.Controls.Add(this.lMaxThreshold);
            this.gbBounds.Controls.Add(this.lMaxTime);
            this.gbBounds.Controls.Add(this.lAbsoluteMax);
            this.gbBounds.Location = new System.Drawing.Point(3, 2);
            this.gbBounds.Name = "gbBounds";
            this.gbBounds.Size = new System.Drawing.Size(282, 249);
            this.gbBounds.TabIndex = 0;
            this.gbBounds.TabStop = false;
            this.gbBounds.Text = "Bounds";
            // 
            // bReset
            // 
            this.bReset.Location = new System.Drawing.Point(9, 214);
            this.bReset.Name = "bReset";
            this.bReset.Size = new System.Drawing.Size(260, 23);
            this.bReset.TabIndex = 20;
            this.bReset.Text = "Reset";
            this.bReset.UseVisualStyleBackColor = true;
            this.bReset.Click += new System.EventHandler(this.bReset_Click);
            // 
            // tbAbsoluteMinCounts
            // 
            this.tbAbsoluteMinCounts.Location = new System.Drawing.Point(190, 162);
            this.tbAbsoluteMinCounts.Name = "tbAbsoluteMinCounts";
            this.tbAbsoluteMinCounts.ReadOnly = true;
            this.tbAbsoluteMinCounts.Size = new System.Drawing.Size(82, 20);
            this.tbAbsoluteMinCounts.TabIndex = 19;
            this.tbAbsoluteMinCounts.Text = "---.--";
            this.tbAbsoluteMinCounts.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbAbsoluteMinCelsius
            // 
            this.tbAbsoluteMinCelsius.Location = new System.Drawing.Point(102, 162);
            this.tbAbsoluteMinCelsius.Name = "tbAbsoluteMinCelsius";
            this.tbAbsoluteMinCelsius.ReadOnly = true;
            this.tbAbsoluteMinCelsius.Size = new System.Drawing.Size(82, 20);
            this.tbAbsoluteMinCelsius.TabIndex = 18;
            this.tbAbsoluteMinCelsius.Text = "---.--";
            this.tbAbsoluteMinCelsius.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMinTime
            // 
            this.tbMinTime.Location = new System.Drawing.Point(102, 136);
            this.tbMinTime.Name = "tbMinTime";
            this.tbMinTime.ReadOnly = true;
            this.tbMinTime.Size = new System.Drawing.Size(170, 20);
            this.tbMinTime.TabIndex = 16;
            this.tbMinTime.Text = "--.--:--:--";
            this.tbMinTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMinThresholdCounts
            // 
            this.tbMinThresholdCounts.Location = new System.Drawing.Point(190, 110);
            this.tbMinThresholdCounts.Name = "tbMinThresholdCounts";
            this.tbMinThresholdCounts.ReadOnly = true;
            this.tbMinThresholdCounts.Size = new System.Drawing.Size(82, 20);
            this.tbMinThresholdCounts.TabIndex = 15;
            this.tbMinThresholdCounts.Text = "---.--";
            this.tbMinThresholdCounts.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMinThresholdCelsius
            // 
            this.tbMinThresholdCelsius.Location = new System.Drawing.Point(102, 110);
            this.tbMinThresholdCelsius.Name = "tbMinThresholdCelsius";
            this.tbMinThresholdCelsius.Size = new System.Drawing.Size(82, 20);
            this.tbMinThresholdCelsius.TabIndex = 14;
            this.tbMinThresholdCelsius.Text = "---.--";
            this.tbMinThresholdCelsius.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMaxThresholdCounts
            // 
            this.tbMaxThresholdCounts.Location = new System.Drawing.Point(190, 84);
            this.tbMaxThresholdCounts.Name = "tbMaxThresholdCounts";
            this.tbMaxThresholdCounts.ReadOnly = true;
            this.tbMaxThresholdCounts.Size = new System.Drawing.Size(82, 20);
            this.tbMaxThresholdCounts.TabIndex = 13;
            this.tbMaxThresholdCounts.Text = "---.--";
            this.tbMaxThresholdCounts.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMaxThresholdCelsius
            // 
            this.tbMaxThresholdCelsius.Location = new System.Drawing.Point(102, 84);
            this.tbMaxThresholdCelsius.Name = "tbMaxThresholdCelsius";
            this.tbMaxThresholdCelsius.Size = new System.Drawing.Size(82, 20);
            this.tbMaxThresholdCelsius.TabIndex = 12;
            this.tbMaxThresholdCelsius.Text = "---.--";
            this.tbMaxThresholdCelsius.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMaxTime
            // 
            this.tbMaxTime.Location = new System.Drawing.Point(102, 58);
            this.tbMaxTime.Name = "tbMaxTime";
            this.tbMaxTime.ReadOnly = true;
            this.tbMaxTime.Size = new System.Drawing.Size(170, 20);
            this.tbMaxTime.TabIndex = 10;
            this.tbMaxTime.Text = "--.--:--:--";
            this.tbMaxTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbAbsoluteMaxCounts
            // 
            this.tbAbsoluteMaxCounts.Location = new System.Drawing.Point(190, 32);
            this.tbAbsoluteMaxCounts.Name = "tbAbsoluteMaxCounts";
            this.tbAbsoluteMaxCounts.ReadOnly = true;
            this.tbAbsoluteMaxCounts.Size = new System.Drawing.Size(82, 20);
            this.tbAbsoluteMaxCounts.TabIndex = 9;
            this.tbAbsoluteMaxCounts.Text = "---.--";
            this.tbAbsoluteMaxCounts.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbAbsoluteMaxCelsius
            // 
            this.tbAbsoluteMaxCelsius.Location = new System.Drawing.Point(102, 32);
            this.tbAbsoluteMaxCelsius.Name = "tbAbsoluteMaxCelsius";
            this.tbAbsoluteMaxCelsius.ReadOnly = true;
            this.tbAbsoluteMaxCelsius.Size = new System.Drawing.Size(82, 20);
            this.tbAbsoluteMaxCelsius.TabIndex = 8;
            this.tbAbsoluteMaxCelsius.Text = "---.--";
            this.tbAbsoluteMaxCelsius.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lCounts
            // 
            this.lCounts.AutoSize = true;
            this.lCounts.Location = new System.Drawing.Point(209, 16);
            this.lCounts.Name = "lCounts";
            this.lCounts.Size = new System.Drawing.Size(40, 13);
            this.lCounts.TabIndex = 7;
            this.lCounts.Text = "Counts";
            // 
            // lCelsius
            // 
            this.lCelsius.AutoSize = true;
            this.lCelsius.Location = new System.Drawing.Point(124, 16);
            this.lCelsius.Name = "lCelsius";
            this.lCelsius.Size = new System.Drawing.Size(40, 13);
            this.lCelsius.TabIndex = 6;
            this.lCelsius.Text = "Celsius";
            // 
            // lAbsoluteMin
            // 
            this.lAbsoluteMin.AutoSize = true;
            this.lAbsoluteMin.Location = new System.Drawing.Point(9, 165);
            this.lAbsoluteMin.Name = "lAbsoluteMin";
            this.lAbsoluteMin.Size = new System.Drawing.Size(68, 13);
            this.lAbsoluteMin.TabIndex = 5;
            this.lAbsoluteMin.Text = "Absolute Min";
            // 
            // lMinTime
            // 
            this.lMinTime.AutoSize = true;
            this.lMinTime.Location = new System.Drawing.Point(9, 139);
            this.lMinTime.Name = "lMinTime";
            this.lMinTime.Size = new System.Drawing.Size(82, 13);
            this.lMinTime.TabIndex = 4;
            this.lMinTime.Text = "Time Below Min";
            // 
            // lMinThreshold
            // 
            this.lMinThreshold.AutoSize = true;
            this.lMinThreshold.Location = new System.Drawing.Point(9, 113);
            this.lMinThreshold.Name = "lMinThreshold";
            this.lMinThreshold.Size = new System.Drawing.Size(74, 13);
            this.lMinThreshold.TabIndex = 3;
            this.lMinThreshold.Text = "Min Threshold";
            // 
            // lMaxThreshold
            // 
            this.lMaxThreshold.AutoSize = true;
            this.lMaxThreshold.Location = new System.Drawing.Point(9, 87);
            this.lMaxThreshold.Name = "lMaxThreshold";
            this.lMaxThreshold.Size = new System.Drawing.Size(77, 13);
            this.lMaxThreshold.TabIndex = 2;
            this.lMaxThreshold.Text = "Max Threshold";
            // 
            // lMaxTime
            // 
            this.lMaxTime.AutoSize = true;
            this.lMaxTime.Location = new System.Drawing.Point(9, 61);
            this.lMaxTime.Name = "lMaxTime";
            this.lMaxTime.Size = new System.Drawing.Size(87, 13);
            this.lMaxTime.TabIndex = 1;
            this.lMaxTime.Text = "Time Above Max";
            // 
            // lAbsoluteMax
            // 
            this.lAbsoluteMax.AutoSize = true;
            this.lAbsoluteMax.Location = new System.Drawing.Point(9, 35);
            this.lAbsoluteMax.Name = "lAbsoluteMax";
            this.lAbsoluteMax.Size = new System.Drawing.Size(71, 13);
            this.lAbsoluteMax.TabIndex = 0;
            this.lAbsoluteMax.Text = "Absolute Max";
            // 
            // epError
            // 
            this.epError.ContainerControl = this;
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.gbFeatures);
            this.gbInfo.Controls.Add(this.tbE2Rom);
            this.gbInfo.Controls.Add(this.lE2Rom);
            this.gbInfo.Controls.Add(this.tbFlash);
            this.gbInfo.Controls.Add(this.lFlash);
            this.gbInfo.Controls.Add(this.tbVersion);
            this.gbInfo.Controls.Add(this.lVersion);
            this.gbInfo.Controls.Add(this.tbType);
            this.gbInfo.Controls.Add(this.lType);
            this.gbInfo.Controls.Add(this.tbModel);
            this.gbInfo.Controls.Add(this.lModel);
            this.gbInfo.Location = new System.Drawing.Point(291, 2);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(340, 249);
            this.gbInfo.TabIndex = 1;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Info";
            // 
            // gbFeatures
            // 
            this.gbFeatures.Controls.Add(this.cbFloatPrecision);
            this.gbFeatures.Controls.Add(this.cbCanRecover);
            this.gbFeatures.Controls.Add(this.cbRecoverable);
            this.gbFeatures.Controls.Add(this.cbManualStart);
            this.gbFeatures.Controls.Add(this.cbTrigger);
            this.gbFeatures.Controls.Add(this.cbCanAverage);
            this.gbFeatures.Controls.Add(this.cbStop);
            this.gbFeatures.Controls.Add(this.cbQuartzed);
            this.gbFeatures.Controls.Add(this.cbRadio);
            this.gbFeatures.Controls.Add(this.cbMeasureBattery);
            this.gbFeatures.Controls.Add(this.cbHiSpeed);
            this.gbFeatures.Location = new System.Drawing.Point(9, 106);
            this.gbFeatures.Name = "gbFeatures";
            this.gbFeatures.Size = new System.Drawing.Size(320, 131);
            this.gbFeatures.TabIndex = 18;
            this.gbFeatures.TabStop = false;
            this.gbFeatures.Text = "Features";
            // 
            // cbFloatPrecision
            // 
            this.cbFloatPrecision.AutoCheck = false;
            this.cbFloatPrecision.AutoSize = true;
            this.cbFloatPrecision.Enabled = false;
            this.cbFloatPrecision.Location = new System.Drawing.Point(220, 65);
            this.cbFloatPrecision.Name = "cbFloatPrecision";
            this.cbFloatPrecision.Size = new System.Drawing.Size(94, 17);
            this.cbFloatPrecision.TabIndex = 21;
            this.cbFloatPrecision.Text = "Float precision";
            this.cbFloatPrecision.UseVisualStyleBackColor = true;
            // 
            // cbCanRecover
            // 
            this.cbCanRecover.AutoCheck = false;
            this.cbCanRecover.AutoSize = true;
            this.cbCanRecover.Enabled = false;
            this.cbCanRecover.Location = new System.Drawing.Point(220, 19);
            this.cbCanRecover.Name = "cbCanRecover";
            this.cbCanRecover.Size = new System.Drawing.Size(84, 17);
            this.cbCanRecover.TabIndex = 20;
            this.cbCanRecover.Text = "Can recover";
            this.cbCanRecover.UseVisualStyleBackColor = true;
            // 
            // cbRecoverable
            // 
            this.cbRecoverable.AutoCheck = false;
            this.cbRecoverable.AutoSize = true;
            this.cbRecoverable.Enabled = false;
            this.cbRecoverable.Location = new System.Drawing.Point(220, 42);
            this.cbRecoverable.Name = "cbRecoverable";
            this.cbRecoverable.Size = new System.Drawing.Size(87, 17);
            this.cbRecoverable.TabIndex = 19;
            this.cbRecoverable.Text = "Recoverable";
            this.cbRecoverable.UseVisualStyleBackColor = true;
            // 
            // cbManualStart
            // 
            this.cbManualStart.AutoCheck = false;
            this.cbManualStart.AutoSize = true;
            this.cbManualStart.Enabled = false;
            this.cbManualStart.Location = new System.Drawing.Point(126, 88);
            this.cbManualStart.Name = "cbManualStart";
            this.cbManualStart.Size = new System.Drawing.Size(84, 17);
            this.cbManualStart.TabIndex = 18;
            this.cbManualStart.Text = "Manual start";
            this.cbManualStart.UseVisualStyleBackColor = true;
            // 
            // cbTrigger
            // 
            this.cbTrigger.AutoCheck = false;
            this.cbTrigger.AutoSize = true;
            this.cbTrigger.Enabled = false;
            this.cbTrigger.Location = new System.Drawing.Point(18, 88);
            this.cbTrigger.Name = "cbTrigger";
            this.cbTrigger.Size = new System.Drawing.Size(82, 17);
            this.cbTrigger.TabIndex = 17;
            this.cbTrigger.Text = "Trigger start";
            this.cbTrigger.UseVisualStyleBackColor = true;
            // 
            // cbCanAverage
            // 
            this.cbCanAverage.AutoCheck = false;
            this.cbCanAverage.AutoSize = true;
            this.cbCanAverage.Enabled = false;
            this.cbCanAverage.Location = new System.Drawing.Point(18, 19);
            this.cbCanAverage.Name = "cbCanAverage";
            this.cbCanAverage.Size = new System.Drawing.Size(71, 17);
            this.cbCanAverage.TabIndex = 0;
            this.cbCanAverage.Text = "Averages";
            this.cbCanAverage.UseVisualStyleBackColor = true;
            // 
            // cbStop
            // 
            this.cbStop.AutoCheck = false;
            this.cbStop.AutoSize = true;
            this.cbStop.Enabled = false;
            this.cbStop.Location = new System.Drawing.Point(126, 42);
            this.cbStop.Name = "cbStop";
            this.cbStop.Size = new System.Drawing.Size(72, 17);
            this.cbStop.TabIndex = 16;
            this.cbStop.Text = "Time stop";
            this.cbStop.UseVisualStyleBackColor = true;
            // 
            // cbQuartzed
            // 
            this.cbQuartzed.AutoCheck = false;
            this.cbQuartzed.AutoSize = true;
            this.cbQuartzed.Enabled = false;
            this.cbQuartzed.Location = new System.Drawing.Point(18, 42);
            this.cbQuartzed.Name = "cbQuartzed";
            this.cbQuartzed.Size = new System.Drawing.Size(69, 17);
            this.cbQuartzed.TabIndex = 3;
            this.cbQuartzed.Text = "Quartzed";
            this.cbQuartzed.UseVisualStyleBackColor = true;
            // 
            // cbRadio
            // 
            this.cbRadio.AutoCheck = false;
            this.cbRadio.AutoSize = true;
            this.cbRadio.Enabled = false;
            this.cbRadio.Location = new System.Drawing.Point(126, 65);
            this.cbRadio.Name = "cbRadio";
            this.cbRadio.Size = new System.Drawing.Size(54, 17);
            this.cbRadio.TabIndex = 15;
            this.cbRadio.Text = "Radio";
            this.cbRadio.UseVisualStyleBackColor = true;
            // 
            // cbMeasureBattery
            // 
            this.cbMeasureBattery.AutoCheck = false;
            this.cbMeasureBattery.AutoSize = true;
            this.cbMeasureBattery.Enabled = false;
            this.cbMeasureBattery.Location = new System.Drawing.Point(18, 65);
            this.cbMeasureBattery.Name = "cbMeasureBattery";
            this.cbMeasureBattery.Size = new System.Drawing.Size(102, 17);
            this.cbMeasureBattery.TabIndex = 4;
            this.cbMeasureBattery.Text = "Battery measure";
            this.cbMeasureBattery.UseVisualStyleBackColor = true;
            // 
            // cbHiSpeed
            // 
            this.cbHiSpeed.AutoCheck = false;
            this.cbHiSpeed.AutoSize = true;
            this.cbHiSpeed.Enabled = false;
            this.cbHiSpeed.Location = new System.Drawing.Point(126, 19);
            this.cbHiSpeed.Name = "cbHiSpeed";
            this.cbHiSpeed.Size = new System.Drawing.Size(82, 17);
            this.cbHiSpeed.TabIndex = 5;
            this.cbHiSpeed.Text = "High Speed";
            this.cbHiSpeed.UseVisualStyleBackColor = true;
            // 
            // tbE2Rom
            // 
            this.tbE2Rom.Location = new System.Drawing.Point(229, 54);
            this.tbE2Rom.Name = "tbE2Rom";
            this.tbE2Rom.ReadOnly = true;
            this.tbE2Rom.Size = new System.Drawing.Size(100, 20);
            this.tbE2Rom.TabIndex = 13;
            this.tbE2Rom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lE2Rom
            // 
            this.lE2Rom.AutoSize = true;
            this.lE2Rom.Location = new System.Drawing.Point(160, 57);
            this.lE2Rom.Name = "lE2Rom";
            this.lE2Rom.Size = new System.Drawing.Size(63, 13);
            this.lE2Rom.TabIndex = 12;
            this.lE2Rom.Text = "E2Rom size";
            // 
            // tbFlash
            // 
            this.tbFlash.Location = new System.Drawing.Point(229, 28);
            this.tbFlash.Name = "tbFlash";
            this.tbFlash.ReadOnly = true;
            this.tbFlash.Size = new System.Drawing.Size(100, 20);
            this.tbFlash.TabIndex = 11;
            this.tbFlash.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lFlash
            // 
            this.lFlash.AutoSize = true;
            this.lFlash.Location = new System.Drawing.Point(160, 31);
            this.lFlash.Name = "lFlash";
            this.lFlash.Size = new System.Drawing.Size(53, 13);
            this.lFlash.TabIndex = 10;
            this.lFlash.Text = "Flash size";
            // 
            // tbVersion
            // 
            this.tbVersion.Location = new System.Drawing.Point(54, 54);
            this.tbVersion.Name = "tbVersion";
            this.tbVersion.ReadOnly = true;
            this.tbVersion.Size = new System.Drawing.Size(100, 20);
            this.tbVersion.TabIndex = 9;
            this.tbVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lVersion
            // 
            this.lVersion.AutoSize = true;
            this.lVersion.Location = new System.Drawing.Point(6, 57);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(42, 13);
            this.lVersion.TabIndex = 8;
            this.lVersion.Text = "Version";
            // 
            // tbType
            // 
            this.tbType.Location = new System.Drawing.Point(54, 80);
            this.tbType.Name = "tbType";
            this.tbType.ReadOnly = true;
            this.tbType.Size = new System.Drawing.Size(274, 20);
            this.tbType.TabIndex = 7;
            this.tbType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lType
            // 
            this.lType.AutoSize = true;
            this.lType.Location = new System.Drawing.Point(6, 83);
            this.lType.Name = "lType";
            this.lType.Size = new System.Drawing.Size(31, 13);
            this.lType.TabIndex = 6;
            this.lType.Text = "Type";
            // 
            // tbModel
            // 
            this.tbModel.Location = new System.Drawing.Point(54, 28);
            this.tbModel.Name = "tbModel";
            this.tbModel.ReadOnly = true;
            this.tbModel.Size = new System.Drawing.Size(100, 20);
            this.tbModel.TabIndex = 2;
            this.tbModel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lModel
            // 
            this.lModel.AutoSize = true;
            this.lModel.Location = new System.Drawing.Point(6, 31);
            this.lModel.Name = "lModel";
            this.lModel.Size = new System.Drawing.Size(36, 13);
            this.lModel.TabIndex = 1;
            this.lModel.Text = "Model";
            // 
            // gbCalibration
            // 
            this.gbCalibration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCalibration.Controls.Add(this.bSaveSE2);
            this.gbCalibration.Controls.Add(this.dtpCalibrationExpiryDate);
            this.gbCalibration.Controls.Add(this.dtpCalibrationCalibratedOnDate);
            this.gbCalibration.Controls.Add(this.cCalibrationEnable);
            this.gbCalibration.Controls.Add(this.bCalibrationWrite);
            this.gbCalibration.Controls.Add(this.lExpiryDate);
            this.gbCalibration.Controls.Add(this.lCalibrationDate);
            this.gbCalibration.Controls.Add(this.bCelsius2Count);
            this.gbCalibration.Controls.Add(this.bCount2Celsius);
            this.gbCalibration.Controls.Add(this.tbCelsius);
            this.gbCalibration.Controls.Add(this.tbCount);
            this.gbCalibration.Controls.Add(this.tbCalibrationRc3);
            this.gbCalibration.Controls.Add(this.tbCalibrationRc2);
            this.gbCalibration.Controls.Add(this.tbCalibrationRc1);
            this.gbCalibration.Controls.Add(this.tbCalibrationRc0);
            this.gbCalibration.Controls.Add(this.lCalibrationRC3);
            this.gbCalibration.Controls.Add(this.lCalibrationRC2);
            this.gbCalibration.Controls.Add(this.lCalibrationRC1);
            this.gbCalibration.Controls.Add(this.lCalibrationRC0);
            this.gbCalibration.Controls.Add(this.bCalibration2Clipboard);
            this.gbCalibration.Controls.Add(this.tbCalibrationNtcD);
            this.gbCalibration.Controls.Add(this.lCalibrationNtcD);
            this.gbCalibration.Controls.Add(this.tbCalibrationNtcC);
            this.gbCalibration.Controls.Add(this.lCalibrationNtcC);
            this.gbCalibration.Controls.Add(this.tbCalibrationNtcB);
            this.gbCalibration.Controls.Add(this.lCalibrationNtcB);
            this.gbCalibration.Controls.Add(this.tbCalibrationNtcA);
            this.gbCalibration.Controls.Add(this.lCalibrationNtcA);
            this.gbCalibration.Controls.Add(this.tbCalibrationComparisonResistor);
            this.gbCalibration.Controls.Add(this.lCalibrationComparisonResistor);
            this.gbCalibration.Controls.Add(this.tbCalibrationParallelResistor);
            this.gbCalibration.Controls.Add(this.lCalibrationParallelResistor);
            this.gbCalibration.Location = new System.Drawing.Point(637, 2);
            this.gbCalibration.Name = "gbCalibration";
            this.gbCalibration.Size = new System.Drawing.Size(412, 249);
            this.gbCalibration.TabIndex = 2;
            this.gbCalibration.TabStop = false;
            this.gbCalibration.Text = "Calibration";
            // 
            // dtpCalibrationExpiryDate
            // 
            this.dtpCalibrationExpiryDate.Enabled = false;
            this.dtpCalibrationExpiryDate.Location = new System.Drawing.Point(83, 189);
            this.dtpCalibrationExpiryDate.Name = "dtpCalibrationExpiryDate";
            this.dtpCalibrationExpiryDate.Size = new System.Drawing.Size(191, 20);
            this.dtpCalibrationExpiryDate.TabIndex = 43;
            // 
            // dtpCalibrationCalibratedOnDate
            // 
            this.dtpCalibrationCalibratedOnDate.Enabled = false;
            this.dtpCalibrationCalibratedOnDate.Location = new System.Drawing.Point(82, 165);
            this.dtpCalibrationCalibratedOnDate.Name = "dtpCalibrationCalibratedOnDate";
            this.dtpCalibrationCalibratedOnDate.Size = new System.Drawing.Size(191, 20);
            this.dtpCalibrationCalibratedOnDate.TabIndex = 42;
            // 
            // cCalibrationEnable
            // 
            this.cCalibrationEnable.AutoSize = true;
            this.cCalibrationEnable.Location = new System.Drawing.Point(304, 167);
            this.cCalibrationEnable.Name = "cCalibrationEnable";
            this.cCalibrationEnable.Size = new System.Drawing.Size(84, 17);
            this.cCalibrationEnable.TabIndex = 41;
            this.cCalibrationEnable.Text = "EnableWrite";
            this.cCalibrationEnable.UseVisualStyleBackColor = true;
            this.cCalibrationEnable.CheckedChanged += new System.EventHandler(this.cCalibrationEnable_CheckedChanged);
            // 
            // bCalibrationWrite
            // 
            this.bCalibrationWrite.Enabled = false;
            this.bCalibrationWrite.Location = new System.Drawing.Point(290, 185);
            this.bCalibrationWrite.Name = "bCalibrationWrite";
            this.bCalibrationWrite.Size = new System.Drawing.Size(114, 23);
            this.bCalibrationWrite.TabIndex = 40;
            this.bCalibrationWrite.Text = "Write";
            this.bCalibrationWrite.UseVisualStyleBackColor = true;
            this.bCalibrationWrite.Click += new System.EventHandler(this.bCalibrationWrite_Click);
            // 
            // lExpiryDate
            // 
            this.lExpiryDate.AutoSize = true;
            this.lExpiryDate.Location = new System.Drawing.Point(7, 194);
            this.lExpiryDate.Name = "lExpiryDate";
            this.lExpiryDate.Size = new System.Drawing.Size(50, 13);
            this.lExpiryDate.TabIndex = 38;
            this.lExpiryDate.Text = "Expiry on";
            // 
            // lCalibrationDate
            // 
            this.lCalibrationDate.AutoSize = true;
            this.lCalibrationDate.Location = new System.Drawing.Point(7, 168);
            this.lCalibrationDate.Name = "lCalibrationDate";
            this.lCalibrationDate.Size = new System.Drawing.Size(69, 13);
            this.lCalibrationDate.TabIndex = 36;
            this.lCalibrationDate.Text = "Calibrated on";
            // 
            // bCelsius2Count
            // 
            this.bCelsius2Count.Image = ((System.Drawing.Image)(resources.GetObject("bCelsius2Count.Image")));
            this.bCelsius2Count.Location = new System.Drawing.Point(350, 39);
            this.bCelsius2Count.Name = "bCelsius2Count";
            this.bCelsius2Count.Size = new System.Drawing.Size(55, 90);
            this.bCelsius2Count.TabIndex = 35;
            this.bCelsius2Count.Text = "Count From Celsius";
            this.bCelsius2Count.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bCelsius2Count.UseVisualStyleBackColor = true;
            this.bCelsius2Count.Click += new System.EventHandler(this.bCelsius2Count_Click);
            // 
            // bCount2Celsius
            // 
            this.bCount2Celsius.Image = ((System.Drawing.Image)(resources.GetObject("bCount2Celsius.Image")));
            this.bCount2Celsius.Location = new System.Drawing.Point(291, 39);
            this.bCount2Celsius.Name = "bCount2Celsius";
            this.bCount2Celsius.Size = new System.Drawing.Size(54, 91);
            this.bCount2Celsius.TabIndex = 34;
            this.bCount2Celsius.Text = "Count To Celsius";
            this.bCount2Celsius.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.bCount2Celsius.UseVisualStyleBackColor = true;
            this.bCount2Celsius.Click += new System.EventHandler(this.bCount2Celsius_Click);
            // 
            // tbCelsius
            // 
            this.tbCelsius.Location = new System.Drawing.Point(290, 135);
            this.tbCelsius.Name = "tbCelsius";
            this.tbCelsius.Size = new System.Drawing.Size(115, 20);
            this.tbCelsius.TabIndex = 33;
            this.tbCelsius.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbCount
            // 
            this.tbCount.Location = new System.Drawing.Point(291, 13);
            this.tbCount.Name = "tbCount";
            this.tbCount.Size = new System.Drawing.Size(114, 20);
            this.tbCount.TabIndex = 32;
            this.tbCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbCalibrationRc3
            // 
            this.tbCalibrationRc3.Location = new System.Drawing.Point(194, 136);
            this.tbCalibrationRc3.Name = "tbCalibrationRc3";
            this.tbCalibrationRc3.ReadOnly = true;
            this.tbCalibrationRc3.Size = new System.Drawing.Size(80, 20);
            this.tbCalibrationRc3.TabIndex = 31;
            this.tbCalibrationRc3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbCalibrationRc2
            // 
            this.tbCalibrationRc2.Location = new System.Drawing.Point(193, 109);
            this.tbCalibrationRc2.Name = "tbCalibrationRc2";
            this.tbCalibrationRc2.ReadOnly = true;
            this.tbCalibrationRc2.Size = new System.Drawing.Size(80, 20);
            this.tbCalibrationRc2.TabIndex = 30;
            this.tbCalibrationRc2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbCalibrationRc1
            // 
            this.tbCalibrationRc1.Location = new System.Drawing.Point(194, 83);
            this.tbCalibrationRc1.Name = "tbCalibrationRc1";
            this.tbCalibrationRc1.ReadOnly = true;
            this.tbCalibrationRc1.Size = new System.Drawing.Size(80, 20);
            this.tbCalibrationRc1.TabIndex = 29;
            this.tbCalibrationRc1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbCalibrationRc0
            // 
            this.tbCalibrationRc0.Location = new System.Drawing.Point(194, 53);
            this.tbCalibrationRc0.Name = "tbCalibrationRc0";
            this.tbCalibrationRc0.ReadOnly = true;
            this.tbCalibrationRc0.Size = new System.Drawing.Size(80, 20);
            this.tbCalibrationRc0.TabIndex = 28;
            this.tbCalibrationRc0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lCalibrationRC3
            // 
            this.lCalibrationRC3.AutoSize = true;
            this.lCalibrationRC3.Location = new System.Drawing.Point(155, 138);
            this.lCalibrationRC3.Name = "lCalibrationRC3";
            this.lCalibrationRC3.Size = new System.Drawing.Size(30, 13);
            this.lCalibrationRC3.TabIndex = 27;
            this.lCalibrationRC3.Text = "Rc 3";
            // 
            // lCalibrationRC2
            // 
            this.lCalibrationRC2.AutoSize = true;
            this.lCalibrationRC2.Location = new System.Drawing.Point(155, 112);
            this.lCalibrationRC2.Name = "lCalibrationRC2";
            this.lCalibrationRC2.Size = new System.Drawing.Size(30, 13);
            this.lCalibrationRC2.TabIndex = 26;
            this.lCalibrationRC2.Text = "Rc 2";
            // 
            // lCalibrationRC1
            // 
            this.lCalibrationRC1.AutoSize = true;
            this.lCalibrationRC1.Location = new System.Drawing.Point(155, 86);
            this.lCalibrationRC1.Name = "lCalibrationRC1";
            this.lCalibrationRC1.Size = new System.Drawing.Size(30, 13);
            this.lCalibrationRC1.TabIndex = 25;
            this.lCalibrationRC1.Text = "Rc 1";
            // 
            // lCalibrationRC0
            // 
            this.lCalibrationRC0.AutoSize = true;
            this.lCalibrationRC0.Location = new System.Drawing.Point(155, 56);
            this.lCalibrationRC0.Name = "lCalibrationRC0";
            this.lCalibrationRC0.Size = new System.Drawing.Size(30, 13);
            this.lCalibrationRC0.TabIndex = 24;
            this.lCalibrationRC0.Text = "Rc 0";
            // 
            // bCalibration2Clipboard
            // 
            this.bCalibration2Clipboard.Location = new System.Drawing.Point(9, 214);
            this.bCalibration2Clipboard.Name = "bCalibration2Clipboard";
            this.bCalibration2Clipboard.Size = new System.Drawing.Size(265, 23);
            this.bCalibration2Clipboard.TabIndex = 23;
            this.bCalibration2Clipboard.Text = "To Clipboard";
            this.bCalibration2Clipboard.UseVisualStyleBackColor = true;
            this.bCalibration2Clipboard.Click += new System.EventHandler(this.bCalibration2Clipboard_Click);
            // 
            // tbCalibrationNtcD
            // 
            this.tbCalibrationNtcD.Location = new System.Drawing.Point(47, 135);
            this.tbCalibrationNtcD.Name = "tbCalibrationNtcD";
            this.tbCalibrationNtcD.ReadOnly = true;
            this.tbCalibrationNtcD.Size = new System.Drawing.Size(80, 20);
            this.tbCalibrationNtcD.TabIndex = 22;
            this.tbCalibrationNtcD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lCalibrationNtcD
            // 
            this.lCalibrationNtcD.AutoSize = true;
            this.lCalibrationNtcD.Location = new System.Drawing.Point(7, 139);
            this.lCalibrationNtcD.Name = "lCalibrationNtcD";
            this.lCalibrationNtcD.Size = new System.Drawing.Size(35, 13);
            this.lCalibrationNtcD.TabIndex = 21;
            this.lCalibrationNtcD.Text = "Ntc D";
            // 
            // tbCalibrationNtcC
            // 
            this.tbCalibrationNtcC.Location = new System.Drawing.Point(47, 109);
            this.tbCalibrationNtcC.Name = "tbCalibrationNtcC";
            this.tbCalibrationNtcC.ReadOnly = true;
            this.tbCalibrationNtcC.Size = new System.Drawing.Size(80, 20);
            this.tbCalibrationNtcC.TabIndex = 20;
            this.tbCalibrationNtcC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lCalibrationNtcC
            // 
            this.lCalibrationNtcC.AutoSize = true;
            this.lCalibrationNtcC.Location = new System.Drawing.Point(7, 113);
            this.lCalibrationNtcC.Name = "lCalibrationNtcC";
            this.lCalibrationNtcC.Size = new System.Drawing.Size(34, 13);
            this.lCalibrationNtcC.TabIndex = 19;
            this.lCalibrationNtcC.Text = "Ntc C";
            // 
            // tbCalibrationNtcB
            // 
            this.tbCalibrationNtcB.Location = new System.Drawing.Point(47, 80);
            this.tbCalibrationNtcB.Name = "tbCalibrationNtcB";
            this.tbCalibrationNtcB.ReadOnly = true;
            this.tbCalibrationNtcB.Size = new System.Drawing.Size(80, 20);
            this.tbCalibrationNtcB.TabIndex = 18;
            this.tbCalibrationNtcB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lCalibrationNtcB
            // 
            this.lCalibrationNtcB.AutoSize = true;
            this.lCalibrationNtcB.Location = new System.Drawing.Point(7, 87);
            this.lCalibrationNtcB.Name = "lCalibrationNtcB";
            this.lCalibrationNtcB.Size = new System.Drawing.Size(34, 13);
            this.lCalibrationNtcB.TabIndex = 17;
            this.lCalibrationNtcB.Text = "Ntc B";
            // 
            // tbCalibrationNtcA
            // 
            this.tbCalibrationNtcA.Location = new System.Drawing.Point(47, 54);
            this.tbCalibrationNtcA.Name = "tbCalibrationNtcA";
            this.tbCalibrationNtcA.ReadOnly = true;
            this.tbCalibrationNtcA.Size = new System.Drawing.Size(80, 20);
            this.tbCalibrationNtcA.TabIndex = 16;
            this.tbCalibrationNtcA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lCalibrationNtcA
            // 
            this.lCalibrationNtcA.AutoSize = true;
            this.lCalibrationNtcA.Location = new System.Drawing.Point(8, 60);
            this.lCalibrationNtcA.Name = "lCalibrationNtcA";
            this.lCalibrationNtcA.Size = new System.Drawing.Size(34, 13);
            this.lCalibrationNtcA.TabIndex = 15;
            this.lCalibrationNtcA.Text = "Ntc A";
            // 
            // tbCalibrationComparisonResistor
            // 
            this.tbCalibrationComparisonResistor.Location = new System.Drawing.Point(194, 28);
            this.tbCalibrationComparisonResistor.Name = "tbCalibrationComparisonResistor";
            this.tbCalibrationComparisonResistor.ReadOnly = true;
            this.tbCalibrationComparisonResistor.Size = new System.Drawing.Size(80, 20);
            this.tbCalibrationComparisonResistor.TabIndex = 14;
            this.tbCalibrationComparisonResistor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lCalibrationComparisonResistor
            // 
            this.lCalibrationComparisonResistor.AutoSize = true;
            this.lCalibrationComparisonResistor.Location = new System.Drawing.Point(155, 31);
            this.lCalibrationComparisonResistor.Name = "lCalibrationComparisonResistor";
            this.lCalibrationComparisonResistor.Size = new System.Drawing.Size(22, 13);
            this.lCalibrationComparisonResistor.TabIndex = 13;
            this.lCalibrationComparisonResistor.Text = "CR";
            // 
            // tbCalibrationParallelResistor
            // 
            this.tbCalibrationParallelResistor.Location = new System.Drawing.Point(47, 28);
            this.tbCalibrationParallelResistor.Name = "tbCalibrationParallelResistor";
            this.tbCalibrationParallelResistor.ReadOnly = true;
            this.tbCalibrationParallelResistor.Size = new System.Drawing.Size(80, 20);
            this.tbCalibrationParallelResistor.TabIndex = 12;
            this.tbCalibrationParallelResistor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lCalibrationParallelResistor
            // 
            this.lCalibrationParallelResistor.AutoSize = true;
            this.lCalibrationParallelResistor.Location = new System.Drawing.Point(7, 31);
            this.lCalibrationParallelResistor.Name = "lCalibrationParallelResistor";
            this.lCalibrationParallelResistor.Size = new System.Drawing.Size(22, 13);
            this.lCalibrationParallelResistor.TabIndex = 0;
            this.lCalibrationParallelResistor.Text = "PR";
            // 
            // gbClock
            // 
            this.gbClock.Controls.Add(this.lClockDivHS);
            this.gbClock.Controls.Add(this.lClockDivHM);
            this.gbClock.Controls.Add(this.lClockSecond);
            this.gbClock.Controls.Add(this.lClockMinute);
            this.gbClock.Controls.Add(this.lClockHour);
            this.gbClock.Location = new System.Drawing.Point(3, 415);
            this.gbClock.Name = "gbClock";
            this.gbClock.Size = new System.Drawing.Size(282, 55);
            this.gbClock.TabIndex = 3;
            this.gbClock.TabStop = false;
            this.gbClock.Text = "Clock";
            // 
            // lClockDivHS
            // 
            this.lClockDivHS.BackColor = System.Drawing.SystemColors.Control;
            this.lClockDivHS.Font = new System.Drawing.Font("Courier New", 20.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lClockDivHS.ForeColor = System.Drawing.Color.Black;
            this.lClockDivHS.Location = new System.Drawing.Point(156, 16);
            this.lClockDivHS.Name = "lClockDivHS";
            this.lClockDivHS.Size = new System.Drawing.Size(28, 30);
            this.lClockDivHS.TabIndex = 4;
            this.lClockDivHS.Text = ":";
            // 
            // lClockDivHM
            // 
            this.lClockDivHM.BackColor = System.Drawing.SystemColors.Control;
            this.lClockDivHM.Font = new System.Drawing.Font("Courier New", 20.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lClockDivHM.ForeColor = System.Drawing.Color.Black;
            this.lClockDivHM.Location = new System.Drawing.Point(81, 16);
            this.lClockDivHM.Name = "lClockDivHM";
            this.lClockDivHM.Size = new System.Drawing.Size(28, 30);
            this.lClockDivHM.TabIndex = 3;
            this.lClockDivHM.Text = ":";
            // 
            // lClockSecond
            // 
            this.lClockSecond.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lClockSecond.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lClockSecond.ForeColor = System.Drawing.Color.White;
            this.lClockSecond.Location = new System.Drawing.Point(184, 16);
            this.lClockSecond.Name = "lClockSecond";
            this.lClockSecond.Size = new System.Drawing.Size(51, 30);
            this.lClockSecond.TabIndex = 2;
            this.lClockSecond.Text = "00";
            this.lClockSecond.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lClockMinute
            // 
            this.lClockMinute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lClockMinute.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lClockMinute.ForeColor = System.Drawing.Color.White;
            this.lClockMinute.Location = new System.Drawing.Point(109, 16);
            this.lClockMinute.Name = "lClockMinute";
            this.lClockMinute.Size = new System.Drawing.Size(51, 30);
            this.lClockMinute.TabIndex = 1;
            this.lClockMinute.Text = "00";
            this.lClockMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lClockHour
            // 
            this.lClockHour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lClockHour.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lClockHour.ForeColor = System.Drawing.Color.White;
            this.lClockHour.Location = new System.Drawing.Point(34, 16);
            this.lClockHour.Name = "lClockHour";
            this.lClockHour.Size = new System.Drawing.Size(51, 30);
            this.lClockHour.TabIndex = 0;
            this.lClockHour.Text = "00";
            this.lClockHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tClock
            // 
            this.tClock.Interval = 1000;
            this.tClock.Tick += new System.EventHandler(this.tClock_Tick);
            // 
            // gbThermoCouple
            // 
            this.gbThermoCouple.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbThermoCouple.Controls.Add(this.dgvTCTable);
            this.gbThermoCouple.Controls.Add(this.bTCReadTable);
            this.gbThermoCouple.Controls.Add(this.bTCWriteTable);
            this.gbThermoCouple.Controls.Add(this.tbTCScale);
            this.gbThermoCouple.Controls.Add(this.lTCScale);
            this.gbThermoCouple.Controls.Add(this.tbTCNumPoints);
            this.gbThermoCouple.Controls.Add(this.lTCNumPoints);
            this.gbThermoCouple.Controls.Add(this.tbTCStep);
            this.gbThermoCouple.Controls.Add(this.lTCStep);
            this.gbThermoCouple.Controls.Add(this.tbTCStart);
            this.gbThermoCouple.Controls.Add(this.lTCStart);
            this.gbThermoCouple.Controls.Add(this.cbTCModel);
            this.gbThermoCouple.Controls.Add(this.lTCModel);
            this.gbThermoCouple.Location = new System.Drawing.Point(291, 257);
            this.gbThermoCouple.Name = "gbThermoCouple";
            this.gbThermoCouple.Size = new System.Drawing.Size(376, 213);
            this.gbThermoCouple.TabIndex = 4;
            this.gbThermoCouple.TabStop = false;
            this.gbThermoCouple.Text = "Thermo couple";
            // 
            // dgvTCTable
            // 
            this.dgvTCTable.AllowUserToAddRows = false;
            this.dgvTCTable.AllowUserToDeleteRows = false;
            this.dgvTCTable.AllowUserToResizeRows = false;
            this.dgvTCTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTCTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTCTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Values});
            this.dgvTCTable.Location = new System.Drawing.Point(231, 19);
            this.dgvTCTable.Name = "dgvTCTable";
            this.dgvTCTable.RowHeadersVisible = false;
            this.dgvTCTable.Size = new System.Drawing.Size(133, 187);
            this.dgvTCTable.TabIndex = 15;
            this.dgvTCTable.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvTCTable_CellValidating);
            // 
            // Values
            // 
            this.Values.HeaderText = "Values";
            this.Values.Name = "Values";
            // 
            // bTCReadTable
            // 
            this.bTCReadTable.Location = new System.Drawing.Point(114, 43);
            this.bTCReadTable.Name = "bTCReadTable";
            this.bTCReadTable.Size = new System.Drawing.Size(75, 23);
            this.bTCReadTable.TabIndex = 13;
            this.bTCReadTable.Text = "Read table";
            this.bTCReadTable.UseVisualStyleBackColor = true;
            this.bTCReadTable.Click += new System.EventHandler(this.bTCReadTable_Click);
            // 
            // bTCWriteTable
            // 
            this.bTCWriteTable.Location = new System.Drawing.Point(114, 72);
            this.bTCWriteTable.Name = "bTCWriteTable";
            this.bTCWriteTable.Size = new System.Drawing.Size(75, 23);
            this.bTCWriteTable.TabIndex = 12;
            this.bTCWriteTable.Text = "Write table";
            this.bTCWriteTable.UseVisualStyleBackColor = true;
            this.bTCWriteTable.Click += new System.EventHandler(this.bTCWriteTable_Click);
            // 
            // tbTCScale
            // 
            this.tbTCScale.Location = new System.Drawing.Point(51, 123);
            this.tbTCScale.Name = "tbTCScale";
            this.tbTCScale.Size = new System.Drawing.Size(57, 20);
            this.tbTCScale.TabIndex = 11;
            // 
            // lTCScale
            // 
            this.lTCScale.AutoSize = true;
            this.lTCScale.Location = new System.Drawing.Point(9, 126);
            this.lTCScale.Name = "lTCScale";
            this.lTCScale.Size = new System.Drawing.Size(34, 13);
            this.lTCScale.TabIndex = 10;
            this.lTCScale.Text = "Scale";
            // 
            // tbTCNumPoints
            // 
            this.tbTCNumPoints.Location = new System.Drawing.Point(51, 97);
            this.tbTCNumPoints.Name = "tbTCNumPoints";
            this.tbTCNumPoints.Size = new System.Drawing.Size(57, 20);
            this.tbTCNumPoints.TabIndex = 9;
            // 
            // lTCNumPoints
            // 
            this.lTCNumPoints.AutoSize = true;
            this.lTCNumPoints.Location = new System.Drawing.Point(9, 100);
            this.lTCNumPoints.Name = "lTCNumPoints";
            this.lTCNumPoints.Size = new System.Drawing.Size(29, 13);
            this.lTCNumPoints.TabIndex = 8;
            this.lTCNumPoints.Text = "Num";
            // 
            // tbTCStep
            // 
            this.tbTCStep.Location = new System.Drawing.Point(51, 71);
            this.tbTCStep.Name = "tbTCStep";
            this.tbTCStep.Size = new System.Drawing.Size(57, 20);
            this.tbTCStep.TabIndex = 7;
            // 
            // lTCStep
            // 
            this.lTCStep.AutoSize = true;
            this.lTCStep.Location = new System.Drawing.Point(9, 74);
            this.lTCStep.Name = "lTCStep";
            this.lTCStep.Size = new System.Drawing.Size(29, 13);
            this.lTCStep.TabIndex = 6;
            this.lTCStep.Text = "Step";
            // 
            // tbTCStart
            // 
            this.tbTCStart.Location = new System.Drawing.Point(51, 45);
            this.tbTCStart.Name = "tbTCStart";
            this.tbTCStart.Size = new System.Drawing.Size(57, 20);
            this.tbTCStart.TabIndex = 5;
            // 
            // lTCStart
            // 
            this.lTCStart.AutoSize = true;
            this.lTCStart.Location = new System.Drawing.Point(9, 48);
            this.lTCStart.Name = "lTCStart";
            this.lTCStart.Size = new System.Drawing.Size(29, 13);
            this.lTCStart.TabIndex = 4;
            this.lTCStart.Text = "Start";
            // 
            // cbTCModel
            // 
            this.cbTCModel.FormattingEnabled = true;
            this.cbTCModel.Items.AddRange(new object[] {
            "K",
            "T"});
            this.cbTCModel.Location = new System.Drawing.Point(51, 19);
            this.cbTCModel.Name = "cbTCModel";
            this.cbTCModel.Size = new System.Drawing.Size(138, 21);
            this.cbTCModel.TabIndex = 3;
            // 
            // lTCModel
            // 
            this.lTCModel.AutoSize = true;
            this.lTCModel.Location = new System.Drawing.Point(9, 22);
            this.lTCModel.Name = "lTCModel";
            this.lTCModel.Size = new System.Drawing.Size(36, 13);
            this.lTCModel.TabIndex = 2;
            this.lTCModel.Text = "Model";
            // 
            // gbMission
            // 
            this.gbMission.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMission.Controls.Add(this.cMissionRawData);
            this.gbMission.Controls.Add(this.cMissionStartBelow);
            this.gbMission.Controls.Add(this.cMissionStartAbove);
            this.gbMission.Controls.Add(this.cMissionRadio);
            this.gbMission.Controls.Add(this.cMissionManualStart);
            this.gbMission.Controls.Add(this.cMissionMemFull);
            this.gbMission.Controls.Add(this.cMissionStopped);
            this.gbMission.Controls.Add(this.cMissionStarted);
            this.gbMission.Controls.Add(this.tbMissionCheckTrigger);
            this.gbMission.Controls.Add(this.lMissionCheckTrigger);
            this.gbMission.Controls.Add(this.tbMissionCheckPeriod);
            this.gbMission.Controls.Add(this.lMissionCheckPeriod);
            this.gbMission.Controls.Add(this.tbMissionAverages);
            this.gbMission.Controls.Add(this.lMissionAverages);
            this.gbMission.Controls.Add(this.tbMissionNext);
            this.gbMission.Controls.Add(this.lMissionNext);
            this.gbMission.Controls.Add(this.tbMissionPeriod);
            this.gbMission.Controls.Add(this.lMissionPeriod);
            this.gbMission.Controls.Add(this.tbMissionStartSeconds);
            this.gbMission.Controls.Add(this.tbMissionStartDateTime);
            this.gbMission.Controls.Add(this.lMissionStart);
            this.gbMission.Controls.Add(this.tbMissionEpoch);
            this.gbMission.Controls.Add(this.lMissionEpoch);
            this.gbMission.Location = new System.Drawing.Point(673, 257);
            this.gbMission.Name = "gbMission";
            this.gbMission.Size = new System.Drawing.Size(376, 213);
            this.gbMission.TabIndex = 5;
            this.gbMission.TabStop = false;
            this.gbMission.Text = "Mission";
            // 
            // cMissionRawData
            // 
            this.cMissionRawData.AutoSize = true;
            this.cMissionRawData.Enabled = false;
            this.cMissionRawData.Location = new System.Drawing.Point(243, 166);
            this.cMissionRawData.Name = "cMissionRawData";
            this.cMissionRawData.Size = new System.Drawing.Size(72, 17);
            this.cMissionRawData.TabIndex = 22;
            this.cMissionRawData.Text = "Raw data";
            this.cMissionRawData.UseVisualStyleBackColor = true;
            // 
            // cMissionStartBelow
            // 
            this.cMissionStartBelow.AutoSize = true;
            this.cMissionStartBelow.Enabled = false;
            this.cMissionStartBelow.Location = new System.Drawing.Point(158, 166);
            this.cMissionStartBelow.Name = "cMissionStartBelow";
            this.cMissionStartBelow.Size = new System.Drawing.Size(79, 17);
            this.cMissionStartBelow.TabIndex = 21;
            this.cMissionStartBelow.Text = "Start below";
            this.cMissionStartBelow.UseVisualStyleBackColor = true;
            // 
            // cMissionStartAbove
            // 
            this.cMissionStartAbove.AutoSize = true;
            this.cMissionStartAbove.Enabled = false;
            this.cMissionStartAbove.Location = new System.Drawing.Point(75, 166);
            this.cMissionStartAbove.Name = "cMissionStartAbove";
            this.cMissionStartAbove.Size = new System.Drawing.Size(81, 17);
            this.cMissionStartAbove.TabIndex = 20;
            this.cMissionStartAbove.Text = "Start above";
            this.cMissionStartAbove.UseVisualStyleBackColor = true;
            // 
            // cMissionRadio
            // 
            this.cMissionRadio.AutoSize = true;
            this.cMissionRadio.Enabled = false;
            this.cMissionRadio.Location = new System.Drawing.Point(9, 167);
            this.cMissionRadio.Name = "cMissionRadio";
            this.cMissionRadio.Size = new System.Drawing.Size(54, 17);
            this.cMissionRadio.TabIndex = 19;
            this.cMissionRadio.Text = "Radio";
            this.cMissionRadio.UseVisualStyleBackColor = true;
            // 
            // cMissionManualStart
            // 
            this.cMissionManualStart.AutoSize = true;
            this.cMissionManualStart.Enabled = false;
            this.cMissionManualStart.Location = new System.Drawing.Point(243, 149);
            this.cMissionManualStart.Name = "cMissionManualStart";
            this.cMissionManualStart.Size = new System.Drawing.Size(86, 17);
            this.cMissionManualStart.TabIndex = 18;
            this.cMissionManualStart.Text = "Manual Start";
            this.cMissionManualStart.UseVisualStyleBackColor = true;
            // 
            // cMissionMemFull
            // 
            this.cMissionMemFull.AutoSize = true;
            this.cMissionMemFull.Enabled = false;
            this.cMissionMemFull.Location = new System.Drawing.Point(158, 149);
            this.cMissionMemFull.Name = "cMissionMemFull";
            this.cMissionMemFull.Size = new System.Drawing.Size(65, 17);
            this.cMissionMemFull.TabIndex = 17;
            this.cMissionMemFull.Text = "Mem full";
            this.cMissionMemFull.UseVisualStyleBackColor = true;
            // 
            // cMissionStopped
            // 
            this.cMissionStopped.AutoSize = true;
            this.cMissionStopped.Enabled = false;
            this.cMissionStopped.Location = new System.Drawing.Point(75, 149);
            this.cMissionStopped.Name = "cMissionStopped";
            this.cMissionStopped.Size = new System.Drawing.Size(66, 17);
            this.cMissionStopped.TabIndex = 16;
            this.cMissionStopped.Text = "Stopped";
            this.cMissionStopped.UseVisualStyleBackColor = true;
            // 
            // cMissionStarted
            // 
            this.cMissionStarted.AutoSize = true;
            this.cMissionStarted.Enabled = false;
            this.cMissionStarted.Location = new System.Drawing.Point(9, 149);
            this.cMissionStarted.Name = "cMissionStarted";
            this.cMissionStarted.Size = new System.Drawing.Size(60, 17);
            this.cMissionStarted.TabIndex = 15;
            this.cMissionStarted.Text = "Started";
            this.cMissionStarted.UseVisualStyleBackColor = true;
            // 
            // tbMissionCheckTrigger
            // 
            this.tbMissionCheckTrigger.Location = new System.Drawing.Point(231, 123);
            this.tbMissionCheckTrigger.Name = "tbMissionCheckTrigger";
            this.tbMissionCheckTrigger.ReadOnly = true;
            this.tbMissionCheckTrigger.Size = new System.Drawing.Size(67, 20);
            this.tbMissionCheckTrigger.TabIndex = 14;
            // 
            // lMissionCheckTrigger
            // 
            this.lMissionCheckTrigger.AutoSize = true;
            this.lMissionCheckTrigger.Location = new System.Drawing.Point(155, 126);
            this.lMissionCheckTrigger.Name = "lMissionCheckTrigger";
            this.lMissionCheckTrigger.Size = new System.Drawing.Size(70, 13);
            this.lMissionCheckTrigger.TabIndex = 13;
            this.lMissionCheckTrigger.Text = "Check trigger";
            // 
            // tbMissionCheckPeriod
            // 
            this.tbMissionCheckPeriod.Location = new System.Drawing.Point(82, 123);
            this.tbMissionCheckPeriod.Name = "tbMissionCheckPeriod";
            this.tbMissionCheckPeriod.ReadOnly = true;
            this.tbMissionCheckPeriod.Size = new System.Drawing.Size(67, 20);
            this.tbMissionCheckPeriod.TabIndex = 12;
            // 
            // lMissionCheckPeriod
            // 
            this.lMissionCheckPeriod.AutoSize = true;
            this.lMissionCheckPeriod.Location = new System.Drawing.Point(6, 126);
            this.lMissionCheckPeriod.Name = "lMissionCheckPeriod";
            this.lMissionCheckPeriod.Size = new System.Drawing.Size(70, 13);
            this.lMissionCheckPeriod.TabIndex = 11;
            this.lMissionCheckPeriod.Text = "Check period";
            // 
            // tbMissionAverages
            // 
            this.tbMissionAverages.Location = new System.Drawing.Point(231, 71);
            this.tbMissionAverages.Name = "tbMissionAverages";
            this.tbMissionAverages.ReadOnly = true;
            this.tbMissionAverages.Size = new System.Drawing.Size(67, 20);
            this.tbMissionAverages.TabIndex = 10;
            // 
            // lMissionAverages
            // 
            this.lMissionAverages.AutoSize = true;
            this.lMissionAverages.Location = new System.Drawing.Point(173, 74);
            this.lMissionAverages.Name = "lMissionAverages";
            this.lMissionAverages.Size = new System.Drawing.Size(52, 13);
            this.lMissionAverages.TabIndex = 9;
            this.lMissionAverages.Text = "Averages";
            // 
            // tbMissionNext
            // 
            this.tbMissionNext.Location = new System.Drawing.Point(51, 97);
            this.tbMissionNext.Name = "tbMissionNext";
            this.tbMissionNext.ReadOnly = true;
            this.tbMissionNext.Size = new System.Drawing.Size(197, 20);
            this.tbMissionNext.TabIndex = 8;
            this.tbMissionNext.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lMissionNext
            // 
            this.lMissionNext.AutoSize = true;
            this.lMissionNext.Location = new System.Drawing.Point(6, 100);
            this.lMissionNext.Name = "lMissionNext";
            this.lMissionNext.Size = new System.Drawing.Size(29, 13);
            this.lMissionNext.TabIndex = 7;
            this.lMissionNext.Text = "Next";
            // 
            // tbMissionPeriod
            // 
            this.tbMissionPeriod.Location = new System.Drawing.Point(51, 71);
            this.tbMissionPeriod.Name = "tbMissionPeriod";
            this.tbMissionPeriod.ReadOnly = true;
            this.tbMissionPeriod.Size = new System.Drawing.Size(100, 20);
            this.tbMissionPeriod.TabIndex = 6;
            // 
            // lMissionPeriod
            // 
            this.lMissionPeriod.AutoSize = true;
            this.lMissionPeriod.Location = new System.Drawing.Point(6, 74);
            this.lMissionPeriod.Name = "lMissionPeriod";
            this.lMissionPeriod.Size = new System.Drawing.Size(37, 13);
            this.lMissionPeriod.TabIndex = 5;
            this.lMissionPeriod.Text = "Period";
            // 
            // tbMissionStartSeconds
            // 
            this.tbMissionStartSeconds.Location = new System.Drawing.Point(254, 45);
            this.tbMissionStartSeconds.Name = "tbMissionStartSeconds";
            this.tbMissionStartSeconds.ReadOnly = true;
            this.tbMissionStartSeconds.Size = new System.Drawing.Size(82, 20);
            this.tbMissionStartSeconds.TabIndex = 4;
            this.tbMissionStartSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMissionStartDateTime
            // 
            this.tbMissionStartDateTime.Location = new System.Drawing.Point(51, 45);
            this.tbMissionStartDateTime.Name = "tbMissionStartDateTime";
            this.tbMissionStartDateTime.ReadOnly = true;
            this.tbMissionStartDateTime.Size = new System.Drawing.Size(197, 20);
            this.tbMissionStartDateTime.TabIndex = 3;
            this.tbMissionStartDateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lMissionStart
            // 
            this.lMissionStart.AutoSize = true;
            this.lMissionStart.Location = new System.Drawing.Point(6, 48);
            this.lMissionStart.Name = "lMissionStart";
            this.lMissionStart.Size = new System.Drawing.Size(29, 13);
            this.lMissionStart.TabIndex = 2;
            this.lMissionStart.Text = "Start";
            // 
            // tbMissionEpoch
            // 
            this.tbMissionEpoch.Location = new System.Drawing.Point(51, 19);
            this.tbMissionEpoch.Name = "tbMissionEpoch";
            this.tbMissionEpoch.ReadOnly = true;
            this.tbMissionEpoch.Size = new System.Drawing.Size(197, 20);
            this.tbMissionEpoch.TabIndex = 1;
            this.tbMissionEpoch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lMissionEpoch
            // 
            this.lMissionEpoch.AutoSize = true;
            this.lMissionEpoch.Location = new System.Drawing.Point(6, 22);
            this.lMissionEpoch.Name = "lMissionEpoch";
            this.lMissionEpoch.Size = new System.Drawing.Size(38, 13);
            this.lMissionEpoch.TabIndex = 0;
            this.lMissionEpoch.Text = "Epoch";
            // 
            // gbMemory
            // 
            this.gbMemory.Controls.Add(this.pbMemory);
            this.gbMemory.Controls.Add(this.tbMemoryRemainingAcqLength);
            this.gbMemory.Controls.Add(this.tbMemoryTotalAcqLength);
            this.gbMemory.Controls.Add(this.tbMemoryMaxAcqLength);
            this.gbMemory.Controls.Add(this.tbMemoryRemainingAcq);
            this.gbMemory.Controls.Add(this.lMemoryRemainingAcq);
            this.gbMemory.Controls.Add(this.tbMemoryMaxAcq);
            this.gbMemory.Controls.Add(this.lMemoryMaxAcq);
            this.gbMemory.Controls.Add(this.tbMemoryTotalAcq);
            this.gbMemory.Controls.Add(this.lMemoryTotalAcq);
            this.gbMemory.Location = new System.Drawing.Point(3, 257);
            this.gbMemory.Name = "gbMemory";
            this.gbMemory.Size = new System.Drawing.Size(282, 152);
            this.gbMemory.TabIndex = 6;
            this.gbMemory.TabStop = false;
            this.gbMemory.Text = "Memory";
            // 
            // pbMemory
            // 
            this.pbMemory.Location = new System.Drawing.Point(16, 101);
            this.pbMemory.Name = "pbMemory";
            this.pbMemory.Size = new System.Drawing.Size(260, 38);
            this.pbMemory.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbMemory.TabIndex = 16;
            // 
            // tbMemoryRemainingAcqLength
            // 
            this.tbMemoryRemainingAcqLength.Location = new System.Drawing.Point(136, 74);
            this.tbMemoryRemainingAcqLength.Name = "tbMemoryRemainingAcqLength";
            this.tbMemoryRemainingAcqLength.ReadOnly = true;
            this.tbMemoryRemainingAcqLength.Size = new System.Drawing.Size(136, 20);
            this.tbMemoryRemainingAcqLength.TabIndex = 8;
            this.tbMemoryRemainingAcqLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMemoryTotalAcqLength
            // 
            this.tbMemoryTotalAcqLength.Location = new System.Drawing.Point(136, 45);
            this.tbMemoryTotalAcqLength.Name = "tbMemoryTotalAcqLength";
            this.tbMemoryTotalAcqLength.ReadOnly = true;
            this.tbMemoryTotalAcqLength.Size = new System.Drawing.Size(136, 20);
            this.tbMemoryTotalAcqLength.TabIndex = 7;
            this.tbMemoryTotalAcqLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMemoryMaxAcqLength
            // 
            this.tbMemoryMaxAcqLength.Location = new System.Drawing.Point(136, 19);
            this.tbMemoryMaxAcqLength.Name = "tbMemoryMaxAcqLength";
            this.tbMemoryMaxAcqLength.ReadOnly = true;
            this.tbMemoryMaxAcqLength.Size = new System.Drawing.Size(136, 20);
            this.tbMemoryMaxAcqLength.TabIndex = 6;
            this.tbMemoryMaxAcqLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMemoryRemainingAcq
            // 
            this.tbMemoryRemainingAcq.Location = new System.Drawing.Point(69, 75);
            this.tbMemoryRemainingAcq.Name = "tbMemoryRemainingAcq";
            this.tbMemoryRemainingAcq.ReadOnly = true;
            this.tbMemoryRemainingAcq.Size = new System.Drawing.Size(61, 20);
            this.tbMemoryRemainingAcq.TabIndex = 5;
            this.tbMemoryRemainingAcq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lMemoryRemainingAcq
            // 
            this.lMemoryRemainingAcq.AutoSize = true;
            this.lMemoryRemainingAcq.Location = new System.Drawing.Point(13, 78);
            this.lMemoryRemainingAcq.Name = "lMemoryRemainingAcq";
            this.lMemoryRemainingAcq.Size = new System.Drawing.Size(37, 13);
            this.lMemoryRemainingAcq.TabIndex = 4;
            this.lMemoryRemainingAcq.Text = "To Do";
            // 
            // tbMemoryMaxAcq
            // 
            this.tbMemoryMaxAcq.Location = new System.Drawing.Point(69, 19);
            this.tbMemoryMaxAcq.Name = "tbMemoryMaxAcq";
            this.tbMemoryMaxAcq.ReadOnly = true;
            this.tbMemoryMaxAcq.Size = new System.Drawing.Size(61, 20);
            this.tbMemoryMaxAcq.TabIndex = 3;
            this.tbMemoryMaxAcq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lMemoryMaxAcq
            // 
            this.lMemoryMaxAcq.AutoSize = true;
            this.lMemoryMaxAcq.Location = new System.Drawing.Point(13, 22);
            this.lMemoryMaxAcq.Name = "lMemoryMaxAcq";
            this.lMemoryMaxAcq.Size = new System.Drawing.Size(46, 13);
            this.lMemoryMaxAcq.TabIndex = 2;
            this.lMemoryMaxAcq.Text = "MaxAcq";
            // 
            // tbMemoryTotalAcq
            // 
            this.tbMemoryTotalAcq.Location = new System.Drawing.Point(69, 45);
            this.tbMemoryTotalAcq.Name = "tbMemoryTotalAcq";
            this.tbMemoryTotalAcq.ReadOnly = true;
            this.tbMemoryTotalAcq.Size = new System.Drawing.Size(61, 20);
            this.tbMemoryTotalAcq.TabIndex = 1;
            this.tbMemoryTotalAcq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lMemoryTotalAcq
            // 
            this.lMemoryTotalAcq.AutoSize = true;
            this.lMemoryTotalAcq.Location = new System.Drawing.Point(13, 52);
            this.lMemoryTotalAcq.Name = "lMemoryTotalAcq";
            this.lMemoryTotalAcq.Size = new System.Drawing.Size(33, 13);
            this.lMemoryTotalAcq.TabIndex = 0;
            this.lMemoryTotalAcq.Text = "Done";
            // 
            // bSaveSE2
            // 
            this.bSaveSE2.Location = new System.Drawing.Point(290, 214);
            this.bSaveSE2.Name = "bSaveSE2";
            this.bSaveSE2.Size = new System.Drawing.Size(114, 23);
            this.bSaveSE2.TabIndex = 44;
            this.bSaveSE2.Text = "Save SE2";
            this.bSaveSE2.UseVisualStyleBackColor = true;
            this.bSaveSE2.Click += new System.EventHandler(this.bSaveSE2_Click);
            // 
            // fDiagnostic
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1054, 481);
            this.Controls.Add(this.gbMemory);
            this.Controls.Add(this.gbMission);
            this.Controls.Add(this.gbThermoCouple);
            this.Controls.Add(this.gbClock);
            this.Controls.Add(this.gbCalibration);
            this.Controls.Add(this.gbInfo);
            this.Controls.Add(this.gbBounds);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1034, 490);
            this.Name = "fDiagnostic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Contoso Diagnostic Data";
            this.Shown += new System.EventHandler(this.fDiagnostic_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.fDiagnostic_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.fDiagnostic_DragEnter);
            this.gbBounds.ResumeLayout(false);
            this.gbBounds.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epError)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.gbFeatures.ResumeLayout(false);
            this.gbFeatures.PerformLayout();
            this.gbCalibration.ResumeLayout(false);
            this.gbCalibration.PerformLayout();
            this.gbClock.ResumeLayout(false);
            this.gbThermoCouple.ResumeLayout(false);
            this.gbThermoCouple.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTCTable)).EndInit();
            this.gbMission.ResumeLayout(false);
            this.gbMission.PerformLayout();
            this.gbMemory.ResumeLayout(false);
            this.gbMemory.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbBounds;
        private System.Windows.Forms.Label lAbsoluteMin;
        private System.Windows.Forms.Label lMinTime;
        private System.Windows.Forms.Label lMinThreshold;
        private System.Windows.Forms.Label lMaxThreshold;
        private System.Windows.Forms.Label lMaxTime;
        private System.Windows.Forms.Label lAbsoluteMax;
        private System.Windows.Forms.TextBox tbAbsoluteMinCounts;
        private System.Windows.Forms.TextBox tbAbsoluteMinCelsius;
        private System.Windows.Forms.TextBox tbMinTime;
        private System.Windows.Forms.TextBox tbMinThresholdCounts;
        private System.Windows.Forms.TextBox tbMinThresholdCelsius;
        private System.Windows.Forms.TextBox tbMaxThresholdCounts;
        private System.Windows.Forms.TextBox tbMaxThresholdCelsius;
        private System.Windows.Forms.TextBox tbMaxTime;
        private System.Windows.Forms.TextBox tbAbsoluteMaxCounts;
        private System.Windows.Forms.TextBox tbAbsoluteMaxCelsius;
        private System.Windows.Forms.Label lCounts;
        private System.Windows.Forms.Label lCelsius;
        private System.Windows.Forms.Button bReset;
        private System.Windows.Forms.ErrorProvider epError;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.CheckBox cbCanAverage;
        private System.Windows.Forms.Label lModel;
        private System.Windows.Forms.CheckBox cbQuartzed;
        private System.Windows.Forms.TextBox tbModel;
        private System.Windows.Forms.CheckBox cbHiSpeed;
        private System.Windows.Forms.CheckBox cbMeasureBattery;
        private System.Windows.Forms.TextBox tbVersion;
        private System.Windows.Forms.Label lVersion;
        private System.Windows.Forms.TextBox tbType;
        private System.Windows.Forms.Label lType;
        private System.Windows.Forms.TextBox tbE2Rom;
        private System.Windows.Forms.Label lE2Rom;
        private System.Windows.Forms.TextBox tbFlash;
        private System.Windows.Forms.Label lFlash;
        private System.Windows.Forms.CheckBox cbRadio;
        private System.Windows.Forms.CheckBox cbTrigger;
        private System.Windows.Forms.CheckBox cbStop;
        private System.Windows.Forms.GroupBox gbFeatures;
        private System.Windows.Forms.CheckBox cbManualStart;
        private System.Windows.Forms.CheckBox cbRecoverable;
        private System.Windows.Forms.CheckBox cbCanRecover;
        private System.Windows.Forms.GroupBox gbCalibration;
        private System.Windows.Forms.TextBox tbCalibrationNtcD;
        private System.Windows.Forms.Label lCalibrationNtcD;
        private System.Windows.Forms.TextBox tbCalibrationNtcC;
        private System.Windows.Forms.Label lCalibrationNtcC;
        private System.Windows.Forms.TextBox tbCalibrationNtcB;
        private System.Windows.Forms.Label lCalibrationNtcB;
        private System.Windows.Forms.TextBox tbCalibrationNtcA;
        private System.Windows.Forms.Label lCalibrationNtcA;
        private System.Windows.Forms.TextBox tbCalibrationComparisonResistor;
        private System.Windows.Forms.Label lCalibrationComparisonResistor;
        private System.Windows.Forms.TextBox tbCalibrationParallelResistor;
        private System.Windows.Forms.Label lCalibrationParallelResistor;
        private System.Windows.Forms.Button bCalibration2Clipboard;
        private System.Windows.Forms.CheckBox cbFloatPrecision;
        private System.Windows.Forms.Label lCalibrationRC3;
        private System.Windows.Forms.Label lCalibrationRC2;
        private System.Windows.Forms.Label lCalibrationRC1;
        private System.Windows.Forms.Label lCalibrationRC0;
        private System.Windows.Forms.TextBox tbCalibrationRc3;
        private System.Windows.Forms.TextBox tbCalibrationRc2;
        private System.Windows.Forms.TextBox tbCalibrationRc1;
        private System.Windows.Forms.TextBox tbCalibrationRc0;
        private System.Windows.Forms.GroupBox gbClock;
        private System.Windows.Forms.Label lClockDivHS;
        private System.Windows.Forms.Label lClockDivHM;
        private System.Windows.Forms.Label lClockSecond;
        private System.Windows.Forms.Label lClockMinute;
        private System.Windows.Forms.Label lClockHour;
        private System.Windows.Forms.Timer tClock;
        private System.Windows.Forms.GroupBox gbThermoCouple;
        private System.Windows.Forms.TextBox tbTCNumPoints;
        private System.Windows.Forms.Label lTCNumPoints;
        private System.Windows.Forms.TextBox tbTCStep;
        private System.Windows.Forms.Label lTCStep;
        private System.Windows.Forms.TextBox tbTCStart;
        private System.Windows.Forms.Label lTCStart;
        private System.Windows.Forms.ComboBox cbTCModel;
        private System.Windows.Forms.Label lTCModel;
        private System.Windows.Forms.TextBox tbTCScale;
        private System.Windows.Forms.Label lTCScale;
        private System.Windows.Forms.Button bTCReadTable;
        private System.Windows.Forms.Button bTCWriteTable;
        private System.Windows.Forms.DataGridView dgvTCTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Values;
        private System.Windows.Forms.Button bCount2Celsius;
        private System.Windows.Forms.TextBox tbCelsius;
        private System.Windows.Forms.TextBox tbCount;
        private System.Windows.Forms.Button bCelsius2Count;
        private System.Windows.Forms.GroupBox gbMission;
        private System.Windows.Forms.Label lMissionEpoch;
        private System.Windows.Forms.TextBox tbMissionEpoch;
        private System.Windows.Forms.TextBox tbMissionStartSeconds;
        private System.Windows.Forms.TextBox tbMissionStartDateTime;
        private System.Windows.Forms.Label lMissionStart;
        private System.Windows.Forms.TextBox tbMissionPeriod;
        private System.Windows.Forms.Label lMissionPeriod;
        private System.Windows.Forms.TextBox tbMissionAverages;
        private System.Windows.Forms.Label lMissionAverages;
        private System.Windows.Forms.TextBox tbMissionNext;
        private System.Windows.Forms.Label lMissionNext;
        private System.Windows.Forms.TextBox tbMissionCheckTrigger;
        private System.Windows.Forms.Label lMissionCheckTrigger;
        private System.Windows.Forms.TextBox tbMissionCheckPeriod;
        private System.Windows.Forms.Label lMissionCheckPeriod;
        private System.Windows.Forms.CheckBox cMissionRawData;
        private System.Windows.Forms.CheckBox cMissionStartBelow;
        private System.Windows.Forms.CheckBox cMissionStartAbove;
        private System.Windows.Forms.CheckBox cMissionRadio;
        private System.Windows.Forms.CheckBox cMissionManualStart;
        private System.Windows.Forms.CheckBox cMissionMemFull;
        private System.Windows.Forms.CheckBox cMissionStopped;
        private System.Windows.Forms.CheckBox cMissionStarted;
        private System.Windows.Forms.GroupBox gbMemory;
        private System.Windows.Forms.ProgressBar pbMemory;
        private System.Windows.Forms.TextBox tbMemoryRemainingAcqLength;
        private System.Windows.Forms.TextBox tbMemoryTotalAcqLength;
        private System.Windows.Forms.TextBox tbMemoryMaxAcqLength;
        private System.Windows.Forms.TextBox tbMemoryRemainingAcq;
        private System.Windows.Forms.Label lMemoryRemainingAcq;
        private System.Windows.Forms.TextBox tbMemoryMaxAcq;
        private System.Windows.Forms.Label lMemoryMaxAcq;
        private System.Windows.Forms.TextBox tbMemoryTotalAcq;
        private System.Windows.Forms.Label lMemoryTotalAcq;
        private System.Windows.Forms.Label lExpiryDate;
        private System.Windows.Forms.Label lCalibrationDate;
        private System.Windows.Forms.CheckBox cCalibrationEnable;
        private System.Windows.Forms.Button bCalibrationWrite;
        private System.Windows.Forms.DateTimePicker dtpCalibrationExpiryDate;
        private System.Windows.Forms.DateTimePicker dtpCalibrationCalibratedOnDate;
        private System.Windows.Forms.Button bSaveSE2;
    }
}
