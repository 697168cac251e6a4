namespace webscrsvr
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using webscrsvr.Properties;

    public partial class frmOption : Form
    {
        private IContainer components;
        private TextBox tbTextMessage;
        private Button btnOK;
        private Button btnCancel;
        private CheckBox cbResume;
        private Label label4;
        private Label label5;
        private Button btnDelete;
        private Button btnUp;
        private Button btnDown;
        private RadioButton rbChangeMode;
        private RadioButton rbChangeModeTime;
        private Label label6;
        private NumericUpDown nudChangeModeTime;
        private Label label7;
        private Label label1;
        private CheckBox cbEnableClock;
        private Label label2;
        private PictureBox pbImage;
        private NumericUpDown nudScrollSpeed;
        private LinkLabel lblLink;
        private Label lblLinkTitle;
        private HScrollBar sbScrollSpeed;
        private PictureBox pbBackGroundColor;
        private ColorDialog colorDialog;
        private Button btnPickupColor;
        private Button btnAdd;
        private OpenFileDialog openFileDialog;
        private ListBox lbWebSite;
        private Label lblListCount;
        private CheckBox cbRandom;
        private ToolTip toolTip;
        private Label label8;
        private CheckBox cbClockWeekColor;
        private GroupBox groupBox1;
        private RadioButton rbTWNone;
        private RadioButton rbTWPublic;
        private TextBox tbTwitter;
        private RadioButton rbTWUser;
        private Label label10;
        private RadioButton rbTWSearch;
        private GroupBox groupBox2;
        private Label label9;
        private ComboBox cbFilter;
        private Button btnLicence;
        private clsSetting m_Setting;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOption));
            this.tbTextMessage = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbResume = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.rbChangeMode = new System.Windows.Forms.RadioButton();
            this.rbChangeModeTime = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.nudChangeModeTime = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbEnableClock = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudScrollSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblLink = new System.Windows.Forms.LinkLabel();
            this.lblLinkTitle = new System.Windows.Forms.Label();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.sbScrollSpeed = new System.Windows.Forms.HScrollBar();
            this.pbBackGroundColor = new System.Windows.Forms.PictureBox();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.btnPickupColor = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.lbWebSite = new System.Windows.Forms.ListBox();
            this.lblListCount = new System.Windows.Forms.Label();
            this.cbRandom = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cbClockWeekColor = new System.Windows.Forms.CheckBox();
            this.rbTWNone = new System.Windows.Forms.RadioButton();
            this.rbTWPublic = new System.Windows.Forms.RadioButton();
            this.rbTWUser = new System.Windows.Forms.RadioButton();
            this.rbTWSearch = new System.Windows.Forms.RadioButton();
            this.tbTwitter = new System.Windows.Forms.TextBox();
            this.cbFilter = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnLicence = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudChangeModeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScrollSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackGroundColor)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbTextMessage
            // 
            this.tbTextMessage.AcceptsReturn = true;
            this.tbTextMessage.Location = new System.Drawing.Point(139, 47);
            this.tbTextMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbTextMessage.MaxLength = 256;
            this.tbTextMessage.Multiline = true;
            this.tbTextMessage.Name = "tbTextMessage";
            this.tbTextMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbTextMessage.Size = new System.Drawing.Size(227, 92);
            this.tbTextMessage.TabIndex = 1;
            this.toolTip.SetToolTip(this.tbTextMessage, "表示する文字列を入力します。行単位で複数指定できます");
            this.tbTextMessage.WordWrap = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(562, 489);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 40);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "設定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(436, 489);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 40);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbResume
            // 
            this.cbResume.AutoSize = true;
            this.cbResume.BackColor = System.Drawing.Color.Transparent;
            this.cbResume.Location = new System.Drawing.Point(388, 142);
            this.cbResume.Name = "cbResume";
            this.cbResume.Size = new System.Drawing.Size(153, 22);
            this.cbResume.TabIndex = 12;
            this.cbResume.Text = "レジューム再生する(&R)";
            this.toolTip.SetToolTip(this.cbResume, "リストの再生順序を、前回終了から再開します");
            this.cbResume.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(7, 209);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(134, 18);
            this.label4.TabIndex = 14;
            this.label4.Text = "スクロール加速度(&S)：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(7, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 18);
            this.label5.TabIndex = 0;
            this.label5.Text = "再生リスト(&L)：";
            this.toolTip.SetToolTip(this.label5, "表示するウェブサイトのリストです。ドラック＆ドロップする事でも追加できます");
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(283, 158);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 30);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "削除";
            this.toolTip.SetToolTip(this.btnDelete, "選択されたアイテムを削除します");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(283, 44);
            this.btnUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(80, 30);
            this.btnUp.TabIndex = 3;
            this.btnUp.Text = "上に移動";
            this.toolTip.SetToolTip(this.btnUp, "選択されたアイテムを優先順を上に移動します");
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(283, 82);
            this.btnDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 30);
            this.btnDown.TabIndex = 4;
            this.btnDown.Text = "下に移動";
            this.toolTip.SetToolTip(this.btnDown, "選択されたアイテムを優先順を下に移動します");
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // rbChangeMode
            // 
            this.rbChangeMode.AutoSize = true;
            this.rbChangeMode.BackColor = System.Drawing.Color.Transparent;
            this.rbChangeMode.Location = new System.Drawing.Point(388, 45);
            this.rbChangeMode.Name = "rbChangeMode";
            this.rbChangeMode.Size = new System.Drawing.Size(158, 22);
            this.rbChangeMode.TabIndex = 8;
            this.rbChangeMode.TabStop = true;
            this.rbChangeMode.Text = "スクロール後切り替える";
            this.toolTip.SetToolTip(this.rbChangeMode, "上下のスクロール後に次に切り替えます（スクロール加速度を0以上にしてください）");
            this.rbChangeMode.UseVisualStyleBackColor = false;
            this.rbChangeMode.CheckedChanged += new System.EventHandler(this.rbChangeMode_CheckedChanged);
            // 
            // rbChangeModeTime
            // 
            this.rbChangeModeTime.AutoSize = true;
            this.rbChangeModeTime.BackColor = System.Drawing.Color.Transparent;
            this.rbChangeModeTime.Location = new System.Drawing.Point(388, 73);
            this.rbChangeModeTime.Name = "rbChangeModeTime";
            this.rbChangeModeTime.Size = new System.Drawing.Size(122, 22);
            this.rbChangeModeTime.TabIndex = 9;
            this.rbChangeModeTime.TabStop = true;
            this.rbChangeModeTime.Text = "時間で切り替える";
            this.toolTip.SetToolTip(this.rbChangeModeTime, "指定された秒数で次に切り替えます");
            this.rbChangeModeTime.UseVisualStyleBackColor = false;
            this.rbChangeModeTime.CheckedChanged += new System.EventHandler(this.rbChangeModeTime_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(374, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(109, 18);
            this.label6.TabIndex = 7;
            this.label6.Text = "切り替え方法(&P)：";
            // 
            // nudChangeModeTime
            // 
            this.nudChangeModeTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudChangeModeTime.Location = new System.Drawing.Point(464, 101);
            this.nudChangeModeTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudChangeModeTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudChangeModeTime.Name = "nudChangeModeTime";
            this.nudChangeModeTime.Size = new System.Drawing.Size(46, 25);
            this.nudChangeModeTime.TabIndex = 10;
            this.nudChangeModeTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.nudChangeModeTime, "切り替える秒数を指定します");
            this.nudChangeModeTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(516, 103);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 18);
            this.label7.TabIndex = 11;
            this.label7.Text = "秒";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(518, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "フィルター色(&C)：";
            // 
            // cbEnableClock
            // 
            this.cbEnableClock.AutoSize = true;
            this.cbEnableClock.BackColor = System.Drawing.Color.Transparent;
            this.cbEnableClock.Location = new System.Drawing.Point(372, 49);
            this.cbEnableClock.Name = "cbEnableClock";
            this.cbEnableClock.Size = new System.Drawing.Size(129, 22);
            this.cbEnableClock.TabIndex = 2;
            this.cbEnableClock.Text = "時計を表示する(&T)";
            this.toolTip.SetToolTip(this.cbEnableClock, "時計を表示する場合チェックします");
            this.cbEnableClock.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(136, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "表示する文字(&T)：";
            // 
            // nudScrollSpeed
            // 
            this.nudScrollSpeed.Location = new System.Drawing.Point(373, 202);
            this.nudScrollSpeed.Name = "nudScrollSpeed";
            this.nudScrollSpeed.Size = new System.Drawing.Size(46, 25);
            this.nudScrollSpeed.TabIndex = 16;
            this.nudScrollSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.nudScrollSpeed, "スクロール加速度を指定します（０を指定するとスクロールしません）");
            this.nudScrollSpeed.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudScrollSpeed.ValueChanged += new System.EventHandler(this.nudScrollSpeed_ValueChanged);
            // 
            // lblLink
            // 
            this.lblLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLink.AutoSize = true;
            this.lblLink.BackColor = System.Drawing.Color.Transparent;
            this.lblLink.Location = new System.Drawing.Point(126, 507);
            this.lblLink.Name = "lblLink";
            this.lblLink.Size = new System.Drawing.Size(109, 18);
            this.lblLink.TabIndex = 11;
            this.lblLink.TabStop = true;
            this.lblLink.Text = "http://software.example/";
            this.lblLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLink_LinkClicked);
            // 
            // lblLinkTitle
            // 
            this.lblLinkTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLinkTitle.AutoSize = true;
            this.lblLinkTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkTitle.Location = new System.Drawing.Point(126, 489);
            this.lblLinkTitle.Name = "lblLinkTitle";
            this.lblLinkTitle.Size = new System.Drawing.Size(109, 18);
            this.lblLinkTitle.TabIndex = 10;
            this.lblLinkTitle.Text = "Landerel software";
            // 
            // pbImage
            // 
            this.pbImage.BackColor = System.Drawing.Color.Silver;
            this.pbImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbImage.Image = global::webscrsvr.Properties.Resources.OptionImage;
            this.pbImage.Location = new System.Drawing.Point(0, 0);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(120, 542);
            this.pbImage.TabIndex = 24;
            this.pbImage.TabStop = false;
            this.pbImage.DoubleClick += new System.EventHandler(this.pbImage_DoubleClick);
            // 
            // sbScrollSpeed
            // 
            this.sbScrollSpeed.Location = new System.Drawing.Point(144, 202);
            this.sbScrollSpeed.Name = "sbScrollSpeed";
            this.sbScrollSpeed.Size = new System.Drawing.Size(219, 25);
            this.sbScrollSpeed.TabIndex = 15;
            this.toolTip.SetToolTip(this.sbScrollSpeed, "スクロール加速度を指定します（０を指定するとスクロールしません）");
            this.sbScrollSpeed.Value = 10;
            this.sbScrollSpeed.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sbScrollSpeed_Scroll);
            // 
            // pbBackGroundColor
            // 
            this.pbBackGroundColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbBackGroundColor.Location = new System.Drawing.Point(521, 46);
            this.pbBackGroundColor.Name = "pbBackGroundColor";
            this.pbBackGroundColor.Size = new System.Drawing.Size(60, 23);
            this.pbBackGroundColor.TabIndex = 29;
            this.pbBackGroundColor.TabStop = false;
            this.pbBackGroundColor.Tag = "";
            this.toolTip.SetToolTip(this.pbBackGroundColor, "設定されたフィルター色を表示しています");
            this.pbBackGroundColor.Click += new System.EventHandler(this.pbBackGroundColor_Click);
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // btnPickupColor
            // 
            this.btnPickupColor.Location = new System.Drawing.Point(587, 46);
            this.btnPickupColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPickupColor.Name = "btnPickupColor";
            this.btnPickupColor.Size = new System.Drawing.Size(80, 23);
            this.btnPickupColor.TabIndex = 5;
            this.btnPickupColor.Text = "選択...";
            this.toolTip.SetToolTip(this.btnPickupColor, "フィルター色を指定します");
            this.btnPickupColor.UseVisualStyleBackColor = true;
            this.btnPickupColor.Click += new System.EventHandler(this.btnPickupColor_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(283, 120);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 30);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "追加...";
            this.toolTip.SetToolTip(this.btnAdd, "表示ウェブサイトをお気に入りから追加します");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DereferenceLinks = false;
            this.openFileDialog.Filter = "インターネット ショートカット|*.url";
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.RestoreDirectory = true;
            this.openFileDialog.Title = "追加するアドレスを指定してください";
            // 
            // lbWebSite
            // 
            this.lbWebSite.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbWebSite.FormattingEnabled = true;
            this.lbWebSite.ItemHeight = 18;
            this.lbWebSite.Location = new System.Drawing.Point(10, 44);
            this.lbWebSite.Name = "lbWebSite";
            this.lbWebSite.Size = new System.Drawing.Size(267, 148);
            this.lbWebSite.TabIndex = 2;
            this.toolTip.SetToolTip(this.lbWebSite, "表示するウェブサイトのリストです。ドラック＆ドロップする事でも追加できます");
            this.lbWebSite.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbWebSite_DrawItem);
            this.lbWebSite.SelectedIndexChanged += new System.EventHandler(this.lbWebSite_SelectedIndexChanged);
            // 
            // lblListCount
            // 
            this.lblListCount.AutoSize = true;
            this.lblListCount.BackColor = System.Drawing.Color.Transparent;
            this.lblListCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblListCount.ForeColor = System.Drawing.Color.Black;
            this.lblListCount.Location = new System.Drawing.Point(239, 22);
            this.lblListCount.Name = "lblListCount";
            this.lblListCount.Size = new System.Drawing.Size(38, 20);
            this.lblListCount.TabIndex = 1;
            this.lblListCount.Text = "****";
            this.lblListCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.lblListCount, "登録されたウェブサイトの件数を表示します");
            // 
            // cbClockWeekColor
            // 
            this.cbClockWeekColor.AutoSize = true;
            this.cbClockWeekColor.BackColor = System.Drawing.Color.Transparent;
            this.cbClockWeekColor.Location = new System.Drawing.Point(372, 77);
            this.cbClockWeekColor.Name = "cbClockWeekColor";
            this.cbClockWeekColor.Size = new System.Drawing.Size(145, 22);
            this.cbClockWeekColor.TabIndex = 3;
            this.cbClockWeekColor.Text = "曜日で色を変える(&W)";
            this.toolTip.SetToolTip(this.cbClockWeekColor, "時計を表示する場合チェックします");
            this.cbClockWeekColor.UseVisualStyleBackColor = false;
            // 
            // cbRandom
            // 
            this.cbRandom.AutoSize = true;
            this.cbRandom.BackColor = System.Drawing.Color.Transparent;
            this.cbRandom.Location = new System.Drawing.Point(388, 170);
            this.cbRandom.Name = "cbRandom";
            this.cbRandom.Size = new System.Drawing.Size(154, 22);
            this.cbRandom.TabIndex = 13;
            this.cbRandom.Text = "ランダムに再生する(&D)";
            this.toolTip.SetToolTip(this.cbRandom, "再生順序をランダムにします");
            this.cbRandom.UseVisualStyleBackColor = false;
            // 
            // rbTWNone
            // 
            this.rbTWNone.AutoSize = true;
            this.rbTWNone.BackColor = System.Drawing.Color.Transparent;
            this.rbTWNone.Location = new System.Drawing.Point(34, 52);
            this.rbTWNone.Name = "rbTWNone";
            this.rbTWNone.Size = new System.Drawing.Size(86, 22);
            this.rbTWNone.TabIndex = 3;
            this.rbTWNone.TabStop = true;
            this.rbTWNone.Text = "表示しない";
            this.toolTip.SetToolTip(this.rbTWNone, "指定された秒数で次に切り替えます");
            this.rbTWNone.UseVisualStyleBackColor = false;
            this.rbTWNone.CheckedChanged += new System.EventHandler(this.rbTWNone_CheckedChanged);
            // 
            // rbTWPublic
            // 
            this.rbTWPublic.AutoSize = true;
            this.rbTWPublic.BackColor = System.Drawing.Color.Transparent;
            this.rbTWPublic.Location = new System.Drawing.Point(34, 24);
            this.rbTWPublic.Name = "rbTWPublic";
            this.rbTWPublic.Size = new System.Drawing.Size(158, 22);
            this.rbTWPublic.TabIndex = 0;
            this.rbTWPublic.TabStop = true;
            this.rbTWPublic.Text = "パブリックタイムライン";
            this.toolTip.SetToolTip(this.rbTWPublic, "上下のスクロール後に次に切り替えます");
            this.rbTWPublic.UseVisualStyleBackColor = false;
            this.rbTWPublic.CheckedChanged += new System.EventHandler(this.rbTWPublic_CheckedChanged);
            // 
            // rbTWUser
            // 
            this.rbTWUser.AutoSize = true;
            this.rbTWUser.BackColor = System.Drawing.Color.Transparent;
            this.rbTWUser.Location = new System.Drawing.Point(198, 24);
            this.rbTWUser.Name = "rbTWUser";
            this.rbTWUser.Size = new System.Drawing.Size(134, 22);
            this.rbTWUser.TabIndex = 1;
            this.rbTWUser.TabStop = true;
            this.rbTWUser.Text = "パブリックユーザー";
            this.toolTip.SetToolTip(this.rbTWUser, "指定された秒数で次に切り替えます");
            this.rbTWUser.UseVisualStyleBackColor = false;
            this.rbTWUser.CheckedChanged += new System.EventHandler(this.rbTWUser_CheckedChanged);
            // 
            // rbTWSearch
            // 
            this.rbTWSearch.AutoSize = true;
            this.rbTWSearch.BackColor = System.Drawing.Color.Transparent;
            this.rbTWSearch.Location = new System.Drawing.Point(338, 24);
            this.rbTWSearch.Name = "rbTWSearch";
            this.rbTWSearch.Size = new System.Drawing.Size(122, 22);
            this.rbTWSearch.TabIndex = 2;
            this.rbTWSearch.TabStop = true;
            this.rbTWSearch.Text = "タイムライン検索";
            this.toolTip.SetToolTip(this.rbTWSearch, "指定された秒数で次に切り替えます");
            this.rbTWSearch.UseVisualStyleBackColor = false;
            this.rbTWSearch.CheckedChanged += new System.EventHandler(this.rbTWSearch_CheckedChanged);
            // 
            // tbTwitter
            // 
            this.tbTwitter.Location = new System.Drawing.Point(373, 53);
            this.tbTwitter.MaxLength = 64;
            this.tbTwitter.Name = "tbTwitter";
            this.tbTwitter.Size = new System.Drawing.Size(163, 25);
            this.tbTwitter.TabIndex = 5;
            this.toolTip.SetToolTip(this.tbTwitter, "対象のユーザー名又は、検索語、ハッシュタグ名を入力してください");
            this.tbTwitter.TextChanged += new System.EventHandler(this.tbTwitter_TextChanged);
            // 
            // cbFilter
            // 
            this.cbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilter.FormattingEnabled = true;
            this.cbFilter.Items.AddRange(new object[] {
            "無し",
            "標準",
            "巻物",
            "パンチホール",
            "アナログTV",
            "モザイク",
            "ムービーフィルム",
            "蚊取線香",
            "ブレークスルー",
            "グラフ用紙",
            "ランダム"});
            this.cbFilter.Location = new System.Drawing.Point(521, 98);
            this.cbFilter.Name = "cbFilter";
            this.cbFilter.Size = new System.Drawing.Size(146, 26);
            this.cbFilter.TabIndex = 7;
            this.toolTip.SetToolTip(this.cbFilter, "フィルターを選択します");
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(425, 209);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(109, 18);
            this.label8.TabIndex = 17;
            this.label8.Text = "0.001 Pixel/20ms";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lbWebSite);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.btnUp);
            this.groupBox1.Controls.Add(this.lblListCount);
            this.groupBox1.Controls.Add(this.cbRandom);
            this.groupBox1.Controls.Add(this.sbScrollSpeed);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.nudScrollSpeed);
            this.groupBox1.Controls.Add(this.btnDown);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cbResume);
            this.groupBox1.Controls.Add(this.rbChangeMode);
            this.groupBox1.Controls.Add(this.rbChangeModeTime);
            this.groupBox1.Controls.Add(this.nudChangeModeTime);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(129, 241);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(553, 238);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ウェブサイト";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(197, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(170, 18);
            this.label10.TabIndex = 4;
            this.label10.Text = "対象ユーザー又は検索語(&A)：";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.rbTWSearch);
            this.groupBox2.Controls.Add(this.rbTWPublic);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.rbTWNone);
            this.groupBox2.Controls.Add(this.rbTWUser);
            this.groupBox2.Controls.Add(this.tbTwitter);
            this.groupBox2.Location = new System.Drawing.Point(129, 146);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(553, 89);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Twitter表示(&T)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(518, 77);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(121, 18);
            this.label9.TabIndex = 6;
            this.label9.Text = "フィルター種類(&F)：";
            // 
            // btnLicence
            // 
            this.btnLicence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLicence.CausesValidation = false;
            this.btnLicence.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnLicence.Location = new System.Drawing.Point(310, 489);
            this.btnLicence.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLicence.Name = "btnLicence";
            this.btnLicence.Size = new System.Drawing.Size(120, 40);
            this.btnLicence.TabIndex = 12;
            this.btnLicence.Text = "ライセンス登録";
            this.btnLicence.UseVisualStyleBackColor = true;
            this.btnLicence.Click += new System.EventHandler(this.btnLicence_Click);
            // 
            // frmOption
            // 
            this.AcceptButton = this.btnOK;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::webscrsvr.Properties.Resources.bg_gray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(694, 542);
            this.Controls.Add(this.btnLicence);
            this.Controls.Add(this.cbFilter);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbClockWeekColor);
            this.Controls.Add(this.btnPickupColor);
            this.Controls.Add(this.pbBackGroundColor);
            this.Controls.Add(this.lblLinkTitle);
            this.Controls.Add(this.lblLink);
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbEnableClock);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbTextMessage);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ウェブスクリーンセーバー設定";
            this.Load += new System.EventHandler(this.frmOption_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmOption_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmOption_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.nudChangeModeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScrollSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackGroundColor)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
