using System;
using System.Drawing;
using System.Windows.Forms;

namespace VRedit
{
    public partial class VRedit : Form
    {
        private ColorDialog colorDialog1;
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem resetToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private TabPage tabPageFinish;
        private TableLayoutPanel tableLayoutPanel6;
        private GroupBox groupBox5;
        private RichTextBox richTextBoxFinish;
        private Label label8;
        private TabPage tabPageMap;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel1;
        private PictureBox pictureBoxMap;
        private TableLayoutPanel tableLayoutPanel3;
        private PictureBox pictureBoxPreview;
        private TableLayoutPanel tableLayoutPanel7;
        private RichTextBox richTextBoxMapInfo;
        private ListBox listBoxNotAssigned;
        private Label labelNotAssignedList;
        private TabPage tabPageStyle;
        private PropertyGrid propertyGridStyles;
        private TabPage tabPagePictures;
        private TableLayoutPanel tableLayoutPanel4;
        private ListView PictureListCtrl;
        private ColumnHeader DescName;
        private ColumnHeader Source;
        private ColumnHeader Audio;
        private ColumnHeader hfov;
        private ColumnHeader Longitude;
        private ColumnHeader Latitude;
        private ColumnHeader Hotspots;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton toolStripButtonAdd;
        private ToolStripButton toolStripButtonModify;
        private ToolStripButton toolStripButtonDelete;
        private TabPage tabPageProject;
        private TableLayoutPanel tableLayoutPanel5;
        private GroupBox groupBox4;
        private RichTextBox richTextBoxProject;
        private Label label7;
        private Label label6;
        private Label label4;
        private TabControl tabControl1;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private TextBox textBoxLoadedProject;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel8;
        private ToolStripMenuItem saveDefaultsToolStripMenuItem;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VRedit));
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveDefaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabPageFinish = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBoxFinish = new System.Windows.Forms.RichTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPageMap = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxMap = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBoxMapInfo = new System.Windows.Forms.RichTextBox();
            this.listBoxNotAssigned = new System.Windows.Forms.ListBox();
            this.labelNotAssignedList = new System.Windows.Forms.Label();
            this.tabPageStyle = new System.Windows.Forms.TabPage();
            this.propertyGridStyles = new System.Windows.Forms.PropertyGrid();
            this.tabPagePictures = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.PictureListCtrl = new System.Windows.Forms.ListView();
            this.DescName = new System.Windows.Forms.ColumnHeader();
            this.Source = new System.Windows.Forms.ColumnHeader();
            this.Audio = new System.Windows.Forms.ColumnHeader();
            this.hfov = new System.Windows.Forms.ColumnHeader();
            this.Longitude = new System.Windows.Forms.ColumnHeader();
            this.Latitude = new System.Windows.Forms.ColumnHeader();
            this.Hotspots = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonModify = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.tabPageProject = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBoxProject = new System.Windows.Forms.RichTextBox();
            this.textBoxLoadedProject = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.menuStrip1.SuspendLayout();
            this.tabPageFinish.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tabPageMap.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.tabPageStyle.SuspendLayout();
            this.tabPagePictures.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabPageProject.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(652, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator2,
            this.resetToolStripMenuItem,
            this.saveDefaultsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+N";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.newToolStripMenuItem.Text = "New...";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+O";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Shift+S";
            this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.S)));
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.saveAsToolStripMenuItem.Text = "Save as...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(190, 6);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+R";
            this.resetToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.resetToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.resetToolStripMenuItem.Text = "Reset";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // saveDefaultsToolStripMenuItem
            // 
            this.saveDefaultsToolStripMenuItem.Name = "saveDefaultsToolStripMenuItem";
            this.saveDefaultsToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.saveDefaultsToolStripMenuItem.Text = "Make Default";
            this.saveDefaultsToolStripMenuItem.Click += new System.EventHandler(this.saveDefaultsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(190, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // tabPageFinish
            // 
            this.tabPageFinish.Controls.Add(this.tableLayoutPanel6);
            this.tabPageFinish.Location = new System.Drawing.Point(4, 22);
            this.tabPageFinish.Name = "tabPageFinish";
            this.tabPageFinish.Size = new System.Drawing.Size(644, 295);
            this.tabPageFinish.TabIndex = 6;
            this.tabPageFinish.Text = "Finish";
            this.tabPageFinish.UseVisualStyleBackColor = true;
            this.tabPageFinish.Enter += new System.EventHandler(this.tabPageFinish_Enter);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.groupBox5, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(644, 295);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tableLayoutPanel8);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(638, 126);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Finish";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Controls.Add(this.richTextBoxFinish, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 57);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(632, 66);
            this.tableLayoutPanel8.TabIndex = 16;
            // 
            // richTextBoxFinish
            // 
            this.richTextBoxFinish.BackColor = System.Drawing.SystemColors.Info;
            this.richTextBoxFinish.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxFinish.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.richTextBoxFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxFinish.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxFinish.Location = new System.Drawing.Point(3, 3);
            this.richTextBoxFinish.Name = "richTextBoxFinish";
            this.richTextBoxFinish.ReadOnly = true;
            this.richTextBoxFinish.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBoxFinish.Size = new System.Drawing.Size(626, 60);
            this.richTextBoxFinish.TabIndex = 1;
            this.richTextBoxFinish.Text = "";
            this.richTextBoxFinish.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxFinish_LinkClicked);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(6, 34);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(87, 16);
            this.label8.TabIndex = 15;
            this.label8.Text = "Finish step:";
            // 
            // tabPageMap
            // 
            this.tabPageMap.Controls.Add(this.tableLayoutPanel2);
            this.tabPageMap.Location = new System.Drawing.Point(4, 22);
            this.tabPageMap.Name = "tabPageMap";
            this.tabPageMap.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMap.Size = new System.Drawing.Size(644, 295);
            this.tabPageMap.TabIndex = 1;
            this.tabPageMap.Text = "Map";
            this.tabPageMap.UseVisualStyleBackColor = true;
            this.tabPageMap.Enter += new System.EventHandler(this.tabPageMap_Enter);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(638, 289);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBoxMap);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(432, 283);
            this.panel1.TabIndex = 1;
            // 
            // pictureBoxMap
            // 
            this.pictureBoxMap.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBoxMap.Location = new System.Drawing.Point(0, 3);
            this.pictureBoxMap.Name = "pictureBoxMap";
            this.pictureBoxMap.Size = new System.Drawing.Size(123, 104);
            this.pictureBoxMap.TabIndex = 0;
            this.pictureBoxMap.TabStop = false;
            this.pictureBoxMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMap_MouseMove);
            this.pictureBoxMap.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMap_MouseDoubleClick);
            this.pictureBoxMap.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMap_MouseClick);
            this.pictureBoxMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMap_MouseDown);
            this.pictureBoxMap.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMap_Paint);
            this.pictureBoxMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMap_MouseUp);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.pictureBoxPreview, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(441, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(194, 283);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(188, 94);
            this.pictureBoxPreview.TabIndex = 2;
            this.pictureBoxPreview.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.richTextBoxMapInfo, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.listBoxNotAssigned, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.labelNotAssignedList, 0, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 113);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 3;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(188, 167);
            this.tableLayoutPanel7.TabIndex = 3;
            // 
            // richTextBoxMapInfo
            // 
            this.richTextBoxMapInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxMapInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxMapInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxMapInfo.Location = new System.Drawing.Point(3, 3);
            this.richTextBoxMapInfo.Name = "richTextBoxMapInfo";
            this.richTextBoxMapInfo.Size = new System.Drawing.Size(182, 74);
            this.richTextBoxMapInfo.TabIndex = 4;
            this.richTextBoxMapInfo.Text = "";
            // 
            // listBoxNotAssigned
            // 
            this.listBoxNotAssigned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxNotAssigned.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxNotAssigned.FormattingEnabled = true;
            this.listBoxNotAssigned.HorizontalScrollbar = true;
            this.listBoxNotAssigned.Location = new System.Drawing.Point(3, 96);
            this.listBoxNotAssigned.Name = "listBoxNotAssigned";
            this.listBoxNotAssigned.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxNotAssigned.Size = new System.Drawing.Size(182, 67);
            this.listBoxNotAssigned.Sorted = true;
            this.listBoxNotAssigned.TabIndex = 5;
            // 
            // labelNotAssignedList
            // 
            this.labelNotAssignedList.AutoSize = true;
            this.labelNotAssignedList.Location = new System.Drawing.Point(3, 80);
            this.labelNotAssignedList.Name = "labelNotAssignedList";
            this.labelNotAssignedList.Size = new System.Drawing.Size(105, 13);
            this.labelNotAssignedList.TabIndex = 6;
            this.labelNotAssignedList.Text = "labelNotAssignedList";
            // 
            // tabPageStyle
            // 
            this.tabPageStyle.Controls.Add(this.propertyGridStyles);
            this.tabPageStyle.Location = new System.Drawing.Point(4, 22);
            this.tabPageStyle.Name = "tabPageStyle";
            this.tabPageStyle.Size = new System.Drawing.Size(644, 295);
            this.tabPageStyle.TabIndex = 3;
            this.tabPageStyle.Text = "Styles";
            this.tabPageStyle.UseVisualStyleBackColor = true;
            // 
            // propertyGridStyles
            // 
            this.propertyGridStyles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridStyles.Location = new System.Drawing.Point(0, 0);
            this.propertyGridStyles.Name = "propertyGridStyles";
            this.propertyGridStyles.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGridStyles.Size = new System.Drawing.Size(644, 295);
            this.propertyGridStyles.TabIndex = 4;
            // 
            // tabPagePictures
            // 
            this.tabPagePictures.Controls.Add(this.tableLayoutPanel4);
            this.tabPagePictures.Location = new System.Drawing.Point(4, 22);
            this.tabPagePictures.Name = "tabPagePictures";
            this.tabPagePictures.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePictures.Size = new System.Drawing.Size(644, 295);
            this.tabPagePictures.TabIndex = 0;
            this.tabPagePictures.Text = "Pictures";
            this.tabPagePictures.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.PictureListCtrl, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.toolStrip1, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(638, 289);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // PictureListCtrl
            // 
            this.PictureListCtrl.AllowDrop = true;
            this.PictureListCtrl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DescName,
            this.Source,
            this.Audio,
            this.hfov,
            this.Longitude,
            this.Latitude,
            this.Hotspots});
            this.PictureListCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureListCtrl.FullRowSelect = true;
            this.PictureListCtrl.GridLines = true;
            this.PictureListCtrl.HideSelection = false;
            this.PictureListCtrl.Location = new System.Drawing.Point(3, 28);
            this.PictureListCtrl.MultiSelect = false;
            this.PictureListCtrl.Name = "PictureListCtrl";
            this.PictureListCtrl.Size = new System.Drawing.Size(632, 258);
            this.PictureListCtrl.TabIndex = 0;
            this.PictureListCtrl.UseCompatibleStateImageBehavior = false;
            this.PictureListCtrl.View = System.Windows.Forms.View.Details;
            this.PictureListCtrl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PictureListCtrl_MouseDoubleClick);
            this.PictureListCtrl.DragDrop += new System.Windows.Forms.DragEventHandler(this.PictureListCtrl_DragDrop);
            this.PictureListCtrl.DragEnter += new System.Windows.Forms.DragEventHandler(this.PictureListCtrl_DragEnter);
            this.PictureListCtrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PictureListCtrl_KeyDown);
            // 
            // DescName
            // 
            this.DescName.Text = "Name";
            // 
            // Source
            // 
            this.Source.Text = "Source";
            this.Source.Width = 303;
            // 
            // Audio
            // 
            this.Audio.Text = "Audio";
            // 
            // hfov
            // 
            this.hfov.Text = "Initial hfov";
            // 
            // Longitude
            // 
            this.Longitude.Text = "Initial Longitude";
            // 
            // Latitude
            // 
            this.Latitude.Text = "Initial Latitude";
            // 
            // Hotspots
            // 
            this.Hotspots.Text = "Hotspots";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripButtonAdd,
            this.toolStripButtonModify,
            this.toolStripButtonDelete});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(638, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(147, 22);
            this.toolStripLabel1.Text = "Panorama tour list:  ";
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdd.Image")));
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(49, 22);
            this.toolStripButtonAdd.Text = "Add";
            this.toolStripButtonAdd.ToolTipText = "Add a panorama to the tour.";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonModify
            // 
            this.toolStripButtonModify.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonModify.Image")));
            this.toolStripButtonModify.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonModify.Name = "toolStripButtonModify";
            this.toolStripButtonModify.Size = new System.Drawing.Size(65, 22);
            this.toolStripButtonModify.Text = "Modify";
            this.toolStripButtonModify.ToolTipText = "Modify an existing panorama of the tour.";
            this.toolStripButtonModify.Click += new System.EventHandler(this.toolStripButtonModify_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelete.Image")));
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(60, 22);
            this.toolStripButtonDelete.Text = "Delete";
            this.toolStripButtonDelete.ToolTipText = "Delete a panorama of the tour.";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // tabPageProject
            // 
            this.tabPageProject.Controls.Add(this.tableLayoutPanel5);
            this.tabPageProject.Location = new System.Drawing.Point(4, 22);
            this.tabPageProject.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageProject.Name = "tabPageProject";
            this.tabPageProject.Size = new System.Drawing.Size(644, 295);
            this.tabPageProject.TabIndex = 4;
            this.tabPageProject.Text = "Project";
            this.tabPageProject.UseVisualStyleBackColor = true;
            this.tabPageProject.Leave += new System.EventHandler(this.tabPageProject_Leave);
            this.tabPageProject.Enter += new System.EventHandler(this.tabPageProject_Enter);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(644, 295);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel1);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(638, 217);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Project";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.richTextBoxProject, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLoadedProject, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 124);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32.22222F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67.77778F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(632, 90);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // richTextBoxProject
            // 
            this.richTextBoxProject.BackColor = System.Drawing.SystemColors.Info;
            this.richTextBoxProject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.richTextBoxProject, 2);
            this.richTextBoxProject.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.richTextBoxProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxProject.Location = new System.Drawing.Point(3, 45);
            this.richTextBoxProject.Name = "richTextBoxProject";
            this.richTextBoxProject.ReadOnly = true;
            this.richTextBoxProject.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBoxProject.Size = new System.Drawing.Size(626, 42);
            this.richTextBoxProject.TabIndex = 16;
            this.richTextBoxProject.Text = "";
            this.richTextBoxProject.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxProject_LinkClicked);
            // 
            // textBoxLoadedProject
            // 
            this.textBoxLoadedProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLoadedProject.Location = new System.Drawing.Point(91, 3);
            this.textBoxLoadedProject.Name = "textBoxLoadedProject";
            this.textBoxLoadedProject.Size = new System.Drawing.Size(538, 20);
            this.textBoxLoadedProject.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label4.Size = new System.Drawing.Size(82, 22);
            this.label4.TabIndex = 11;
            this.label4.Text = "Loaded Project:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 16);
            this.label7.TabIndex = 15;
            this.label7.Text = "First step:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(374, 60);
            this.label6.TabIndex = 14;
            this.label6.Text = "Copy all pictures, map and audio files of your project to a folder. Open an existi" +
    "ng project, create a new project or drag&&drop a folder or project file.";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageProject);
            this.tabControl1.Controls.Add(this.tabPagePictures);
            this.tabControl1.Controls.Add(this.tabPageStyle);
            this.tabControl1.Controls.Add(this.tabPageMap);
            this.tabControl1.Controls.Add(this.tabPageFinish);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(652, 321);
            this.tabControl1.TabIndex = 2;
            // 
            // VRedit
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 345);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(668, 383);
            this.Name = "VRedit";
            this.Load += new System.EventHandler(this.VRedit_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.VRedit_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.VRedit_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VRedit_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabPageFinish.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tabPageMap.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tabPageStyle.ResumeLayout(false);
            this.tabPagePictures.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPageProject.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
