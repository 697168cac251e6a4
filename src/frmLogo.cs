/*
 * Shows the TextMessage setting, split into lines, near the bottom-left of a display area, in a
 * form sized to the text plus a margin on every side.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using webscrsvr.Properties;

namespace webscrsvr
{
    /// <summary>
    /// 表示領域の左下に、設定の「表示する文字」（TextMessage）を行ごとに表示するフォーム
    /// </summary>
    public class frmLogo : frmOverlay
    {
        #region コンテナの初期化
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmLogo
            // 
            this.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "frmLogo";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmLogo_Paint);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>余白</summary>
        private const int c_Margin = 16;
        /// <summary>表示する文字列（行ごと）</summary>
        private string[] m_strLines;

        /// <summary>コンストラクタ</summary>
        /// <param name="Bounds">表示領域</param>
        public frmLogo(Rectangle Bounds)
        {
            InitializeComponent();

            // frmOption は行を "|" でつないで保存します
            m_strLines = settings.Default.TextMessage.Split('|');

            // 文字列の大きさに合わせて、表示領域の左下に置く
            Size szText = TextRenderer.MeasureText(string.Join("\n", m_strLines), this.Font);
            this.Size = new Size(szText.Width + c_Margin * 2, szText.Height + c_Margin * 2);
            // With Bounds.Left 0, Bottom 1080 and a form height of 100, the form sits at (16,
            // 964).
            this.Location = new Point(Bounds.Left + c_Margin, Bounds.Bottom - this.Height - c_Margin);
        }

        private void frmLogo_Paint(object sender, PaintEventArgs e)
        {
            // Paint draws the same joined text that the constructor measured, so the text fits the
            // form.
            TextRenderer.DrawText(e.Graphics, string.Join("\n", m_strLines), this.Font, new Point(c_Margin, c_Margin), this.ForeColor);
        }
    }
}
