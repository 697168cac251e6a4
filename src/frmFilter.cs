/*
 * Shows a borderless, per-pixel-alpha layered window covered by a tinted mask pattern, and ends
 * the application on a click, a key or a mouse move. Load creates one bitmap and its Graphics,
 * which every later draw reuses. ChangeFilter picks a pattern id, DrawFilter clears that bitmap
 * and dispatches to one Mask_ method, and SetLayeredWindow pushes the bitmap to the window through
 * UpdateLayeredWindow. After the first ChangeFilter, a one-second timer repeats this draw-and-push
 * cycle and advances a counter that only the film-strip pattern reads. The mask color is read from
 * the application settings on every draw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace webscrsvr
{
    /// <summary>スクリーンセーバーのフォーム</summary>
    public class frmFilter : Form
    {
        #region 構造体
        /// <summary>
        /// Sequential layout with Pack = 1 keeps the four bytes in the order and size the native
        /// blend structure expects when it is passed by reference to UpdateLayeredWindow.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            /// <summary>
            /// AC_SRC_OVER is assigned here, so the source is drawn over the destination.
            /// </summary>
            public byte BlendOp;
            public byte BlendFlags;
            /// <summary>
            /// Set to 255, so the whole bitmap is used at full strength and only the per-pixel
            /// alpha controls transparency.
            /// </summary>
            public byte SourceConstantAlpha;
            /// <summary>
            /// AC_SRC_ALPHA tells the blend to use each source pixel's own alpha channel.
            /// </summary>
            public byte AlphaFormat;
        }
        #endregion
        #region 定数
        /// <summary>
        /// Valid pattern ids are 0 to 9; ChangeFilter treats any id of 10 or more as a request for
        /// a random pattern.
        /// </summary>
        private const int c_FilterCount = 10;//フィルター数
        // Const values
        public const byte AC_SRC_OVER = 0x00;
        public const byte AC_SRC_ALPHA = 0x01;
        /// <summary>
        /// Flag for UpdateLayeredWindow to blend with the BLENDFUNCTION rather than use a color
        /// key.
        /// </summary>
        public const int ULW_ALPHA = 0x00000002;
        #endregion
        #region WIN32 API宣言
        [DllImport("gdi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("gdi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 DeleteObject(IntPtr hObject);
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, [In]ref Point pptDst, [In]ref Size psize, IntPtr hdcSrc, [In]ref Point pptSrc, int crKey, [In]ref BLENDFUNCTION pblend, int dwFlags);
        #endregion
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

        /// <summary>
        /// Sets a 1000 ms animation timer that starts disabled until ChangeFilter enables it, a
        /// black, borderless form kept out of the taskbar, and manual start position so that Bounds
        /// set by the constructor are kept.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerAnime = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerAnime
            // 
            this.timerAnime.Interval = 1000;
            this.timerAnime.Tick += new System.EventHandler(this.timerAnime_Tick);
            // 
            // frmFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(649, 620);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.ScreenSaverForm_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ScreenSaverForm_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScreenSaverForm_MouseMove);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmFilter_PreviewKeyDown);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerAnime;
        /// <summary>マウスの位置</summary>
        private Point m_ptMouseLoc;
        /// <summary>フィルタ描画用、スクリーン描画用のビットマップ</summary>
        private Bitmap m_bmSurface;
        private Graphics m_gSurface;
        /// <summary>現在のフィルター</summary>
        private int m_iCurrentFilter = 0;
        /// <summary>
        /// Counts timer ticks; only Mask_Movie reads it, to compute its scroll offset.
        /// </summary>
        private int m_iTimerCount = 0;

        /// <summary>コンストラクタ</summary>
        public frmFilter()
        {
            InitializeComponent();
        }
        public frmFilter(Rectangle Bounds)
        {
            InitializeComponent();
            // Positions and sizes the window before Load runs, so the surface bitmap created in
            // Load matches this size.
            this.Bounds = Bounds;
        }
        #region ウィンドウスタイルの設定
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the layered-window extended style; UpdateLayeredWindow only works on
                // windows created with it.
                cp.ExStyle |= 0x00080000;
                return cp;
            }
        }

        /// <summary>フォームを透過設定する</summary>
        /// <param name="srcBitmap">フォームに設定するビットマップ 32bitARGB形式</param> 
        public void SetLayeredWindow(Bitmap srcBitmap)
        {
            // A Graphics from a null window handle gives the screen device context used as the
            // destination DC.
            Graphics destGraphics = Graphics.FromHwnd(IntPtr.Zero);
            IntPtr hDestDC = destGraphics.GetHdc();

            Graphics g = System.Drawing.Graphics.FromImage(srcBitmap);
            IntPtr hSourceDC = g.GetHdc();
            // Creates a GDI bitmap from the ARGB image with a fully transparent background and
            // selects it into the source DC, keeping the previously selected object so it can be
            // restored.
            IntPtr hOldBmp = SelectObject(hSourceDC, srcBitmap.GetHbitmap(Color.FromArgb(0)));
            BLENDFUNCTION blend = new BLENDFUNCTION();
            blend.BlendOp = AC_SRC_OVER;
            blend.BlendFlags = 0;
            blend.SourceConstantAlpha = 255;
            blend.AlphaFormat = AC_SRC_ALPHA;

            // The source point is 0,0 and the size is the form's size, so the bitmap is expected
            // to be at least as large as the form, as the one made in Load is.
            Point topLoc = new Point(this.Left, this.Top);
            Size bitMapSize = new Size(this.Width, this.Height);
            Point srcLoc = new Point(0, 0);

            UpdateLayeredWindow(this.Handle, hDestDC, ref topLoc, ref bitMapSize, hSourceDC, ref srcLoc, 0, ref blend, ULW_ALPHA);
            // Re-selecting the old object returns the bitmap created above, which is then deleted;
            // the DCs are released only after that.
            DeleteObject(SelectObject(hSourceDC, hOldBmp));
            destGraphics.ReleaseHdc(hDestDC);
            destGraphics.Dispose();
            g.ReleaseHdc(hSourceDC);
            g.Dispose();
        }
        #endregion
        #region イベント
        /// <summary>スクリーンセーバー起動時の処理</summary>
        private void ScreenSaverForm_Load(object sender, EventArgs e)
        {
            // Hides the pointer for the whole session.
            Cursor.Hide(); //マウスカーソル隠す

            // サイズ指定のビットマップを生成
            m_bmSurface = new Bitmap(Width, Height);
            // Graphics取得
            Graphics g = Graphics.FromImage(m_bmSurface);
            // Quality settings are set once here and apply to every later mask, since all drawing
            // goes through this one Graphics.
            g.SmoothingMode = SmoothingMode.HighQuality;//スムージングモードを高品質に設定
            g.CompositingQuality = CompositingQuality.HighQuality;//コンポジットを高品質に設定
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;//ピクセルオフセットモードを高品質に設定
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;//補間モードを高品質に設定

            // Kept for DrawFilter; it draws into m_bmSurface, which SetLayeredWindow then pushes
            // to the window.
            m_gSurface = g;

            // No real pattern uses -1, so the first ChangeFilter call always passes the equality
            // check and draws, even for id 0.
            m_iCurrentFilter = -1;//現在のフィルター
        }
        /// <summary>フィルターを変える関数</summary>
        /// <param name="iFilter">現在のフィルター</param>
        public void ChangeFilter(int iFilter)
        {
            // 現状と同じなら抜ける
            if (m_iCurrentFilter == iFilter)
                return;

            // 指定フィルタ数以上ならランダム
            if (iFilter >= c_FilterCount)
            {
                // Picks from 1 to 9, as the upper bound of Next is exclusive, so the random choice
                // never gives the blank id 0 and loops until it differs from the current pattern.
                Random rand = new Random(DateTime.Now.Millisecond);
                int iRandValue = 0;
                do
                {
                    iRandValue = rand.Next(1, c_FilterCount);
                } while (iRandValue == m_iCurrentFilter);
                m_iCurrentFilter = iRandValue;
            }
            // 指定フィルタ数未満なら指定のモノ
            else
            {
                // Ids below 10, including negatives, are stored as given; DrawFilter sends any id
                // outside 0 to 9 to Mask_Standard.
                m_iCurrentFilter = iFilter;
            }

            // フィルタ描画
            DrawFilter(m_gSurface, m_iCurrentFilter);

            // 更新
            SetLayeredWindow(m_bmSurface);

            // アニメーション開始
            timerAnime.Enabled = true;
        }
        #endregion

        #region 描画
        /// <summary>アニメーションタイマーのTickイベント</summary>
        private void timerAnime_Tick(object sender, EventArgs e)
        {
            // Redraws the current filter each second; the counter advances and feeds the scroll
            // offset in Mask_Movie, and type 0 still returns at once in DrawFilter.
            DrawFilter(m_gSurface, m_iCurrentFilter); // フィルタ描画

            // Pushes the newly drawn surface to the window; the counter advances afterwards, so
            // the first tick draws with count 0.
            SetLayeredWindow(m_bmSurface); // 更新
            m_iTimerCount++;
        }
        /// <summary>指定フィルタを描く </summary>
        /// <param name="g">グラフィック</param>
        private void DrawFilter(Graphics g, int iType)
        {
            // Id 0 returns before the clear, so the surface keeps whatever was last drawn; right
            // after Load that is the blank bitmap, giving a fully transparent window.
            if (iType == 0)
                return;

            Rectangle rcRect = ClientRectangle;
            // Read on each call, so a changed setting shows on the next timer tick.
            Color cl = Properties.settings.Default.BackGroundColor;
            SolidBrush sbMask = new SolidBrush(cl);

            // クリアしておく
            g.Clear(Color.Transparent);

            // フィルタ
            switch (iType)
            {
                case 1:
                    Mask_Standard(g, rcRect, cl, sbMask);
                    break;
                case 2:
                    Mask_Scroll(g, rcRect, cl, sbMask);
                    break;
                case 3:
                    Mask_PunchHole(g, rcRect, cl, sbMask);
                    break;
                case 4:
                    Mask_AnalogueTV(g, rcRect, cl, sbMask);
                    break;
                case 5:
                    Mask_Mosic(g, rcRect, cl, sbMask);
                    break;
                case 6:
                    Mask_Movie(g, rcRect, cl, sbMask);
                    break;
                case 7:
                    Mask_Uzumaki(g, rcRect, cl, sbMask);
                    break;
                case 8:
                    Mask_Break(g, rcRect, cl, sbMask);
                    break;
                case 9:
                    Mask_GraphSheet(g, rcRect, cl, sbMask);
                    break;
                default:
                    Mask_Standard(g, rcRect, cl, sbMask);
                    break;
            }

            // The shared brush is created and disposed for each draw; the Mask_ methods only
            // borrow it.
            sbMask.Dispose();

        }


        /// <summary>スタンダードマスク描く 下にいくにつれて徐々に</summary>
        /// <param name="g">グラフィック</param>
        /// <param name="rcRect">描画範囲</param> 
        /// <param name="cl">色</param> 
        /// <param name="brMask">塗りつぶすブラシ</param> 
        private void Mask_Standard(Graphics g, Rectangle rcRect, Color cl, Brush brMask)
        {
            // マスク用ブラシ
            LinearGradientBrush lgbMaskToon = new LinearGradientBrush(rcRect, Color.Transparent, cl, LinearGradientMode.Vertical);
            // The gradient runs from fully transparent at the top edge to the solid mask color at
            // the bottom.
            lgbMaskToon.GammaCorrection = true;
            g.FillRectangle(lgbMaskToon, rcRect.Left, rcRect.Top, rcRect.Width, rcRect.Height);
            // 解放
            lgbMaskToon.Dispose();
        }

        /// <summary>スタンダードマスク描く ３分の１の高さ・幅につれて徐々に</summary>
        /// <param name="g">グラフィック</param>
        /// <param name="rcRect">描画範囲</param> 
        /// <param name="cl">色</param> 
        /// <param name="brMask">塗りつぶすブラシ</param> 
        private void Mask_Scroll(Graphics g, Rectangle rcRect, Color cl, Brush brMask)
        {
            // Each band is a third of the height; for a 620-pixel window, div is 206, the top band
            // covers rows 0 to 205 and the bottom band starts at 620 - 206 + 1 = 415, leaving the
            // middle third clear.
            int div = rcRect.Height / 3;

            // マスク用ブラシ
            Rectangle brushRect1 = new Rectangle(rcRect.Left, rcRect.Top, rcRect.Width, div);
            // The top band fades from the solid color to transparent going down.
            LinearGradientBrush lgbMaskToon1 = new LinearGradientBrush(brushRect1, cl, Color.Transparent, LinearGradientMode.Vertical);
            lgbMaskToon1.GammaCorrection = true;
            g.FillRectangle(lgbMaskToon1, rcRect.Left, rcRect.Top, rcRect.Width, div);
            // 解放
            lgbMaskToon1.Dispose();

            // マスク用ブラシ
            lgbMaskToon1 = new LinearGradientBrush(brushRect1, Color.Transparent, cl, LinearGradientMode.Vertical);
            lgbMaskToon1.GammaCorrection = true;
            // The bottom band uses the reversed gradient, so both bands are darkest at the screen
            // edges.
            g.FillRectangle(lgbMaskToon1, rcRect.Left, rcRect.Bottom - div + 1, rcRect.Width, div);
            // 解放
            lgbMaskToon1.Dispose();
        }

        /// <summary>パンチパターンのマスク描く</summary>
        /// <param name="g">グラフィック</param>
        /// <param name="rcRect">描画範囲</param> 
        /// <param name="cl">色</param> 
        /// <param name="brMask">塗りつぶすブラシ</param> 
        private void Mask_PunchHole(Graphics g, Rectangle rcRect, Color cl, Brush brMask)
        {
            GraphicsPath grPath = new GraphicsPath();
            grPath.StartFigure();
            // The full rectangle plus the circles below form one path; with the default alternate
            // fill mode each circle becomes a hole in the filled rectangle.
            grPath.AddRectangle(rcRect);

            int w = rcRect.Width / 20;	// 直径
            int h = rcRect.Height / 10; // 間隔
            int j = 0;
            // For a 649x620 window, w is 32 and h is 62, giving 8 rows at y = 62 to 496 with 10
            // circles each, 44.8 pixels wide, starting at x = 16 and spaced 64 apart.
            for (int i = h; i < rcRect.Height - h; i += h)
            {
                for (int k = w / 2; k < rcRect.Width - w * 1.5f; k += w * 2)
                {
                    // Odd rows are shifted right by one diameter, which staggers the holes.
                    grPath.AddEllipse(k + (j % 2) * w, i, w * 1.4f, w * 1.4f);
                }
                j++;
            }
            g.FillPath(brMask, grPath);

            // 解放
            grPath.Dispose();
        }
        /// <summary>アナログテレビ</summary>
        /// <param name="g">グラフィック</param>
        /// <param name="rcRect">描画範囲</param> 
        /// <param name="cl">色</param> 
        /// <param name="brMask">塗りつぶすブラシ</param> 
        private void Mask_AnalogueTV(Graphics g, Rectangle rcRect, Color cl, Brush brMask)
        {
            float fRadius = 60; // 半径の量(0～100) 
            GraphicsPath grPath = new GraphicsPath();
            int w = rcRect.Width / 30;	// 直径
            int h = rcRect.Height / 10; // 間隔
            // 0.5522847 times the radius is the usual control-point distance for drawing a quarter
            // circle with a cubic Bezier.
            float fCtrl_Offset = (float)(0.5522847466666668 * fRadius);
            float l = rcRect.Left + w;
            float t = rcRect.Top + h;
            float width = rcRect.Width - w * 2;
            float height = rcRect.Height - h * 2;
            grPath.StartFigure();
            grPath.AddRectangle(rcRect);
            // The four corner curves are joined by straight edges within the figure, forming a
            // rounded rectangle inset by w horizontally and h vertically; alternate fill makes it
            // a clear screen inside the filled frame.
            grPath.AddBezier(l, t + fRadius, l, t + fRadius - fCtrl_Offset, l + fRadius - fCtrl_Offset, t, l + fRadius, t);
            grPath.AddBezier(l + width - fRadius, t, l + width - fRadius + fCtrl_Offset, t, l + width, t + fRadius - fCtrl_Offset, l + width, t + fRadius);
            grPath.AddBezier(l + width, t + height - fRadius, l + width, t + height - fRadius + fCtrl_Offset,
                                    l + width - fRadius + fCtrl_Offset, t + height, l + width - fRadius, t + height);
            grPath.AddBezier(l + fRadius, t + height, l + fRadius - fCtrl_Offset, t + height, l, t + height - fRadius + fCtrl_Offset, l, t + height - fRadius);
            grPath.CloseFigure();
            g.FillPath(brMask, grPath);

            // 薄い板(4ピクセルおき)を生成
            Pen pen = new Pen(Color.FromArgb(80, cl), 2);
            // Lines are 2 pixels thick every 4 pixels at alpha 80, so scan lines cover half the
            // height, including the clear area.
            for (int i = rcRect.Top; i < rcRect.Bottom; i += 4)
            {
                g.DrawLine(pen, rcRect.Left, i, rcRect.Right, i);
            }
            // 解放
            pen.Dispose();
            grPath.Dispose();
        }

        private void Mask_Mosic(Graphics g, Rectangle rcRect, Color cl, Brush brMask)
        {
            // A new unseeded generator on each call gives a fresh pattern on every timer tick.
            Random rnd = new Random();
            int w = rcRect.Width / 30;	// 直径
            int h = rcRect.Height / 20; // 間隔
            // Inclusive bounds give 31 columns and 21 rows; each cell is 4 pixels smaller than its
            // step, leaving gaps, and its alpha is one of 0, 32, ..., 224.
            for (int j = 0; j <= 30; j++)
            {
                for (int k = 0; k <= 20; k++)
                {
                    // マスク用ブラシ
                    using (SolidBrush sbCell = new SolidBrush(Color.FromArgb(rnd.Next(8) * 32, cl)))
                        g.FillRectangle(sbCell, new Rectangle(j * w, k * h, w - 4, h - 4));
                }
            }
        }

        private void Mask_Movie(Graphics g, Rectangle rcRect, Color cl, Brush brMask)
        {
            // For a height of 620, the top cycles through (count*20) % 124 - 62, so it stays
            // between -62 and 61, and the 124-pixel period equals the spacing of the holes, so the
            // strip scrolls seamlessly.
            Rectangle scrrect = new Rectangle(0, (m_iTimerCount * 20) % (rcRect.Height / 5) - rcRect.Height / 10, rcRect.Width / 10, rcRect.Height / 10);

            //テレビ
            GraphicsPath grPath = new GraphicsPath();
            grPath.StartFigure();

            float fRadius = 10.0f; // 半径の量 
            float fCtrl_Offset = (float)(0.5522847466666668 * fRadius);
            float l;
            float t;
            float width;
            float height;
            // Eleven rows at 124-pixel steps cover the screen even when the first row starts above
            // the top edge.
            for (int i = 0; i < 11; i++)
            {
                Rectangle scrrect2 = scrrect;
                // Left column: for width 649, holes are 64 pixels wide at x = 32.
                scrrect2.Offset(rcRect.Width / 20, i * (rcRect.Height / 10) * 2);
                width = scrrect2.Width;
                height = scrrect2.Height;
                l = scrrect2.Left;
                t = scrrect2.Top;

                grPath.StartFigure();
                grPath.AddBezier(l, t + fRadius, l, t + fRadius - fCtrl_Offset, l + fRadius - fCtrl_Offset, t, l + fRadius, t);
                grPath.AddBezier(l + width - fRadius, t, l + width - fRadius + fCtrl_Offset, t, l + width, t + fRadius - fCtrl_Offset, l + width, t + fRadius);
                grPath.AddBezier(l + width, t + height - fRadius, l + width, t + height - fRadius + fCtrl_Offset,
                                        l + width - fRadius + fCtrl_Offset, t + height, l + width - fRadius, t + height);
                grPath.AddBezier(l + fRadius, t + height, l + fRadius - fCtrl_Offset, t + height, l, t + height - fRadius + fCtrl_Offset, l, t + height - fRadius);
                grPath.CloseFigure();

                scrrect2 = scrrect;
                // Right column mirrors the left: x = 649 - 32 - 64 = 553.
                scrrect2.Offset(rcRect.Width - rcRect.Width / 20 - scrrect.Width, i * (rcRect.Height / 10) * 2);
                width = scrrect2.Width;
                height = scrrect2.Height;
                l = scrrect2.Left;
                t = scrrect2.Top;

                grPath.StartFigure();
                grPath.AddBezier(l, t + fRadius, l, t + fRadius - fCtrl_Offset, l + fRadius - fCtrl_Offset, t, l + fRadius, t);
                grPath.AddBezier(l + width - fRadius, t, l + width - fRadius + fCtrl_Offset, t, l + width, t + fRadius - fCtrl_Offset, l + width, t + fRadius);
                grPath.AddBezier(l + width, t + height - fRadius, l + width, t + height - fRadius + fCtrl_Offset,
                                        l + width - fRadius + fCtrl_Offset, t + height, l + width - fRadius, t + height);
                grPath.AddBezier(l + fRadius, t + height, l + fRadius - fCtrl_Offset, t + height, l, t + height - fRadius + fCtrl_Offset, l, t + height - fRadius);
                grPath.CloseFigure();
            }
            // Filled on the cleared surface, so the rounded holes are solid and the rest of the
            // screen stays clear.
            g.FillPath(brMask, grPath);

            // 解放
            grPath.Dispose();
        }

        private void Mask_Uzumaki(Graphics g, Rectangle rcRect, Color cl, Brush brMask)
        {
            GraphicsPath grPath = new GraphicsPath();
            grPath.StartFigure();

            Point startPt = new Point(rcRect.Width / 2, rcRect.Height / 2);
            Point nextPt = new Point();
            float power = (float)Math.PI / 180.0f;
            int range;
            int maxSize = rcRect.Width;
            if (maxSize < rcRect.Height) maxSize = rcRect.Height;
            // Each step turns 5 degrees and the radius grows by one pixel per step, so the spiral
            // widens steadily from the center.
            for (float i = 0; ; i += 5)
            {
                range = (int)i % 360;

                // The +10 inside the cast moves the whole spiral 10 pixels right and down from the
                // center.
                nextPt.X = rcRect.Width / 2 + (int)(Math.Cos(power * range) * (i / 5) + 10);
                nextPt.Y = rcRect.Height / 2 + (int)(Math.Sin(power * range) * (i / 5) + 10);
                grPath.AddLine(startPt, nextPt);
                // Stops once a point passes the larger window dimension; for 649x620 that happens
                // at i = 1775, a little under five turns.
                if (nextPt.X > maxSize) break;
                startPt = nextPt;
            }

            // Three overlapping strokes, wide and faint to narrow and stronger, give a band that
            // darkens toward its middle.
            using (Pen pen = new Pen(Color.FromArgb(40, cl), 30)) g.DrawPath(pen, grPath);
            using (Pen pen = new Pen(Color.FromArgb(80, cl), 20)) g.DrawPath(pen, grPath);
            using (Pen pen = new Pen(Color.FromArgb(120, cl), 10)) g.DrawPath(pen, grPath);

            // 解放
            grPath.Dispose();
        }

        private void Mask_Break(Graphics g, Rectangle rcRect, Color cl, Brush brMask)
        {
            Random rnd = new Random();

            GraphicsPath grPath = new GraphicsPath();
            grPath.StartFigure();
            grPath.AddRectangle(rcRect);

            Point startPt = new Point();
            Point nextPt = new Point();
            float power = (float)Math.PI / 180.0f;
            // 72 vertices at 5-degree steps, each pulled inward from the ellipse by a random
            // amount up to an eighth of the width or height.
            for (float i = 0; i < 360; i += 5)
            {
                nextPt.X = rcRect.Width / 2 + (int)(Math.Cos(power * i) * (rcRect.Width / 2 - rnd.Next(rcRect.Width / 8)));
                nextPt.Y = rcRect.Height / 2 + (int)(Math.Sin(power * i) * (rcRect.Height / 2 - rnd.Next(rcRect.Height / 8)));
                // The first pass only records vertex 0, since startPt begins at the empty point.
                if (!startPt.IsEmpty)
                {
                    grPath.AddLine(startPt, nextPt);
                }
                startPt = nextPt;
            }
            // Closing joins the last vertex back to the first; with the outer rectangle and
            // alternate fill, only the area outside the jagged outline is filled.
            grPath.CloseFigure();
            g.FillPath(brMask, grPath);

            // 解放
            grPath.Dispose();
        }

        private void Mask_GraphSheet(Graphics g, Rectangle rcRect, Color cl, Brush brMask)
        {
            // ペン生成
            Pen pen = new Pen(new SolidBrush(Color.FromArgb(80, cl)), 2);
            pen.DashStyle = DashStyle.Dot;
            // Dotted lines every 32 pixels at alpha 80 draw a grid over the whole client area.
            for (int t = 0; t < rcRect.Height; t += 32)
            {
                g.DrawLine(pen, rcRect.X, t, rcRect.Width, t);
            }
            for (int l = 0; l < rcRect.Width; l += 32)
            {
                g.DrawLine(pen, l, rcRect.Y, l, rcRect.Height);
            }

            // 解放
            pen.Dispose();
        }
        #endregion

        /// <summary>マウス移動イベントのハンドラ</summary>
        private void ScreenSaverForm_MouseMove(object sender, MouseEventArgs e)
        {
            // The first event only records the position, as the field starts empty.
            if (!m_ptMouseLoc.IsEmpty)			// マウスの位置がセットされていれば
            {
                // マウスが一定以上移動
                if (Math.Abs(m_ptMouseLoc.X - e.X) > 3 || Math.Abs(m_ptMouseLoc.Y - e.Y) > 3)
                    Application.Exit();
            }
            // The stored point follows every event, so the 3-pixel threshold is measured from the
            // last event: from (100,100), moving to (104,100) exits but (103,103) does not.
            m_ptMouseLoc = e.Location;
        }
        /// <summary>マウスクリック時のハンドラ</summary>
        private void ScreenSaverForm_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click ends the application, not just this form.
            Application.Exit(); //アプリケーション終了
        }
        private void frmFilter_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Any key ends the application.
            Application.Exit();
        }


    }
}
