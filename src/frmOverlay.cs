/*
 * The base constructor runs before a subclass's InitializeComponent, so the font and colors a
 * subclass sets there replace the ones set here, and the subclass then sizes and places itself.
 * Clicks and mouse moves end the program through Application.Exit, while keys go to the owning
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace webscrsvr
{
    /// <summary>
    /// frmBrowser が表示領域に重ねるフォーム（frmCover、frmLogo、frmClock）の共通部分。
    /// 枠なし・タスクバーなしで位置は手で決め、frmFilter と同じくキー、クリック、
    /// 3ピクセルを超えるマウス移動でスクリーンセーバーを終了します。
    /// </summary>
    public class frmOverlay : Form
    {
        /// <summary>マウスの位置</summary>
        private Point m_ptMouseLoc;

        /// <summary>コンストラクタ</summary>
        public frmOverlay()
        {
            this.SuspendLayout();
            // With no automatic scaling, the sizes that subclasses work out from their text are
            // kept as set.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.CausesValidation = false;
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            // Manual placement makes the Location set in each subclass constructor take effect.
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.frmOverlay_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmOverlay_MouseMove);
            // The key handler casts Owner to frmBrowser, so an overlay must be shown with that
            // form as its owner.
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmOverlay_PreviewKeyDown);
            this.ResumeLayout(false);
        }

        /// <summary>マウス移動イベントのハンドラ</summary>
        private void frmOverlay_MouseMove(object sender, MouseEventArgs e)
        {
            // 最初の移動は位置を覚えるだけで、その後どちらかの軸で3ピクセルを超えて動けば終了
            if (!m_ptMouseLoc.IsEmpty)
            {
                // Only the previous event is compared: from (100,100), a move to (103,104) ends
                // the program but a move to (103,103) does not. A stored point of (0,0) counts as
                // empty, so a move reported there is treated as the first.
                if (Math.Abs(m_ptMouseLoc.X - e.X) > 3 || Math.Abs(m_ptMouseLoc.Y - e.Y) > 3)
                    Application.Exit();
            }
            m_ptMouseLoc = e.Location;
        }
        /// <summary>マウスクリック時のハンドラ</summary>
        private void frmOverlay_MouseClick(object sender, MouseEventArgs e)
        {
            Application.Exit(); //アプリケーション終了
        }
        /// <summary>キー入力時のハンドラ</summary>
        private void frmOverlay_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // フォーカスは最前面のオーバーレイにあるので、キーは所有者の frmBrowser に渡す。
            // そちらでスペースなら読み込み済みのページをブラウザで開き、どのキーでも終了します
            ((frmBrowser)this.Owner).webBrowser_PreviewKeyDown(sender, e);
        }
    }
}
