namespace DorriRia
{
    partial class frmSdkDebugApp
    {
        /// <summary>
        /// 设计器所需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
         
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSdkDebugApp));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.tsm控制器基本操作 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm机台控制 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm光源整体控制GUI = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm找原点 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm马达脉冲估算 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm软件行程 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm探针反弹测试 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm激光补偿 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm控制器参数读写 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm新镜头马达3测试 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm开启探针锁 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm控制器高级操作 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm命令记录 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm命令查看 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm马达动态测试 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm语言 = new System.Windows.Forms.ToolStripMenuItem();
            this.zhCNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chinaTWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishEnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menu帮助 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu参数文件说明 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm字母表 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu关于 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm锁机测试 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLock预警 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLock锁机 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm基本名命令测试 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm电子尺基本命令测试 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm马达基本命令测试 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZ轴激光命令 = new System.Windows.Forms.ToolStripMenuItem();
            this.rtxRealData = new System.Windows.Forms.RichTextBox();
            this.rtxTypeVer = new System.Windows.Forms.RichTextBox();
            this.rtxMotorState = new System.Windows.Forms.RichTextBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.rtxJoystickKey = new System.Windows.Forms.RichTextBox();
            this.chbJoystickEnable = new System.Windows.Forms.CheckBox();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm控制器基本操作,
            this.tsm控制器高级操作,
            this.tsm语言,
            this.menu帮助,
            this.tsm锁机测试,
            this.tsm基本名命令测试});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(667, 28);
            this.menuStrip.TabIndex = 11;
            this.menuStrip.Text = "menuStrip1";
            // 
            // tsm控制器基本操作
            // 
            this.tsm控制器基本操作.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm机台控制,
            this.tsm光源整体控制GUI,
            this.tsm找原点,
            this.tsm马达脉冲估算,
            this.tsm软件行程,
            this.tsm探针反弹测试,
            this.tsm激光补偿,
            this.tsm控制器参数读写,
            this.tsm新镜头马达3测试,
            this.tsm开启探针锁});
            this.tsm控制器基本操作.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tsm控制器基本操作.Name = "tsm控制器基本操作";
            this.tsm控制器基本操作.Size = new System.Drawing.Size(119, 24);
            this.tsm控制器基本操作.Text = "控制器基本操作";
            // 
            // tsm机台控制
            // 
            this.tsm机台控制.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm机台控制.Name = "tsm机台控制";
            this.tsm机台控制.Size = new System.Drawing.Size(201, 26);
            this.tsm机台控制.Text = "机台控制";
            this.tsm机台控制.Click += new System.EventHandler(this.tsm机台控制_Click);
            // 
            // tsm光源整体控制GUI
            // 
            this.tsm光源整体控制GUI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm光源整体控制GUI.Name = "tsm光源整体控制GUI";
            this.tsm光源整体控制GUI.Size = new System.Drawing.Size(201, 26);
            this.tsm光源整体控制GUI.Text = "光源整体控制";
            this.tsm光源整体控制GUI.Click += new System.EventHandler(this.tsm光源整体控制GUI_Click);
            // 
            // tsm找原点
            // 
            this.tsm找原点.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm找原点.Name = "tsm找原点";
            this.tsm找原点.Size = new System.Drawing.Size(201, 26);
            this.tsm找原点.Text = "找原点";
            this.tsm找原点.Click += new System.EventHandler(this.tsm找原点_Click);
            // 
            // tsm马达脉冲估算
            // 
            this.tsm马达脉冲估算.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm马达脉冲估算.Name = "tsm马达脉冲估算";
            this.tsm马达脉冲估算.Size = new System.Drawing.Size(201, 26);
            this.tsm马达脉冲估算.Text = "马达脉冲估算";
            this.tsm马达脉冲估算.Click += new System.EventHandler(this.tsm马达脉冲估算_Click);
            // 
            // tsm软件行程
            // 
            this.tsm软件行程.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm软件行程.Name = "tsm软件行程";
            this.tsm软件行程.Size = new System.Drawing.Size(201, 26);
            this.tsm软件行程.Text = "软件行程";
            this.tsm软件行程.Click += new System.EventHandler(this.tsm软件行程_Click);
            // 
            // tsm探针反弹测试
            // 
            this.tsm探针反弹测试.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm探针反弹测试.Name = "tsm探针反弹测试";
            this.tsm探针反弹测试.Size = new System.Drawing.Size(201, 26);
            this.tsm探针反弹测试.Text = "探针反弹测试";
            this.tsm探针反弹测试.Click += new System.EventHandler(this.tsm探针反弹测试_Click);
            // 
            // tsm激光补偿
            // 
            this.tsm激光补偿.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm激光补偿.Name = "tsm激光补偿";
            this.tsm激光补偿.Size = new System.Drawing.Size(201, 26);
            this.tsm激光补偿.Text = "激光补偿";
            this.tsm激光补偿.Click += new System.EventHandler(this.tsm激光补偿_Click);
            // 
            // tsm控制器参数读写
            // 
            this.tsm控制器参数读写.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm控制器参数读写.Name = "tsm控制器参数读写";
            this.tsm控制器参数读写.Size = new System.Drawing.Size(201, 26);
            this.tsm控制器参数读写.Text = "控制器参数读写";
            this.tsm控制器参数读写.Click += new System.EventHandler(this.tsm控制器参数读写_Click);
            // 
            // tsm新镜头马达3测试
            // 
            this.tsm新镜头马达3测试.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm新镜头马达3测试.Name = "tsm新镜头马达3测试";
            this.tsm新镜头马达3测试.Size = new System.Drawing.Size(201, 26);
            this.tsm新镜头马达3测试.Text = "新镜头马达3测试";
            this.tsm新镜头马达3测试.Click += new System.EventHandler(this.tsm新镜头马达3测试_Click);
            // 
            // tsm开启探针锁
            // 
            this.tsm开启探针锁.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm开启探针锁.Name = "tsm开启探针锁";
            this.tsm开启探针锁.Size = new System.Drawing.Size(201, 26);
            this.tsm开启探针锁.Text = "开启探针锁";
            this.tsm开启探针锁.Click += new System.EventHandler(this.tsm开启探针锁_Click);
            // 
            // tsm控制器高级操作
            // 
            this.tsm控制器高级操作.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm命令记录,
            this.tsm命令查看,
            this.tsm马达动态测试});
            this.tsm控制器高级操作.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tsm控制器高级操作.Name = "tsm控制器高级操作";
            this.tsm控制器高级操作.Size = new System.Drawing.Size(119, 24);
            this.tsm控制器高级操作.Text = "控制器高级操作";
            // 
            // tsm命令记录
            // 
            this.tsm命令记录.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm命令记录.Name = "tsm命令记录";
            this.tsm命令记录.Size = new System.Drawing.Size(175, 26);
            this.tsm命令记录.Text = "命令记录";
            this.tsm命令记录.Click += new System.EventHandler(this.tsm命令记录_Click);
            // 
            // tsm命令查看
            // 
            this.tsm命令查看.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm命令查看.Name = "tsm命令查看";
            this.tsm命令查看.Size = new System.Drawing.Size(175, 26);
            this.tsm命令查看.Text = "命令查看";
            this.tsm命令查看.Click += new System.EventHandler(this.tsm命令查看_Click);
            // 
            // tsm马达动态测试
            // 
            this.tsm马达动态测试.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm马达动态测试.Name = "tsm马达动态测试";
            this.tsm马达动态测试.Size = new System.Drawing.Size(175, 26);
            this.tsm马达动态测试.Text = "马达动态测试";
            this.tsm马达动态测试.Click += new System.EventHandler(this.tsm马达动态测试_Click);
            // 
            // tsm语言
            // 
            this.tsm语言.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zhCNToolStripMenuItem,
            this.chinaTWToolStripMenuItem,
            this.englishEnToolStripMenuItem});
            this.tsm语言.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tsm语言.Name = "tsm语言";
            this.tsm语言.Size = new System.Drawing.Size(66, 24);
            this.tsm语言.Text = "语言(&L)";
            // 
            // zhCNToolStripMenuItem
            // 
            this.zhCNToolStripMenuItem.Name = "zhCNToolStripMenuItem";
            this.zhCNToolStripMenuItem.Size = new System.Drawing.Size(214, 24);
            this.zhCNToolStripMenuItem.Text = "Chinese(Simplified)";
            this.zhCNToolStripMenuItem.Click += new System.EventHandler(this.ChooseLanguage_Click);
            // 
            // chinaTWToolStripMenuItem
            // 
            this.chinaTWToolStripMenuItem.Name = "chinaTWToolStripMenuItem";
            this.chinaTWToolStripMenuItem.Size = new System.Drawing.Size(214, 24);
            this.chinaTWToolStripMenuItem.Text = "Chinese(Traditional)";
            this.chinaTWToolStripMenuItem.Click += new System.EventHandler(this.ChooseLanguage_Click);
            // 
            // englishEnToolStripMenuItem
            // 
            this.englishEnToolStripMenuItem.Name = "englishEnToolStripMenuItem";
            this.englishEnToolStripMenuItem.Size = new System.Drawing.Size(214, 24);
            this.englishEnToolStripMenuItem.Text = "English";
            this.englishEnToolStripMenuItem.Click += new System.EventHandler(this.ChooseLanguage_Click);
            // 
            // menu帮助
            // 
            this.menu帮助.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu参数文件说明,
            this.tsm字母表,
            this.menu关于});
            this.menu帮助.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.menu帮助.Name = "menu帮助";
            this.menu帮助.Size = new System.Drawing.Size(49, 24);
            this.menu帮助.Text = "帮助";
            // 
            // menu参数文件说明
            // 
            this.menu参数文件说明.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.menu参数文件说明.Name = "menu参数文件说明";
            this.menu参数文件说明.Size = new System.Drawing.Size(175, 26);
            this.menu参数文件说明.Text = "参数文件说明";
            this.menu参数文件说明.Click += new System.EventHandler(this.menu参数文件说明_Click);
            // 
            // tsm字母表
            // 
            this.tsm字母表.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.tsm字母表.Name = "tsm字母表";
            this.tsm字母表.Size = new System.Drawing.Size(175, 26);
            this.tsm字母表.Text = "字母表";
            this.tsm字母表.Click += new System.EventHandler(this.tsm字母表_Click);
            // 
            // menu关于
            // 
            this.menu关于.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.menu关于.Name = "menu关于";
            this.menu关于.Size = new System.Drawing.Size(175, 26);
            this.menu关于.Text = "关于";
            this.menu关于.Click += new System.EventHandler(this.menu关于_Click);
            // 
            // tsm锁机测试
            // 
            this.tsm锁机测试.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmLock预警,
            this.tsmLock锁机});
            this.tsm锁机测试.Name = "tsm锁机测试";
            this.tsm锁机测试.Size = new System.Drawing.Size(52, 24);
            this.tsm锁机测试.Text = "Lock";
            // 
            // tsmLock预警
            // 
            this.tsmLock预警.Name = "tsmLock预警";
            this.tsmLock预警.Size = new System.Drawing.Size(152, 24);
            this.tsmLock预警.Text = "预警";
            this.tsmLock预警.Click += new System.EventHandler(this.tsmLock预警_Click);
            // 
            // tsmLock锁机
            // 
            this.tsmLock锁机.Name = "tsmLock锁机";
            this.tsmLock锁机.Size = new System.Drawing.Size(152, 24);
            this.tsmLock锁机.Text = "锁机";
            this.tsmLock锁机.Click += new System.EventHandler(this.tsmLock锁机_Click);
            // 
            // tsm基本名命令测试
            // 
            this.tsm基本名命令测试.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm电子尺基本命令测试,
            this.tsm马达基本命令测试,
            this.tsmZ轴激光命令});
            this.tsm基本名命令测试.Name = "tsm基本名命令测试";
            this.tsm基本名命令测试.Size = new System.Drawing.Size(119, 24);
            this.tsm基本名命令测试.Text = "基本名命令测试";
            // 
            // tsm电子尺基本命令测试
            // 
            this.tsm电子尺基本命令测试.Name = "tsm电子尺基本命令测试";
            this.tsm电子尺基本命令测试.Size = new System.Drawing.Size(157, 24);
            this.tsm电子尺基本命令测试.Text = "电子尺命令";
            this.tsm电子尺基本命令测试.Click += new System.EventHandler(this.tsm基本命令测试_Click);
            // 
            // tsm马达基本命令测试
            // 
            this.tsm马达基本命令测试.Name = "tsm马达基本命令测试";
            this.tsm马达基本命令测试.Size = new System.Drawing.Size(157, 24);
            this.tsm马达基本命令测试.Text = "马达命令";
            this.tsm马达基本命令测试.Click += new System.EventHandler(this.tsm基本命令测试_Click);
            // 
            // tsmZ轴激光命令
            // 
            this.tsmZ轴激光命令.Name = "tsmZ轴激光命令";
            this.tsmZ轴激光命令.Size = new System.Drawing.Size(157, 24);
            this.tsmZ轴激光命令.Text = "Z轴激光命令";
            this.tsmZ轴激光命令.Click += new System.EventHandler(this.tsm基本命令测试_Click);
            // 
            // rtxRealData
            // 
            this.rtxRealData.BackColor = System.Drawing.SystemColors.Control;
            this.rtxRealData.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.rtxRealData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.rtxRealData.Location = new System.Drawing.Point(11, 37);
            this.rtxRealData.Name = "rtxRealData";
            this.rtxRealData.ReadOnly = true;
            this.rtxRealData.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtxRealData.Size = new System.Drawing.Size(384, 219);
            this.rtxRealData.TabIndex = 14;
            this.rtxRealData.Text = "";
            // 
            // rtxTypeVer
            // 
            this.rtxTypeVer.BackColor = System.Drawing.SystemColors.Control;
            this.rtxTypeVer.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.rtxTypeVer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.rtxTypeVer.Location = new System.Drawing.Point(396, 262);
            this.rtxTypeVer.Name = "rtxTypeVer";
            this.rtxTypeVer.ReadOnly = true;
            this.rtxTypeVer.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtxTypeVer.Size = new System.Drawing.Size(262, 227);
            this.rtxTypeVer.TabIndex = 13;
            this.rtxTypeVer.Text = "";
            // 
            // rtxMotorState
            // 
            this.rtxMotorState.BackColor = System.Drawing.SystemColors.Control;
            this.rtxMotorState.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.rtxMotorState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.rtxMotorState.Location = new System.Drawing.Point(9, 262);
            this.rtxMotorState.Name = "rtxMotorState";
            this.rtxMotorState.ReadOnly = true;
            this.rtxMotorState.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtxMotorState.Size = new System.Drawing.Size(372, 227);
            this.rtxMotorState.TabIndex = 12;
            this.rtxMotorState.Text = "";
            // 
            // btnStop
            // 
            this.btnStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStop.BackgroundImage")));
            this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnStop.Location = new System.Drawing.Point(624, 1);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(38, 31);
            this.btnStop.TabIndex = 15;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 10;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // rtxJoystickKey
            // 
            this.rtxJoystickKey.BackColor = System.Drawing.SystemColors.Control;
            this.rtxJoystickKey.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxJoystickKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.rtxJoystickKey.Location = new System.Drawing.Point(401, 37);
            this.rtxJoystickKey.Name = "rtxJoystickKey";
            this.rtxJoystickKey.ReadOnly = true;
            this.rtxJoystickKey.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtxJoystickKey.Size = new System.Drawing.Size(262, 219);
            this.rtxJoystickKey.TabIndex = 13;
            this.rtxJoystickKey.Text = "";
            // 
            // chbJoystickEnable
            // 
            this.chbJoystickEnable.AutoSize = true;
            this.chbJoystickEnable.Location = new System.Drawing.Point(541, 234);
            this.chbJoystickEnable.Name = "chbJoystickEnable";
            this.chbJoystickEnable.Size = new System.Drawing.Size(114, 16);
            this.chbJoystickEnable.TabIndex = 31;
            this.chbJoystickEnable.Text = "Joystick Enable";
            this.chbJoystickEnable.UseVisualStyleBackColor = true;
            this.chbJoystickEnable.Click += new System.EventHandler(this.chbJoystickEnable_Click);
            // 
            // frmSdkDebugApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 491);
            this.Controls.Add(this.chbJoystickEnable);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.rtxRealData);
            this.Controls.Add(this.rtxJoystickKey);
            this.Controls.Add(this.rtxTypeVer);
            this.Controls.Add(this.rtxMotorState);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSdkDebugApp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsm控制器基本操作;
        private System.Windows.Forms.ToolStripMenuItem tsm机台控制;
        private System.Windows.Forms.ToolStripMenuItem tsm光源整体控制GUI;
        private System.Windows.Forms.ToolStripMenuItem tsm找原点;
        private System.Windows.Forms.ToolStripMenuItem tsm马达脉冲估算;
        private System.Windows.Forms.ToolStripMenuItem tsm软件行程;
        private System.Windows.Forms.ToolStripMenuItem tsm探针反弹测试;
        private System.Windows.Forms.ToolStripMenuItem tsm控制器参数读写;
        private System.Windows.Forms.ToolStripMenuItem tsm控制器高级操作;
        private System.Windows.Forms.ToolStripMenuItem tsm命令记录;
        private System.Windows.Forms.ToolStripMenuItem tsm命令查看;
        private System.Windows.Forms.ToolStripMenuItem tsm马达动态测试;
        private System.Windows.Forms.ToolStripMenuItem tsm语言;
        private System.Windows.Forms.ToolStripMenuItem zhCNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chinaTWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishEnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menu帮助;
        private System.Windows.Forms.ToolStripMenuItem menu参数文件说明;
        private System.Windows.Forms.ToolStripMenuItem menu关于;
        private System.Windows.Forms.RichTextBox rtxRealData;
        private System.Windows.Forms.RichTextBox rtxTypeVer;
        private System.Windows.Forms.RichTextBox rtxMotorState;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripMenuItem tsm字母表;
        private System.Windows.Forms.ToolStripMenuItem tsm锁机测试;
        private System.Windows.Forms.ToolStripMenuItem tsmLock预警;
        private System.Windows.Forms.ToolStripMenuItem tsmLock锁机;
        private System.Windows.Forms.ToolStripMenuItem tsm基本名命令测试;
        private System.Windows.Forms.ToolStripMenuItem tsm电子尺基本命令测试;
        private System.Windows.Forms.ToolStripMenuItem tsm马达基本命令测试;
        private System.Windows.Forms.RichTextBox rtxJoystickKey;
        private System.Windows.Forms.CheckBox chbJoystickEnable;
        private System.Windows.Forms.ToolStripMenuItem tsmZ轴激光命令;
        private System.Windows.Forms.ToolStripMenuItem tsm激光补偿;
        private System.Windows.Forms.ToolStripMenuItem tsm新镜头马达3测试;
        public System.Windows.Forms.ToolStripMenuItem tsm开启探针锁;
    }
}
