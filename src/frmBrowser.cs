/*
 * Runs web pages as a screensaver. Load turns the saved address list into a play order, opens the
 * overlay forms and starts a cycle of three timers: timerCheckBrowse waits for a page to finish
 * loading, timerScroll scrolls it up and down while changing the cover form's opacity, and
 * timerChange ends a page after a set time. CreateBrowser keeps two WebBrowser controls, a shown
 * one and a hidden one already loading the next address, and swaps them on each call. FormClosing
 * saves the play order for the next run, and a key press exits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using webscrsvr.Properties;

namespace webscrsvr
{
    public class frmBrowser : Form
    {
        // 親ウィンドウの指定

        [DllImport("user32.dll")]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        // 拡張ウィンドウスタイル、ウィンドウスタイルの変更

        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        static extern bool GetClientRect(IntPtr hWnd, out Rectangle lpRect);

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerScroll;
        private System.Windows.Forms.Timer timerChange;
        private System.Windows.Forms.Timer timerCheckBrowse;

        System.Random m_Rand = new System.Random();

        bool m_bPreviewMode;
        frmFilter m_frmFilter;
        frmClock m_frmClock;
        frmLogo m_frmLogo;
        frmCover m_frmCover;
        /// <summary>
        /// Scroll offset in pixels, kept as a float so that steps smaller than one pixel add up
        /// before the cast passed to ScrollTo.
        /// </summary>
        float m_fScrollPosition;
        /// <summary>
        /// Pixels moved per scroll tick; its sign gives the direction.
        /// </summary>
        float m_fScrollStep;
        /// <summary>
        /// Opacity given to the cover form: 1 hides the page, and the scroll tick moves it between
        /// 1 and 0.5.
        /// </summary>
        float m_fOpacity;
        Common.c_Mode m_cMode;
        Uri m_uriAddress;
        /// <summary>
        /// Ticks of timerCheckBrowse left before a page that has not finished loading is given up;
        /// 50 ticks of 500 ms is about 25 seconds.
        /// </summary>
        int m_iBrowseTimeOut = 50;
        /// <summary>
        /// Position in m_iPlayList of the address most recently sent to the hidden browser.
        /// </summary>
        int m_iPlayWebListIndex;
        string[] m_strWebList;
        /// <summary>
        /// Indices into m_strWebList in play order, followed by -1 as the end marker.
        /// </summary>
        int[] m_iPlayList;
        /// <summary>
        /// Browser shown on the form, holding the page being waited on or scrolled; null until
        /// CreateBrowser has run twice.
        /// </summary>
        WebBrowser m_wbBrowser;
        /// <summary>
        /// Hidden browser that preloads the following address and becomes m_wbBrowser on the next
        /// CreateBrowser call.
        /// </summary>
        WebBrowser m_wbNextBrowser;
        clsSetting m_Setting;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerScroll = new System.Windows.Forms.Timer(this.components);
            this.timerChange = new System.Windows.Forms.Timer(this.components);
            this.timerCheckBrowse = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerScroll
            // 
            this.timerScroll.Interval = 20;
            this.timerScroll.Tick += new System.EventHandler(this.timerScroll_Tick);
            // 
            // timerChange
            // 
            this.timerChange.Interval = 1000;
            this.timerChange.Tick += new System.EventHandler(this.timerChange_Tick);
            // 
            // timerCheckBrowse
            // 
            this.timerCheckBrowse.Interval = 500;
            this.timerCheckBrowse.Tick += new System.EventHandler(this.timerCheckBrowse_Tick);
            // 
            // frmBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(543, 459);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBrowser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmBrowser_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBrowser_FormClosing);
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.webBrowser_PreviewKeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 通常起動する際のコンストラクタ（スクリーンセーバー）
        /// </summary>
        /// <param name="Bounds">表示領域</param>
        public frmBrowser(Rectangle Bounds)
        {
            this.InitializeComponent();

            // The form covers exactly the rectangle passed in, and the overlay forms created in
            // Load take the same bounds.
            this.Bounds = Bounds;

            this.m_Setting = new clsSetting();
        }
        /// <summary>
        /// プレビュー表示する際のコンストラクタ
        /// </summary>
        /// <param name="PreviewWndHandle">プレビューウインドウハンドル</param>
        public frmBrowser(IntPtr PreviewWndHandle)
        {
            this.InitializeComponent();

            // 親ウィンドウの指定
            SetParent(this.Handle, PreviewWndHandle);

            // このフォームはユーザー入力を受け付けないので、表示される際に他のウィンドウのアクティブ化を防ぐためにWS_CHILD 
            SetWindowLong(this.Handle, -16, new IntPtr(GetWindowLong(this.Handle, -16) | 0x40000000));

            // 親ウィンドウのクライアント領域に合わせる
            Rectangle lpRect;
            // Sizes the form to the preview window's client area so the label fills it.
            GetClientRect(PreviewWndHandle, out lpRect);
            this.Size = lpRect.Size;
            this.Location = new Point(0, 0);

            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.AutoSize = false;
            label.AutoEllipsis = false;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.ForeColor = Color.White;
            label.Text = "プレビューには\n対応しておりません";

            this.Controls.Add(label);

            // With this flag set, Load, FormClosing, ChangeScene, CreateBrowser and the key
            // handler return at once, so no browser is created and no timer is started.
            this.m_bPreviewMode = true;
        }
        // Screensaver Event
        private void frmBrowser_Load(object sender, EventArgs e)
        {
            if (m_bPreviewMode)
            {
                return;
            }
            // 起動時のマウスカーソルの表示を消します
            System.Windows.Forms.Cursor.Hide();
            TopMost = false;

            // Each overlay is owned by this form and brought to the front after the previous one,
            // so from bottom to top the stacking is filter, cover, logo, clock.
            m_frmFilter = new frmFilter(Bounds);
            m_frmFilter.Show(this);
            m_frmFilter.BringToFront();

            m_frmCover = new frmCover(Bounds);
            m_frmCover.Show(this);
            m_frmCover.BringToFront();

            m_frmLogo = new frmLogo(Bounds);
            m_frmLogo.Show(this);
            m_frmLogo.BringToFront();

            m_frmClock = new frmClock(Bounds);
            m_frmClock.Show(this);
            m_frmClock.BringToFront();

            m_iPlayWebListIndex = 0;
            // アドレスリスト読み込み
            m_strWebList = settings.Default.AddressList.Split('|');
            // One element fewer than Split returns is counted, so a list written as "a|b|" with a
            // trailing separator gives three elements and iNum 2, dropping the empty tail.
            int iNum= m_strWebList.Length - 1;

            // iNum is 0 when the stored text contains no separator; element 0 is then replaced
            // with a built-in address and played alone.
            if (iNum == 0)// なんらかの理由でリストがない
            {
                //仮のアドレスリスト作成
                m_strWebList[0] = "http://news.google.co.jp/";
                iNum = 1;
            }
            else if (!Common.CheckLicence() && iNum > 3)// 未登録の場合は制限あり
            {
                //仮のアドレスリスト作成
                m_strWebList[0] = "http://news.google.co.jp/";
                iNum = 1;
            }

            // 再生リスト作成
            m_iPlayList = new int[iNum + 1];
            // Before shuffling, the play order is 0 to iNum-1; with iNum 3 the array is {0, 1, 2,
            // -1}.
            for (int i = 0; i < iNum; i++)
            {
                m_iPlayList[i] = i;
            }
            m_iPlayList[iNum] = -1;// last mark

            if (settings.Default.RandomPlay)
            {
                // Each of the first iNum slots is swapped with a random slot in the same range, so
                // the -1 marker at index iNum stays last.
                for (int i = 0; i < iNum; i++)
                {
                    int j = m_Rand.Next(iNum);
                    int temp = m_iPlayList[j];
                    m_iPlayList[j] = m_iPlayList[i];
                    m_iPlayList[i] = temp;
                }
            }
            // Starting at -1 makes the first CreateBrowser call advance to position 0.
            m_iPlayWebListIndex = -1;
            if (settings.Default.ResumeList)
            {
                string[] sRead= settings.Default.svPlayList.Split('|');
                // The saved list was written with its end marker, so its length is the count of
                // played addresses plus one, as is m_iPlayList.Length (one address while the
                // licence limit holds); a list saved for a different play list is ignored.
                if( m_iPlayList.Length == sRead.Length )
                {
                    for (int i = 0; i < sRead.Length; i++)
                    {
                        m_iPlayList[i] = int.Parse(sRead[i]);
                    }
                    
                    // CreateBrowser adds one before loading, so the first page shown after
                    // resuming is the one that was preloading when the form closed.
                    m_iPlayWebListIndex = settings.Default.svResumeIndex;
                }
            }
            // ネットワーク確認
            if (NetworkInterface.GetIsNetworkAvailable() == false)
            {
                // Without a network no browser is created and no timer is started, so the form
                // stays on its black background.
                return;
            }

            // This first call only starts the hidden browser on the first address; the
            // CreateBrowser call inside ChangeScene then moves it into view and preloads the
            // second.
            CreateBrowser();

            ChangeScene(Common.c_Mode.ReadWebSite);

            m_frmFilter.Visible = true;//back-light start
        }
        private void frmBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bPreviewMode)
            {
                return;
            }
            if (m_wbBrowser != null)
            {
                m_wbBrowser.Dispose();
            }
            if (m_wbNextBrowser != null)
            {
                m_wbNextBrowser.Dispose();
            }
            settings.Default.svPlayList = "";

            string sWriteText = "";
            // Every entry, including the -1 marker, is written with a separator after it, and the
            // last separator is trimmed, so {1, 0, -1} becomes "1|0|-1", the form Load reads back.
            foreach (int iList in m_iPlayList)
            {
                sWriteText += iList.ToString() + "|";
            }
            if (sWriteText.Length > 0)
            {
                settings.Default.svPlayList = sWriteText.Substring(0, (sWriteText.Length - 1));
            }
            else
            {
                settings.Default.svPlayList = "";
            }

            m_Setting.save();

        }
        private void ChangeScene(Common.c_Mode cMode)
        {
            if (m_bPreviewMode)
            {
                return;
            }
            m_cMode = cMode;
            // m_cMode is set first because the timer handlers read it to decide what each tick
            // does.
            switch (cMode)
            {
                case Common.c_Mode.ReadWebSite:
                    this.timerScroll.Enabled = false;
                    this.timerChange.Enabled = false;
                    // Swaps the preloaded page into view and starts the next address loading;
                    // timerCheckBrowse then waits for the shown page to complete.
                    CreateBrowser();
                    this.timerCheckBrowse.Enabled = true;
                    break;
                case Common.c_Mode.ScrollPage:
                    this.m_frmFilter.ChangeFilter(settings.Default.SelectFilter);
                    // The cover starts opaque, and the scroll tick lowers it by 0.008 per 20 ms
                    // tick, reaching 0.5 after 63 ticks, about 1.3 seconds.
                    this.m_fOpacity = 1.0f;
                    this.m_fScrollPosition = 0.0f;
                    this.m_fScrollStep = 0.0f;

                    // ChangeMode 0 leaves the page up until scrolling returns above the top;
                    // otherwise timerChange ends it after ChangeTime seconds, so 30 gives an
                    // interval of 30000 ms.
                    if (settings.Default.ChangeMode == 0)
                    {
                        timerChange.Enabled = false;
                    }
                    else
                    {
                        timerChange.Interval = settings.Default.ChangeTime * 1000;
                        timerChange.Enabled = true;
                    }

                    // Browsers are created hidden and shown only once their page has completed.
                    m_wbBrowser.Visible = true;
                    this.timerScroll.Enabled = true;
                    break;
                case Common.c_Mode.LightDownPage:
                    // The scroll tick raises the cover from 0.5 by 0.004 per tick to 1, which
                    // takes 125 ticks or about 2.5 seconds, and then loads the next page.
                    this.m_fOpacity = 0.5f;
                    break;
                default:
                    break;
            }
        }
        private void timerScroll_Tick(object sender, EventArgs e)
        {
            // If the page is no longer complete, the mode goes back to ReadWebSite without calling
            // ChangeScene, so the same browser is waited on again behind an opaque cover rather
            // than skipped.
            if ( (m_wbBrowser.Document == null)
                || m_wbBrowser.ReadyState == WebBrowserReadyState.Uninitialized
                || m_wbBrowser.ReadyState != WebBrowserReadyState.Complete )
            {
                this.m_cMode = Common.c_Mode.ReadWebSite;
                this.m_iBrowseTimeOut = 50;
                this.m_frmCover.Opacity = 1;

                timerScroll.Enabled = false;
                timerChange.Enabled = false;

                this.timerCheckBrowse.Enabled = true;

                return;
            }

            float fStep = settings.Default.ScroolSpeed;
            // The increment is added on every tick whatever the direction, so a downward step
            // keeps growing while an upward, negative step shrinks; with ScroolSpeed 5 the step
            // changes by 0.005 pixels per tick.
            this.m_fScrollStep += fStep / 1000f;

            if (this.m_fScrollPosition < 0)
            {
                this.m_fScrollStep = -(this.m_fScrollStep);

                // m_fOpacity equals 0.5f exactly only once the fade-in has been clamped, so
                // without a change timer the page ends at the first return above the top after the
                // fade-in has finished.
                if (  (settings.Default.ChangeMode == 0)
                    &&(this.m_fOpacity == 0.5f) )
                {
                    ChangeScene(Common.c_Mode.LightDownPage);
                }
            }
            // The lowest offset is the body's scroll height minus the browser's height; going past
            // it reverses the step.
            if (this.m_fScrollPosition > m_wbBrowser.Document.Body.ScrollRectangle.Height - m_wbBrowser.Height)
            {
                this.m_fScrollStep = -(this.m_fScrollStep);
            }

            this.m_fScrollPosition += this.m_fScrollStep;
            m_wbBrowser.Document.Window.ScrollTo(0, (int)this.m_fScrollPosition);


            if (this.m_cMode == Common.c_Mode.ScrollPage)
            {
                // Fade-in: the cover's opacity falls toward 0.5 and is clamped there.
                this.m_fOpacity -= 0.008f;
                if (this.m_fOpacity < 0.5f)
                {
                    this.m_fOpacity = 0.5f;
                }
            }
            if (this.m_cMode == Common.c_Mode.LightDownPage)
            {
                this.m_fOpacity += 0.004f;
                if (this.m_fOpacity > 1.0f)
                {
                    this.m_fOpacity = 1.0f;
                    // Once the cover is opaque again the next page is brought in, and the tick
                    // ends without writing the cover opacity.
                    ChangeScene(Common.c_Mode.ReadWebSite);
                    return;
                }
            }

            m_frmCover.Opacity = this.m_fOpacity;
        }
        private void timerChange_Tick(object sender, EventArgs e)
        {
            this.timerChange.Enabled = false;
            ChangeScene(Common.c_Mode.LightDownPage);
        }
        private void timerCheckBrowse_Tick(object sender, EventArgs e)
        {
            // Counts down once per 500 ms tick; when it drops below zero (on the 51st tick, about
            // 25.5 seconds) the page is given up and the next address is brought in, and
            // CreateBrowser resets the count.
            m_iBrowseTimeOut--;

            if (m_iBrowseTimeOut < 0)
            {
                ChangeScene(Common.c_Mode.ReadWebSite);
                return;
            }

            if ((m_cMode == Common.c_Mode.ReadWebSite) && (m_wbBrowser.ReadyState == WebBrowserReadyState.Complete))
            {
                this.timerCheckBrowse.Enabled = false;
                // Hides the page's own scroll bars before scrolling starts.
                m_wbBrowser.Document.Body.Style = "overflow-x:hidden;overflow-y:hidden";

                ChangeScene(Common.c_Mode.ScrollPage);
            }
        }
        private WebBrowser CreateBrowser()
        {
            if (m_bPreviewMode)
            {
                return null;
            }
            // The position before advancing is saved as the resume point, which Load restores and
            // advances from.
            settings.Default.svResumeIndex = m_iPlayWebListIndex;

            m_iPlayWebListIndex++;
            int iIndex= m_iPlayList[m_iPlayWebListIndex];
            // Reaching the -1 marker wraps to position 0: with {0, 1, 2, -1}, position 3 holds -1,
            // so address 0 is loaded next.
            if (iIndex < 0)
            {
                m_iPlayWebListIndex = 0;
                iIndex = m_iPlayList[m_iPlayWebListIndex];
            }

            m_uriAddress = new Uri(m_strWebList[iIndex]);

            // The previously shown browser is disposed, and the preloaded one, already navigating,
            // is added to the form; on the first call there is nothing to swap.
            if (m_wbNextBrowser != null)
            {
                if (m_wbBrowser != null)
                {
                    m_wbBrowser.Dispose();
                }
                m_wbBrowser = m_wbNextBrowser;
                this.Controls.Add(m_wbBrowser);
            }

            m_wbNextBrowser = new WebBrowser();

            m_wbNextBrowser.Visible = false;

            // The new hidden browser allows no drops, context menu or shortcuts, suppresses script
            // errors, and sends its key presses to the exit handler.
            m_wbNextBrowser.AllowNavigation = true;
            m_wbNextBrowser.AllowWebBrowserDrop = false;
            m_wbNextBrowser.CausesValidation = false;
            m_wbNextBrowser.IsWebBrowserContextMenuEnabled = false;
            m_wbNextBrowser.ScriptErrorsSuppressed = true;
            m_wbNextBrowser.WebBrowserShortcutsEnabled = false;

            m_wbNextBrowser.Dock = DockStyle.Fill;
            m_wbNextBrowser.ScrollBarsEnabled = false;

            m_wbNextBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(webBrowser_PreviewKeyDown);

            m_wbNextBrowser.Navigate(m_uriAddress);

            // Each new load gets the full count of timerCheckBrowse ticks.
            m_iBrowseTimeOut = 50;

            return m_wbBrowser;
        }

        internal void webBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (m_bPreviewMode)
            {
                return;
            }
            if (e.KeyCode == Keys.Space)
            {
                // m_uriAddress is the page loading in the hidden browser, so space opens it only
                // once that load has completed; without a network Load creates no browser.
                if (m_wbNextBrowser != null && m_wbNextBrowser.ReadyState == WebBrowserReadyState.Complete)
                {
                    Process.Start(m_uriAddress.ToString());
                }
            }

            // Any key, including space after its launch, closes the application.
            Application.Exit();
        }

    }
}
