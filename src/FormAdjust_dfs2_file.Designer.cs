using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;


using DotSpatial.Data;
using DotSpatial.Topology;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;
using DHI.Generic.MikeZero.EUM;
using DotSpatial.Projections;
using System.Data.OleDb;

namespace EvnoMex
{
    public partial class FormAdjust_dfs2_file : Form
    {
        /// <summary>
        /// Designer layout; control positions here must stay inside the fixed 608x387 form, which
        /// cannot be resized or maximized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdjust_dfs2_file));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_Dfs2In2 = new System.Windows.Forms.GroupBox();
            this.comboBox_Items2 = new System.Windows.Forms.ComboBox();
            this.label_Items2 = new System.Windows.Forms.Label();
            this.comboBox_Dfs2PathIn2 = new System.Windows.Forms.ComboBox();
            this.textBox_Dfs2ProjIn2 = new System.Windows.Forms.TextBox();
            this.label_Dfs2ProjIn2 = new System.Windows.Forms.Label();
            this.label_Dfs2PathIn2 = new System.Windows.Forms.Label();
            this.textBox_Dfs2NameIn2 = new System.Windows.Forms.TextBox();
            this.button_Dfs2FileIn2 = new System.Windows.Forms.Button();
            this.label_Dfs2NameIn2 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog_Dfs2FileIn = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageRun1 = new System.Windows.Forms.TabPage();
            this.groupBox_Dfs2In1 = new System.Windows.Forms.GroupBox();
            this.comboBox_Items1 = new System.Windows.Forms.ComboBox();
            this.label_Items1 = new System.Windows.Forms.Label();
            this.comboBox_Dfs2PathIn1 = new System.Windows.Forms.ComboBox();
            this.textBox_Dfs2ProjIn1 = new System.Windows.Forms.TextBox();
            this.label_Dfs2ProjIn1 = new System.Windows.Forms.Label();
            this.label_Dfs2PathIn1 = new System.Windows.Forms.Label();
            this.textBox_Dfs2NameIn1 = new System.Windows.Forms.TextBox();
            this.button_Dfs2FileIn1 = new System.Windows.Forms.Button();
            this.label_Dfs2NameIn1 = new System.Windows.Forms.Label();
            this.groupBox_ShpIn1 = new System.Windows.Forms.GroupBox();
            this.label_IDs1 = new System.Windows.Forms.Label();
            this.comboBox_IDs1 = new System.Windows.Forms.ComboBox();
            this.label_Stats1 = new System.Windows.Forms.Label();
            this.comboBox_Stats1 = new System.Windows.Forms.ComboBox();
            this.comboBox_ShpPathIn1 = new System.Windows.Forms.ComboBox();
            this.textBox_ShpProjIn1 = new System.Windows.Forms.TextBox();
            this.label_ShpProjIn1 = new System.Windows.Forms.Label();
            this.textBox_ShpRowsIn1 = new System.Windows.Forms.TextBox();
            this.label_ShpRowsIn1 = new System.Windows.Forms.Label();
            this.label_ShpPathIn1 = new System.Windows.Forms.Label();
            this.textBox_ShpNameIn1 = new System.Windows.Forms.TextBox();
            this.button_ShpFileIn1 = new System.Windows.Forms.Button();
            this.label_ShpNameIn1 = new System.Windows.Forms.Label();
            this.tabPageRun2 = new System.Windows.Forms.TabPage();
            this.groupBox_ShpIn2 = new System.Windows.Forms.GroupBox();
            this.label_IDs2 = new System.Windows.Forms.Label();
            this.comboBox_IDs2 = new System.Windows.Forms.ComboBox();
            this.label_Stats2 = new System.Windows.Forms.Label();
            this.comboBox_Stats2 = new System.Windows.Forms.ComboBox();
            this.comboBox_ShpPathIn2 = new System.Windows.Forms.ComboBox();
            this.textBox_ShpProjIn2 = new System.Windows.Forms.TextBox();
            this.label_ShpProjIn2 = new System.Windows.Forms.Label();
            this.textBox_ShpRowsIn2 = new System.Windows.Forms.TextBox();
            this.label_ShpRowsIn2 = new System.Windows.Forms.Label();
            this.label_ShpPathIn2 = new System.Windows.Forms.Label();
            this.textBox_ShpNameIn2 = new System.Windows.Forms.TextBox();
            this.button_ShpFileIn2 = new System.Windows.Forms.Button();
            this.label_ShpNameIn2 = new System.Windows.Forms.Label();
            this.tabPageRun3 = new System.Windows.Forms.TabPage();
            this.groupBox_ShpIn3 = new System.Windows.Forms.GroupBox();
            this.label_IDs3 = new System.Windows.Forms.Label();
            this.comboBox_IDs3 = new System.Windows.Forms.ComboBox();
            this.label_Stats3 = new System.Windows.Forms.Label();
            this.comboBox_Stats3 = new System.Windows.Forms.ComboBox();
            this.comboBox_ShpPathIn3 = new System.Windows.Forms.ComboBox();
            this.textBox_ShpProjIn3 = new System.Windows.Forms.TextBox();
            this.label_ShpProjIn3 = new System.Windows.Forms.Label();
            this.textBox_ShpRowsIn3 = new System.Windows.Forms.TextBox();
            this.label_ShpRowsIn3 = new System.Windows.Forms.Label();
            this.label_ShpPathIn3 = new System.Windows.Forms.Label();
            this.textBox_ShpNameIn3 = new System.Windows.Forms.TextBox();
            this.button_ShpFileIn3 = new System.Windows.Forms.Button();
            this.label_ShpNameIn3 = new System.Windows.Forms.Label();
            this.groupBox_Dfs2In3 = new System.Windows.Forms.GroupBox();
            this.comboBox_Items3 = new System.Windows.Forms.ComboBox();
            this.label_Items3 = new System.Windows.Forms.Label();
            this.comboBox_Dfs2PathIn3 = new System.Windows.Forms.ComboBox();
            this.textBox_Dfs2ProjIn3 = new System.Windows.Forms.TextBox();
            this.label_Dfs2ProjIn3 = new System.Windows.Forms.Label();
            this.label_Dfs2PathIn3 = new System.Windows.Forms.Label();
            this.textBox_Dfs2NameIn3 = new System.Windows.Forms.TextBox();
            this.button_Dfs2FileIn3 = new System.Windows.Forms.Button();
            this.label_Dfs2NameIn3 = new System.Windows.Forms.Label();
            this.tabPageOp = new System.Windows.Forms.TabPage();
            this.numericUpDown_Extrapolation = new System.Windows.Forms.NumericUpDown();
            this.label_Extrapolation = new System.Windows.Forms.Label();
            this.checkBox_Extrapolation = new System.Windows.Forms.CheckBox();
            this.label_NumberOfRuns = new System.Windows.Forms.Label();
            this.comboBox_NumberOfRuns = new System.Windows.Forms.ComboBox();
            this.checkBox_Polyline = new System.Windows.Forms.CheckBox();
            this.label_Adjustment = new System.Windows.Forms.Label();
            this.textBox_Exclude2b = new System.Windows.Forms.TextBox();
            this.comboBox_Adjustment = new System.Windows.Forms.ComboBox();
            this.label_Exclude2b = new System.Windows.Forms.Label();
            this.label_Exclude1 = new System.Windows.Forms.Label();
            this.comboBox_Exclude2 = new System.Windows.Forms.ComboBox();
            this.textBox_Exclude1 = new System.Windows.Forms.TextBox();
            this.checkBox_Exclude2 = new System.Windows.Forms.CheckBox();
            this.checkBox_Exclude1 = new System.Windows.Forms.CheckBox();
            this.textBox_Exclude2a = new System.Windows.Forms.TextBox();
            this.comboBox_Exclude1 = new System.Windows.Forms.ComboBox();
            this.label_Exclude2 = new System.Windows.Forms.Label();
            this.groupBox_Polyline = new System.Windows.Forms.GroupBox();
            this.label_IDsP = new System.Windows.Forms.Label();
            this.comboBox_IDsP = new System.Windows.Forms.ComboBox();
            this.comboBox_ShpPathInP = new System.Windows.Forms.ComboBox();
            this.textBox_ShpProjInP = new System.Windows.Forms.TextBox();
            this.label_ShpProjInP = new System.Windows.Forms.Label();
            this.textBox_ShpRowsInP = new System.Windows.Forms.TextBox();
            this.label_ShpRowsInP = new System.Windows.Forms.Label();
            this.label_ShpPathInP = new System.Windows.Forms.Label();
            this.textBox_ShpNameInP = new System.Windows.Forms.TextBox();
            this.button_ShpFileInP = new System.Windows.Forms.Button();
            this.label_ShpNameInP = new System.Windows.Forms.Label();
            this.button_createDfs2 = new System.Windows.Forms.Button();
            this.openFileDialog_ShpFileIn = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.groupBox_Dfs2In2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageRun1.SuspendLayout();
            this.groupBox_Dfs2In1.SuspendLayout();
            this.groupBox_ShpIn1.SuspendLayout();
            this.tabPageRun2.SuspendLayout();
            this.groupBox_ShpIn2.SuspendLayout();
            this.tabPageRun3.SuspendLayout();
            this.groupBox_ShpIn3.SuspendLayout();
            this.groupBox_Dfs2In3.SuspendLayout();
            this.tabPageOp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Extrapolation)).BeginInit();
            this.groupBox_Polyline.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.licenseToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.menuStrip1.Size = new System.Drawing.Size(592, 24);
            this.menuStrip1.TabIndex = 48;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // licenseToolStripMenuItem
            // 
            this.licenseToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.licenseToolStripMenuItem.Tag = "100";
            this.licenseToolStripMenuItem.Text = "About";
            this.licenseToolStripMenuItem.Click += new System.EventHandler(this.licenseToolStripMenuItem_Click);
            // 
            // groupBox_Dfs2In2
            // 
            this.groupBox_Dfs2In2.Controls.Add(this.comboBox_Items2);
            this.groupBox_Dfs2In2.Controls.Add(this.label_Items2);
            this.groupBox_Dfs2In2.Controls.Add(this.comboBox_Dfs2PathIn2);
            this.groupBox_Dfs2In2.Controls.Add(this.textBox_Dfs2ProjIn2);
            this.groupBox_Dfs2In2.Controls.Add(this.label_Dfs2ProjIn2);
            this.groupBox_Dfs2In2.Controls.Add(this.label_Dfs2PathIn2);
            this.groupBox_Dfs2In2.Controls.Add(this.textBox_Dfs2NameIn2);
            this.groupBox_Dfs2In2.Controls.Add(this.button_Dfs2FileIn2);
            this.groupBox_Dfs2In2.Controls.Add(this.label_Dfs2NameIn2);
            this.groupBox_Dfs2In2.Location = new System.Drawing.Point(8, 137);
            this.groupBox_Dfs2In2.Name = "groupBox_Dfs2In2";
            this.groupBox_Dfs2In2.Size = new System.Drawing.Size(570, 127);
            this.groupBox_Dfs2In2.TabIndex = 2;
            this.groupBox_Dfs2In2.TabStop = false;
            this.groupBox_Dfs2In2.Text = "Input dfs2 File with Parameter";
            // 
            // comboBox_Items2
            // 
            this.comboBox_Items2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Items2.FormattingEnabled = true;
            this.comboBox_Items2.Location = new System.Drawing.Point(68, 97);
            this.comboBox_Items2.MaxDropDownItems = 4;
            this.comboBox_Items2.Name = "comboBox_Items2";
            this.comboBox_Items2.Size = new System.Drawing.Size(489, 21);
            this.comboBox_Items2.TabIndex = 5;
            this.comboBox_Items2.SelectedIndexChanged += new System.EventHandler(this.comboBox_Items2_SelectedIndexChanged);
            // 
            // label_Items2
            // 
            this.label_Items2.AutoSize = true;
            this.label_Items2.Location = new System.Drawing.Point(8, 100);
            this.label_Items2.Name = "label_Items2";
            this.label_Items2.Size = new System.Drawing.Size(30, 13);
            this.label_Items2.TabIndex = 61;
            this.label_Items2.Text = "Item:";
            // 
            // comboBox_Dfs2PathIn2
            // 
            this.comboBox_Dfs2PathIn2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Dfs2PathIn2.FormattingEnabled = true;
            this.comboBox_Dfs2PathIn2.Location = new System.Drawing.Point(68, 45);
            this.comboBox_Dfs2PathIn2.MaxDropDownItems = 4;
            this.comboBox_Dfs2PathIn2.Name = "comboBox_Dfs2PathIn2";
            this.comboBox_Dfs2PathIn2.Size = new System.Drawing.Size(489, 21);
            this.comboBox_Dfs2PathIn2.TabIndex = 3;
            this.comboBox_Dfs2PathIn2.SelectedIndexChanged += new System.EventHandler(this.comboBox_Dfs2PathIn2_SelectedIndexChanged);
            // 
            // textBox_Dfs2ProjIn2
            // 
            this.textBox_Dfs2ProjIn2.Location = new System.Drawing.Point(96, 71);
            this.textBox_Dfs2ProjIn2.Name = "textBox_Dfs2ProjIn2";
            this.textBox_Dfs2ProjIn2.ReadOnly = true;
            this.textBox_Dfs2ProjIn2.Size = new System.Drawing.Size(310, 20);
            this.textBox_Dfs2ProjIn2.TabIndex = 4;
            // 
            // label_Dfs2ProjIn2
            // 
            this.label_Dfs2ProjIn2.AutoSize = true;
            this.label_Dfs2ProjIn2.Location = new System.Drawing.Point(8, 75);
            this.label_Dfs2ProjIn2.Name = "label_Dfs2ProjIn2";
            this.label_Dfs2ProjIn2.Size = new System.Drawing.Size(81, 13);
            this.label_Dfs2ProjIn2.TabIndex = 0;
            this.label_Dfs2ProjIn2.Text = "Map Projection:";
            // 
            // label_Dfs2PathIn2
            // 
            this.label_Dfs2PathIn2.AutoSize = true;
            this.label_Dfs2PathIn2.Location = new System.Drawing.Point(8, _nMaxFree);
            this.label_Dfs2PathIn2.Name = "label_Dfs2PathIn2";
            this.label_Dfs2PathIn2.Size = new System.Drawing.Size(32, 13);
            this.label_Dfs2PathIn2.TabIndex = 0;
            this.label_Dfs2PathIn2.Text = "Path:";
            // 
            // textBox_Dfs2NameIn2
            // 
            this.textBox_Dfs2NameIn2.Location = new System.Drawing.Point(68, 21);
            this.textBox_Dfs2NameIn2.Name = "textBox_Dfs2NameIn2";
            this.textBox_Dfs2NameIn2.ReadOnly = true;
            this.textBox_Dfs2NameIn2.Size = new System.Drawing.Size(437, 20);
            this.textBox_Dfs2NameIn2.TabIndex = 1;
            // 
            // button_Dfs2FileIn2
            // 
            this.button_Dfs2FileIn2.Location = new System.Drawing.Point(511, 19);
            this.button_Dfs2FileIn2.Name = "button_Dfs2FileIn2";
            this.button_Dfs2FileIn2.Size = new System.Drawing.Size(37, 22);
            this.button_Dfs2FileIn2.TabIndex = 2;
            this.button_Dfs2FileIn2.Text = "...";
            this.button_Dfs2FileIn2.UseVisualStyleBackColor = true;
            this.button_Dfs2FileIn2.Click += new System.EventHandler(this.button_Dfs2FileIn2_Click);
            // 
            // label_Dfs2NameIn2
            // 
            this.label_Dfs2NameIn2.AutoSize = true;
            this.label_Dfs2NameIn2.Location = new System.Drawing.Point(8, 25);
            this.label_Dfs2NameIn2.Name = "label_Dfs2NameIn2";
            this.label_Dfs2NameIn2.Size = new System.Drawing.Size(57, 13);
            this.label_Dfs2NameIn2.TabIndex = 0;
            this.label_Dfs2NameIn2.Text = "File Name:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 326);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(592, 22);
            this.statusStrip1.TabIndex = 51;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel1.Text = "...";
            // 
            // openFileDialog_Dfs2FileIn
            // 
            this.openFileDialog_Dfs2FileIn.DefaultExt = "*.dfs2";
            this.openFileDialog_Dfs2FileIn.FileName = "*.dfs2";
            this.openFileDialog_Dfs2FileIn.Filter = "dfs2 files|*.dfs2|All files|*.*";
            this.openFileDialog_Dfs2FileIn.Title = "dfs2 file with input grid";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageRun1);
            this.tabControl1.Controls.Add(this.tabPageRun2);
            this.tabControl1.Controls.Add(this.tabPageRun3);
            this.tabControl1.Controls.Add(this.tabPageOp);
            this.tabControl1.Location = new System.Drawing.Point(0, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(594, 297);
            this.tabControl1.TabIndex = 52;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageRun1
            // 
            this.tabPageRun1.Controls.Add(this.groupBox_Dfs2In1);
            this.tabPageRun1.Controls.Add(this.groupBox_ShpIn1);
            this.tabPageRun1.Location = new System.Drawing.Point(4, 22);
            this.tabPageRun1.Name = "tabPageRun1";
            this.tabPageRun1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRun1.Size = new System.Drawing.Size(586, 271);
            this.tabPageRun1.TabIndex = 0;
            this.tabPageRun1.Text = "Run 1";
            this.tabPageRun1.UseVisualStyleBackColor = true;
            // 
            // groupBox_Dfs2In1
            // 
            this.groupBox_Dfs2In1.Controls.Add(this.comboBox_Items1);
            this.groupBox_Dfs2In1.Controls.Add(this.label_Items1);
            this.groupBox_Dfs2In1.Controls.Add(this.comboBox_Dfs2PathIn1);
            this.groupBox_Dfs2In1.Controls.Add(this.textBox_Dfs2ProjIn1);
            this.groupBox_Dfs2In1.Controls.Add(this.label_Dfs2ProjIn1);
            this.groupBox_Dfs2In1.Controls.Add(this.label_Dfs2PathIn1);
            this.groupBox_Dfs2In1.Controls.Add(this.textBox_Dfs2NameIn1);
            this.groupBox_Dfs2In1.Controls.Add(this.button_Dfs2FileIn1);
            this.groupBox_Dfs2In1.Controls.Add(this.label_Dfs2NameIn1);
            this.groupBox_Dfs2In1.Location = new System.Drawing.Point(8, 137);
            this.groupBox_Dfs2In1.Name = "groupBox_Dfs2In1";
            this.groupBox_Dfs2In1.Size = new System.Drawing.Size(570, 127);
            this.groupBox_Dfs2In1.TabIndex = 2;
            this.groupBox_Dfs2In1.TabStop = false;
            this.groupBox_Dfs2In1.Text = "Input dfs2 File with Parameter";
            // 
            // comboBox_Items1
            // 
            this.comboBox_Items1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Items1.FormattingEnabled = true;
            this.comboBox_Items1.Location = new System.Drawing.Point(68, 97);
            this.comboBox_Items1.MaxDropDownItems = 4;
            this.comboBox_Items1.Name = "comboBox_Items1";
            this.comboBox_Items1.Size = new System.Drawing.Size(489, 21);
            this.comboBox_Items1.TabIndex = 5;
            this.comboBox_Items1.SelectedIndexChanged += new System.EventHandler(this.comboBox_Items1_SelectedIndexChanged);
            // 
            // label_Items1
            // 
            this.label_Items1.AutoSize = true;
            this.label_Items1.Location = new System.Drawing.Point(8, 100);
            this.label_Items1.Name = "label_Items1";
            this.label_Items1.Size = new System.Drawing.Size(30, 13);
            this.label_Items1.TabIndex = 59;
            this.label_Items1.Text = "Item:";
            // 
            // comboBox_Dfs2PathIn1
            // 
            this.comboBox_Dfs2PathIn1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Dfs2PathIn1.FormattingEnabled = true;
            this.comboBox_Dfs2PathIn1.Location = new System.Drawing.Point(68, 45);
            this.comboBox_Dfs2PathIn1.MaxDropDownItems = 4;
            this.comboBox_Dfs2PathIn1.Name = "comboBox_Dfs2PathIn1";
            this.comboBox_Dfs2PathIn1.Size = new System.Drawing.Size(489, 21);
            this.comboBox_Dfs2PathIn1.TabIndex = 3;
            this.comboBox_Dfs2PathIn1.SelectedIndexChanged += new System.EventHandler(this.comboBox_Dfs2PathIn1_SelectedIndexChanged);
            // 
            // textBox_Dfs2ProjIn1
            // 
            this.textBox_Dfs2ProjIn1.Location = new System.Drawing.Point(96, 71);
            this.textBox_Dfs2ProjIn1.Name = "textBox_Dfs2ProjIn1";
            this.textBox_Dfs2ProjIn1.ReadOnly = true;
            this.textBox_Dfs2ProjIn1.Size = new System.Drawing.Size(310, 20);
            this.textBox_Dfs2ProjIn1.TabIndex = 4;
            // 
            // label_Dfs2ProjIn1
            // 
            this.label_Dfs2ProjIn1.AutoSize = true;
            this.label_Dfs2ProjIn1.Location = new System.Drawing.Point(8, 75);
            this.label_Dfs2ProjIn1.Name = "label_Dfs2ProjIn1";
            this.label_Dfs2ProjIn1.Size = new System.Drawing.Size(81, 13);
            this.label_Dfs2ProjIn1.TabIndex = 0;
            this.label_Dfs2ProjIn1.Text = "Map Projection:";
            // 
            // label_Dfs2PathIn1
            // 
            this.label_Dfs2PathIn1.AutoSize = true;
            this.label_Dfs2PathIn1.Location = new System.Drawing.Point(8, _nMaxFree);
            this.label_Dfs2PathIn1.Name = "label_Dfs2PathIn1";
            this.label_Dfs2PathIn1.Size = new System.Drawing.Size(32, 13);
            this.label_Dfs2PathIn1.TabIndex = 0;
            this.label_Dfs2PathIn1.Text = "Path:";
            // 
            // textBox_Dfs2NameIn1
            // 
            this.textBox_Dfs2NameIn1.Location = new System.Drawing.Point(68, 21);
            this.textBox_Dfs2NameIn1.Name = "textBox_Dfs2NameIn1";
            this.textBox_Dfs2NameIn1.ReadOnly = true;
            this.textBox_Dfs2NameIn1.Size = new System.Drawing.Size(437, 20);
            this.textBox_Dfs2NameIn1.TabIndex = 1;
            // 
            // button_Dfs2FileIn1
            // 
            this.button_Dfs2FileIn1.Location = new System.Drawing.Point(511, 19);
            this.button_Dfs2FileIn1.Name = "button_Dfs2FileIn1";
            this.button_Dfs2FileIn1.Size = new System.Drawing.Size(37, 22);
            this.button_Dfs2FileIn1.TabIndex = 2;
            this.button_Dfs2FileIn1.Text = "...";
            this.button_Dfs2FileIn1.UseVisualStyleBackColor = true;
            this.button_Dfs2FileIn1.Click += new System.EventHandler(this.button_Dfs2FileIn1_Click);
            // 
            // label_Dfs2NameIn1
            // 
            this.label_Dfs2NameIn1.AutoSize = true;
            this.label_Dfs2NameIn1.Location = new System.Drawing.Point(8, 25);
            this.label_Dfs2NameIn1.Name = "label_Dfs2NameIn1";
            this.label_Dfs2NameIn1.Size = new System.Drawing.Size(57, 13);
            this.label_Dfs2NameIn1.TabIndex = 0;
            this.label_Dfs2NameIn1.Text = "File Name:";
            // 
            // groupBox_ShpIn1
            // 
            this.groupBox_ShpIn1.Controls.Add(this.label_IDs1);
            this.groupBox_ShpIn1.Controls.Add(this.comboBox_IDs1);
            this.groupBox_ShpIn1.Controls.Add(this.label_Stats1);
            this.groupBox_ShpIn1.Controls.Add(this.comboBox_Stats1);
            this.groupBox_ShpIn1.Controls.Add(this.comboBox_ShpPathIn1);
            this.groupBox_ShpIn1.Controls.Add(this.textBox_ShpProjIn1);
            this.groupBox_ShpIn1.Controls.Add(this.label_ShpProjIn1);
            this.groupBox_ShpIn1.Controls.Add(this.textBox_ShpRowsIn1);
            this.groupBox_ShpIn1.Controls.Add(this.label_ShpRowsIn1);
            this.groupBox_ShpIn1.Controls.Add(this.label_ShpPathIn1);
            this.groupBox_ShpIn1.Controls.Add(this.textBox_ShpNameIn1);
            this.groupBox_ShpIn1.Controls.Add(this.button_ShpFileIn1);
            this.groupBox_ShpIn1.Controls.Add(this.label_ShpNameIn1);
            this.groupBox_ShpIn1.Location = new System.Drawing.Point(8, 6);
            this.groupBox_ShpIn1.Name = "groupBox_ShpIn1";
            this.groupBox_ShpIn1.Size = new System.Drawing.Size(570, 125);
            this.groupBox_ShpIn1.TabIndex = 1;
            this.groupBox_ShpIn1.TabStop = false;
            this.groupBox_ShpIn1.Text = "Input Shape File with Statistics";
            // 
            // label_IDs1
            // 
            this.label_IDs1.AutoSize = true;
            this.label_IDs1.Location = new System.Drawing.Point(8, 100);
            this.label_IDs1.Name = "label_IDs1";
            this.label_IDs1.Size = new System.Drawing.Size(68, 13);
            this.label_IDs1.TabIndex = 64;
            this.label_IDs1.Text = "Field with ID:";
            // 
            // comboBox_IDs1
            // 
            this.comboBox_IDs1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IDs1.FormattingEnabled = true;
            this.comboBox_IDs1.Location = new System.Drawing.Point(80, 96);
            this.comboBox_IDs1.MaxDropDownItems = 2;
            this.comboBox_IDs1.Name = "comboBox_IDs1";
            this.comboBox_IDs1.Size = new System.Drawing.Size(140, 21);
            this.comboBox_IDs1.TabIndex = 6;
            this.comboBox_IDs1.SelectedIndexChanged += new System.EventHandler(this.comboBox_ID1_SelectedIndexChanged);
            // 
            // label_Stats1
            // 
            this.label_Stats1.AutoSize = true;
            this.label_Stats1.Location = new System.Drawing.Point(263, 100);
            this.label_Stats1.Name = "label_Stats1";
            this.label_Stats1.Size = new System.Drawing.Size(99, 13);
            this.label_Stats1.TabIndex = 58;
            this.label_Stats1.Text = "Field with Statistics:";
            // 
            // comboBox_Stats1
            // 
            this.comboBox_Stats1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Stats1.FormattingEnabled = true;
            this.comboBox_Stats1.Location = new System.Drawing.Point(365, 96);
            this.comboBox_Stats1.MaxDropDownItems = 2;
            this.comboBox_Stats1.Name = "comboBox_Stats1";
            this.comboBox_Stats1.Size = new System.Drawing.Size(140, 21);
            this.comboBox_Stats1.TabIndex = 7;
            this.comboBox_Stats1.SelectedIndexChanged += new System.EventHandler(this.comboBox_Stats1_SelectedIndexChanged);
            // 
            // comboBox_ShpPathIn1
            // 
            this.comboBox_ShpPathIn1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShpPathIn1.FormattingEnabled = true;
            this.comboBox_ShpPathIn1.Location = new System.Drawing.Point(68, 45);
            this.comboBox_ShpPathIn1.MaxDropDownItems = 4;
            this.comboBox_ShpPathIn1.Name = "comboBox_ShpPathIn1";
            this.comboBox_ShpPathIn1.Size = new System.Drawing.Size(489, 21);
            this.comboBox_ShpPathIn1.TabIndex = 3;
            this.comboBox_ShpPathIn1.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShpPathIn1_SelectedIndexChanged);
            // 
            // textBox_ShpProjIn1
            // 
            this.textBox_ShpProjIn1.Location = new System.Drawing.Point(93, 71);
            this.textBox_ShpProjIn1.Name = "textBox_ShpProjIn1";
            this.textBox_ShpProjIn1.ReadOnly = true;
            this.textBox_ShpProjIn1.Size = new System.Drawing.Size(310, 20);
            this.textBox_ShpProjIn1.TabIndex = 4;
            // 
            // label_ShpProjIn1
            // 
            this.label_ShpProjIn1.AutoSize = true;
            this.label_ShpProjIn1.Location = new System.Drawing.Point(8, 74);
            this.label_ShpProjIn1.Name = "label_ShpProjIn1";
            this.label_ShpProjIn1.Size = new System.Drawing.Size(81, 13);
            this.label_ShpProjIn1.TabIndex = 0;
            this.label_ShpProjIn1.Text = "Map Projection:";
            // 
            // textBox_ShpRowsIn1
            // 
            this.textBox_ShpRowsIn1.Location = new System.Drawing.Point(506, 71);
            this.textBox_ShpRowsIn1.Name = "textBox_ShpRowsIn1";
            this.textBox_ShpRowsIn1.ReadOnly = true;
            this.textBox_ShpRowsIn1.Size = new System.Drawing.Size(_nMaxFree, 20);
            this.textBox_ShpRowsIn1.TabIndex = 5;
            // 
            // label_ShpRowsIn1
            // 
            this.label_ShpRowsIn1.AutoSize = true;
            this.label_ShpRowsIn1.Location = new System.Drawing.Point(415, 74);
            this.label_ShpRowsIn1.Name = "label_ShpRowsIn1";
            this.label_ShpRowsIn1.Size = new System.Drawing.Size(89, 13);
            this.label_ShpRowsIn1.TabIndex = 0;
            this.label_ShpRowsIn1.Text = "Number of Rows:";
            // 
            // label_ShpPathIn1
            // 
            this.label_ShpPathIn1.AutoSize = true;
            this.label_ShpPathIn1.Location = new System.Drawing.Point(8, 51);
            this.label_ShpPathIn1.Name = "label_ShpPathIn1";
            this.label_ShpPathIn1.Size = new System.Drawing.Size(32, 13);
            this.label_ShpPathIn1.TabIndex = 0;
            this.label_ShpPathIn1.Text = "Path:";
            // 
            // textBox_ShpNameIn1
            // 
            this.textBox_ShpNameIn1.Location = new System.Drawing.Point(68, 21);
            this.textBox_ShpNameIn1.Name = "textBox_ShpNameIn1";
            this.textBox_ShpNameIn1.ReadOnly = true;
            this.textBox_ShpNameIn1.Size = new System.Drawing.Size(437, 20);
            this.textBox_ShpNameIn1.TabIndex = 1;
            // 
            // button_ShpFileIn1
            // 
            this.button_ShpFileIn1.Location = new System.Drawing.Point(511, 19);
            this.button_ShpFileIn1.Name = "button_ShpFileIn1";
            this.button_ShpFileIn1.Size = new System.Drawing.Size(37, 22);
            this.button_ShpFileIn1.TabIndex = 2;
            this.button_ShpFileIn1.Text = "...";
            this.button_ShpFileIn1.UseVisualStyleBackColor = true;
            this.button_ShpFileIn1.Click += new System.EventHandler(this.button_ShpFileIn1_Click);
            // 
            // label_ShpNameIn1
            // 
            this.label_ShpNameIn1.AutoSize = true;
            this.label_ShpNameIn1.Location = new System.Drawing.Point(8, 25);
            this.label_ShpNameIn1.Name = "label_ShpNameIn1";
            this.label_ShpNameIn1.Size = new System.Drawing.Size(57, 13);
            this.label_ShpNameIn1.TabIndex = 0;
            this.label_ShpNameIn1.Text = "File Name:";
            // 
            // tabPageRun2
            // 
            this.tabPageRun2.Controls.Add(this.groupBox_ShpIn2);
            this.tabPageRun2.Controls.Add(this.groupBox_Dfs2In2);
            this.tabPageRun2.Location = new System.Drawing.Point(4, 22);
            this.tabPageRun2.Name = "tabPageRun2";
            this.tabPageRun2.Size = new System.Drawing.Size(586, 271);
            this.tabPageRun2.TabIndex = 3;
            this.tabPageRun2.Text = "Run 2";
            this.tabPageRun2.UseVisualStyleBackColor = true;
            // 
            // groupBox_ShpIn2
            // 
            this.groupBox_ShpIn2.Controls.Add(this.label_IDs2);
            this.groupBox_ShpIn2.Controls.Add(this.comboBox_IDs2);
            this.groupBox_ShpIn2.Controls.Add(this.label_Stats2);
            this.groupBox_ShpIn2.Controls.Add(this.comboBox_Stats2);
            this.groupBox_ShpIn2.Controls.Add(this.comboBox_ShpPathIn2);
            this.groupBox_ShpIn2.Controls.Add(this.textBox_ShpProjIn2);
            this.groupBox_ShpIn2.Controls.Add(this.label_ShpProjIn2);
            this.groupBox_ShpIn2.Controls.Add(this.textBox_ShpRowsIn2);
            this.groupBox_ShpIn2.Controls.Add(this.label_ShpRowsIn2);
            this.groupBox_ShpIn2.Controls.Add(this.label_ShpPathIn2);
            this.groupBox_ShpIn2.Controls.Add(this.textBox_ShpNameIn2);
            this.groupBox_ShpIn2.Controls.Add(this.button_ShpFileIn2);
            this.groupBox_ShpIn2.Controls.Add(this.label_ShpNameIn2);
            this.groupBox_ShpIn2.Location = new System.Drawing.Point(8, 6);
            this.groupBox_ShpIn2.Name = "groupBox_ShpIn2";
            this.groupBox_ShpIn2.Size = new System.Drawing.Size(570, 125);
            this.groupBox_ShpIn2.TabIndex = 1;
            this.groupBox_ShpIn2.TabStop = false;
            this.groupBox_ShpIn2.Text = "Input Shape File with Statistics";
            // 
            // label_IDs2
            // 
            this.label_IDs2.AutoSize = true;
            this.label_IDs2.Location = new System.Drawing.Point(8, 100);
            this.label_IDs2.Name = "label_IDs2";
            this.label_IDs2.Size = new System.Drawing.Size(68, 13);
            this.label_IDs2.TabIndex = 62;
            this.label_IDs2.Text = "Field with ID:";
            // 
            // comboBox_IDs2
            // 
            this.comboBox_IDs2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IDs2.FormattingEnabled = true;
            this.comboBox_IDs2.Location = new System.Drawing.Point(80, 96);
            this.comboBox_IDs2.MaxDropDownItems = 2;
            this.comboBox_IDs2.Name = "comboBox_IDs2";
            this.comboBox_IDs2.Size = new System.Drawing.Size(140, 21);
            this.comboBox_IDs2.TabIndex = 6;
            this.comboBox_IDs2.SelectedIndexChanged += new System.EventHandler(this.comboBox_ID2_SelectedIndexChanged);
            // 
            // label_Stats2
            // 
            this.label_Stats2.AutoSize = true;
            this.label_Stats2.Location = new System.Drawing.Point(263, 100);
            this.label_Stats2.Name = "label_Stats2";
            this.label_Stats2.Size = new System.Drawing.Size(99, 13);
            this.label_Stats2.TabIndex = 60;
            this.label_Stats2.Text = "Field with Statistics:";
            // 
            // comboBox_Stats2
            // 
            this.comboBox_Stats2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Stats2.FormattingEnabled = true;
            this.comboBox_Stats2.Location = new System.Drawing.Point(365, 96);
            this.comboBox_Stats2.MaxDropDownItems = 2;
            this.comboBox_Stats2.Name = "comboBox_Stats2";
            this.comboBox_Stats2.Size = new System.Drawing.Size(140, 21);
            this.comboBox_Stats2.TabIndex = 7;
            this.comboBox_Stats2.SelectedIndexChanged += new System.EventHandler(this.comboBox_Stats2_SelectedIndexChanged);
            // 
            // comboBox_ShpPathIn2
            // 
            this.comboBox_ShpPathIn2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShpPathIn2.FormattingEnabled = true;
            this.comboBox_ShpPathIn2.Location = new System.Drawing.Point(68, 45);
            this.comboBox_ShpPathIn2.MaxDropDownItems = 4;
            this.comboBox_ShpPathIn2.Name = "comboBox_ShpPathIn2";
            this.comboBox_ShpPathIn2.Size = new System.Drawing.Size(489, 21);
            this.comboBox_ShpPathIn2.TabIndex = 3;
            this.comboBox_ShpPathIn2.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShpPathIn2_SelectedIndexChanged);
            // 
            // textBox_ShpProjIn2
            // 
            this.textBox_ShpProjIn2.Location = new System.Drawing.Point(93, 71);
            this.textBox_ShpProjIn2.Name = "textBox_ShpProjIn2";
            this.textBox_ShpProjIn2.ReadOnly = true;
            this.textBox_ShpProjIn2.Size = new System.Drawing.Size(310, 20);
            this.textBox_ShpProjIn2.TabIndex = 4;
            // 
            // label_ShpProjIn2
            // 
            this.label_ShpProjIn2.AutoSize = true;
            this.label_ShpProjIn2.Location = new System.Drawing.Point(8, 74);
            this.label_ShpProjIn2.Name = "label_ShpProjIn2";
            this.label_ShpProjIn2.Size = new System.Drawing.Size(81, 13);
            this.label_ShpProjIn2.TabIndex = 0;
            this.label_ShpProjIn2.Text = "Map Projection:";
            // 
            // textBox_ShpRowsIn2
            // 
            this.textBox_ShpRowsIn2.Location = new System.Drawing.Point(506, 71);
            this.textBox_ShpRowsIn2.Name = "textBox_ShpRowsIn2";
            this.textBox_ShpRowsIn2.ReadOnly = true;
            this.textBox_ShpRowsIn2.Size = new System.Drawing.Size(_nMaxFree, 20);
            this.textBox_ShpRowsIn2.TabIndex = 5;
            // 
            // label_ShpRowsIn2
            // 
            this.label_ShpRowsIn2.AutoSize = true;
            this.label_ShpRowsIn2.Location = new System.Drawing.Point(415, 74);
            this.label_ShpRowsIn2.Name = "label_ShpRowsIn2";
            this.label_ShpRowsIn2.Size = new System.Drawing.Size(89, 13);
            this.label_ShpRowsIn2.TabIndex = 0;
            this.label_ShpRowsIn2.Text = "Number of Rows:";
            // 
            // label_ShpPathIn2
            // 
            this.label_ShpPathIn2.AutoSize = true;
            this.label_ShpPathIn2.Location = new System.Drawing.Point(8, 51);
            this.label_ShpPathIn2.Name = "label_ShpPathIn2";
            this.label_ShpPathIn2.Size = new System.Drawing.Size(32, 13);
            this.label_ShpPathIn2.TabIndex = 0;
            this.label_ShpPathIn2.Text = "Path:";
            // 
            // textBox_ShpNameIn2
            // 
            this.textBox_ShpNameIn2.Location = new System.Drawing.Point(68, 21);
            this.textBox_ShpNameIn2.Name = "textBox_ShpNameIn2";
            this.textBox_ShpNameIn2.ReadOnly = true;
            this.textBox_ShpNameIn2.Size = new System.Drawing.Size(437, 20);
            this.textBox_ShpNameIn2.TabIndex = 1;
            // 
            // button_ShpFileIn2
            // 
            this.button_ShpFileIn2.Location = new System.Drawing.Point(511, 19);
            this.button_ShpFileIn2.Name = "button_ShpFileIn2";
            this.button_ShpFileIn2.Size = new System.Drawing.Size(37, 22);
            this.button_ShpFileIn2.TabIndex = 2;
            this.button_ShpFileIn2.Text = "...";
            this.button_ShpFileIn2.UseVisualStyleBackColor = true;
            this.button_ShpFileIn2.Click += new System.EventHandler(this.button_ShpFileIn2_Click);
            // 
            // label_ShpNameIn2
            // 
            this.label_ShpNameIn2.AutoSize = true;
            this.label_ShpNameIn2.Location = new System.Drawing.Point(8, 25);
            this.label_ShpNameIn2.Name = "label_ShpNameIn2";
            this.label_ShpNameIn2.Size = new System.Drawing.Size(57, 13);
            this.label_ShpNameIn2.TabIndex = 0;
            this.label_ShpNameIn2.Text = "File Name:";
            // 
            // tabPageRun3
            // 
            this.tabPageRun3.Controls.Add(this.groupBox_ShpIn3);
            this.tabPageRun3.Controls.Add(this.groupBox_Dfs2In3);
            this.tabPageRun3.Location = new System.Drawing.Point(4, 22);
            this.tabPageRun3.Name = "tabPageRun3";
            this.tabPageRun3.Size = new System.Drawing.Size(586, 271);
            this.tabPageRun3.TabIndex = 4;
            this.tabPageRun3.Text = "Run3";
            this.tabPageRun3.UseVisualStyleBackColor = true;
            // 
            // groupBox_ShpIn3
            // 
            this.groupBox_ShpIn3.Controls.Add(this.label_IDs3);
            this.groupBox_ShpIn3.Controls.Add(this.comboBox_IDs3);
            this.groupBox_ShpIn3.Controls.Add(this.label_Stats3);
            this.groupBox_ShpIn3.Controls.Add(this.comboBox_Stats3);
            this.groupBox_ShpIn3.Controls.Add(this.comboBox_ShpPathIn3);
            this.groupBox_ShpIn3.Controls.Add(this.textBox_ShpProjIn3);
            this.groupBox_ShpIn3.Controls.Add(this.label_ShpProjIn3);
            this.groupBox_ShpIn3.Controls.Add(this.textBox_ShpRowsIn3);
            this.groupBox_ShpIn3.Controls.Add(this.label_ShpRowsIn3);
            this.groupBox_ShpIn3.Controls.Add(this.label_ShpPathIn3);
            this.groupBox_ShpIn3.Controls.Add(this.textBox_ShpNameIn3);
            this.groupBox_ShpIn3.Controls.Add(this.button_ShpFileIn3);
            this.groupBox_ShpIn3.Controls.Add(this.label_ShpNameIn3);
            this.groupBox_ShpIn3.Enabled = false;
            this.groupBox_ShpIn3.Location = new System.Drawing.Point(8, 6);
            this.groupBox_ShpIn3.Name = "groupBox_ShpIn3";
            this.groupBox_ShpIn3.Size = new System.Drawing.Size(570, 125);
            this.groupBox_ShpIn3.TabIndex = 1;
            this.groupBox_ShpIn3.TabStop = false;
            this.groupBox_ShpIn3.Text = "Input Shape File with Statistics";
            // 
            // label_IDs3
            // 
            this.label_IDs3.AutoSize = true;
            this.label_IDs3.Location = new System.Drawing.Point(8, 100);
            this.label_IDs3.Name = "label_IDs3";
            this.label_IDs3.Size = new System.Drawing.Size(68, 13);
            this.label_IDs3.TabIndex = 62;
            this.label_IDs3.Text = "Field with ID:";
            // 
            // comboBox_IDs3
            // 
            this.comboBox_IDs3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IDs3.FormattingEnabled = true;
            this.comboBox_IDs3.Location = new System.Drawing.Point(80, 96);
            this.comboBox_IDs3.MaxDropDownItems = 2;
            this.comboBox_IDs3.Name = "comboBox_IDs3";
            this.comboBox_IDs3.Size = new System.Drawing.Size(140, 21);
            this.comboBox_IDs3.TabIndex = 6;
            this.comboBox_IDs3.SelectedIndexChanged += new System.EventHandler(this.comboBox_IDs3_SelectedIndexChanged);
            // 
            // label_Stats3
            // 
            this.label_Stats3.AutoSize = true;
            this.label_Stats3.Location = new System.Drawing.Point(263, 100);
            this.label_Stats3.Name = "label_Stats3";
            this.label_Stats3.Size = new System.Drawing.Size(99, 13);
            this.label_Stats3.TabIndex = 60;
            this.label_Stats3.Text = "Field with Statistics:";
            // 
            // comboBox_Stats3
            // 
            this.comboBox_Stats3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Stats3.FormattingEnabled = true;
            this.comboBox_Stats3.Location = new System.Drawing.Point(365, 96);
            this.comboBox_Stats3.MaxDropDownItems = 2;
            this.comboBox_Stats3.Name = "comboBox_Stats3";
            this.comboBox_Stats3.Size = new System.Drawing.Size(140, 21);
            this.comboBox_Stats3.TabIndex = 7;
            this.comboBox_Stats3.SelectedIndexChanged += new System.EventHandler(this.comboBox_Stats3_SelectedIndexChanged);
            // 
            // comboBox_ShpPathIn3
            // 
            this.comboBox_ShpPathIn3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShpPathIn3.FormattingEnabled = true;
            this.comboBox_ShpPathIn3.Location = new System.Drawing.Point(68, 45);
            this.comboBox_ShpPathIn3.MaxDropDownItems = 4;
            this.comboBox_ShpPathIn3.Name = "comboBox_ShpPathIn3";
            this.comboBox_ShpPathIn3.Size = new System.Drawing.Size(489, 21);
            this.comboBox_ShpPathIn3.TabIndex = 3;
            this.comboBox_ShpPathIn3.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShpPathIn3_SelectedIndexChanged);
            // 
            // textBox_ShpProjIn3
            // 
            this.textBox_ShpProjIn3.Location = new System.Drawing.Point(93, 71);
            this.textBox_ShpProjIn3.Name = "textBox_ShpProjIn3";
            this.textBox_ShpProjIn3.ReadOnly = true;
            this.textBox_ShpProjIn3.Size = new System.Drawing.Size(310, 20);
            this.textBox_ShpProjIn3.TabIndex = 4;
            // 
            // label_ShpProjIn3
            // 
            this.label_ShpProjIn3.AutoSize = true;
            this.label_ShpProjIn3.Location = new System.Drawing.Point(8, 74);
            this.label_ShpProjIn3.Name = "label_ShpProjIn3";
            this.label_ShpProjIn3.Size = new System.Drawing.Size(81, 13);
            this.label_ShpProjIn3.TabIndex = 0;
            this.label_ShpProjIn3.Text = "Map Projection:";
            // 
            // textBox_ShpRowsIn3
            // 
            this.textBox_ShpRowsIn3.Location = new System.Drawing.Point(506, 71);
            this.textBox_ShpRowsIn3.Name = "textBox_ShpRowsIn3";
            this.textBox_ShpRowsIn3.ReadOnly = true;
            this.textBox_ShpRowsIn3.Size = new System.Drawing.Size(_nMaxFree, 20);
            this.textBox_ShpRowsIn3.TabIndex = 5;
            // 
            // label_ShpRowsIn3
            // 
            this.label_ShpRowsIn3.AutoSize = true;
            this.label_ShpRowsIn3.Location = new System.Drawing.Point(415, 74);
            this.label_ShpRowsIn3.Name = "label_ShpRowsIn3";
            this.label_ShpRowsIn3.Size = new System.Drawing.Size(89, 13);
            this.label_ShpRowsIn3.TabIndex = 0;
            this.label_ShpRowsIn3.Text = "Number of Rows:";
            // 
            // label_ShpPathIn3
            // 
            this.label_ShpPathIn3.AutoSize = true;
            this.label_ShpPathIn3.Location = new System.Drawing.Point(8, 51);
            this.label_ShpPathIn3.Name = "label_ShpPathIn3";
            this.label_ShpPathIn3.Size = new System.Drawing.Size(32, 13);
            this.label_ShpPathIn3.TabIndex = 0;
            this.label_ShpPathIn3.Text = "Path:";
            // 
            // textBox_ShpNameIn3
            // 
            this.textBox_ShpNameIn3.Location = new System.Drawing.Point(68, 21);
            this.textBox_ShpNameIn3.Name = "textBox_ShpNameIn3";
            this.textBox_ShpNameIn3.ReadOnly = true;
            this.textBox_ShpNameIn3.Size = new System.Drawing.Size(437, 20);
            this.textBox_ShpNameIn3.TabIndex = 1;
            // 
            // button_ShpFileIn3
            // 
            this.button_ShpFileIn3.Location = new System.Drawing.Point(511, 19);
            this.button_ShpFileIn3.Name = "button_ShpFileIn3";
            this.button_ShpFileIn3.Size = new System.Drawing.Size(37, 22);
            this.button_ShpFileIn3.TabIndex = 2;
            this.button_ShpFileIn3.Text = "...";
            this.button_ShpFileIn3.UseVisualStyleBackColor = true;
            this.button_ShpFileIn3.Click += new System.EventHandler(this.button_ShpFileIn3_Click);
            // 
            // label_ShpNameIn3
            // 
            this.label_ShpNameIn3.AutoSize = true;
            this.label_ShpNameIn3.Location = new System.Drawing.Point(8, 25);
            this.label_ShpNameIn3.Name = "label_ShpNameIn3";
            this.label_ShpNameIn3.Size = new System.Drawing.Size(57, 13);
            this.label_ShpNameIn3.TabIndex = 0;
            this.label_ShpNameIn3.Text = "File Name:";
            // 
            // groupBox_Dfs2In3
            // 
            this.groupBox_Dfs2In3.Controls.Add(this.comboBox_Items3);
            this.groupBox_Dfs2In3.Controls.Add(this.label_Items3);
            this.groupBox_Dfs2In3.Controls.Add(this.comboBox_Dfs2PathIn3);
            this.groupBox_Dfs2In3.Controls.Add(this.textBox_Dfs2ProjIn3);
            this.groupBox_Dfs2In3.Controls.Add(this.label_Dfs2ProjIn3);
            this.groupBox_Dfs2In3.Controls.Add(this.label_Dfs2PathIn3);
            this.groupBox_Dfs2In3.Controls.Add(this.textBox_Dfs2NameIn3);
            this.groupBox_Dfs2In3.Controls.Add(this.button_Dfs2FileIn3);
            this.groupBox_Dfs2In3.Controls.Add(this.label_Dfs2NameIn3);
            this.groupBox_Dfs2In3.Enabled = false;
            this.groupBox_Dfs2In3.Location = new System.Drawing.Point(8, 137);
            this.groupBox_Dfs2In3.Name = "groupBox_Dfs2In3";
            this.groupBox_Dfs2In3.Size = new System.Drawing.Size(570, 127);
            this.groupBox_Dfs2In3.TabIndex = 2;
            this.groupBox_Dfs2In3.TabStop = false;
            this.groupBox_Dfs2In3.Text = "Input dfs2 File with Parameter";
            // 
            // comboBox_Items3
            // 
            this.comboBox_Items3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Items3.FormattingEnabled = true;
            this.comboBox_Items3.Location = new System.Drawing.Point(68, 97);
            this.comboBox_Items3.MaxDropDownItems = 4;
            this.comboBox_Items3.Name = "comboBox_Items3";
            this.comboBox_Items3.Size = new System.Drawing.Size(489, 21);
            this.comboBox_Items3.TabIndex = 5;
            this.comboBox_Items3.SelectedIndexChanged += new System.EventHandler(this.comboBox_Items3_SelectedIndexChanged);
            // 
            // label_Items3
            // 
            this.label_Items3.AutoSize = true;
            this.label_Items3.Location = new System.Drawing.Point(8, 100);
            this.label_Items3.Name = "label_Items3";
            this.label_Items3.Size = new System.Drawing.Size(30, 13);
            this.label_Items3.TabIndex = 61;
            this.label_Items3.Text = "Item:";
            // 
            // comboBox_Dfs2PathIn3
            // 
            this.comboBox_Dfs2PathIn3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Dfs2PathIn3.FormattingEnabled = true;
            this.comboBox_Dfs2PathIn3.Location = new System.Drawing.Point(68, 45);
            this.comboBox_Dfs2PathIn3.MaxDropDownItems = 4;
            this.comboBox_Dfs2PathIn3.Name = "comboBox_Dfs2PathIn3";
            this.comboBox_Dfs2PathIn3.Size = new System.Drawing.Size(489, 21);
            this.comboBox_Dfs2PathIn3.TabIndex = 3;
            this.comboBox_Dfs2PathIn3.SelectedIndexChanged += new System.EventHandler(this.comboBox_Dfs2PathIn3_SelectedIndexChanged);
            // 
            // textBox_Dfs2ProjIn3
            // 
            this.textBox_Dfs2ProjIn3.Location = new System.Drawing.Point(96, 71);
            this.textBox_Dfs2ProjIn3.Name = "textBox_Dfs2ProjIn3";
            this.textBox_Dfs2ProjIn3.ReadOnly = true;
            this.textBox_Dfs2ProjIn3.Size = new System.Drawing.Size(310, 20);
            this.textBox_Dfs2ProjIn3.TabIndex = 4;
            // 
            // label_Dfs2ProjIn3
            // 
            this.label_Dfs2ProjIn3.AutoSize = true;
            this.label_Dfs2ProjIn3.Location = new System.Drawing.Point(8, 75);
            this.label_Dfs2ProjIn3.Name = "label_Dfs2ProjIn3";
            this.label_Dfs2ProjIn3.Size = new System.Drawing.Size(81, 13);
            this.label_Dfs2ProjIn3.TabIndex = 0;
            this.label_Dfs2ProjIn3.Text = "Map Projection:";
            // 
            // label_Dfs2PathIn3
            // 
            this.label_Dfs2PathIn3.AutoSize = true;
            this.label_Dfs2PathIn3.Location = new System.Drawing.Point(8, _nMaxFree);
            this.label_Dfs2PathIn3.Name = "label_Dfs2PathIn3";
            this.label_Dfs2PathIn3.Size = new System.Drawing.Size(32, 13);
            this.label_Dfs2PathIn3.TabIndex = 0;
            this.label_Dfs2PathIn3.Text = "Path:";
            // 
            // textBox_Dfs2NameIn3
            // 
            this.textBox_Dfs2NameIn3.Location = new System.Drawing.Point(68, 21);
            this.textBox_Dfs2NameIn3.Name = "textBox_Dfs2NameIn3";
            this.textBox_Dfs2NameIn3.ReadOnly = true;
            this.textBox_Dfs2NameIn3.Size = new System.Drawing.Size(437, 20);
            this.textBox_Dfs2NameIn3.TabIndex = 1;
            // 
            // button_Dfs2FileIn3
            // 
            this.button_Dfs2FileIn3.Location = new System.Drawing.Point(511, 19);
            this.button_Dfs2FileIn3.Name = "button_Dfs2FileIn3";
            this.button_Dfs2FileIn3.Size = new System.Drawing.Size(37, 22);
            this.button_Dfs2FileIn3.TabIndex = 2;
            this.button_Dfs2FileIn3.Text = "...";
            this.button_Dfs2FileIn3.UseVisualStyleBackColor = true;
            this.button_Dfs2FileIn3.Click += new System.EventHandler(this.button_Dfs2FileIn3_Click);
            // 
            // label_Dfs2NameIn3
            // 
            this.label_Dfs2NameIn3.AutoSize = true;
            this.label_Dfs2NameIn3.Location = new System.Drawing.Point(8, 25);
            this.label_Dfs2NameIn3.Name = "label_Dfs2NameIn3";
            this.label_Dfs2NameIn3.Size = new System.Drawing.Size(57, 13);
            this.label_Dfs2NameIn3.TabIndex = 0;
            this.label_Dfs2NameIn3.Text = "File Name:";
            // 
            // tabPageOp
            // 
            this.tabPageOp.Controls.Add(this.numericUpDown_Extrapolation);
            this.tabPageOp.Controls.Add(this.label_Extrapolation);
            this.tabPageOp.Controls.Add(this.checkBox_Extrapolation);
            this.tabPageOp.Controls.Add(this.label_NumberOfRuns);
            this.tabPageOp.Controls.Add(this.comboBox_NumberOfRuns);
            this.tabPageOp.Controls.Add(this.checkBox_Polyline);
            this.tabPageOp.Controls.Add(this.label_Adjustment);
            this.tabPageOp.Controls.Add(this.textBox_Exclude2b);
            this.tabPageOp.Controls.Add(this.comboBox_Adjustment);
            this.tabPageOp.Controls.Add(this.label_Exclude2b);
            this.tabPageOp.Controls.Add(this.label_Exclude1);
            this.tabPageOp.Controls.Add(this.comboBox_Exclude2);
            this.tabPageOp.Controls.Add(this.textBox_Exclude1);
            this.tabPageOp.Controls.Add(this.checkBox_Exclude2);
            this.tabPageOp.Controls.Add(this.checkBox_Exclude1);
            this.tabPageOp.Controls.Add(this.textBox_Exclude2a);
            this.tabPageOp.Controls.Add(this.comboBox_Exclude1);
            this.tabPageOp.Controls.Add(this.label_Exclude2);
            this.tabPageOp.Controls.Add(this.groupBox_Polyline);
            this.tabPageOp.Controls.Add(this.button_createDfs2);
            this.tabPageOp.Location = new System.Drawing.Point(4, 22);
            this.tabPageOp.Name = "tabPageOp";
            this.tabPageOp.Size = new System.Drawing.Size(586, 271);
            this.tabPageOp.TabIndex = 2;
            this.tabPageOp.Text = "Options";
            this.tabPageOp.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Extrapolation
            // 
            this.numericUpDown_Extrapolation.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_Extrapolation.Location = new System.Drawing.Point(231, 245);
            this.numericUpDown_Extrapolation.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_Extrapolation.Name = "numericUpDown_Extrapolation";
            this.numericUpDown_Extrapolation.Size = new System.Drawing.Size(45, 20);
            this.numericUpDown_Extrapolation.TabIndex = 93;
            this.numericUpDown_Extrapolation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_Extrapolation.Value = new decimal(new int[] {
            _nMaxFree,
            0,
            0,
            0});
            // 
            // label_Extrapolation
            // 
            this.label_Extrapolation.AutoSize = true;
            this.label_Extrapolation.Location = new System.Drawing.Point(276, 249);
            this.label_Extrapolation.Name = "label_Extrapolation";
            this.label_Extrapolation.Size = new System.Drawing.Size(134, 13);
            this.label_Extrapolation.TabIndex = 92;
            this.label_Extrapolation.Text = "% outside the interval [-1,1]";
            // 
            // checkBox_Extrapolation
            // 
            this.checkBox_Extrapolation.AutoSize = true;
            this.checkBox_Extrapolation.Location = new System.Drawing.Point(11, 246);
            this.checkBox_Extrapolation.Name = "checkBox_Extrapolation";
            this.checkBox_Extrapolation.Size = new System.Drawing.Size(219, 17);
            this.checkBox_Extrapolation.TabIndex = 91;
            this.checkBox_Extrapolation.Text = "Allow the choice to be extrapolated up to";
            this.checkBox_Extrapolation.UseVisualStyleBackColor = true;
            // 
            // label_NumberOfRuns
            // 
            this.label_NumberOfRuns.AutoSize = true;
            this.label_NumberOfRuns.Location = new System.Drawing.Point(8, 10);
            this.label_NumberOfRuns.Name = "label_NumberOfRuns";
            this.label_NumberOfRuns.Size = new System.Drawing.Size(134, 13);
            this.label_NumberOfRuns.TabIndex = 90;
            this.label_NumberOfRuns.Text = "Number of runs to consider";
            // 
            // comboBox_NumberOfRuns
            // 
            this.comboBox_NumberOfRuns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NumberOfRuns.FormattingEnabled = true;
            this.comboBox_NumberOfRuns.Items.AddRange(new object[] {
            "2",
            "3"});
            this.comboBox_NumberOfRuns.Location = new System.Drawing.Point(146, 7);
            this.comboBox_NumberOfRuns.MaxDropDownItems = 2;
            this.comboBox_NumberOfRuns.Name = "comboBox_NumberOfRuns";
            this.comboBox_NumberOfRuns.Size = new System.Drawing.Size(44, 21);
            this.comboBox_NumberOfRuns.TabIndex = 1;
            this.comboBox_NumberOfRuns.SelectedIndexChanged += new System.EventHandler(this.comboBox_NumberOfRuns_SelectedIndexChanged);
            // 
            // checkBox_Polyline
            // 
            this.checkBox_Polyline.AutoSize = true;
            this.checkBox_Polyline.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBox_Polyline.Location = new System.Drawing.Point(11, 109);
            this.checkBox_Polyline.Name = "checkBox_Polyline";
            this.checkBox_Polyline.Size = new System.Drawing.Size(256, 17);
            this.checkBox_Polyline.TabIndex = 9;
            this.checkBox_Polyline.Text = "Use Polyline Shape File to Distribute Adjustments";
            this.checkBox_Polyline.UseVisualStyleBackColor = false;
            this.checkBox_Polyline.CheckedChanged += new System.EventHandler(this.checkBox_Polyline_CheckedChanged);
            // 
            // label_Adjustment
            // 
            this.label_Adjustment.AutoSize = true;
            this.label_Adjustment.Location = new System.Drawing.Point(8, 34);
            this.label_Adjustment.Name = "label_Adjustment";
            this.label_Adjustment.Size = new System.Drawing.Size(220, 13);
            this.label_Adjustment.TabIndex = 79;
            this.label_Adjustment.Text = "Adjustment of parameters tries the Stats to be";
            // 
            // textBox_Exclude2b
            // 
            this.textBox_Exclude2b.Location = new System.Drawing.Point(466, 84);
            this.textBox_Exclude2b.Name = "textBox_Exclude2b";
            this.textBox_Exclude2b.Size = new System.Drawing.Size(33, 20);
            this.textBox_Exclude2b.TabIndex = 8;
            this.textBox_Exclude2b.Text = "0";
            // 
            // comboBox_Adjustment
            // 
            this.comboBox_Adjustment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Adjustment.FormattingEnabled = true;
            this.comboBox_Adjustment.Items.AddRange(new object[] {
            "Equal to Zero ( as for ME )",
            "Minimum ( as for MAE and RMSE )",
            "Maximum ( as for R )"});
            this.comboBox_Adjustment.Location = new System.Drawing.Point(232, 30);
            this.comboBox_Adjustment.MaxDropDownItems = 2;
            this.comboBox_Adjustment.Name = "comboBox_Adjustment";
            this.comboBox_Adjustment.Size = new System.Drawing.Size(228, 21);
            this.comboBox_Adjustment.TabIndex = 1;
            this.comboBox_Adjustment.SelectedIndexChanged += new System.EventHandler(this.comboBox_Adjustment_SelectedIndexChanged);
            // 
            // label_Exclude2b
            // 
            this.label_Exclude2b.AutoSize = true;
            this.label_Exclude2b.Location = new System.Drawing.Point(446, 86);
            this.label_Exclude2b.Name = "label_Exclude2b";
            this.label_Exclude2b.Size = new System.Drawing.Size(16, 13);
            this.label_Exclude2b.TabIndex = 88;
            this.label_Exclude2b.Text = "to";
            // 
            // label_Exclude1
            // 
            this.label_Exclude1.AutoSize = true;
            this.label_Exclude1.Location = new System.Drawing.Point(336, 61);
            this.label_Exclude1.Name = "label_Exclude1";
            this.label_Exclude1.Size = new System.Drawing.Size(63, 13);
            this.label_Exclude1.TabIndex = 82;
            this.label_Exclude1.Text = "starting with";
            // 
            // comboBox_Exclude2
            // 
            this.comboBox_Exclude2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Exclude2.FormattingEnabled = true;
            this.comboBox_Exclude2.Location = new System.Drawing.Point(191, 82);
            this.comboBox_Exclude2.MaxDropDownItems = 2;
            this.comboBox_Exclude2.Name = "comboBox_Exclude2";
            this.comboBox_Exclude2.Size = new System.Drawing.Size(140, 21);
            this.comboBox_Exclude2.TabIndex = 6;
            // 
            // textBox_Exclude1
            // 
            this.textBox_Exclude1.Location = new System.Drawing.Point(405, 59);
            this.textBox_Exclude1.Name = "textBox_Exclude1";
            this.textBox_Exclude1.Size = new System.Drawing.Size(144, 20);
            this.textBox_Exclude1.TabIndex = 4;
            this.textBox_Exclude1.Text = "discharge";
            // 
            // checkBox_Exclude2
            // 
            this.checkBox_Exclude2.AutoSize = true;
            this.checkBox_Exclude2.Location = new System.Drawing.Point(11, 84);
            this.checkBox_Exclude2.Name = "checkBox_Exclude2";
            this.checkBox_Exclude2.Size = new System.Drawing.Size(179, 17);
            this.checkBox_Exclude2.TabIndex = 5;
            this.checkBox_Exclude2.Text = "Exclude stations with Run 1 field";
            this.checkBox_Exclude2.UseVisualStyleBackColor = true;
            this.checkBox_Exclude2.CheckedChanged += new System.EventHandler(this.checkBox_Exclude2_CheckedChanged);
            // 
            // checkBox_Exclude1
            // 
            this.checkBox_Exclude1.AutoSize = true;
            this.checkBox_Exclude1.Location = new System.Drawing.Point(11, 59);
            this.checkBox_Exclude1.Name = "checkBox_Exclude1";
            this.checkBox_Exclude1.Size = new System.Drawing.Size(179, 17);
            this.checkBox_Exclude1.TabIndex = 2;
            this.checkBox_Exclude1.Text = "Exclude stations with Run 1 field";
            this.checkBox_Exclude1.UseVisualStyleBackColor = true;
            this.checkBox_Exclude1.CheckedChanged += new System.EventHandler(this.checkBox_Exclude1_CheckedChanged);
            // 
            // textBox_Exclude2a
            // 
            this.textBox_Exclude2a.Location = new System.Drawing.Point(408, 84);
            this.textBox_Exclude2a.Name = "textBox_Exclude2a";
            this.textBox_Exclude2a.Size = new System.Drawing.Size(33, 20);
            this.textBox_Exclude2a.TabIndex = 7;
            this.textBox_Exclude2a.Text = "0";
            // 
            // comboBox_Exclude1
            // 
            this.comboBox_Exclude1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Exclude1.FormattingEnabled = true;
            this.comboBox_Exclude1.Location = new System.Drawing.Point(191, 57);
            this.comboBox_Exclude1.MaxDropDownItems = 2;
            this.comboBox_Exclude1.Name = "comboBox_Exclude1";
            this.comboBox_Exclude1.Size = new System.Drawing.Size(140, 21);
            this.comboBox_Exclude1.TabIndex = 3;
            // 
            // label_Exclude2
            // 
            this.label_Exclude2.AutoSize = true;
            this.label_Exclude2.Location = new System.Drawing.Point(336, 86);
            this.label_Exclude2.Name = "label_Exclude2";
            this.label_Exclude2.Size = new System.Drawing.Size(68, 13);
            this.label_Exclude2.TabIndex = 86;
            this.label_Exclude2.Text = "in range from";
            // 
            // groupBox_Polyline
            // 
            this.groupBox_Polyline.Controls.Add(this.label_IDsP);
            this.groupBox_Polyline.Controls.Add(this.comboBox_IDsP);
            this.groupBox_Polyline.Controls.Add(this.comboBox_ShpPathInP);
            this.groupBox_Polyline.Controls.Add(this.textBox_ShpProjInP);
            this.groupBox_Polyline.Controls.Add(this.label_ShpProjInP);
            this.groupBox_Polyline.Controls.Add(this.textBox_ShpRowsInP);
            this.groupBox_Polyline.Controls.Add(this.label_ShpRowsInP);
            this.groupBox_Polyline.Controls.Add(this.label_ShpPathInP);
            this.groupBox_Polyline.Controls.Add(this.textBox_ShpNameInP);
            this.groupBox_Polyline.Controls.Add(this.button_ShpFileInP);
            this.groupBox_Polyline.Controls.Add(this.label_ShpNameInP);
            this.groupBox_Polyline.Location = new System.Drawing.Point(8, 112);
            this.groupBox_Polyline.Name = "groupBox_Polyline";
            this.groupBox_Polyline.Size = new System.Drawing.Size(570, 125);
            this.groupBox_Polyline.TabIndex = 10;
            this.groupBox_Polyline.TabStop = false;
            this.groupBox_Polyline.Text = "Input Polyline Shape File to Distribute Adjustments";
            // 
            // label_IDsP
            // 
            this.label_IDsP.AutoSize = true;
            this.label_IDsP.Location = new System.Drawing.Point(8, 100);
            this.label_IDsP.Name = "label_IDsP";
            this.label_IDsP.Size = new System.Drawing.Size(68, 13);
            this.label_IDsP.TabIndex = 62;
            this.label_IDsP.Text = "Field with ID:";
            // 
            // comboBox_IDsP
            // 
            this.comboBox_IDsP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IDsP.FormattingEnabled = true;
            this.comboBox_IDsP.Location = new System.Drawing.Point(80, 96);
            this.comboBox_IDsP.MaxDropDownItems = 2;
            this.comboBox_IDsP.Name = "comboBox_IDsP";
            this.comboBox_IDsP.Size = new System.Drawing.Size(140, 21);
            this.comboBox_IDsP.TabIndex = 6;
            this.comboBox_IDsP.SelectedIndexChanged += new System.EventHandler(this.comboBox_IDsP_SelectedIndexChanged);
            // 
            // comboBox_ShpPathInP
            // 
            this.comboBox_ShpPathInP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShpPathInP.FormattingEnabled = true;
            this.comboBox_ShpPathInP.Location = new System.Drawing.Point(68, 45);
            this.comboBox_ShpPathInP.MaxDropDownItems = 4;
            this.comboBox_ShpPathInP.Name = "comboBox_ShpPathInP";
            this.comboBox_ShpPathInP.Size = new System.Drawing.Size(489, 21);
            this.comboBox_ShpPathInP.TabIndex = 3;
            this.comboBox_ShpPathInP.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShpPathInP_SelectedIndexChanged);
            // 
            // textBox_ShpProjInP
            // 
            this.textBox_ShpProjInP.Location = new System.Drawing.Point(93, 71);
            this.textBox_ShpProjInP.Name = "textBox_ShpProjInP";
            this.textBox_ShpProjInP.ReadOnly = true;
            this.textBox_ShpProjInP.Size = new System.Drawing.Size(310, 20);
            this.textBox_ShpProjInP.TabIndex = 4;
            // 
            // label_ShpProjInP
            // 
            this.label_ShpProjInP.AutoSize = true;
            this.label_ShpProjInP.Location = new System.Drawing.Point(8, 74);
            this.label_ShpProjInP.Name = "label_ShpProjInP";
            this.label_ShpProjInP.Size = new System.Drawing.Size(81, 13);
            this.label_ShpProjInP.TabIndex = 0;
            this.label_ShpProjInP.Text = "Map Projection:";
            // 
            // textBox_ShpRowsInP
            // 
            this.textBox_ShpRowsInP.Location = new System.Drawing.Point(506, 71);
            this.textBox_ShpRowsInP.Name = "textBox_ShpRowsInP";
            this.textBox_ShpRowsInP.ReadOnly = true;
            this.textBox_ShpRowsInP.Size = new System.Drawing.Size(_nMaxFree, 20);
            this.textBox_ShpRowsInP.TabIndex = 5;
            // 
            // label_ShpRowsInP
            // 
            this.label_ShpRowsInP.AutoSize = true;
            this.label_ShpRowsInP.Location = new System.Drawing.Point(415, 74);
            this.label_ShpRowsInP.Name = "label_ShpRowsInP";
            this.label_ShpRowsInP.Size = new System.Drawing.Size(89, 13);
            this.label_ShpRowsInP.TabIndex = 0;
            this.label_ShpRowsInP.Text = "Number of Rows:";
            // 
            // label_ShpPathInP
            // 
            this.label_ShpPathInP.AutoSize = true;
            this.label_ShpPathInP.Location = new System.Drawing.Point(8, 51);
            this.label_ShpPathInP.Name = "label_ShpPathInP";
            this.label_ShpPathInP.Size = new System.Drawing.Size(32, 13);
            this.label_ShpPathInP.TabIndex = 0;
            this.label_ShpPathInP.Text = "Path:";
            // 
            // textBox_ShpNameInP
            // 
            this.textBox_ShpNameInP.Location = new System.Drawing.Point(68, 21);
            this.textBox_ShpNameInP.Name = "textBox_ShpNameInP";
            this.textBox_ShpNameInP.ReadOnly = true;
            this.textBox_ShpNameInP.Size = new System.Drawing.Size(437, 20);
            this.textBox_ShpNameInP.TabIndex = 1;
            // 
            // button_ShpFileInP
            // 
            this.button_ShpFileInP.Location = new System.Drawing.Point(511, 19);
            this.button_ShpFileInP.Name = "button_ShpFileInP";
            this.button_ShpFileInP.Size = new System.Drawing.Size(37, 22);
            this.button_ShpFileInP.TabIndex = 2;
            this.button_ShpFileInP.Text = "...";
            this.button_ShpFileInP.UseVisualStyleBackColor = true;
            this.button_ShpFileInP.Click += new System.EventHandler(this.button_ShpFileInP_Click);
            // 
            // label_ShpNameInP
            // 
            this.label_ShpNameInP.AutoSize = true;
            this.label_ShpNameInP.Location = new System.Drawing.Point(8, 25);
            this.label_ShpNameInP.Name = "label_ShpNameInP";
            this.label_ShpNameInP.Size = new System.Drawing.Size(57, 13);
            this.label_ShpNameInP.TabIndex = 0;
            this.label_ShpNameInP.Text = "File Name:";
            // 
            // button_createDfs2
            // 
            this.button_createDfs2.Enabled = false;
            this.button_createDfs2.Location = new System.Drawing.Point(442, 242);
            this.button_createDfs2.Name = "button_createDfs2";
            this.button_createDfs2.Size = new System.Drawing.Size(134, 26);
            this.button_createDfs2.TabIndex = 11;
            this.button_createDfs2.Text = "Create adjusted dfs2 file";
            this.button_createDfs2.UseVisualStyleBackColor = true;
            this.button_createDfs2.Click += new System.EventHandler(this.button_createDfs2_Click);
            // 
            // openFileDialog_ShpFileIn
            // 
            this.openFileDialog_ShpFileIn.DefaultExt = "*.shp";
            this.openFileDialog_ShpFileIn.FileName = "*.shp";
            this.openFileDialog_ShpFileIn.Filter = "shape files|*.shp|All files|*.*";
            this.openFileDialog_ShpFileIn.Title = "Shape file to process";
            // 
            // FormAdjust_dfs2_file
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 348);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(608, 387);
            this.MinimumSize = new System.Drawing.Size(608, 387);
            this.Name = "FormAdjust_dfs2_file";
            this.Text = "Adjust a dfs2 File based on MIKE SHE Statistics";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdjust_dfs2_file_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAdjust_dfs2_file_KeyDown);
            this.KeyPreview = true;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox_Dfs2In2.ResumeLayout(false);
            this.groupBox_Dfs2In2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageRun1.ResumeLayout(false);
            this.groupBox_Dfs2In1.ResumeLayout(false);
            this.groupBox_Dfs2In1.PerformLayout();
            this.groupBox_ShpIn1.ResumeLayout(false);
            this.groupBox_ShpIn1.PerformLayout();
            this.tabPageRun2.ResumeLayout(false);
            this.groupBox_ShpIn2.ResumeLayout(false);
            this.groupBox_ShpIn2.PerformLayout();
            this.tabPageRun3.ResumeLayout(false);
            this.groupBox_ShpIn3.ResumeLayout(false);
            this.groupBox_ShpIn3.PerformLayout();
            this.groupBox_Dfs2In3.ResumeLayout(false);
            this.groupBox_Dfs2In3.PerformLayout();
            this.tabPageOp.ResumeLayout(false);
            this.tabPageOp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Extrapolation)).EndInit();
            this.groupBox_Polyline.ResumeLayout(false);
            this.groupBox_Polyline.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
