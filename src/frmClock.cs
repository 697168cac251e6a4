/*
 * Shows the time as HH:mm:ss near the top-right of a display area and refreshes it every second.
 * The constructor sizes and places the form once from a sample string. Load draws the first time
 * and starts the timer. Each tick stores the new string and color and invalidates the form, and
 * Paint only draws what was stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using webscrsvr.Properties;

namespace webscrsvr
{
    /// <summary>
    /// 表示領域の右上に現在時刻を表示するフォーム。設定で時計を表示しない時は表示されません。
    /// 曜日で色を変える設定では日曜が赤、土曜が青、他は白です
    /// </summary>
    public class frmClock : frmOverlay
    {
        #region コンテナの初期化
        /// <summary> Dispose </summary>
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
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerClock
            // 
            this.timerClock.Interval = 1000;
            this.timerClock.Tick += new System.EventHandler(this.timerClock_Tick);
            // 
            // frmClock
            // 
            this.Font = new System.Drawing.Font("メイリオ", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "frmClock";
            this.Load += new System.EventHandler(this.frmClock_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmClock_Paint);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerClock;
        /// <summary>時刻の書式</summary>
        private const string c_TimeFormat = "HH:mm:ss";
        /// <summary>余白</summary>
        private const int c_Margin = 16;
        /// <summary>表示中の時刻</summary>
        private string m_strTime = "";

        /// <summary>コンストラクタ</summary>
        /// <param name="Bounds">表示領域</param>
        public frmClock(Rectangle Bounds)
        {
            InitializeComponent();

            // 時刻の大きさに合わせて、表示領域の右上に置く
            Size szText = TextRenderer.MeasureText("00:00:00", this.Font);
            // The margin pads both sides, so a 160×48 sample gives a 192×80 form.
            this.Size = new Size(szText.Width + c_Margin * 2, szText.Height + c_Margin * 2);
            // With Bounds.Right 1920, Top 0 and a width of 192, the form sits at (1712, 16), one
            // margin in from the corner.
            this.Location = new Point(Bounds.Right - this.Width - c_Margin, Bounds.Top + c_Margin);
        }

        /// <summary>時計を表示しない設定では、表示の指示があっても表示しない</summary>
        protected override void SetVisibleCore(bool value)
        {
            // When EnableClock is off the base always gets false, so Show leaves the form hidden.
            base.SetVisibleCore(value && settings.Default.EnableClock);
        }

        private void frmClock_Load(object sender, EventArgs e)
        {
            // Filling the string here means the first paint shows the time instead of waiting a
            // second for the first tick.
            UpdateClock(DateTime.Now);
            timerClock.Enabled = true;
        }

        private void timerClock_Tick(object sender, EventArgs e)
        {
            UpdateClock(DateTime.Now);
        }

        /// <summary>表示する時刻と色を変える</summary>
        /// <param name="dtNow">現在時刻</param>
        private void UpdateClock(DateTime dtNow)
        {
            m_strTime = dtNow.ToString(c_TimeFormat);

            // Starting from white on every call lets the color return to white when Sunday turns
            // into Monday.
            Color clText = Color.White;
            if (settings.Default.ClockWeekColor)
            {
                if (dtNow.DayOfWeek == DayOfWeek.Sunday)
                {
                    clText = Color.Red;
                }
                else if (dtNow.DayOfWeek == DayOfWeek.Saturday)
                {
                    clText = Color.Blue;
                }
            }
            this.ForeColor = clText;

            Invalidate();
        }

        private void frmClock_Paint(object sender, PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, m_strTime, this.Font, new Point(c_Margin, c_Margin), this.ForeColor);
        }
    }
}
