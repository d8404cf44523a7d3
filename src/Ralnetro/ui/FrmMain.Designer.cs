using Reptil;

namespace Ralnetro.ui
{
    partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmMianZe = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSetParam = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSoftRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddSub = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCreatLink = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelpCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGuanWang = new System.Windows.Forms.ToolStripMenuItem();
            this.lblNotice = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pBottom = new System.Windows.Forms.Panel();
            this.lblDownState = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxSaveCaoGao = new System.Windows.Forms.CheckBox();
            this.btnAddSmallVideo = new System.Windows.Forms.Button();
            this.btnAddVideo = new System.Windows.Forms.Button();
            this.btnClearAct = new System.Windows.Forms.Button();
            this.btnDelAct = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgSendAct = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rowSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sendState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resourceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOpenPath = new System.Windows.Forms.Button();
            this.btnSendTouTiaoAct = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDownGoogle = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGooglePath = new System.Windows.Forms.TextBox();
            this.btnSetGooglePath = new System.Windows.Forms.Button();
            this.btnNoCookieLogin = new System.Windows.Forms.Button();
            this.btnDelUser = new System.Windows.Forms.Button();
            this.btnInitChore2 = new System.Windows.Forms.Button();
            this.btnSaveCokiee2 = new System.Windows.Forms.Button();
            this.btnOpenTouTiao2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgUser = new System.Windows.Forms.DataGridView();
            this.userId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userCokeeFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.curUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sendActNumChange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sendVideoNumChange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pBottom.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSendAct)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgUser)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMianZe,
            this.tsmSetParam,
            this.btnSoftRegister,
            this.tsmAddSub,
            this.tsmCreatLink,
            this.tsmHelpCenter,
            this.tsmGuanWang});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1242, 28);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmMianZe
            // 
            this.tsmMianZe.Name = "tsmMianZe";
            this.tsmMianZe.Size = new System.Drawing.Size(83, 24);
            this.tsmMianZe.Text = "免责声明";
            this.tsmMianZe.Click += new System.EventHandler(this.tsmMianZe_Click);
            // 
            // tsmSetParam
            // 
            this.tsmSetParam.Name = "tsmSetParam";
            this.tsmSetParam.Size = new System.Drawing.Size(83, 24);
            this.tsmSetParam.Text = "参数设置";
            this.tsmSetParam.Click += new System.EventHandler(this.tsmSetParam_Click);
            // 
            // btnSoftRegister
            // 
            this.btnSoftRegister.Name = "btnSoftRegister";
            this.btnSoftRegister.Size = new System.Drawing.Size(83, 24);
            this.btnSoftRegister.Text = "软件购买";
            this.btnSoftRegister.Click += new System.EventHandler(this.btnSoftRegister_Click);
            // 
            // tsmAddSub
            // 
            this.tsmAddSub.Name = "tsmAddSub";
            this.tsmAddSub.Size = new System.Drawing.Size(83, 24);
            this.tsmAddSub.Text = "提交建议";
            this.tsmAddSub.Click += new System.EventHandler(this.tsmAddSub_Click);
            // 
            // tsmCreatLink
            // 
            this.tsmCreatLink.Name = "tsmCreatLink";
            this.tsmCreatLink.Size = new System.Drawing.Size(143, 24);
            this.tsmCreatLink.Text = "创建桌面快捷方式";
            this.tsmCreatLink.Click += new System.EventHandler(this.tsmCreatLink_Click);
            // 
            // tsmHelpCenter
            // 
            this.tsmHelpCenter.Name = "tsmHelpCenter";
            this.tsmHelpCenter.Size = new System.Drawing.Size(83, 24);
            this.tsmHelpCenter.Text = "帮助中心";
            this.tsmHelpCenter.Click += new System.EventHandler(this.tsmHelpCenter_Click);
            // 
            // tsmGuanWang
            // 
            this.tsmGuanWang.Name = "tsmGuanWang";
            this.tsmGuanWang.Size = new System.Drawing.Size(83, 24);
            this.tsmGuanWang.Text = "官方网站";
            this.tsmGuanWang.Click += new System.EventHandler(this.tsmGuanWang_Click);
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNotice.Location = new System.Drawing.Point(282, 11);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(0, 15);
            this.lblNotice.TabIndex = 12;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pBottom, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 28);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1242, 691);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // pBottom
            // 
            this.pBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pBottom.Controls.Add(this.lblDownState);
            this.pBottom.Controls.Add(this.lblNotice);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBottom.Location = new System.Drawing.Point(3, 643);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(1236, 45);
            this.pBottom.TabIndex = 0;
            // 
            // lblDownState
            // 
            this.lblDownState.AutoSize = true;
            this.lblDownState.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDownState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblDownState.Location = new System.Drawing.Point(15, 11);
            this.lblDownState.Name = "lblDownState";
            this.lblDownState.Size = new System.Drawing.Size(55, 15);
            this.lblDownState.TabIndex = 13;
            this.lblDownState.Text = "未开始";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1236, 480);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cbxSaveCaoGao);
            this.tabPage1.Controls.Add(this.btnAddSmallVideo);
            this.tabPage1.Controls.Add(this.btnAddVideo);
            this.tabPage1.Controls.Add(this.btnClearAct);
            this.tabPage1.Controls.Add(this.btnDelAct);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.btnOpenPath);
            this.tabPage1.Controls.Add(this.btnSendTouTiaoAct);
            this.tabPage1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage1.Location = new System.Drawing.Point(4, 35);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1228, 441);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "内容发布";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.ForeColor = System.Drawing.Color.Brown;
            this.label2.Location = new System.Drawing.Point(927, 414);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(292, 15);
            this.label2.TabIndex = 23;
            this.label2.Text = "发送前请先启动浏览器并加载账号";
            // 
            // cbxSaveCaoGao
            // 
            this.cbxSaveCaoGao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxSaveCaoGao.AutoSize = true;
            this.cbxSaveCaoGao.Font = new System.Drawing.Font("宋体", 9F);
            this.cbxSaveCaoGao.Location = new System.Drawing.Point(401, 373);
            this.cbxSaveCaoGao.Name = "cbxSaveCaoGao";
            this.cbxSaveCaoGao.Size = new System.Drawing.Size(89, 19);
            this.cbxSaveCaoGao.TabIndex = 14;
            this.cbxSaveCaoGao.Text = "存为草稿";
            this.cbxSaveCaoGao.UseVisualStyleBackColor = true;
            this.cbxSaveCaoGao.CheckedChanged += new System.EventHandler(this.cbxSaveCaoGao_CheckedChanged);
            // 
            // btnAddSmallVideo
            // 
            this.btnAddSmallVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddSmallVideo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddSmallVideo.Location = new System.Drawing.Point(273, 368);
            this.btnAddSmallVideo.Name = "btnAddSmallVideo";
            this.btnAddSmallVideo.Size = new System.Drawing.Size(122, 34);
            this.btnAddSmallVideo.TabIndex = 13;
            this.btnAddSmallVideo.Text = "添加短内容";
            this.btnAddSmallVideo.UseVisualStyleBackColor = true;
            this.btnAddSmallVideo.Click += new System.EventHandler(this.btnAddSmallVideo_Click);
            // 
            // btnAddVideo
            // 
            this.btnAddVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddVideo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddVideo.Location = new System.Drawing.Point(145, 368);
            this.btnAddVideo.Name = "btnAddVideo";
            this.btnAddVideo.Size = new System.Drawing.Size(122, 34);
            this.btnAddVideo.TabIndex = 12;
            this.btnAddVideo.Text = "添加视频";
            this.btnAddVideo.UseVisualStyleBackColor = true;
            this.btnAddVideo.Click += new System.EventHandler(this.btnAddVideo_Click);
            // 
            // btnClearAct
            // 
            this.btnClearAct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearAct.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearAct.Location = new System.Drawing.Point(756, 368);
            this.btnClearAct.Name = "btnClearAct";
            this.btnClearAct.Size = new System.Drawing.Size(104, 34);
            this.btnClearAct.TabIndex = 11;
            this.btnClearAct.Text = "清空";
            this.btnClearAct.UseVisualStyleBackColor = true;
            this.btnClearAct.Click += new System.EventHandler(this.btnClearAct_Click);
            // 
            // btnDelAct
            // 
            this.btnDelAct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelAct.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelAct.Location = new System.Drawing.Point(646, 368);
            this.btnDelAct.Name = "btnDelAct";
            this.btnDelAct.Size = new System.Drawing.Size(104, 34);
            this.btnDelAct.TabIndex = 10;
            this.btnDelAct.Text = "删除选中";
            this.btnDelAct.UseVisualStyleBackColor = true;
            this.btnDelAct.Click += new System.EventHandler(this.btnDelAct_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.dgSendAct);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox2.Location = new System.Drawing.Point(6, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1216, 355);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "待发送列表";
            // 
            // dgSendAct
            // 
            this.dgSendAct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSendAct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.rowSelect,
            this.fileName,
            this.sendState,
            this.resourceType});
            this.dgSendAct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSendAct.Location = new System.Drawing.Point(3, 21);
            this.dgSendAct.Name = "dgSendAct";
            this.dgSendAct.RowHeadersWidth = 51;
            this.dgSendAct.Size = new System.Drawing.Size(1210, 331);
            this.dgSendAct.TabIndex = 1;
            // 
            // id
            // 
            this.id.DataPropertyName = "Id";
            this.id.HeaderText = "序号";
            this.id.MinimumWidth = 6;
            this.id.Name = "id";
            this.id.Width = 125;
            // 
            // rowSelect
            // 
            this.rowSelect.DataPropertyName = "RowSelect";
            this.rowSelect.HeaderText = "选择";
            this.rowSelect.MinimumWidth = 6;
            this.rowSelect.Name = "rowSelect";
            this.rowSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.rowSelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.rowSelect.Width = 125;
            // 
            // fileName
            // 
            this.fileName.DataPropertyName = "FileName";
            this.fileName.HeaderText = "文件";
            this.fileName.MinimumWidth = 6;
            this.fileName.Name = "fileName";
            this.fileName.Width = 500;
            // 
            // sendState
            // 
            this.sendState.HeaderText = "发送状态";
            this.sendState.MinimumWidth = 6;
            this.sendState.Name = "sendState";
            this.sendState.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sendState.Width = 125;
            // 
            // resourceType
            // 
            this.resourceType.DataPropertyName = "ResourceType";
            this.resourceType.HeaderText = "类型";
            this.resourceType.MinimumWidth = 6;
            this.resourceType.Name = "resourceType";
            this.resourceType.Width = 125;
            // 
            // btnOpenPath
            // 
            this.btnOpenPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpenPath.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenPath.Location = new System.Drawing.Point(17, 368);
            this.btnOpenPath.Name = "btnOpenPath";
            this.btnOpenPath.Size = new System.Drawing.Size(122, 34);
            this.btnOpenPath.TabIndex = 5;
            this.btnOpenPath.Text = "添加文章";
            this.btnOpenPath.UseVisualStyleBackColor = true;
            this.btnOpenPath.Click += new System.EventHandler(this.btnOpenPath_Click);
            // 
            // btnSendTouTiaoAct
            // 
            this.btnSendTouTiaoAct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSendTouTiaoAct.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSendTouTiaoAct.Location = new System.Drawing.Point(922, 368);
            this.btnSendTouTiaoAct.Name = "btnSendTouTiaoAct";
            this.btnSendTouTiaoAct.Size = new System.Drawing.Size(107, 34);
            this.btnSendTouTiaoAct.TabIndex = 3;
            this.btnSendTouTiaoAct.Text = SysData.getMsg("f_179");
            this.btnSendTouTiaoAct.UseVisualStyleBackColor = true;
            this.btnSendTouTiaoAct.Click += new System.EventHandler(this.btnSendTouTiaoAct_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.lblDownGoogle);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.txtGooglePath);
            this.tabPage2.Controls.Add(this.btnSetGooglePath);
            this.tabPage2.Controls.Add(this.btnNoCookieLogin);
            this.tabPage2.Controls.Add(this.btnDelUser);
            this.tabPage2.Controls.Add(this.btnInitChore2);
            this.tabPage2.Controls.Add(this.btnSaveCokiee2);
            this.tabPage2.Controls.Add(this.btnOpenTouTiao2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 35);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1228, 441);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "账号管理";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.ForeColor = System.Drawing.Color.Brown;
            this.label3.Location = new System.Drawing.Point(13, 412);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(695, 15);
            this.label3.TabIndex = 24;
            this.label3.Text = "先启动浏览器，登录账号后保存登录信息";
            // 
            // lblDownGoogle
            // 
            this.lblDownGoogle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDownGoogle.AutoSize = true;
            this.lblDownGoogle.Font = new System.Drawing.Font("宋体", 9F);
            this.lblDownGoogle.Location = new System.Drawing.Point(1127, 383);
            this.lblDownGoogle.Name = "lblDownGoogle";
            this.lblDownGoogle.Size = new System.Drawing.Size(82, 15);
            this.lblDownGoogle.TabIndex = 23;
            this.lblDownGoogle.TabStop = true;
            this.lblDownGoogle.Text = "下载浏览器";
            this.lblDownGoogle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDownGoogle_LinkClicked);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.ForeColor = System.Drawing.Color.Brown;
            this.label1.Location = new System.Drawing.Point(756, 412);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(338, 15);
            this.label1.TabIndex = 22;
            this.label1.Text = "请先设置谷歌浏览器路径";
            // 
            // txtGooglePath
            // 
            this.txtGooglePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtGooglePath.Font = new System.Drawing.Font("宋体", 9F);
            this.txtGooglePath.Location = new System.Drawing.Point(909, 378);
            this.txtGooglePath.Name = "txtGooglePath";
            this.txtGooglePath.ReadOnly = true;
            this.txtGooglePath.Size = new System.Drawing.Size(212, 25);
            this.txtGooglePath.TabIndex = 21;
            // 
            // btnSetGooglePath
            // 
            this.btnSetGooglePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetGooglePath.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetGooglePath.Location = new System.Drawing.Point(756, 373);
            this.btnSetGooglePath.Name = "btnSetGooglePath";
            this.btnSetGooglePath.Size = new System.Drawing.Size(138, 34);
            this.btnSetGooglePath.TabIndex = 20;
            this.btnSetGooglePath.Text = "设置浏览器路径";
            this.btnSetGooglePath.UseVisualStyleBackColor = true;
            this.btnSetGooglePath.Click += new System.EventHandler(this.btnSetGooglePath_Click);
            // 
            // btnNoCookieLogin
            // 
            this.btnNoCookieLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNoCookieLogin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNoCookieLogin.Location = new System.Drawing.Point(150, 371);
            this.btnNoCookieLogin.Name = "btnNoCookieLogin";
            this.btnNoCookieLogin.Size = new System.Drawing.Size(128, 34);
            this.btnNoCookieLogin.TabIndex = 19;
            this.btnNoCookieLogin.Text = "打开登录页";
            this.btnNoCookieLogin.UseVisualStyleBackColor = true;
            this.btnNoCookieLogin.Click += new System.EventHandler(this.btnNoCookieLogin_Click);
            // 
            // btnDelUser
            // 
            this.btnDelUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelUser.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelUser.Location = new System.Drawing.Point(608, 371);
            this.btnDelUser.Name = "btnDelUser";
            this.btnDelUser.Size = new System.Drawing.Size(99, 34);
            this.btnDelUser.TabIndex = 18;
            this.btnDelUser.Text = "删除账号";
            this.btnDelUser.UseVisualStyleBackColor = true;
            this.btnDelUser.Click += new System.EventHandler(this.btnDelUser_Click);
            // 
            // btnInitChore2
            // 
            this.btnInitChore2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInitChore2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInitChore2.Location = new System.Drawing.Point(16, 371);
            this.btnInitChore2.Name = "btnInitChore2";
            this.btnInitChore2.Size = new System.Drawing.Size(128, 34);
            this.btnInitChore2.TabIndex = 17;
            this.btnInitChore2.Text = "启动浏览器";
            this.btnInitChore2.UseVisualStyleBackColor = true;
            this.btnInitChore2.Click += new System.EventHandler(this.btnInitChore_Click);
            // 
            // btnSaveCokiee2
            // 
            this.btnSaveCokiee2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveCokiee2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveCokiee2.Location = new System.Drawing.Point(464, 371);
            this.btnSaveCokiee2.Name = "btnSaveCokiee2";
            this.btnSaveCokiee2.Size = new System.Drawing.Size(138, 34);
            this.btnSaveCokiee2.TabIndex = 16;
            this.btnSaveCokiee2.Text = "保存登录信息";
            this.btnSaveCokiee2.UseVisualStyleBackColor = true;
            this.btnSaveCokiee2.Click += new System.EventHandler(this.btnSaveCokiee_Click);
            // 
            // btnOpenTouTiao2
            // 
            this.btnOpenTouTiao2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpenTouTiao2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenTouTiao2.Location = new System.Drawing.Point(299, 371);
            this.btnOpenTouTiao2.Name = "btnOpenTouTiao2";
            this.btnOpenTouTiao2.Size = new System.Drawing.Size(138, 34);
            this.btnOpenTouTiao2.TabIndex = 15;
            this.btnOpenTouTiao2.Text = "加载选中账号";
            this.btnOpenTouTiao2.UseVisualStyleBackColor = true;
            this.btnOpenTouTiao2.Click += new System.EventHandler(this.btnOpenTouTiao_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dgUser);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox1.Location = new System.Drawing.Point(5, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1207, 356);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "账号列表";
            // 
            // dgUser
            // 
            this.dgUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.userId,
            this.userCokeeFilePath,
            this.curUse,
            this.sendActNumChange,
            this.sendVideoNumChange});
            this.dgUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgUser.Location = new System.Drawing.Point(3, 21);
            this.dgUser.Name = "dgUser";
            this.dgUser.RowHeadersWidth = 51;
            this.dgUser.RowTemplate.Height = 27;
            this.dgUser.Size = new System.Drawing.Size(1201, 332);
            this.dgUser.TabIndex = 0;
            // 
            // userId
            // 
            this.userId.DataPropertyName = "UserId";
            this.userId.HeaderText = "账号";
            this.userId.MinimumWidth = 6;
            this.userId.Name = "CodeKeyCol";
            this.userId.Width = 125;
            // 
            // userCokeeFilePath
            // 
            this.userCokeeFilePath.DataPropertyName = "UserCokeeFilePath";
            this.userCokeeFilePath.HeaderText = "登录信息文件";
            this.userCokeeFilePath.MinimumWidth = 6;
            this.userCokeeFilePath.Name = "userCokeeFilePath";
            this.userCokeeFilePath.Width = 300;
            // 
            // curUse
            // 
            this.curUse.DataPropertyName = "CurUse";
            this.curUse.HeaderText = "当前使用";
            this.curUse.MinimumWidth = 6;
            this.curUse.Name = "curUse";
            this.curUse.Width = 110;
            // 
            // sendActNumChange
            // 
            this.sendActNumChange.DataPropertyName = "SendActNumChange";
            this.sendActNumChange.HeaderText = "文章切换数量";
            this.sendActNumChange.MinimumWidth = 6;
            this.sendActNumChange.Name = "sendActNumChange";
            this.sendActNumChange.Width = 160;
            // 
            // sendVideoNumChange
            // 
            this.sendVideoNumChange.DataPropertyName = "SendVideoNumChange";
            this.sendVideoNumChange.HeaderText = "视频切换数量";
            this.sendVideoNumChange.MinimumWidth = 6;
            this.sendVideoNumChange.Name = "sendVideoNumChange";
            this.sendVideoNumChange.Width = 160;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtLog);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 489);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1236, 148);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "运行日志";
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(3, 21);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(1230, 124);
            this.txtLog.TabIndex = 0;
            this.txtLog.Text = "";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1242, 719);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "头条助手";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pBottom.ResumeLayout(false);
            this.pBottom.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSendAct)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgUser)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmCreatLink;
        private System.Windows.Forms.ToolStripMenuItem tsmAddSub;
        private System.Windows.Forms.ToolStripMenuItem btnSoftRegister;
        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pBottom;
        private System.Windows.Forms.Label lblDownState;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ToolStripMenuItem tsmHelpCenter;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnOpenPath;
        private System.Windows.Forms.Button btnSendTouTiaoAct;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgSendAct;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDelAct;
        private System.Windows.Forms.Button btnClearAct;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RichTextBox txtLog;
        private System.Windows.Forms.Button btnInitChore2;
        private System.Windows.Forms.Button btnSaveCokiee2;
        private System.Windows.Forms.Button btnOpenTouTiao2;
        private System.Windows.Forms.DataGridView dgUser;
        private System.Windows.Forms.Button btnDelUser;
        private System.Windows.Forms.Button btnNoCookieLogin;
        private System.Windows.Forms.DataGridViewTextBoxColumn userId;
        private System.Windows.Forms.DataGridViewTextBoxColumn userCokeeFilePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn curUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn sendActNumChange;
        private System.Windows.Forms.DataGridViewTextBoxColumn sendVideoNumChange;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewCheckBoxColumn rowSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn sendState;
        private System.Windows.Forms.DataGridViewTextBoxColumn resourceType;
        private System.Windows.Forms.Button btnAddSmallVideo;
        private System.Windows.Forms.Button btnAddVideo;
        private System.Windows.Forms.Button btnSetGooglePath;
        private System.Windows.Forms.TextBox txtGooglePath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbxSaveCaoGao;
        private System.Windows.Forms.LinkLabel lblDownGoogle;
        private System.Windows.Forms.ToolStripMenuItem tsmGuanWang;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem tsmSetParam;
        private System.Windows.Forms.ToolStripMenuItem tsmMianZe;
        private System.Windows.Forms.Label label2;
    }
}
