namespace PrinoVex.Excel2vCard
{
    partial class Excel2vCardForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Excel2vCardForm));
            this.FirstPanel = new System.Windows.Forms.Panel();
            this.TLPTop = new System.Windows.Forms.TableLayoutPanel();
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.pictureBoxHeader = new System.Windows.Forms.PictureBox();
            this.MiddlePanel = new System.Windows.Forms.Panel();
            this.tabControlMiddle = new System.Windows.Forms.TabControl();
            this.tabPageSelect = new System.Windows.Forms.TabPage();
            this.tlpFileSelect = new System.Windows.Forms.TableLayoutPanel();
            this.FileSelectpanel = new System.Windows.Forms.Panel();
            this.ExcelFilePreviewLbl = new System.Windows.Forms.Label();
            this.SelectExcelFileLbl = new System.Windows.Forms.Label();
            this.btnFileBrowse = new System.Windows.Forms.Button();
            this.textBoxSourcePath = new System.Windows.Forms.TextBox();
            this.PanelGrid = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPageMapColumns = new System.Windows.Forms.TabPage();
            this.panelMapColumns = new System.Windows.Forms.Panel();
            this.tableLayoutPanelMapColumns = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSelectedFields = new System.Windows.Forms.Label();
            this.lblvCardFields = new System.Windows.Forms.Label();
            this.lblExcelFields = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.comboBoxVcardFields = new System.Windows.Forms.ComboBox();
            this.comboBoxExcelFileds = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.mappedbox = new System.Windows.Forms.ListBox();
            this.tabPageExport = new System.Windows.Forms.TabPage();
            this.panelExport = new System.Windows.Forms.Panel();
            this.progressBarExport = new System.Windows.Forms.ProgressBar();
            this.btnSave = new System.Windows.Forms.Button();
            this.textBoxDest = new System.Windows.Forms.TextBox();
            this.lblSavingLocation = new System.Windows.Forms.Label();
            this.rdButtonVersion4 = new System.Windows.Forms.RadioButton();
            this.rdButtonVersion3 = new System.Windows.Forms.RadioButton();
            this.rdButtonVersion2 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.chkBoxSinglevCardFile = new System.Windows.Forms.CheckBox();
            this.chkBoxAllowEmptyEmailAddress = new System.Windows.Forms.CheckBox();
            this.panelNextAndPrevious = new System.Windows.Forms.Panel();
            this.btnOredrLicense = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.panelBottomLeft = new System.Windows.Forms.Panel();
            this.lblProductName = new System.Windows.Forms.Label();
            this.panelBottomRight = new System.Windows.Forms.Panel();
            this.lblWebSite = new System.Windows.Forms.Label();
            this.panelBottomMiddle = new System.Windows.Forms.Panel();
            this.progressBarFileRead = new System.Windows.Forms.ProgressBar();
            this.lblRowCount = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.reactivateLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorkerFileRead = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerExport = new System.ComponentModel.BackgroundWorker();
            this.FirstPanel.SuspendLayout();
            this.TLPTop.SuspendLayout();
            this.HeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).BeginInit();
            this.MiddlePanel.SuspendLayout();
            this.tabControlMiddle.SuspendLayout();
            this.tabPageSelect.SuspendLayout();
            this.tlpFileSelect.SuspendLayout();
            this.FileSelectpanel.SuspendLayout();
            this.PanelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPageMapColumns.SuspendLayout();
            this.panelMapColumns.SuspendLayout();
            this.tableLayoutPanelMapColumns.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPageExport.SuspendLayout();
            this.panelExport.SuspendLayout();
            this.panelNextAndPrevious.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.panelBottomLeft.SuspendLayout();
            this.panelBottomRight.SuspendLayout();
            this.panelBottomMiddle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FirstPanel
            // 
            this.FirstPanel.Controls.Add(this.TLPTop);
            this.FirstPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FirstPanel.Location = new System.Drawing.Point(0, 0);
            this.FirstPanel.Margin = new System.Windows.Forms.Padding(0);
            this.FirstPanel.Name = "FirstPanel";
            this.FirstPanel.Size = new System.Drawing.Size(721, 509);
            this.FirstPanel.TabIndex = 0;
            // 
            // TLPTop
            // 
            this.TLPTop.ColumnCount = 1;
            this.TLPTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPTop.Controls.Add(this.HeaderPanel, 0, 1);
            this.TLPTop.Controls.Add(this.MiddlePanel, 0, 2);
            this.TLPTop.Controls.Add(this.panelNextAndPrevious, 0, 3);
            this.TLPTop.Controls.Add(this.bottomPanel, 0, 4);
            this.TLPTop.Controls.Add(this.panel1, 0, 0);
            this.TLPTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPTop.Location = new System.Drawing.Point(0, 0);
            this.TLPTop.Margin = new System.Windows.Forms.Padding(0);
            this.TLPTop.Name = "TLPTop";
            this.TLPTop.RowCount = 5;
            this.TLPTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.304519F));
            this.TLPTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.53831F));
            this.TLPTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.TLPTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.TLPTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.TLPTop.Size = new System.Drawing.Size(721, 509);
            this.TLPTop.TabIndex = 0;
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.Controls.Add(this.pictureBoxHeader);
            this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeaderPanel.Location = new System.Drawing.Point(0, 27);
            this.HeaderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Size = new System.Drawing.Size(721, 74);
            this.HeaderPanel.TabIndex = 2;
            // 
            // pictureBoxHeader
            // 
            this.pictureBoxHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxHeader.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHeader.Image")));
            this.pictureBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxHeader.Name = "pictureBoxHeader";
            this.pictureBoxHeader.Size = new System.Drawing.Size(721, 74);
            this.pictureBoxHeader.TabIndex = 1;
            this.pictureBoxHeader.TabStop = false;
            // 
            // MiddlePanel
            // 
            this.MiddlePanel.Controls.Add(this.tabControlMiddle);
            this.MiddlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MiddlePanel.Location = new System.Drawing.Point(0, 101);
            this.MiddlePanel.Margin = new System.Windows.Forms.Padding(0);
            this.MiddlePanel.Name = "MiddlePanel";
            this.MiddlePanel.Size = new System.Drawing.Size(721, 331);
            this.MiddlePanel.TabIndex = 3;
            // 
            // tabControlMiddle
            // 
            this.tabControlMiddle.Controls.Add(this.tabPageSelect);
            this.tabControlMiddle.Controls.Add(this.tabPageMapColumns);
            this.tabControlMiddle.Controls.Add(this.tabPageExport);
            this.tabControlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMiddle.Location = new System.Drawing.Point(0, 0);
            this.tabControlMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlMiddle.Name = "tabControlMiddle";
            this.tabControlMiddle.SelectedIndex = 0;
            this.tabControlMiddle.Size = new System.Drawing.Size(721, 331);
            this.tabControlMiddle.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlMiddle.TabIndex = 0;
            // 
            // tabPageSelect
            // 
            this.tabPageSelect.Controls.Add(this.tlpFileSelect);
            this.tabPageSelect.Location = new System.Drawing.Point(4, 22);
            this.tabPageSelect.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageSelect.Name = "tabPageSelect";
            this.tabPageSelect.Size = new System.Drawing.Size(713, 305);
            this.tabPageSelect.TabIndex = 0;
            this.tabPageSelect.Text = "1. Select";
            this.tabPageSelect.UseVisualStyleBackColor = true;
            // 
            // tlpFileSelect
            // 
            this.tlpFileSelect.ColumnCount = 1;
            this.tlpFileSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFileSelect.Controls.Add(this.FileSelectpanel, 0, 0);
            this.tlpFileSelect.Controls.Add(this.PanelGrid, 0, 1);
            this.tlpFileSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFileSelect.Location = new System.Drawing.Point(0, 0);
            this.tlpFileSelect.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFileSelect.Name = "tlpFileSelect";
            this.tlpFileSelect.RowCount = 2;
            this.tlpFileSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.63014F));
            this.tlpFileSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 76.36987F));
            this.tlpFileSelect.Size = new System.Drawing.Size(713, 305);
            this.tlpFileSelect.TabIndex = 0;
            // 
            // FileSelectpanel
            // 
            this.FileSelectpanel.Controls.Add(this.ExcelFilePreviewLbl);
            this.FileSelectpanel.Controls.Add(this.SelectExcelFileLbl);
            this.FileSelectpanel.Controls.Add(this.btnFileBrowse);
            this.FileSelectpanel.Controls.Add(this.textBoxSourcePath);
            this.FileSelectpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FileSelectpanel.Location = new System.Drawing.Point(0, 0);
            this.FileSelectpanel.Margin = new System.Windows.Forms.Padding(0);
            this.FileSelectpanel.Name = "FileSelectpanel";
            this.FileSelectpanel.Size = new System.Drawing.Size(713, 72);
            this.FileSelectpanel.TabIndex = 0;
            // 
            // ExcelFilePreviewLbl
            // 
            this.ExcelFilePreviewLbl.AutoSize = true;
            this.ExcelFilePreviewLbl.Location = new System.Drawing.Point(4, 49);
            this.ExcelFilePreviewLbl.Name = "ExcelFilePreviewLbl";
            this.ExcelFilePreviewLbl.Size = new System.Drawing.Size(93, 13);
            this.ExcelFilePreviewLbl.TabIndex = 4;
            this.ExcelFilePreviewLbl.Text = "Excel File Preview";
            // 
            // SelectExcelFileLbl
            // 
            this.SelectExcelFileLbl.AutoSize = true;
            this.SelectExcelFileLbl.Location = new System.Drawing.Point(4, 16);
            this.SelectExcelFileLbl.Name = "SelectExcelFileLbl";
            this.SelectExcelFileLbl.Size = new System.Drawing.Size(91, 13);
            this.SelectExcelFileLbl.TabIndex = 3;
            this.SelectExcelFileLbl.Text = "Select Excel File :";
            // 
            // btnFileBrowse
            // 
            this.btnFileBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileBrowse.Location = new System.Drawing.Point(596, 16);
            this.btnFileBrowse.Name = "btnFileBrowse";
            this.btnFileBrowse.Size = new System.Drawing.Size(109, 23);
            this.btnFileBrowse.TabIndex = 2;
            this.btnFileBrowse.Text = "Browse";
            this.btnFileBrowse.UseVisualStyleBackColor = true;
            this.btnFileBrowse.Click += new System.EventHandler(this.btnFileBrowse_Click);
            // 
            // textBoxSourcePath
            // 
            this.textBoxSourcePath.Location = new System.Drawing.Point(101, 16);
            this.textBoxSourcePath.Name = "textBoxSourcePath";
            this.textBoxSourcePath.Size = new System.Drawing.Size(465, 20);
            this.textBoxSourcePath.TabIndex = 0;
            // 
            // PanelGrid
            // 
            this.PanelGrid.Controls.Add(this.dataGridView1);
            this.PanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelGrid.Location = new System.Drawing.Point(0, 72);
            this.PanelGrid.Margin = new System.Windows.Forms.Padding(0);
            this.PanelGrid.Name = "PanelGrid";
            this.PanelGrid.Size = new System.Drawing.Size(713, 233);
            this.PanelGrid.TabIndex = 1;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.Color.DarkOrange;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(713, 233);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.VirtualMode = true;
            // 
            // tabPageMapColumns
            // 
            this.tabPageMapColumns.Controls.Add(this.panelMapColumns);
            this.tabPageMapColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageMapColumns.Location = new System.Drawing.Point(4, 22);
            this.tabPageMapColumns.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageMapColumns.Name = "tabPageMapColumns";
            this.tabPageMapColumns.Size = new System.Drawing.Size(713, 305);
            this.tabPageMapColumns.TabIndex = 1;
            this.tabPageMapColumns.Text = "2. Map Columns";
            this.tabPageMapColumns.UseVisualStyleBackColor = true;
            // 
            // panelMapColumns
            // 
            this.panelMapColumns.Controls.Add(this.tableLayoutPanelMapColumns);
            this.panelMapColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMapColumns.Location = new System.Drawing.Point(0, 0);
            this.panelMapColumns.Margin = new System.Windows.Forms.Padding(0);
            this.panelMapColumns.Name = "panelMapColumns";
            this.panelMapColumns.Size = new System.Drawing.Size(713, 305);
            this.panelMapColumns.TabIndex = 0;
            // 
            // tableLayoutPanelMapColumns
            // 
            this.tableLayoutPanelMapColumns.ColumnCount = 1;
            this.tableLayoutPanelMapColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMapColumns.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanelMapColumns.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanelMapColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMapColumns.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMapColumns.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMapColumns.Name = "tableLayoutPanelMapColumns";
            this.tableLayoutPanelMapColumns.RowCount = 2;
            this.tableLayoutPanelMapColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38.03279F));
            this.tableLayoutPanelMapColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 61.96721F));
            this.tableLayoutPanelMapColumns.Size = new System.Drawing.Size(713, 305);
            this.tableLayoutPanelMapColumns.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblSelectedFields);
            this.panel2.Controls.Add(this.lblvCardFields);
            this.panel2.Controls.Add(this.lblExcelFields);
            this.panel2.Controls.Add(this.btnRemove);
            this.panel2.Controls.Add(this.btnAddItem);
            this.panel2.Controls.Add(this.comboBoxVcardFields);
            this.panel2.Controls.Add(this.comboBoxExcelFileds);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(713, 116);
            this.panel2.TabIndex = 0;
            // 
            // lblSelectedFields
            // 
            this.lblSelectedFields.AutoSize = true;
            this.lblSelectedFields.Location = new System.Drawing.Point(5, 97);
            this.lblSelectedFields.Name = "lblSelectedFields";
            this.lblSelectedFields.Size = new System.Drawing.Size(201, 13);
            this.lblSelectedFields.TabIndex = 8;
            this.lblSelectedFields.Text = "Selected Fields ( Excel --> vCard )";
            // 
            // lblvCardFields
            // 
            this.lblvCardFields.AutoSize = true;
            this.lblvCardFields.Location = new System.Drawing.Point(394, 18);
            this.lblvCardFields.Name = "lblvCardFields";
            this.lblvCardFields.Size = new System.Drawing.Size(77, 13);
            this.lblvCardFields.TabIndex = 7;
            this.lblvCardFields.Text = "vCard Fields";
            // 
            // lblExcelFields
            // 
            this.lblExcelFields.AutoSize = true;
            this.lblExcelFields.Location = new System.Drawing.Point(8, 18);
            this.lblExcelFields.Name = "lblExcelFields";
            this.lblExcelFields.Size = new System.Drawing.Size(75, 13);
            this.lblExcelFields.TabIndex = 6;
            this.lblExcelFields.Text = "Excel Fields";
            // 
            // btnRemove
            // 
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Location = new System.Drawing.Point(580, 65);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(121, 23);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAddItem
            // 
            this.btnAddItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddItem.Location = new System.Drawing.Point(440, 65);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(117, 23);
            this.btnAddItem.TabIndex = 2;
            this.btnAddItem.Text = "Add";
            this.btnAddItem.UseVisualStyleBackColor = true;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // comboBoxVcardFields
            // 
            this.comboBoxVcardFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVcardFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxVcardFields.FormattingEnabled = true;
            this.comboBoxVcardFields.Location = new System.Drawing.Point(477, 18);
            this.comboBoxVcardFields.Name = "comboBoxVcardFields";
            this.comboBoxVcardFields.Size = new System.Drawing.Size(224, 21);
            this.comboBoxVcardFields.Sorted = true;
            this.comboBoxVcardFields.TabIndex = 1;
            // 
            // comboBoxExcelFileds
            // 
            this.comboBoxExcelFileds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExcelFileds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxExcelFileds.FormattingEnabled = true;
            this.comboBoxExcelFileds.Location = new System.Drawing.Point(89, 18);
            this.comboBoxExcelFileds.Name = "comboBoxExcelFileds";
            this.comboBoxExcelFileds.Size = new System.Drawing.Size(222, 21);
            this.comboBoxExcelFileds.Sorted = true;
            this.comboBoxExcelFileds.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.mappedbox);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 116);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(713, 189);
            this.panel3.TabIndex = 1;
            // 
            // mappedbox
            // 
            this.mappedbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mappedbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mappedbox.FormattingEnabled = true;
            this.mappedbox.Location = new System.Drawing.Point(0, 0);
            this.mappedbox.Margin = new System.Windows.Forms.Padding(0);
            this.mappedbox.Name = "mappedbox";
            this.mappedbox.Size = new System.Drawing.Size(713, 189);
            this.mappedbox.TabIndex = 0;
            // 
            // tabPageExport
            // 
            this.tabPageExport.Controls.Add(this.panelExport);
            this.tabPageExport.Location = new System.Drawing.Point(4, 22);
            this.tabPageExport.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageExport.Name = "tabPageExport";
            this.tabPageExport.Size = new System.Drawing.Size(713, 305);
            this.tabPageExport.TabIndex = 2;
            this.tabPageExport.Text = "3. Export";
            this.tabPageExport.UseVisualStyleBackColor = true;
            // 
            // panelExport
            // 
            this.panelExport.Controls.Add(this.progressBarExport);
            this.panelExport.Controls.Add(this.btnSave);
            this.panelExport.Controls.Add(this.textBoxDest);
            this.panelExport.Controls.Add(this.lblSavingLocation);
            this.panelExport.Controls.Add(this.rdButtonVersion4);
            this.panelExport.Controls.Add(this.rdButtonVersion3);
            this.panelExport.Controls.Add(this.rdButtonVersion2);
            this.panelExport.Controls.Add(this.label2);
            this.panelExport.Controls.Add(this.chkBoxSinglevCardFile);
            this.panelExport.Controls.Add(this.chkBoxAllowEmptyEmailAddress);
            this.panelExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExport.Location = new System.Drawing.Point(0, 0);
            this.panelExport.Margin = new System.Windows.Forms.Padding(0);
            this.panelExport.Name = "panelExport";
            this.panelExport.Size = new System.Drawing.Size(713, 305);
            this.panelExport.TabIndex = 0;
            // 
            // progressBarExport
            // 
            this.progressBarExport.Location = new System.Drawing.Point(63, 169);
            this.progressBarExport.Name = "progressBarExport";
            this.progressBarExport.Size = new System.Drawing.Size(498, 23);
            this.progressBarExport.TabIndex = 13;
            this.progressBarExport.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(461, 224);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Change...";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // textBoxDest
            // 
            this.textBoxDest.Location = new System.Drawing.Point(156, 227);
            this.textBoxDest.Name = "textBoxDest";
            this.textBoxDest.Size = new System.Drawing.Size(250, 20);
            this.textBoxDest.TabIndex = 11;
            // 
            // lblSavingLocation
            // 
            this.lblSavingLocation.AutoSize = true;
            this.lblSavingLocation.Location = new System.Drawing.Point(60, 230);
            this.lblSavingLocation.Name = "lblSavingLocation";
            this.lblSavingLocation.Size = new System.Drawing.Size(90, 13);
            this.lblSavingLocation.TabIndex = 10;
            this.lblSavingLocation.Text = "Saving Location :";
            // 
            // rdButtonVersion4
            // 
            this.rdButtonVersion4.AutoSize = true;
            this.rdButtonVersion4.Location = new System.Drawing.Point(452, 113);
            this.rdButtonVersion4.Name = "rdButtonVersion4";
            this.rdButtonVersion4.Size = new System.Drawing.Size(109, 17);
            this.rdButtonVersion4.TabIndex = 9;
            this.rdButtonVersion4.TabStop = true;
            this.rdButtonVersion4.Text = "vCard 4.0 Version";
            this.rdButtonVersion4.UseVisualStyleBackColor = true;
            this.rdButtonVersion4.CheckedChanged += new System.EventHandler(this.rdButtonVersion4_CheckedChanged);
            // 
            // rdButtonVersion3
            // 
            this.rdButtonVersion3.AutoSize = true;
            this.rdButtonVersion3.Location = new System.Drawing.Point(246, 113);
            this.rdButtonVersion3.Name = "rdButtonVersion3";
            this.rdButtonVersion3.Size = new System.Drawing.Size(109, 17);
            this.rdButtonVersion3.TabIndex = 8;
            this.rdButtonVersion3.TabStop = true;
            this.rdButtonVersion3.Text = "vCard 3.0 Version";
            this.rdButtonVersion3.UseVisualStyleBackColor = true;
            this.rdButtonVersion3.CheckedChanged += new System.EventHandler(this.rdButtonVersion3_CheckedChanged);
            // 
            // rdButtonVersion2
            // 
            this.rdButtonVersion2.AutoSize = true;
            this.rdButtonVersion2.Location = new System.Drawing.Point(63, 113);
            this.rdButtonVersion2.Name = "rdButtonVersion2";
            this.rdButtonVersion2.Size = new System.Drawing.Size(109, 17);
            this.rdButtonVersion2.TabIndex = 7;
            this.rdButtonVersion2.TabStop = true;
            this.rdButtonVersion2.Text = "vCard 2.1 Version";
            this.rdButtonVersion2.UseVisualStyleBackColor = true;
            this.rdButtonVersion2.CheckedChanged += new System.EventHandler(this.rdButtonVersion2_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(276, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(287, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "( By default Seperate vCards are saved for every Contacts )";
            // 
            // chkBoxSinglevCardFile
            // 
            this.chkBoxSinglevCardFile.AutoSize = true;
            this.chkBoxSinglevCardFile.ForeColor = System.Drawing.Color.DodgerBlue;
            this.chkBoxSinglevCardFile.Location = new System.Drawing.Point(63, 72);
            this.chkBoxSinglevCardFile.Name = "chkBoxSinglevCardFile";
            this.chkBoxSinglevCardFile.Size = new System.Drawing.Size(179, 17);
            this.chkBoxSinglevCardFile.TabIndex = 1;
            this.chkBoxSinglevCardFile.Text = "Single vCard File for All Contacts";
            this.chkBoxSinglevCardFile.UseVisualStyleBackColor = true;
            this.chkBoxSinglevCardFile.CheckedChanged += new System.EventHandler(this.chkBoxSinglevCardFile_CheckedChanged);
            // 
            // chkBoxAllowEmptyEmailAddress
            // 
            this.chkBoxAllowEmptyEmailAddress.AutoSize = true;
            this.chkBoxAllowEmptyEmailAddress.BackColor = System.Drawing.Color.White;
            this.chkBoxAllowEmptyEmailAddress.ForeColor = System.Drawing.Color.DodgerBlue;
            this.chkBoxAllowEmptyEmailAddress.Location = new System.Drawing.Point(63, 30);
            this.chkBoxAllowEmptyEmailAddress.Name = "chkBoxAllowEmptyEmailAddress";
            this.chkBoxAllowEmptyEmailAddress.Size = new System.Drawing.Size(222, 17);
            this.chkBoxAllowEmptyEmailAddress.TabIndex = 0;
            this.chkBoxAllowEmptyEmailAddress.Text = "Allow Empty Email address to be Imported";
            this.chkBoxAllowEmptyEmailAddress.UseVisualStyleBackColor = false;
            this.chkBoxAllowEmptyEmailAddress.CheckedChanged += new System.EventHandler(this.chkBoxAllowEmptyEmailAddress_CheckedChanged);
            // 
            // panelNextAndPrevious
            // 
            this.panelNextAndPrevious.Controls.Add(this.btnOredrLicense);
            this.panelNextAndPrevious.Controls.Add(this.btnNext);
            this.panelNextAndPrevious.Controls.Add(this.btnPrevious);
            this.panelNextAndPrevious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNextAndPrevious.Location = new System.Drawing.Point(0, 432);
            this.panelNextAndPrevious.Margin = new System.Windows.Forms.Padding(0);
            this.panelNextAndPrevious.Name = "panelNextAndPrevious";
            this.panelNextAndPrevious.Size = new System.Drawing.Size(721, 50);
            this.panelNextAndPrevious.TabIndex = 4;
            // 
            // btnOredrLicense
            // 
            this.btnOredrLicense.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOredrLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOredrLicense.Location = new System.Drawing.Point(11, 13);
            this.btnOredrLicense.Name = "btnOredrLicense";
            this.btnOredrLicense.Size = new System.Drawing.Size(133, 23);
            this.btnOredrLicense.TabIndex = 2;
            this.btnOredrLicense.Text = "Order License";
            this.btnOredrLicense.UseVisualStyleBackColor = true;
            this.btnOredrLicense.Click += new System.EventHandler(this.btnOredrLicense_Click);
            // 
            // btnNext
            // 
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Location = new System.Drawing.Point(600, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(109, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Location = new System.Drawing.Point(465, 13);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(100, 23);
            this.btnPrevious.TabIndex = 0;
            this.btnPrevious.Text = "< Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.tableLayoutPanelBottom);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomPanel.Location = new System.Drawing.Point(0, 482);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(721, 27);
            this.bottomPanel.TabIndex = 5;
            // 
            // tableLayoutPanelBottom
            // 
            this.tableLayoutPanelBottom.ColumnCount = 3;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelBottom.Controls.Add(this.panelBottomLeft, 0, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.panelBottomRight, 2, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.panelBottomMiddle, 1, 0);
            this.tableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBottom.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 1;
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBottom.Size = new System.Drawing.Size(721, 27);
            this.tableLayoutPanelBottom.TabIndex = 0;
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Controls.Add(this.lblProductName);
            this.panelBottomLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottomLeft.Location = new System.Drawing.Point(0, 0);
            this.panelBottomLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottomLeft.Name = "panelBottomLeft";
            this.panelBottomLeft.Size = new System.Drawing.Size(144, 27);
            this.panelBottomLeft.TabIndex = 0;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(1, 5);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(122, 13);
            this.lblProductName.TabIndex = 4;
            this.lblProductName.Text = "PrinoVex Excel to vCard";
            // 
            // panelBottomRight
            // 
            this.panelBottomRight.Controls.Add(this.lblWebSite);
            this.panelBottomRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottomRight.Location = new System.Drawing.Point(576, 0);
            this.panelBottomRight.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottomRight.Name = "panelBottomRight";
            this.panelBottomRight.Size = new System.Drawing.Size(145, 27);
            this.panelBottomRight.TabIndex = 1;
            // 
            // lblWebSite
            // 
            this.lblWebSite.AutoSize = true;
            this.lblWebSite.Location = new System.Drawing.Point(20, 5);
            this.lblWebSite.Name = "lblWebSite";
            this.lblWebSite.Size = new System.Drawing.Size(121, 13);
            this.lblWebSite.TabIndex = 4;
            this.lblWebSite.Text = "www.vendor.example";
            // 
            // panelBottomMiddle
            // 
            this.panelBottomMiddle.Controls.Add(this.progressBarFileRead);
            this.panelBottomMiddle.Controls.Add(this.lblRowCount);
            this.panelBottomMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottomMiddle.Location = new System.Drawing.Point(144, 0);
            this.panelBottomMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottomMiddle.Name = "panelBottomMiddle";
            this.panelBottomMiddle.Size = new System.Drawing.Size(432, 27);
            this.panelBottomMiddle.TabIndex = 2;
            // 
            // progressBarFileRead
            // 
            this.progressBarFileRead.Location = new System.Drawing.Point(0, 0);
            this.progressBarFileRead.Name = "progressBarFileRead";
            this.progressBarFileRead.Size = new System.Drawing.Size(432, 27);
            this.progressBarFileRead.TabIndex = 6;
            this.progressBarFileRead.Visible = false;
            // 
            // lblRowCount
            // 
            this.lblRowCount.AutoSize = true;
            this.lblRowCount.Location = new System.Drawing.Point(200, 7);
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Size = new System.Drawing.Size(35, 13);
            this.lblRowCount.TabIndex = 5;
            this.lblRowCount.Text = "label1";
            this.lblRowCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRowCount.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.menuStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(721, 27);
            this.panel1.TabIndex = 6;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(721, 27);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFileToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 23);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // addFileToolStripMenuItem
            // 
            this.addFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addFileToolStripMenuItem.Image")));
            this.addFileToolStripMenuItem.Name = "addFileToolStripMenuItem";
            this.addFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.addFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addFileToolStripMenuItem.Text = "Add File";
            this.addFileToolStripMenuItem.Click += new System.EventHandler(this.addFileToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem1,
            this.reactivateLicenseToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(44, 23);
            this.aboutToolStripMenuItem.Text = "Help";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem1.Image")));
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(218, 22);
            this.aboutToolStripMenuItem1.Text = "About Us";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // reactivateLicenseToolStripMenuItem
            // 
            this.reactivateLicenseToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("reactivateLicenseToolStripMenuItem.Image")));
            this.reactivateLicenseToolStripMenuItem.Name = "reactivateLicenseToolStripMenuItem";
            this.reactivateLicenseToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.reactivateLicenseToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.reactivateLicenseToolStripMenuItem.Text = "Re-Activate License";
            this.reactivateLicenseToolStripMenuItem.ToolTipText = "Re-Activate with new activation code";
            this.reactivateLicenseToolStripMenuItem.Click += new System.EventHandler(this.reactivateLicenseToolStripMenuItem_Click);
            // 
            // backgroundWorkerFileRead
            // 
            this.backgroundWorkerFileRead.WorkerReportsProgress = true;
            this.backgroundWorkerFileRead.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerFileRead_DoWork);
            this.backgroundWorkerFileRead.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerFileRead_ProgressChanged);
            this.backgroundWorkerFileRead.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerFileRead_RunWorkerCompleted);
            // 
            // backgroundWorkerExport
            // 
            this.backgroundWorkerExport.WorkerReportsProgress = true;
            this.backgroundWorkerExport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerExport_DoWork);
            this.backgroundWorkerExport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerExport_ProgressChanged);
            this.backgroundWorkerExport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerExport_RunWorkerCompleted);
            // 
            // Excel2vCardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 509);
            this.Controls.Add(this.FirstPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Excel2vCardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Excel2vCardForm_FormClosing);
            this.Load += new System.EventHandler(this.Excel2vCard_Load);
            this.FirstPanel.ResumeLayout(false);
            this.TLPTop.ResumeLayout(false);
            this.HeaderPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).EndInit();
            this.MiddlePanel.ResumeLayout(false);
            this.tabControlMiddle.ResumeLayout(false);
            this.tabPageSelect.ResumeLayout(false);
            this.tlpFileSelect.ResumeLayout(false);
            this.FileSelectpanel.ResumeLayout(false);
            this.FileSelectpanel.PerformLayout();
            this.PanelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPageMapColumns.ResumeLayout(false);
            this.panelMapColumns.ResumeLayout(false);
            this.tableLayoutPanelMapColumns.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabPageExport.ResumeLayout(false);
            this.panelExport.ResumeLayout(false);
            this.panelExport.PerformLayout();
            this.panelNextAndPrevious.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.panelBottomLeft.ResumeLayout(false);
            this.panelBottomLeft.PerformLayout();
            this.panelBottomRight.ResumeLayout(false);
            this.panelBottomRight.PerformLayout();
            this.panelBottomMiddle.ResumeLayout(false);
            this.panelBottomMiddle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel FirstPanel;
        private System.Windows.Forms.TableLayoutPanel TLPTop;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel HeaderPanel;
        private System.Windows.Forms.PictureBox pictureBoxHeader;
        private System.Windows.Forms.Panel MiddlePanel;
        private System.Windows.Forms.TabControl tabControlMiddle;
        private System.Windows.Forms.TabPage tabPageSelect;
        private System.Windows.Forms.TableLayoutPanel tlpFileSelect;
        private System.Windows.Forms.Panel FileSelectpanel;
        private System.Windows.Forms.Label ExcelFilePreviewLbl;
        private System.Windows.Forms.Label SelectExcelFileLbl;
        private System.Windows.Forms.Button btnFileBrowse;
        private System.Windows.Forms.TextBox textBoxSourcePath;
        private System.Windows.Forms.Panel PanelGrid;
        private System.Windows.Forms.Panel panelNextAndPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBottom;
        private System.Windows.Forms.Panel panelBottomLeft;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Panel panelBottomRight;
        private System.Windows.Forms.Label lblWebSite;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelBottomMiddle;
        private System.Windows.Forms.Label lblRowCount;
        private System.Windows.Forms.TabPage tabPageMapColumns;
        private System.Windows.Forms.TabPage tabPageExport;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panelMapColumns;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMapColumns;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblSelectedFields;
        private System.Windows.Forms.Label lblvCardFields;
        private System.Windows.Forms.Label lblExcelFields;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAddItem;
        private System.Windows.Forms.ComboBox comboBoxVcardFields;
        private System.Windows.Forms.ComboBox comboBoxExcelFileds;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListBox mappedbox;
        private System.Windows.Forms.Panel panelExport;
        private System.Windows.Forms.ProgressBar progressBarExport;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox textBoxDest;
        private System.Windows.Forms.Label lblSavingLocation;
        private System.Windows.Forms.RadioButton rdButtonVersion4;
        private System.Windows.Forms.RadioButton rdButtonVersion3;
        private System.Windows.Forms.RadioButton rdButtonVersion2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkBoxSinglevCardFile;
        private System.Windows.Forms.CheckBox chkBoxAllowEmptyEmailAddress;
        private System.ComponentModel.BackgroundWorker backgroundWorkerFileRead;
        private System.Windows.Forms.ProgressBar progressBarFileRead;
        private System.ComponentModel.BackgroundWorker backgroundWorkerExport;
        private System.Windows.Forms.Button btnOredrLicense;
        private System.Windows.Forms.ToolStripMenuItem addFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reactivateLicenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
    }
}
