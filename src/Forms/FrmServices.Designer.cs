namespace HosServices.Forms
{
    partial class FrmServices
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmServices));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnServices = new DevExpress.XtraEditors.SimpleButton();
            this.xPnlF_Right = new DevExpress.XtraEditors.PanelControl();
            this.xGrpBtn = new DevExpress.XtraEditors.GroupControl();
            this.btnTienIchFhi = new DevExpress.XtraEditors.DropDownButton();
            this.btnTienIch = new DevExpress.XtraEditors.DropDownButton();
            this.btnNoSyncHosoXML4750 = new DevExpress.XtraEditors.SimpleButton();
            this.btnNoSyncCheckIn4750 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSyncHosoXML4750 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSyncCheckIn4750 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCauHinhCSDL = new DevExpress.XtraEditors.SimpleButton();
            this.btnSoBANgoai = new DevExpress.XtraEditors.SimpleButton();
            this.btnSoBA = new DevExpress.XtraEditors.SimpleButton();
            this.btnSoKB = new DevExpress.XtraEditors.SimpleButton();
            this.btnSoBN = new DevExpress.XtraEditors.SimpleButton();
            this.btnInf = new DevExpress.XtraEditors.SimpleButton();
            this.btnBoQua = new DevExpress.XtraEditors.SimpleButton();
            this.btnKetThuc = new DevExpress.XtraEditors.SimpleButton();
            this.btnMinimize = new DevExpress.XtraEditors.SimpleButton();
            this.btnMinimizeTaskbar = new DevExpress.XtraEditors.SimpleButton();
            this.btnChinh = new DevExpress.XtraEditors.SimpleButton();
            this.btnLuu = new DevExpress.XtraEditors.SimpleButton();
            this.xPnlF_Fill = new DevExpress.XtraEditors.PanelControl();
            this.groupBox4 = new DevExpress.XtraEditors.GroupControl();
            this.txtTenBV = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.txtSoYTe = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.txtMinData = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.txtDataIns = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.txtTgKiemTra = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.txtThangkt = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.cboNgay = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.lblTime = new DevExpress.XtraEditors.LabelControl();
            this.pnlCheckIn4750 = new DevExpress.XtraEditors.PanelControl();
            this.pnlHosoXML4750 = new DevExpress.XtraEditors.PanelControl();
            this.xtab = new DevExpress.XtraTab.XtraTabControl();
            this.pageBenhAn = new DevExpress.XtraTab.XtraTabPage();
            this.pageGuiCheckIn4750 = new DevExpress.XtraTab.XtraTabPage();
            this.pageGuiHosoXML4750 = new DevExpress.XtraTab.XtraTabPage();
            this.xPnlDown = new DevExpress.XtraEditors.PanelControl();
            this.ribStatus = new Janus.Windows.Ribbon.RibbonStatusBar();
            this.sbrInfo = new Janus.Windows.Ribbon.LabelCommand();
            this.sbrBanQuyen = new Janus.Windows.Ribbon.LabelCommand();
            this.sbrPhienBan = new Janus.Windows.Ribbon.LabelCommand();
            this.xPnlFill = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xPnlF_Right)).BeginInit();
            this.xPnlF_Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xGrpBtn)).BeginInit();
            this.xGrpBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPnlF_Fill)).BeginInit();
            this.xPnlF_Fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenBV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoYTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataIns.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTgKiemTra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtThangkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCheckIn4750)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHosoXML4750)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtab)).BeginInit();
            this.xtab.SuspendLayout();
            this.pageBenhAn.SuspendLayout();
            this.pageGuiCheckIn4750.SuspendLayout();
            this.pageGuiHosoXML4750.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPnlDown)).BeginInit();
            this.xPnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xPnlFill)).BeginInit();
            this.xPnlFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "Nhấp vào đây để hiện lên";
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Nhấp double để hiện lên";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // btnServices
            // 
            this.btnServices.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnServices.Appearance.BackColor2 = System.Drawing.Color.FromArgb(128, 255, 128);
            this.btnServices.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnServices.Appearance.Options.UseBackColor = true;
            this.btnServices.Appearance.Options.UseFont = true;
            this.btnServices.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnServices.ImageOptions.Image")));
            this.btnServices.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnServices.Location = new System.Drawing.Point(9, 434);
            this.btnServices.Name = "btnServices";
            this.btnServices.Size = new System.Drawing.Size(238, 27);
            this.btnServices.TabIndex = 19;
            this.btnServices.Text = "Cài đặt dịch vụ";
            this.toolTip1.SetToolTip(this.btnServices, "Cài đặt Hospital Services thành dịch vụ hệ thống, khởi động cùng \r\nwindow để kiểm tra số bệnh án");
            this.btnServices.Click += new System.EventHandler(this.btnClick);
            // 
            // xPnlF_Right
            // 
            this.xPnlF_Right.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.xPnlF_Right.Appearance.Options.UseBackColor = true;
            this.xPnlF_Right.Controls.Add(this.xGrpBtn);
            this.xPnlF_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.xPnlF_Right.Location = new System.Drawing.Point(410, 0);
            this.xPnlF_Right.Name = "xPnlF_Right";
            this.xPnlF_Right.Size = new System.Drawing.Size(261, 497);
            this.xPnlF_Right.TabIndex = 2;
            // 
            // xGrpBtn
            // 
            this.xGrpBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xGrpBtn.Controls.Add(this.btnTienIchFhi);
            this.xGrpBtn.Controls.Add(this.btnTienIch);
            this.xGrpBtn.Controls.Add(this.btnNoSyncHosoXML4750);
            this.xGrpBtn.Controls.Add(this.btnNoSyncCheckIn4750);
            this.xGrpBtn.Controls.Add(this.btnSyncHosoXML4750);
            this.xGrpBtn.Controls.Add(this.btnSyncCheckIn4750);
            this.xGrpBtn.Controls.Add(this.btnCauHinhCSDL);
            this.xGrpBtn.Controls.Add(this.btnSoBANgoai);
            this.xGrpBtn.Controls.Add(this.btnSoBA);
            this.xGrpBtn.Controls.Add(this.btnSoKB);
            this.xGrpBtn.Controls.Add(this.btnSoBN);
            this.xGrpBtn.Controls.Add(this.btnInf);
            this.xGrpBtn.Controls.Add(this.btnBoQua);
            this.xGrpBtn.Controls.Add(this.btnKetThuc);
            this.xGrpBtn.Controls.Add(this.btnServices);
            this.xGrpBtn.Controls.Add(this.btnMinimize);
            this.xGrpBtn.Controls.Add(this.btnMinimizeTaskbar);
            this.xGrpBtn.Controls.Add(this.btnChinh);
            this.xGrpBtn.Controls.Add(this.btnLuu);
            this.xGrpBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xGrpBtn.Location = new System.Drawing.Point(2, 2);
            this.xGrpBtn.Name = "xGrpBtn";
            this.xGrpBtn.ShowCaption = false;
            this.xGrpBtn.Size = new System.Drawing.Size(257, 493);
            this.xGrpBtn.TabIndex = 18;
            // 
            // btnTienIchFhi
            // 
            this.btnTienIchFhi.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnTienIchFhi.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTienIchFhi.ImageOptions.Image")));
            this.btnTienIchFhi.Location = new System.Drawing.Point(131, 345);
            this.btnTienIchFhi.Name = "btnTienIchFhi";
            this.btnTienIchFhi.Size = new System.Drawing.Size(116, 27);
            this.btnTienIchFhi.TabIndex = 21;
            this.btnTienIchFhi.Text = "Tiện ích Fhi";
            // 
            // btnTienIch
            // 
            this.btnTienIch.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnTienIch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTienIch.ImageOptions.Image")));
            this.btnTienIch.Location = new System.Drawing.Point(9, 345);
            this.btnTienIch.Name = "btnTienIch";
            this.btnTienIch.Size = new System.Drawing.Size(116, 27);
            this.btnTienIch.TabIndex = 21;
            this.btnTienIch.Text = "Tiện ích";
            // 
            // btnNoSyncHosoXML4750
            // 
            this.btnNoSyncHosoXML4750.ImageOptions.Image = global::HosServices.Properties.Resources.control_stop_blue;
            this.btnNoSyncHosoXML4750.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnNoSyncHosoXML4750.Location = new System.Drawing.Point(9, 252);
            this.btnNoSyncHosoXML4750.Name = "btnNoSyncHosoXML4750";
            this.btnNoSyncHosoXML4750.Size = new System.Drawing.Size(238, 27);
            this.btnNoSyncHosoXML4750.TabIndex = 29;
            this.btnNoSyncHosoXML4750.Tag = "HosoXML4750";
            this.btnNoSyncHosoXML4750.Text = "Ngưng gửi dữ liệu Hồ sơ XML4750";
            this.btnNoSyncHosoXML4750.Click += new System.EventHandler(this.btnSendClick);
            // 
            // btnNoSyncCheckIn4750
            // 
            this.btnNoSyncCheckIn4750.ImageOptions.Image = global::HosServices.Properties.Resources.control_stop_blue;
            this.btnNoSyncCheckIn4750.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnNoSyncCheckIn4750.Location = new System.Drawing.Point(9, 192);
            this.btnNoSyncCheckIn4750.Name = "btnNoSyncCheckIn4750";
            this.btnNoSyncCheckIn4750.Size = new System.Drawing.Size(238, 27);
            this.btnNoSyncCheckIn4750.TabIndex = 29;
            this.btnNoSyncCheckIn4750.Tag = "CheckIn4750";
            this.btnNoSyncCheckIn4750.Text = "Ngưng gửi dữ liệu Checkin";
            this.btnNoSyncCheckIn4750.Click += new System.EventHandler(this.btnSendClick);
            // 
            // btnSyncHosoXML4750
            // 
            this.btnSyncHosoXML4750.ImageOptions.Image = global::HosServices.Properties.Resources.refresh;
            this.btnSyncHosoXML4750.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSyncHosoXML4750.Location = new System.Drawing.Point(9, 222);
            this.btnSyncHosoXML4750.Name = "btnSyncHosoXML4750";
            this.btnSyncHosoXML4750.Size = new System.Drawing.Size(238, 27);
            this.btnSyncHosoXML4750.TabIndex = 29;
            this.btnSyncHosoXML4750.Tag = "HosoXML4750";
            this.btnSyncHosoXML4750.Text = "Theo dõi gửi dữ liệu Hồ sơ XML4750";
            this.btnSyncHosoXML4750.Click += new System.EventHandler(this.btnSendClick);
            // 
            // btnSyncCheckIn4750
            // 
            this.btnSyncCheckIn4750.ImageOptions.Image = global::HosServices.Properties.Resources.refresh;
            this.btnSyncCheckIn4750.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSyncCheckIn4750.Location = new System.Drawing.Point(9, 162);
            this.btnSyncCheckIn4750.Name = "btnSyncCheckIn4750";
            this.btnSyncCheckIn4750.Size = new System.Drawing.Size(238, 27);
            this.btnSyncCheckIn4750.TabIndex = 29;
            this.btnSyncCheckIn4750.Tag = "CheckIn4750";
            this.btnSyncCheckIn4750.Text = "Theo dõi gửi dữ liệu CheckIn";
            this.btnSyncCheckIn4750.Click += new System.EventHandler(this.btnSendClick);
            // 
            // btnCauHinhCSDL
            // 
            this.btnCauHinhCSDL.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCauHinhCSDL.ImageOptions.Image")));
            this.btnCauHinhCSDL.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCauHinhCSDL.Location = new System.Drawing.Point(9, 67);
            this.btnCauHinhCSDL.Name = "btnCauHinhCSDL";
            this.btnCauHinhCSDL.Size = new System.Drawing.Size(238, 27);
            this.btnCauHinhCSDL.TabIndex = 29;
            this.btnCauHinhCSDL.Text = "Cấu hình cơ sở dữ liệu";
            this.btnCauHinhCSDL.Click += new System.EventHandler(this.btnClick);
            // 
            // btnSoBANgoai
            // 
            this.btnSoBANgoai.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSoBANgoai.ImageOptions.Image")));
            this.btnSoBANgoai.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSoBANgoai.Location = new System.Drawing.Point(119, 126);
            this.btnSoBANgoai.Name = "btnSoBANgoai";
            this.btnSoBANgoai.Size = new System.Drawing.Size(128, 27);
            this.btnSoBANgoai.TabIndex = 28;
            this.btnSoBANgoai.Text = "Xem số BA ngoại";
            this.btnSoBANgoai.Click += new System.EventHandler(this.btnClick);
            // 
            // btnSoBA
            // 
            this.btnSoBA.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSoBA.ImageOptions.Image")));
            this.btnSoBA.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSoBA.Location = new System.Drawing.Point(9, 126);
            this.btnSoBA.Name = "btnSoBA";
            this.btnSoBA.Size = new System.Drawing.Size(104, 27);
            this.btnSoBA.TabIndex = 27;
            this.btnSoBA.Text = "Xem số BA";
            this.btnSoBA.Click += new System.EventHandler(this.btnClick);
            // 
            // btnSoKB
            // 
            this.btnSoKB.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSoKB.ImageOptions.Image")));
            this.btnSoKB.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSoKB.Location = new System.Drawing.Point(119, 96);
            this.btnSoKB.Name = "btnSoKB";
            this.btnSoKB.Size = new System.Drawing.Size(128, 27);
            this.btnSoKB.TabIndex = 26;
            this.btnSoKB.Text = "Xem số KB";
            this.btnSoKB.Click += new System.EventHandler(this.btnClick);
            // 
            // btnSoBN
            // 
            this.btnSoBN.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSoBN.ImageOptions.Image")));
            this.btnSoBN.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSoBN.Location = new System.Drawing.Point(9, 96);
            this.btnSoBN.Name = "btnSoBN";
            this.btnSoBN.Size = new System.Drawing.Size(104, 27);
            this.btnSoBN.TabIndex = 25;
            this.btnSoBN.Text = "Xem số BN";
            this.btnSoBN.Click += new System.EventHandler(this.btnClick);
            // 
            // btnInf
            // 
            this.btnInf.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnInf.ImageOptions.Image")));
            this.btnInf.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnInf.Location = new System.Drawing.Point(9, 38);
            this.btnInf.Name = "btnInf";
            this.btnInf.Size = new System.Drawing.Size(238, 27);
            this.btnInf.TabIndex = 24;
            this.btnInf.Text = "Giới thiệu";
            this.btnInf.Click += new System.EventHandler(this.btnClick);
            // 
            // btnBoQua
            // 
            this.btnBoQua.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnBoQua.ImageOptions.Image")));
            this.btnBoQua.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnBoQua.Location = new System.Drawing.Point(9, 38);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Size = new System.Drawing.Size(238, 27);
            this.btnBoQua.TabIndex = 23;
            this.btnBoQua.Text = "Bỏ qua";
            this.btnBoQua.Click += new System.EventHandler(this.btnClick);
            // 
            // btnKetThuc
            // 
            this.btnKetThuc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnKetThuc.ImageOptions.Image")));
            this.btnKetThuc.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnKetThuc.Location = new System.Drawing.Point(9, 463);
            this.btnKetThuc.Name = "btnKetThuc";
            this.btnKetThuc.Size = new System.Drawing.Size(238, 27);
            this.btnKetThuc.TabIndex = 20;
            this.btnKetThuc.Text = "Kết thúc";
            this.btnKetThuc.Click += new System.EventHandler(this.btnClick);
            // 
            // btnMinimize
            // 
            this.btnMinimize.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMinimize.ImageOptions.Image")));
            this.btnMinimize.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnMinimize.Location = new System.Drawing.Point(9, 405);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(238, 27);
            this.btnMinimize.TabIndex = 19;
            this.btnMinimize.Text = "   Thu nhỏ khay hệ thống";
            this.btnMinimize.Click += new System.EventHandler(this.btnClick);
            // 
            // btnMinimizeTaskbar
            // 
            this.btnMinimizeTaskbar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMinimizeTaskbar.ImageOptions.Image")));
            this.btnMinimizeTaskbar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnMinimizeTaskbar.Location = new System.Drawing.Point(9, 376);
            this.btnMinimizeTaskbar.Name = "btnMinimizeTaskbar";
            this.btnMinimizeTaskbar.Size = new System.Drawing.Size(238, 27);
            this.btnMinimizeTaskbar.TabIndex = 18;
            this.btnMinimizeTaskbar.Text = "   Thu nhỏ xuống Taskbar";
            this.btnMinimizeTaskbar.Click += new System.EventHandler(this.btnClick);
            // 
            // btnChinh
            // 
            this.btnChinh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnChinh.ImageOptions.Image")));
            this.btnChinh.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnChinh.Location = new System.Drawing.Point(9, 10);
            this.btnChinh.Name = "btnChinh";
            this.btnChinh.Size = new System.Drawing.Size(238, 27);
            this.btnChinh.TabIndex = 21;
            this.btnChinh.Text = "    Chỉnh thông tin cấu hình";
            this.btnChinh.Click += new System.EventHandler(this.btnClick);
            // 
            // btnLuu
            // 
            this.btnLuu.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLuu.ImageOptions.Image")));
            this.btnLuu.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnLuu.Location = new System.Drawing.Point(9, 10);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(238, 27);
            this.btnLuu.TabIndex = 22;
            this.btnLuu.Text = "Lưu";
            this.btnLuu.Click += new System.EventHandler(this.btnClick);
            // 
            // xPnlF_Fill
            // 
            this.xPnlF_Fill.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.xPnlF_Fill.Appearance.Options.UseBackColor = true;
            this.xPnlF_Fill.Controls.Add(this.groupBox4);
            this.xPnlF_Fill.Controls.Add(this.groupBox2);
            this.xPnlF_Fill.Controls.Add(this.groupBox1);
            this.xPnlF_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xPnlF_Fill.Location = new System.Drawing.Point(0, 0);
            this.xPnlF_Fill.Name = "xPnlF_Fill";
            this.xPnlF_Fill.Size = new System.Drawing.Size(410, 497);
            this.xPnlF_Fill.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox4.AppearanceCaption.Options.UseFont = true;
            this.groupBox4.Controls.Add(this.txtTenBV);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.txtSoYTe);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Location = new System.Drawing.Point(25, 33);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(357, 97);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.Text = "Thông tin bệnh viện";
            // 
            // txtTenBV
            // 
            this.txtTenBV.Location = new System.Drawing.Point(71, 63);
            this.txtTenBV.Name = "txtTenBV";
            this.txtTenBV.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenBV.Properties.Appearance.Options.UseFont = true;
            this.txtTenBV.Properties.ReadOnly = true;
            this.txtTenBV.Size = new System.Drawing.Size(271, 20);
            this.txtTenBV.TabIndex = 24;
            // 
            // label9
            // 
            this.label9.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Appearance.Options.UseFont = true;
            this.label9.Location = new System.Drawing.Point(21, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "Tên BV :";
            // 
            // txtSoYTe
            // 
            this.txtSoYTe.Location = new System.Drawing.Point(71, 34);
            this.txtSoYTe.Name = "txtSoYTe";
            this.txtSoYTe.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoYTe.Properties.Appearance.Options.UseFont = true;
            this.txtSoYTe.Properties.ReadOnly = true;
            this.txtSoYTe.Size = new System.Drawing.Size(271, 20);
            this.txtSoYTe.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Appearance.Options.UseFont = true;
            this.label8.Location = new System.Drawing.Point(18, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "Sở Y Tế :";
            // 
            // groupBox2
            // 
            this.groupBox2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox2.AppearanceCaption.Options.UseFont = true;
            this.groupBox2.Controls.Add(this.txtMinData);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtDataIns);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtTgKiemTra);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(25, 308);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(357, 155);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.Text = "Thông tin cấu hình";
            // 
            // txtMinData
            // 
            this.txtMinData.EditValue = ((ushort)(500));
            this.txtMinData.Location = new System.Drawing.Point(170, 76);
            this.txtMinData.Name = "txtMinData";
            this.txtMinData.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.txtMinData.Properties.Appearance.Options.UseForeColor = true;
            this.txtMinData.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMinData.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtMinData.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMinData.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMinData.Properties.Mask.BeepOnError = true;
            this.txtMinData.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMinData.Size = new System.Drawing.Size(123, 20);
            this.txtMinData.TabIndex = 16;
            this.txtMinData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMinData_KeyDown);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(295, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "(giây)";
            // 
            // txtDataIns
            // 
            this.txtDataIns.EditValue = ((ushort)(500));
            this.txtDataIns.Location = new System.Drawing.Point(170, 112);
            this.txtDataIns.Name = "txtDataIns";
            this.txtDataIns.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.txtDataIns.Properties.Appearance.Options.UseForeColor = true;
            this.txtDataIns.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDataIns.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtDataIns.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDataIns.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDataIns.Properties.Mask.BeepOnError = true;
            this.txtDataIns.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDataIns.Size = new System.Drawing.Size(123, 20);
            this.txtDataIns.TabIndex = 17;
            this.txtDataIns.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDataIns_KeyDown);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(53, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Thời gian để kiểm tra :";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(36, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Số dòng dữ liệu tối thiểu :";
            // 
            // txtTgKiemTra
            // 
            this.txtTgKiemTra.EditValue = ((ushort)(60));
            this.txtTgKiemTra.Location = new System.Drawing.Point(170, 42);
            this.txtTgKiemTra.Name = "txtTgKiemTra";
            this.txtTgKiemTra.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.txtTgKiemTra.Properties.Appearance.Options.UseForeColor = true;
            this.txtTgKiemTra.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTgKiemTra.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtTgKiemTra.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTgKiemTra.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTgKiemTra.Properties.Mask.BeepOnError = true;
            this.txtTgKiemTra.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTgKiemTra.Size = new System.Drawing.Size(123, 20);
            this.txtTgKiemTra.TabIndex = 15;
            this.txtTgKiemTra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTgKiemTra_KeyDown);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(30, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(129, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Số dòng dữ liệu thêm vào :";
            // 
            // groupBox1
            // 
            this.groupBox1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox1.AppearanceCaption.Options.UseFont = true;
            this.groupBox1.Controls.Add(this.txtThangkt);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cboNgay);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblTime);
            this.groupBox1.Location = new System.Drawing.Point(25, 134);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(357, 167);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.Text = "Ngày giờ làm việc";
            // 
            // txtThangkt
            // 
            this.txtThangkt.EditValue = "";
            this.txtThangkt.Location = new System.Drawing.Point(176, 34);
            this.txtThangkt.Name = "txtThangkt";
            this.txtThangkt.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtThangkt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThangkt.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.txtThangkt.Properties.Appearance.Options.UseBackColor = true;
            this.txtThangkt.Properties.Appearance.Options.UseFont = true;
            this.txtThangkt.Properties.Appearance.Options.UseForeColor = true;
            this.txtThangkt.Properties.Appearance.Options.UseTextOptions = true;
            this.txtThangkt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtThangkt.Properties.ReadOnly = true;
            this.txtThangkt.Size = new System.Drawing.Size(123, 20);
            this.txtThangkt.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Appearance.Options.UseFont = true;
            this.label7.Location = new System.Drawing.Point(78, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Tháng kế toán :";
            // 
            // cboNgay
            // 
            this.cboNgay.BackColor = System.Drawing.Color.AliceBlue;
            this.cboNgay.CustomFormat = "dd/MM/yyyy";
            this.cboNgay.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            this.cboNgay.DropDownCalendar.Name = "";
            this.cboNgay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNgay.ForeColor = System.Drawing.Color.Red;
            this.cboNgay.Location = new System.Drawing.Point(176, 70);
            this.cboNgay.Name = "cboNgay";
            this.cboNgay.ShowDropDown = false;
            this.cboNgay.Size = new System.Drawing.Size(123, 23);
            this.cboNgay.TabIndex = 8;
            this.cboNgay.UseCompatibleTextRendering = true;
            this.cboNgay.Value = new System.DateTime(2009, 6, 7, 0, 0, 0, 0);
            // 
            // label6
            // 
            this.label6.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Appearance.Options.UseFont = true;
            this.label6.Location = new System.Drawing.Point(13, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(151, 16);
            this.label6.TabIndex = 12;
            this.label6.Text = "Ngày hệ thống Server :";
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Location = new System.Drawing.Point(47, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Giờ của hệ thống :";
            // 
            // lblTime
            // 
            this.lblTime.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTime.Appearance.Options.UseFont = true;
            this.lblTime.Appearance.Options.UseForeColor = true;
            this.lblTime.Appearance.Options.UseTextOptions = true;
            this.lblTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTime.Location = new System.Drawing.Point(175, 107);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(124, 22);
            this.lblTime.TabIndex = 6;
            this.lblTime.Text = "lblTime";
            // 
            // pnlCheckIn4750
            // 
            this.pnlCheckIn4750.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCheckIn4750.Location = new System.Drawing.Point(0, 0);
            this.pnlCheckIn4750.Name = "pnlCheckIn4750";
            this.pnlCheckIn4750.Size = new System.Drawing.Size(671, 497);
            this.pnlCheckIn4750.TabIndex = 0;
            // 
            // pnlHosoXML4750
            // 
            this.pnlHosoXML4750.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHosoXML4750.Location = new System.Drawing.Point(0, 0);
            this.pnlHosoXML4750.Name = "pnlHosoXML4750";
            this.pnlHosoXML4750.Size = new System.Drawing.Size(671, 497);
            this.pnlHosoXML4750.TabIndex = 0;
            // 
            // xtab
            // 
            this.xtab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtab.Location = new System.Drawing.Point(2, 2);
            this.xtab.Name = "xtab";
            this.xtab.SelectedTabPage = this.pageBenhAn;
            this.xtab.Size = new System.Drawing.Size(677, 528);
            this.xtab.TabIndex = 21;
            this.xtab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageBenhAn,
            this.pageGuiCheckIn4750,
            this.pageGuiHosoXML4750});
            // 
            // pageBenhAn
            // 
            this.pageBenhAn.Controls.Add(this.xPnlF_Fill);
            this.pageBenhAn.Controls.Add(this.xPnlF_Right);
            this.pageBenhAn.Image = ((System.Drawing.Image)(resources.GetObject("pageBenhAn.Image")));
            this.pageBenhAn.Name = "pageBenhAn";
            this.pageBenhAn.Size = new System.Drawing.Size(671, 497);
            this.pageBenhAn.Text = "Thông tin bệnh án";
            // 
            // pageGuiCheckIn4750
            // 
            this.pageGuiCheckIn4750.Controls.Add(this.pnlCheckIn4750);
            this.pageGuiCheckIn4750.Image = global::HosServices.Properties.Resources.refresh;
            this.pageGuiCheckIn4750.Name = "pageGuiCheckIn4750";
            this.pageGuiCheckIn4750.Size = new System.Drawing.Size(671, 497);
            this.pageGuiCheckIn4750.Text = "Dữ liệu Checkin BHXH";
            // 
            // pageGuiHosoXML4750
            // 
            this.pageGuiHosoXML4750.Controls.Add(this.pnlHosoXML4750);
            this.pageGuiHosoXML4750.Image = global::HosServices.Properties.Resources.refresh;
            this.pageGuiHosoXML4750.Name = "pageGuiHosoXML4750";
            this.pageGuiHosoXML4750.Size = new System.Drawing.Size(671, 497);
            this.pageGuiHosoXML4750.Text = "Dữ liệu Hồ sơ XML4750";
            // 
            // xPnlDown
            // 
            this.xPnlDown.Controls.Add(this.ribStatus);
            this.xPnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xPnlDown.Location = new System.Drawing.Point(2, 534);
            this.xPnlDown.Name = "xPnlDown";
            this.xPnlDown.Size = new System.Drawing.Size(681, 25);
            this.xPnlDown.TabIndex = 21;
            // 
            // ribStatus
            // 
            this.ribStatus.ImageSize = new System.Drawing.Size(16, 16);
            this.ribStatus.LeftPanelCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.sbrInfo,
            this.sbrBanQuyen,
            this.sbrPhienBan});
            this.ribStatus.Location = new System.Drawing.Point(2, 0);
            this.ribStatus.Name = "ribStatus";
            this.ribStatus.Office2007CustomColor = System.Drawing.Color.Empty;
            this.ribStatus.ShowToolTips = false;
            this.ribStatus.Size = new System.Drawing.Size(677, 23);
            this.ribStatus.SuperTipComponent.AutoPopDelay = 2000;
            this.ribStatus.SuperTipComponent.ImageList = null;
            this.ribStatus.TabIndex = 20;
            this.ribStatus.Text = "ribbonStatusBar1";
            this.ribStatus.UseCompatibleTextRendering = false;
            // 
            // sbrInfo
            // 
            this.sbrInfo.Icon = ((System.Drawing.Icon)(resources.GetObject("sbrInfo.Icon")));
            this.sbrInfo.Key = "sbrInfo";
            this.sbrInfo.Name = "sbrInfo";
            this.sbrInfo.SuperTipSettings.ImageListProvider = this.sbrInfo;
            this.sbrInfo.Text = "Chương trình kiểm tra và tạo số bệnh nhân";
            // 
            // sbrBanQuyen
            // 
            this.sbrBanQuyen.Icon = ((System.Drawing.Icon)(resources.GetObject("sbrBanQuyen.Icon")));
            this.sbrBanQuyen.Key = "sbrBanQuyen";
            this.sbrBanQuyen.Name = "sbrBanQuyen";
            this.sbrBanQuyen.SuperTipSettings.ImageListProvider = this.sbrBanQuyen;
            this.sbrBanQuyen.Text = "Bản quyền © 2006-2011 thuộc về MIRORIA Pharma";
            // 
            // sbrPhienBan
            // 
            this.sbrPhienBan.Icon = ((System.Drawing.Icon)(resources.GetObject("sbrPhienBan.Icon")));
            this.sbrPhienBan.Key = "sbrPhienBan";
            this.sbrPhienBan.Name = "sbrPhienBan";
            this.sbrPhienBan.SuperTipSettings.ImageListProvider = this.sbrPhienBan;
            this.sbrPhienBan.Text = "Phiên bản";
            // 
            // xPnlFill
            // 
            this.xPnlFill.Controls.Add(this.xtab);
            this.xPnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xPnlFill.Location = new System.Drawing.Point(2, 2);
            this.xPnlFill.Name = "xPnlFill";
            this.xPnlFill.Size = new System.Drawing.Size(681, 532);
            this.xPnlFill.TabIndex = 0;
            // 
            // FrmServices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 561);
            this.Controls.Add(this.xPnlFill);
            this.Controls.Add(this.xPnlDown);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmServices";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MIRORIA.Hospital Services";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmServices_FormClosing);
            this.Load += new System.EventHandler(this.FrmServices_Load);
            this.Shown += new System.EventHandler(this.FrmServices_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.xPnlF_Right)).EndInit();
            this.xPnlF_Right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xGrpBtn)).EndInit();
            this.xGrpBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPnlF_Fill)).EndInit();
            this.xPnlF_Fill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenBV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoYTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataIns.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTgKiemTra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtThangkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCheckIn4750)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHosoXML4750)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtab)).EndInit();
            this.xtab.ResumeLayout(false);
            this.pageBenhAn.ResumeLayout(false);
            this.pageGuiCheckIn4750.ResumeLayout(false);
            this.pageGuiHosoXML4750.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPnlDown)).EndInit();
            this.xPnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xPnlFill)).EndInit();
            this.xPnlFill.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl xPnlF_Fill;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.LabelControl lblTime;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.LabelControl label1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private Janus.Windows.CalendarCombo.CalendarCombo cboNgay;
        private DevExpress.XtraEditors.TextEdit txtTgKiemTra;
        private DevExpress.XtraEditors.TextEdit txtMinData;
        private DevExpress.XtraEditors.TextEdit txtDataIns;
        private DevExpress.XtraEditors.PanelControl xPnlF_Right;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.GroupControl xGrpBtn;
        private DevExpress.XtraEditors.SimpleButton btnKetThuc;
        private DevExpress.XtraEditors.SimpleButton btnMinimize;
        private DevExpress.XtraEditors.SimpleButton btnMinimizeTaskbar;
        private DevExpress.XtraEditors.SimpleButton btnLuu;
        private DevExpress.XtraEditors.SimpleButton btnChinh;
        private DevExpress.XtraEditors.SimpleButton btnBoQua;
        private DevExpress.XtraEditors.SimpleButton btnInf;
        private DevExpress.XtraEditors.TextEdit txtThangkt;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.SimpleButton btnSoBANgoai;
        private DevExpress.XtraEditors.SimpleButton btnSoBA;
        private DevExpress.XtraEditors.SimpleButton btnSoKB;
        private DevExpress.XtraEditors.SimpleButton btnSoBN;
        private DevExpress.XtraEditors.GroupControl groupBox4;
        private DevExpress.XtraEditors.TextEdit txtTenBV;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.TextEdit txtSoYTe;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.SimpleButton btnCauHinhCSDL;
        private DevExpress.XtraEditors.SimpleButton btnServices;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraEditors.SimpleButton btnSyncCheckIn4750;
        private DevExpress.XtraEditors.SimpleButton btnNoSyncCheckIn4750;
        private DevExpress.XtraEditors.SimpleButton btnNoSyncHosoXML4750;
        private DevExpress.XtraEditors.SimpleButton btnSyncHosoXML4750;
        private DevExpress.XtraEditors.PanelControl pnlHosoXML4750;
        private DevExpress.XtraEditors.PanelControl pnlCheckIn4750;
        private DevExpress.XtraEditors.DropDownButton btnTienIch;
        private DevExpress.XtraTab.XtraTabControl xtab;
        private DevExpress.XtraTab.XtraTabPage pageBenhAn;
        private DevExpress.XtraTab.XtraTabPage pageGuiCheckIn4750;
        private DevExpress.XtraTab.XtraTabPage pageGuiHosoXML4750;
        private DevExpress.XtraEditors.PanelControl xPnlDown;
        private Janus.Windows.Ribbon.RibbonStatusBar ribStatus;
        private Janus.Windows.Ribbon.LabelCommand sbrInfo;
        private DevExpress.XtraEditors.PanelControl xPnlFill;
        private Janus.Windows.Ribbon.LabelCommand sbrBanQuyen;
        private Janus.Windows.Ribbon.LabelCommand sbrPhienBan;
        private DevExpress.XtraEditors.DropDownButton btnTienIchFhi;
    }
}
