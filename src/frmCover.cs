using System;
using System.Drawing;
using System.Windows.Forms;

namespace webscrsvr
{
    /// <summary>
    /// ページの上に重ねる黒いカバー。不透明度は frmBrowser が変えます
    /// （読み込み中は 1、スクロール中は 0.5 まで薄くなり、次のページの前に 1 に戻る）
    /// </summary>
    public class frmCover : frmOverlay
    {
        /// <summary>コンストラクタ</summary>
        /// <param name="Bounds">表示領域</param>
        public frmCover(Rectangle Bounds)
        {
            this.Name = "frmCover";
            this.Bounds = Bounds;
        }
    }
}
