using System;
using System.Drawing;
using System.Windows.Forms;

namespace VRedit
{
    public partial class PanoramaEdit : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBoxPanorama;
        private TableLayoutPanel tableLayoutPanelPanorama;
        private GroupBox groupBoxHotspots;
        private TableLayoutPanel tableLayoutPanelHotspots;
        private ListView listViewHotspots;
        private ColumnHeader columnHeaderTitle;
        private ColumnHeader columnHeaderLink;
        private FlowLayoutPanel flowLayoutPanelHotspotButtons;
        private Button buttonAddHotspot;
        private Button buttonRemoveHotspot;
        private TableLayoutPanel tableLayoutPanelHotspot;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button buttonCancel;
        private Button buttonOK;
        private Label label1;
        private TextBox textBoxName;
        private Label label2;
        private ComboBox comboBoxSource;
        private Label label3;
        private ComboBox comboBoxPreview;
        private Label label4;
        private ComboBox comboBoxButtonSource;
        private Label label5;
        private ComboBox comboBoxAudio;
        private Label label6;
        private NumericUpDown numericUpDownHfov;
        private Label label7;
        private NumericUpDown numericUpDownMinhfov;
        private Label label8;
        private NumericUpDown numericUpDownMaxhfov;
        private Label label9;
        private NumericUpDown numericUpDownLongitude;
        private Label label10;
        private NumericUpDown numericUpDownLatitude;
        private Label label11;
        private TextBox textBoxTitle;
        private Label label12;
        private ComboBox comboBoxLink;
        private Label label13;
        private TextBox textBoxLinkAttr;
        private Label label14;
        private TextBox textBoxText;
        private Label label15;
        private NumericUpDown numericUpDownHotspotLongitude;
        private Label label16;
        private NumericUpDown numericUpDownHotspotLatitude;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxPanorama = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelPanorama = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxHotspots = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelHotspots = new System.Windows.Forms.TableLayoutPanel();
            this.listViewHotspots = new System.Windows.Forms.ListView();
            this.columnHeaderTitle = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLink = new System.Windows.Forms.ColumnHeader();
            this.flowLayoutPanelHotspotButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonAddHotspot = new System.Windows.Forms.Button();
            this.buttonRemoveHotspot = new System.Windows.Forms.Button();
            this.tableLayoutPanelHotspot = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxSource = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxPreview = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxButtonSource = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxAudio = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownHfov = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownMinhfov = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownMaxhfov = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDownLongitude = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDownLatitude = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxLink = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxLinkAttr = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxText = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDownHotspotLongitude = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownHotspotLatitude = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxPanorama.SuspendLayout();
            this.tableLayoutPanelPanorama.SuspendLayout();
            this.groupBoxHotspots.SuspendLayout();
            this.tableLayoutPanelHotspots.SuspendLayout();
            this.flowLayoutPanelHotspotButtons.SuspendLayout();
            this.tableLayoutPanelHotspot.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHfov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinhfov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxhfov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLongitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLatitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHotspotLongitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHotspotLatitude)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupBoxPanorama, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxHotspots, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBoxPanorama
            // 
            this.groupBoxPanorama.Controls.Add(this.tableLayoutPanelPanorama);
            this.groupBoxPanorama.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPanorama.Name = "groupBoxPanorama";
            this.groupBoxPanorama.TabIndex = 0;
            this.groupBoxPanorama.TabStop = false;
            this.groupBoxPanorama.Text = "Panorama";
            // 
            // tableLayoutPanelPanorama
            // 
            this.tableLayoutPanelPanorama.ColumnCount = 2;
            this.tableLayoutPanelPanorama.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPanorama.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPanorama.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanelPanorama.Controls.Add(this.textBoxName, 1, 0);
            this.tableLayoutPanelPanorama.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanelPanorama.Controls.Add(this.comboBoxSource, 1, 1);
            this.tableLayoutPanelPanorama.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanelPanorama.Controls.Add(this.comboBoxPreview, 1, 2);
            this.tableLayoutPanelPanorama.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanelPanorama.Controls.Add(this.comboBoxButtonSource, 1, 3);
            this.tableLayoutPanelPanorama.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanelPanorama.Controls.Add(this.comboBoxAudio, 1, 4);
            this.tableLayoutPanelPanorama.Controls.Add(this.label6, 0, 5);
            this.tableLayoutPanelPanorama.Controls.Add(this.numericUpDownHfov, 1, 5);
            this.tableLayoutPanelPanorama.Controls.Add(this.label7, 0, 6);
            this.tableLayoutPanelPanorama.Controls.Add(this.numericUpDownMinhfov, 1, 6);
            this.tableLayoutPanelPanorama.Controls.Add(this.label8, 0, 7);
            this.tableLayoutPanelPanorama.Controls.Add(this.numericUpDownMaxhfov, 1, 7);
            this.tableLayoutPanelPanorama.Controls.Add(this.label9, 0, 8);
            this.tableLayoutPanelPanorama.Controls.Add(this.numericUpDownLongitude, 1, 8);
            this.tableLayoutPanelPanorama.Controls.Add(this.label10, 0, 9);
            this.tableLayoutPanelPanorama.Controls.Add(this.numericUpDownLatitude, 1, 9);
            this.tableLayoutPanelPanorama.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPanorama.Name = "tableLayoutPanelPanorama";
            this.tableLayoutPanelPanorama.RowCount = 11;
            this.tableLayoutPanelPanorama.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPanorama.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPanorama.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPanorama.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPanorama.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPanorama.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPanorama.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPanorama.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPanorama.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPanorama.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPanorama.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPanorama.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // textBoxName
            // 
            this.textBoxName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Source:";
            // 
            // comboBoxSource
            // 
            this.comboBoxSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSource.Sorted = true;
            this.comboBoxSource.Name = "comboBoxSource";
            this.comboBoxSource.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Preview:";
            // 
            // comboBoxPreview
            // 
            this.comboBoxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxPreview.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPreview.Sorted = true;
            this.comboBoxPreview.Name = "comboBoxPreview";
            this.comboBoxPreview.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Button Source:";
            // 
            // comboBoxButtonSource
            // 
            this.comboBoxButtonSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxButtonSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxButtonSource.Sorted = true;
            this.comboBoxButtonSource.Name = "comboBoxButtonSource";
            this.comboBoxButtonSource.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Audio:";
            // 
            // comboBoxAudio
            // 
            this.comboBoxAudio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAudio.Sorted = true;
            this.comboBoxAudio.Name = "comboBoxAudio";
            this.comboBoxAudio.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "hfov:";
            // 
            // numericUpDownHfov
            // 
            this.numericUpDownHfov.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownHfov.Maximum = new decimal(new int[] {
            179,
            0,
            0,
            0});
            this.numericUpDownHfov.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownHfov.Name = "numericUpDownHfov";
            this.numericUpDownHfov.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "Min hfov:";
            // 
            // numericUpDownMinhfov
            // 
            this.numericUpDownMinhfov.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownMinhfov.Maximum = new decimal(new int[] {
            179,
            0,
            0,
            0});
            this.numericUpDownMinhfov.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMinhfov.Name = "numericUpDownMinhfov";
            this.numericUpDownMinhfov.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.TabIndex = 14;
            this.label8.Text = "Max hfov:";
            // 
            // numericUpDownMaxhfov
            // 
            this.numericUpDownMaxhfov.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownMaxhfov.Maximum = new decimal(new int[] {
            179,
            0,
            0,
            0});
            this.numericUpDownMaxhfov.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaxhfov.Name = "numericUpDownMaxhfov";
            this.numericUpDownMaxhfov.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.TabIndex = 16;
            this.label9.Text = "Longitude:";
            // 
            // numericUpDownLongitude
            // 
            this.numericUpDownLongitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownLongitude.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDownLongitude.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.numericUpDownLongitude.Name = "numericUpDownLongitude";
            this.numericUpDownLongitude.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.TabIndex = 18;
            this.label10.Text = "Latitude:";
            // 
            // numericUpDownLatitude
            // 
            this.numericUpDownLatitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownLatitude.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDownLatitude.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numericUpDownLatitude.Name = "numericUpDownLatitude";
            this.numericUpDownLatitude.TabIndex = 19;
            // 
            // groupBoxHotspots
            // 
            this.groupBoxHotspots.Controls.Add(this.tableLayoutPanelHotspots);
            this.groupBoxHotspots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxHotspots.Name = "groupBoxHotspots";
            this.groupBoxHotspots.TabIndex = 1;
            this.groupBoxHotspots.TabStop = false;
            this.groupBoxHotspots.Text = "Hotspots";
            // 
            // tableLayoutPanelHotspots
            // 
            this.tableLayoutPanelHotspots.ColumnCount = 1;
            this.tableLayoutPanelHotspots.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHotspots.Controls.Add(this.listViewHotspots, 0, 0);
            this.tableLayoutPanelHotspots.Controls.Add(this.flowLayoutPanelHotspotButtons, 0, 1);
            this.tableLayoutPanelHotspots.Controls.Add(this.tableLayoutPanelHotspot, 0, 2);
            this.tableLayoutPanelHotspots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelHotspots.Name = "tableLayoutPanelHotspots";
            this.tableLayoutPanelHotspots.RowCount = 3;
            this.tableLayoutPanelHotspots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHotspots.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHotspots.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHotspots.TabIndex = 0;
            // 
            // listViewHotspots
            // 
            this.listViewHotspots.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTitle,
            this.columnHeaderLink});
            this.listViewHotspots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewHotspots.FullRowSelect = true;
            this.listViewHotspots.HideSelection = false;
            this.listViewHotspots.MultiSelect = false;
            this.listViewHotspots.Name = "listViewHotspots";
            this.listViewHotspots.TabIndex = 0;
            this.listViewHotspots.UseCompatibleStateImageBehavior = false;
            this.listViewHotspots.View = System.Windows.Forms.View.Details;
            this.listViewHotspots.SelectedIndexChanged += new System.EventHandler(this.listViewHotspots_SelectedIndexChanged);
            // 
            // columnHeaderTitle
            // 
            this.columnHeaderTitle.Text = "Title";
            this.columnHeaderTitle.Width = 120;
            // 
            // columnHeaderLink
            // 
            this.columnHeaderLink.Text = "Link";
            this.columnHeaderLink.Width = 120;
            // 
            // flowLayoutPanelHotspotButtons
            // 
            this.flowLayoutPanelHotspotButtons.AutoSize = true;
            this.flowLayoutPanelHotspotButtons.Controls.Add(this.buttonAddHotspot);
            this.flowLayoutPanelHotspotButtons.Controls.Add(this.buttonRemoveHotspot);
            this.flowLayoutPanelHotspotButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelHotspotButtons.Name = "flowLayoutPanelHotspotButtons";
            this.flowLayoutPanelHotspotButtons.TabIndex = 1;
            // 
            // buttonAddHotspot
            // 
            this.buttonAddHotspot.Name = "buttonAddHotspot";
            this.buttonAddHotspot.Size = new System.Drawing.Size(75, 23);
            this.buttonAddHotspot.TabIndex = 0;
            this.buttonAddHotspot.Text = "Add";
            this.buttonAddHotspot.UseVisualStyleBackColor = true;
            this.buttonAddHotspot.Click += new System.EventHandler(this.buttonAddHotspot_Click);
            // 
            // buttonRemoveHotspot
            // 
            this.buttonRemoveHotspot.Name = "buttonRemoveHotspot";
            this.buttonRemoveHotspot.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoveHotspot.TabIndex = 1;
            this.buttonRemoveHotspot.Text = "Remove";
            this.buttonRemoveHotspot.UseVisualStyleBackColor = true;
            this.buttonRemoveHotspot.Click += new System.EventHandler(this.buttonRemoveHotspot_Click);
            // 
            // tableLayoutPanelHotspot
            // 
            this.tableLayoutPanelHotspot.ColumnCount = 2;
            this.tableLayoutPanelHotspot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHotspot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHotspot.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanelHotspot.Controls.Add(this.textBoxTitle, 1, 0);
            this.tableLayoutPanelHotspot.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanelHotspot.Controls.Add(this.comboBoxLink, 1, 1);
            this.tableLayoutPanelHotspot.Controls.Add(this.label13, 0, 2);
            this.tableLayoutPanelHotspot.Controls.Add(this.textBoxLinkAttr, 1, 2);
            this.tableLayoutPanelHotspot.Controls.Add(this.label14, 0, 3);
            this.tableLayoutPanelHotspot.Controls.Add(this.textBoxText, 1, 3);
            this.tableLayoutPanelHotspot.Controls.Add(this.label15, 0, 4);
            this.tableLayoutPanelHotspot.Controls.Add(this.numericUpDownHotspotLongitude, 1, 4);
            this.tableLayoutPanelHotspot.Controls.Add(this.label16, 0, 5);
            this.tableLayoutPanelHotspot.Controls.Add(this.numericUpDownHotspotLatitude, 1, 5);
            this.tableLayoutPanelHotspot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelHotspot.Name = "tableLayoutPanelHotspot";
            this.tableLayoutPanelHotspot.RowCount = 6;
            this.tableLayoutPanelHotspot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHotspot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHotspot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHotspot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHotspot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHotspot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHotspot.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "Title:";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.TabIndex = 1;
            this.textBoxTitle.TextChanged += new System.EventHandler(this.Hotspot_Changed);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.TabIndex = 2;
            this.label12.Text = "Link:";
            // 
            // comboBoxLink
            // 
            this.comboBoxLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxLink.Name = "comboBoxLink";
            this.comboBoxLink.TabIndex = 3;
            this.comboBoxLink.TextChanged += new System.EventHandler(this.Hotspot_Changed);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.TabIndex = 4;
            this.label13.Text = "Link Attr:";
            // 
            // textBoxLinkAttr
            // 
            this.textBoxLinkAttr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLinkAttr.Name = "textBoxLinkAttr";
            this.textBoxLinkAttr.TabIndex = 5;
            this.textBoxLinkAttr.TextChanged += new System.EventHandler(this.Hotspot_Changed);
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.TabIndex = 6;
            this.label14.Text = "Text:";
            // 
            // textBoxText
            // 
            this.textBoxText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.TabIndex = 7;
            this.textBoxText.TextChanged += new System.EventHandler(this.Hotspot_Changed);
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.TabIndex = 8;
            this.label15.Text = "Longitude:";
            // 
            // numericUpDownHotspotLongitude
            // 
            this.numericUpDownHotspotLongitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownHotspotLongitude.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDownHotspotLongitude.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.numericUpDownHotspotLongitude.Name = "numericUpDownHotspotLongitude";
            this.numericUpDownHotspotLongitude.TabIndex = 9;
            this.numericUpDownHotspotLongitude.ValueChanged += new System.EventHandler(this.Hotspot_Changed);
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.TabIndex = 10;
            this.label16.Text = "Latitude:";
            // 
            // numericUpDownHotspotLatitude
            // 
            this.numericUpDownHotspotLatitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownHotspotLatitude.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDownHotspotLatitude.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numericUpDownHotspotLatitude.Name = "numericUpDownHotspotLatitude";
            this.numericUpDownHotspotLatitude.TabIndex = 11;
            this.numericUpDownHotspotLatitude.ValueChanged += new System.EventHandler(this.Hotspot_Changed);
            this.tableLayoutPanelHotspot.AutoSize = true;
            this.tableLayoutPanelHotspot.Enabled = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.buttonCancel);
            this.flowLayoutPanel1.Controls.Add(this.buttonOK);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // PanoramaEdit
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(560, 420);
            this.Name = "PanoramaEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Panorama";
            this.Shown += new System.EventHandler(this.PanoramaEdit_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHfov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinhfov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxhfov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLongitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLatitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHotspotLongitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHotspotLatitude)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBoxPanorama.ResumeLayout(false);
            this.groupBoxPanorama.PerformLayout();
            this.tableLayoutPanelPanorama.ResumeLayout(false);
            this.tableLayoutPanelPanorama.PerformLayout();
            this.groupBoxHotspots.ResumeLayout(false);
            this.groupBoxHotspots.PerformLayout();
            this.tableLayoutPanelHotspots.ResumeLayout(false);
            this.tableLayoutPanelHotspots.PerformLayout();
            this.flowLayoutPanelHotspotButtons.ResumeLayout(false);
            this.flowLayoutPanelHotspotButtons.PerformLayout();
            this.tableLayoutPanelHotspot.ResumeLayout(false);
            this.tableLayoutPanelHotspot.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
