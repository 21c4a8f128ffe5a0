using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace DateCalculator
{
    public partial class Form1 : Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.date1 = new System.Windows.Forms.DateTimePicker();
            this.cmbAddSub = new System.Windows.Forms.ComboBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.txtYear = new System.Windows.Forms.TextBox();
            this.lblYears = new System.Windows.Forms.Label();
            this.date2 = new System.Windows.Forms.DateTimePicker();
            this.cmdCalc = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.lblMonths = new System.Windows.Forms.Label();
            this.txtMonth = new System.Windows.Forms.TextBox();
            this.lblWeeks = new System.Windows.Forms.Label();
            this.txtWeek = new System.Windows.Forms.TextBox();
            this.lblDays = new System.Windows.Forms.Label();
            this.txtDay = new System.Windows.Forms.TextBox();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.picLan = new System.Windows.Forms.PictureBox();
            this.picHome = new System.Windows.Forms.PictureBox();
            this.lblIntro = new System.Windows.Forms.Label();
            this.panelLan = new System.Windows.Forms.Panel();
            this.lblLan = new System.Windows.Forms.Label();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmbLan = new System.Windows.Forms.ComboBox();
            this.lblX = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHome)).BeginInit();
            this.panelLan.SuspendLayout();
            this.SuspendLayout();
            // 
            // date1
            // 
            this.date1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.date1.Location = new System.Drawing.Point(18, 17);
            this.date1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.date1.Name = "date1";
            this.date1.Size = new System.Drawing.Size(276, 22);
            this.date1.TabIndex = 0;
            // 
            // cmbAddSub
            // 
            this.cmbAddSub.FormattingEnabled = true;
            this.cmbAddSub.Items.AddRange(new object[] {
            "Add(+)",
            "Subtract(-)"});
            this.cmbAddSub.Location = new System.Drawing.Point(18, 45);
            this.cmbAddSub.Name = "cmbAddSub";
            this.cmbAddSub.Size = new System.Drawing.Size(125, 22);
            this.cmbAddSub.TabIndex = 1;
            // 
            // cmbType
            // 
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Specific Date",
            "Time Units"});
            this.cmbType.Location = new System.Drawing.Point(149, 45);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(145, 22);
            this.cmbType.TabIndex = 2;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // txtYear
            // 
            this.txtYear.Location = new System.Drawing.Point(18, 73);
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(44, 22);
            this.txtYear.TabIndex = 3;
            this.txtYear.Text = "0";
            this.txtYear.Visible = false;
            // 
            // lblYears
            // 
            this.lblYears.AutoSize = true;
            this.lblYears.BackColor = System.Drawing.Color.Transparent;
            this.lblYears.Location = new System.Drawing.Point(68, 76);
            this.lblYears.Name = "lblYears";
            this.lblYears.Size = new System.Drawing.Size(41, 14);
            this.lblYears.TabIndex = 4;
            this.lblYears.Text = "Years";
            this.lblYears.Visible = false;
            // 
            // date2
            // 
            this.date2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.date2.Location = new System.Drawing.Point(18, 73);
            this.date2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.date2.Name = "date2";
            this.date2.Size = new System.Drawing.Size(276, 22);
            this.date2.TabIndex = 5;
            // 
            // cmdCalc
            // 
            this.cmdCalc.Image = ((System.Drawing.Image)(resources.GetObject("cmdCalc.Image")));
            this.cmdCalc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCalc.Location = new System.Drawing.Point(18, 272);
            this.cmdCalc.Name = "cmdCalc";
            this.cmdCalc.Size = new System.Drawing.Size(276, 33);
            this.cmdCalc.TabIndex = 6;
            this.cmdCalc.Text = "Calculate Now";
            this.cmdCalc.UseVisualStyleBackColor = true;
            this.cmdCalc.Click += new System.EventHandler(this.cmdCalc_Click);
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.BackColor = System.Drawing.Color.Transparent;
            this.lblResult.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult.Location = new System.Drawing.Point(17, 193);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(48, 14);
            this.lblResult.TabIndex = 7;
            this.lblResult.Text = "Result";
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(18, 221);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(276, 45);
            this.txtResult.TabIndex = 8;
            // 
            // lblMonths
            // 
            this.lblMonths.AutoSize = true;
            this.lblMonths.BackColor = System.Drawing.Color.Transparent;
            this.lblMonths.Location = new System.Drawing.Point(68, 104);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(53, 14);
            this.lblMonths.TabIndex = 10;
            this.lblMonths.Text = "Months";
            this.lblMonths.Visible = false;
            // 
            // txtMonth
            // 
            this.txtMonth.Location = new System.Drawing.Point(18, 101);
            this.txtMonth.Name = "txtMonth";
            this.txtMonth.Size = new System.Drawing.Size(44, 22);
            this.txtMonth.TabIndex = 9;
            this.txtMonth.Text = "0";
            this.txtMonth.Visible = false;
            // 
            // lblWeeks
            // 
            this.lblWeeks.AutoSize = true;
            this.lblWeeks.BackColor = System.Drawing.Color.Transparent;
            this.lblWeeks.Location = new System.Drawing.Point(68, 132);
            this.lblWeeks.Name = "lblWeeks";
            this.lblWeeks.Size = new System.Drawing.Size(49, 14);
            this.lblWeeks.TabIndex = 12;
            this.lblWeeks.Text = "Weeks";
            this.lblWeeks.Visible = false;
            // 
            // txtWeek
            // 
            this.txtWeek.Location = new System.Drawing.Point(18, 129);
            this.txtWeek.Name = "txtWeek";
            this.txtWeek.Size = new System.Drawing.Size(44, 22);
            this.txtWeek.TabIndex = 11;
            this.txtWeek.Text = "0";
            this.txtWeek.Visible = false;
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.BackColor = System.Drawing.Color.Transparent;
            this.lblDays.Location = new System.Drawing.Point(68, 160);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(38, 14);
            this.lblDays.TabIndex = 14;
            this.lblDays.Text = "Days";
            this.lblDays.Visible = false;
            // 
            // txtDay
            // 
            this.txtDay.Location = new System.Drawing.Point(18, 157);
            this.txtDay.Name = "txtDay";
            this.txtDay.Size = new System.Drawing.Size(44, 22);
            this.txtDay.TabIndex = 13;
            this.txtDay.Text = "0";
            this.txtDay.Visible = false;
            // 
            // cmbUnit
            // 
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Items.AddRange(new object[] {
            "Years",
            "Months",
            "Weeks",
            "Days",
            "Hours",
            "Minutes",
            "Seconds"});
            this.cmbUnit.Location = new System.Drawing.Point(149, 190);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(139, 22);
            this.cmbUnit.TabIndex = 15;
            // 
            // picLan
            // 
            this.picLan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picLan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLan.Image = ((System.Drawing.Image)(resources.GetObject("picLan.Image")));
            this.picLan.Location = new System.Drawing.Point(241, 315);
            this.picLan.Name = "picLan";
            this.picLan.Size = new System.Drawing.Size(22, 22);
            this.picLan.TabIndex = 21;
            this.picLan.TabStop = false;
            this.picLan.Click += new System.EventHandler(this.picLan_Click);
            this.picLan.MouseEnter += new System.EventHandler(this.picLan_MouseEnter);
            this.picLan.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picLan_MouseMove);
            // 
            // picHome
            // 
            this.picHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picHome.Image = ((System.Drawing.Image)(resources.GetObject("picHome.Image")));
            this.picHome.Location = new System.Drawing.Point(270, 314);
            this.picHome.Name = "picHome";
            this.picHome.Size = new System.Drawing.Size(22, 22);
            this.picHome.TabIndex = 20;
            this.picHome.TabStop = false;
            this.picHome.Click += new System.EventHandler(this.picHome_Click);
            this.picHome.MouseEnter += new System.EventHandler(this.picHome_MouseEnter);
            this.picHome.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picHome_MouseMove);
            // 
            // lblIntro
            // 
            this.lblIntro.AutoSize = true;
            this.lblIntro.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntro.Location = new System.Drawing.Point(19, 320);
            this.lblIntro.Name = "lblIntro";
            this.lblIntro.Size = new System.Drawing.Size(0, 13);
            this.lblIntro.TabIndex = 22;
            // 
            // panelLan
            // 
            this.panelLan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLan.Controls.Add(this.lblX);
            this.panelLan.Controls.Add(this.lblLan);
            this.panelLan.Controls.Add(this.cmdOK);
            this.panelLan.Controls.Add(this.cmbLan);
            this.panelLan.Location = new System.Drawing.Point(18, 117);
            this.panelLan.Name = "panelLan";
            this.panelLan.Size = new System.Drawing.Size(276, 90);
            this.panelLan.TabIndex = 23;
            this.panelLan.Visible = false;
            // 
            // lblLan
            // 
            this.lblLan.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLan.Location = new System.Drawing.Point(0, 0);
            this.lblLan.Name = "lblLan";
            this.lblLan.Size = new System.Drawing.Size(274, 28);
            this.lblLan.TabIndex = 2;
            this.lblLan.Text = "Language";
            this.lblLan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(87, 59);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(94, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmbLan
            // 
            this.cmbLan.FormattingEnabled = true;
            this.cmbLan.Location = new System.Drawing.Point(19, 31);
            this.cmbLan.Name = "cmbLan";
            this.cmbLan.Size = new System.Drawing.Size(235, 22);
            this.cmbLan.TabIndex = 0;
            this.cmbLan.Text = "English";
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblX.Location = new System.Drawing.Point(260, 0);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(15, 14);
            this.lblX.TabIndex = 3;
            this.lblX.Text = "X";
            this.lblX.Click += new System.EventHandler(this.lblX_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 348);
            this.Controls.Add(this.panelLan);
            this.Controls.Add(this.lblIntro);
            this.Controls.Add(this.picLan);
            this.Controls.Add(this.picHome);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.txtDay);
            this.Controls.Add(this.lblWeeks);
            this.Controls.Add(this.txtWeek);
            this.Controls.Add(this.lblMonths);
            this.Controls.Add(this.txtMonth);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.cmdCalc);
            this.Controls.Add(this.lblYears);
            this.Controls.Add(this.txtYear);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.cmbAddSub);
            this.Controls.Add(this.date1);
            this.Controls.Add(this.date2);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CalcDate";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.picLan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHome)).EndInit();
            this.panelLan.ResumeLayout(false);
            this.panelLan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DateTimePicker date1;
        private ComboBox cmbAddSub;
        private ComboBox cmbType;
        private TextBox txtYear;
        private Label lblYears;
        private DateTimePicker date2;
        private Button cmdCalc;
        private Label lblResult;
        private TextBox txtResult;
        private Label lblMonths;
        private TextBox txtMonth;
        private Label lblWeeks;
        private TextBox txtWeek;
        private Label lblDays;
        private TextBox txtDay;
        private ComboBox cmbUnit;
        private PictureBox picLan;
        private PictureBox picHome;
        private Label lblIntro;
        private Panel panelLan;
        private Button cmdOK;
        private ComboBox cmbLan;
        private Label lblLan;
        private Label lblX;
    }
}
