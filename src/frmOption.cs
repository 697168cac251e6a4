/*
 * Settings dialog for a screen saver that shows a text message, a clock, a colour filter, timeline
 * options and a rotating list of web addresses. The constructor fills the controls from
 * settings.Default through LoadSettings, and OK writes them back through SaveSettings after
 * checking two input rules. Each control event that changes the address list or its selection ends
 * in ReplyScreen, which recomputes the enabled state of the list buttons and the licence-dependent
 * options. The address list and message are stored as single '|'-joined strings. Without a licence
 * the list is capped at three entries.
 */
namespace webscrsvr
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Diagnostics;
    using webscrsvr.Properties;
    using System.Security.Cryptography;
    using System.Linq;

    public partial class frmOption : Form
    {
        /// <summary>
        /// LoadSettings must run before ReplyScreen so that the count label and button states
        /// reflect the loaded list rather than the empty designer list.
        /// </summary>
        public frmOption()
        {
            this.InitializeComponent();
            this.m_Setting = new clsSetting();
            this.LoadSettings();
            this.ReplyScreen();
        }

        /// <summary>
        /// Copies each stored setting into its control. Assigning radio buttons and numeric values
        /// here raises their change events, so the scroll bar and the enabled state of the seconds
        /// box are synced as a side effect.
        /// </summary>
        private void LoadSettings()
        {
            var text = settings.Default.TextMessage;
            // The message is kept as one string with '|' between lines; SaveSettings joins the
            // lines the same way.
            this.tbTextMessage.Lines = text.Split(new char[] { '|' });
            this.cbEnableClock.Checked = settings.Default.EnableClock;
            this.cbClockWeekColor.Checked = settings.Default.ClockWeekColor;
            this.pbBackGroundColor.BackColor = settings.Default.BackGroundColor;
            // The stored index must lie inside the filter item list, or the ComboBox rejects it
            // with an exception.
            this.cbFilter.SelectedIndex = settings.Default.SelectFilter;
            // Zero means switch after scrolling; any other value selects switching by time.
            if (settings.Default.ChangeMode == 0)
            {
                this.rbChangeMode.Checked = true;
            }
            else
            {
                this.rbChangeModeTime.Checked = true;
            }
            // The stored values must lie inside the controls' ranges (0 to 100 for speed, 5 to 60
            // for seconds), or the assignment throws. Setting the speed also moves the scroll bar
            // through nudScrollSpeed_ValueChanged.
            this.nudScrollSpeed.Value = settings.Default.ScroolSpeed;
            this.nudChangeModeTime.Value = settings.Default.ChangeTime;
            this.cbResume.Checked = settings.Default.ResumeList;
            this.cbRandom.Checked = settings.Default.RandomPlay;
            // Values 1, 2 and 3 pick the public, user and search timeline. Anything else,
            // including 0, falls back to showing none.
            if (settings.Default.TwitterType == 1)
            {
                this.rbTWPublic.Checked = true;
            }
            else if (settings.Default.TwitterType == 2)
            {
                this.rbTWUser.Checked = true;
            }
            else if (settings.Default.TwitterType == 3)
            {
                this.rbTWSearch.Checked = true;
            }
            else
            {
                this.rbTWNone.Checked = true;
            }
            this.tbTwitter.Text = settings.Default.TwitterArg;
            // SaveSettings writes a '|' after every address, so "a|b|" splits into "a", "b" and an
            // empty tail. The blank check below drops that tail and any whitespace-only pieces.
            var urlList = settings.Default.AddressList.Split(new char[] { '|' });
            foreach (var url in urlList)
            {
                if (!string.IsNullOrEmpty(url.Trim()))
                {
                    this.lbWebSite.Items.Add(url);
                }
            }
        }

        /// <summary>
        /// Writes every control back to settings.Default, converting the radio button groups to
        /// their integer codes, and then persists through m_Setting.
        /// </summary>
        private void SaveSettings()
        {
            var message = this.tbTextMessage.Lines;
            settings.Default.TextMessage = string.Join("|", message);
            settings.Default.EnableClock = this.cbEnableClock.Checked;
            settings.Default.ClockWeekColor = this.cbClockWeekColor.Checked;
            settings.Default.BackGroundColor = this.pbBackGroundColor.BackColor;
            settings.Default.SelectFilter = this.cbFilter.SelectedIndex;
            // Both numeric boxes hold whole numbers, so ToInt32 only changes the type.
            settings.Default.ChangeTime = Decimal.ToInt32(this.nudChangeModeTime.Value);
            settings.Default.ScroolSpeed = Decimal.ToInt32(this.nudScrollSpeed.Value);
            settings.Default.ResumeList = this.cbResume.Checked;
            settings.Default.RandomPlay = this.cbRandom.Checked;
            if (this.rbChangeMode.Checked)
            {
                settings.Default.ChangeMode = 0;
                // Scroll-then-switch mode needs a moving page. btnOK_Click already rejects a speed
                // of 0, and this forces a minimum of 1 in case the value gets here anyway.
                if (settings.Default.ScroolSpeed == 0)
                {
                    settings.Default.ScroolSpeed = 1;
                }
            }
            else
            {
                settings.Default.ChangeMode = 1;
            }
            // The four checks are independent. If no timeline button were checked, TwitterType
            // would keep its previous stored value.
            if (this.rbTWNone.Checked)
            {
                settings.Default.TwitterType = 0;
            }
            if (this.rbTWPublic.Checked)
            {
                settings.Default.TwitterType = 1;
            }
            if (this.rbTWUser.Checked)
            {
                settings.Default.TwitterType = 2;
            }
            if (this.rbTWSearch.Checked)
            {
                settings.Default.TwitterType = 3;
            }
            settings.Default.TwitterArg = this.tbTwitter.Text.Trim();
            var addrList = "";
            // Each entry is parsed as a Uri. An entry without a scheme, such as "example.com",
            // throws in the constructor, is caught, and is left out of the saved list silently.
            // Surviving entries are stored in their normalized ToString form.
            foreach (string url in this.lbWebSite.Items)
            {
                try
                {
                    var uri = new Uri(url);
                    if (uri.IsAbsoluteUri)
                    {
                        addrList = addrList + uri.ToString() + "|";
                    }
                }
                catch
                {
                }
            }
            settings.Default.AddressList = addrList;
            // The stored play position and play list were built against the previous list, so both
            // are cleared whenever the list is saved.
            settings.Default.svResumeIndex = 0;
            settings.Default.svPlayList = "";
            // The other settings are written through settings.Default, but saving to storage goes
            // through m_Setting here.
            this.m_Setting.save();
        }

        /// <summary>
        /// Selecting the first item raises SelectedIndexChanged, so ReplyScreen runs again with a
        /// real selection and enables the right buttons.
        /// </summary>
        private void frmOption_Load(object sender, EventArgs e)
        {
            if (this.lbWebSite.Items.Count > 0)
            {
                this.lbWebSite.SelectedIndex = 0;
            }
            this.pbImage.Image = global::webscrsvr.Properties.Resources.OptionImage;
            this.lblLinkTitle.Text = "Landerel software";
            this.lblLink.Text = "http://software.example";
        }

        /// <summary>
        /// Enforces two input rules before saving. User and search timelines need a non-blank
        /// target, which turns the box pink until it is edited or the mode changes.
        /// Scroll-then-switch mode needs a speed of at least 1.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (this.rbTWUser.Checked || this.rbTWSearch.Checked)
            {
                var str = this.tbTwitter.Text.Trim();
                if (string.IsNullOrEmpty(str))
                {
                    MessageBox.Show("Twitter対象ユーザー又は検索語を、入力してください", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.tbTwitter.BackColor = Color.Pink;
                    this.tbTwitter.Focus();
                    return;
                }
            }
            if (this.rbChangeMode.Checked && Decimal.ToInt32(this.nudScrollSpeed.Value) < 1)
            {
                MessageBox.Show("スクロール後切り替えの場合、スクロール加速度を０に指定できません", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.nudScrollSpeed.Focus();
                return;
            }
            this.SaveSettings();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// These two handlers keep the numeric box and the scroll bar showing the same speed. Only
        /// the box's value is read when saving.
        /// </summary>
        private void nudScrollSpeed_ValueChanged(object sender, EventArgs e)
        {
            this.sbScrollSpeed.Value = Decimal.ToInt32(this.nudScrollSpeed.Value);
        }

        private void sbScrollSpeed_Scroll(object sender, ScrollEventArgs e)
        {
            this.nudScrollSpeed.Value = this.sbScrollSpeed.Value;
        }

        /// <summary>
        /// Recomputes the count label and the enabled or visible state of every list and licence
        /// control from the current list and selection. Call it after any change to the items or
        /// the licence.
        /// </summary>
        private void ReplyScreen()
        {
            this.lblListCount.Text = this.lbWebSite.Items.Count.ToString() + " 件";
            // Up needs an item above it, so it is disabled at index 0 and when nothing is selected
            // (-1).
            if (this.lbWebSite.SelectedIndex < 1)
            {
                this.btnUp.Enabled = false;
            }
            else
            {
                this.btnUp.Enabled = true;
            }
            // Down needs an item below it. For example, with 3 items and index 2 selected, 2 >= 3
            // - 1, so Down is disabled.
            if (this.lbWebSite.SelectedIndex >= this.lbWebSite.Items.Count - 1 || this.lbWebSite.SelectedIndex < 0)
            {
                this.btnDown.Enabled = false;
            }
            else
            {
                this.btnDown.Enabled = true;
            }
            // Without a licence, Add is disabled once the list holds three entries. Drag and drop
            // checks the same limit separately.
            if (!Common.CheckLicence() && this.lbWebSite.Items.Count >= 3)
            {
                this.btnAdd.Enabled = false;
            }
            else
            {
                this.btnAdd.Enabled = true;
            }
            if (this.lbWebSite.Items.Count < 1 || this.lbWebSite.SelectedIndex < 0)
            {
                this.btnDelete.Enabled = false;
            }
            else
            {
                this.btnDelete.Enabled = true;
            }
            // The user and search timeline options exist only with a licence. The licence button
            // is hidden once one is present.
            if (Common.CheckLicence())
            {
                this.btnLicence.Visible = false;
                this.rbTWUser.Enabled = true;
                this.rbTWSearch.Enabled = true;
            }
            else
            {
                this.btnLicence.Visible = true;
                this.rbTWUser.Enabled = false;
                this.rbTWSearch.Enabled = false;
            }
        }

        /// <summary>
        /// Starts the dialog at the current colour. Cancelling leaves the swatch unchanged.
        /// </summary>
        private void btnPickupColor_Click(object sender, EventArgs e)
        {
            this.colorDialog.Color = this.pbBackGroundColor.BackColor;
            var result = this.colorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.pbBackGroundColor.BackColor = this.colorDialog.Color;
            }
        }

        private void pbBackGroundColor_Click(object sender, EventArgs e)
        {
            this.btnPickupColor.PerformClick();
        }

        /// <summary>
        /// Only drags carrying a URL format get the Copy effect. Anything else leaves the effect at
        /// None, and the form never receives a drop for it.
        /// </summary>
        private void frmOption_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("UniformResourceLocator") || e.Data.GetDataPresent("UniformResourceLocatorW"))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void frmOption_DragDrop(object sender, DragEventArgs e)
        {
            if (!Common.CheckLicence() && this.lbWebSite.Items.Count >= 3)
            {
                MessageBox.Show("ウェブサイト登録最大件数に達しました", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                try
                {
                    // The address is read from the plain-text format. If that format is missing,
                    // GetData yields null, ToString throws, and the catch drops the item. Nothing
                    // is validated here; bad entries are filtered out only when SaveSettings runs.
                    var text = e.Data.GetData(System.Windows.Forms.DataFormats.Text).ToString();
                    this.lbWebSite.Items.Add(text);
                    this.ReplyScreen();
                    // Selecting the new last item raises SelectedIndexChanged, which calls
                    // ReplyScreen again with the new selection.
                    this.lbWebSite.SelectedIndex = this.lbWebSite.Items.Count - 1;
                }
                catch
                {
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
            var result = this.openFileDialog.ShowDialog();
            if (result == DialogResult.OK && this.openFileDialog.FileNames.Length >= 1)
            {
                foreach (var file in this.openFileDialog.FileNames)
                {
                    var url = "";
                    using (var sr = new StreamReader(file))
                    {
                        while (!sr.EndOfStream)
                        {
                            var str = sr.ReadLine();
                            var index = str.IndexOf("URL=", StringComparison.OrdinalIgnoreCase);
                            if (index >= 0)
                            {
                                url = str.Substring(index + 4);
                                break;
                            }
                        }
                    }
                    // The limit is checked per file, before the add. Unlicensed with 2 entries and
                    // 3 files picked, the first file is added, the second triggers the message,
                    // and the loop stops there.
                    if (!Common.CheckLicence() && this.lbWebSite.Items.Count >= 3)
                    {
                        MessageBox.Show("ウェブサイト登録最大件数に達しました", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }
                    if (!string.IsNullOrEmpty(url))
                    {
                        this.lbWebSite.Items.Add(url);
                    }
                }
                // On an empty list this sets -1, meaning no selection. Otherwise it selects the
                // last added item.
                this.lbWebSite.SelectedIndex = this.lbWebSite.Items.Count - 1;
                this.ReplyScreen();
            }
        }

        /// <summary>
        /// After removing an item, the selection stays at the same index so the next item moves
        /// under it. Removing the last item selects the new last one. Emptying the list gives -1.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var index = this.lbWebSite.SelectedIndex;
            if (index >= 0)
            {
                this.lbWebSite.Items.RemoveAt(index);
                if (index < this.lbWebSite.Items.Count)
                {
                    this.lbWebSite.SelectedIndex = index;
                }
                else
                {
                    this.lbWebSite.SelectedIndex = this.lbWebSite.Items.Count - 1;
                }
                this.ReplyScreen();
            }
        }

        /// <summary>
        /// Swaps the selected item with the one above it and reselects it, which re-runs
        /// ReplyScreen through SelectedIndexChanged. Index 0 and -1 do nothing.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            var index = this.lbWebSite.SelectedIndex;
            if (index >= 1)
            {
                var before = this.lbWebSite.Items[index];
                this.lbWebSite.Items[index] = this.lbWebSite.Items[index - 1];
                this.lbWebSite.Items[index - 1] = before;
                this.lbWebSite.SelectedIndex = index - 1;
            }
        }

        /// <summary>
        /// Mirror of btnUp_Click: it swaps with the item below and is a no-op on the last item or
        /// with no selection.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            var index = this.lbWebSite.SelectedIndex;
            if (index >= 0 && index <= this.lbWebSite.Items.Count - 2)
            {
                var before = this.lbWebSite.Items[index];
                this.lbWebSite.Items[index] = this.lbWebSite.Items[index + 1];
                this.lbWebSite.Items[index + 1] = before;
                this.lbWebSite.SelectedIndex = index + 1;
            }
        }

        private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://software.example");
        }

        private void lbWebSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ReplyScreen();
        }

        /// <summary>
        /// The list is owner-drawn, so this handler paints every row. The text is white on the
        /// selection highlight and black otherwise. e.Index is -1 for an empty list, which is why
        /// it is checked.
        /// </summary>
        private void lbWebSite_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                var strValue = (string)this.lbWebSite.Items[e.Index];
                var gra = e.Graphics;
                // A font is created and disposed for each row drawn, so none stays allocated
                // between paints.
                var fon = new Font("メイリオ", 9.0f);
                var bru = Brushes.Black;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    bru = Brushes.White;
                }
                e.DrawBackground();
                gra.DrawString(strValue, fon, bru, e.Bounds);
                fon.Dispose();
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// These handlers ignore the Checked value, so they run both when their button is checked
        /// and when it is unchecked. Each clears the pink error colour that btnOK_Click may have
        /// set.
        /// </summary>
        private void rbTWPublic_CheckedChanged(object sender, EventArgs e)
        {
            this.tbTwitter.Enabled = false;
            this.tbTwitter.BackColor = SystemColors.Window;
        }

        private void rbTWUser_CheckedChanged(object sender, EventArgs e)
        {
            this.tbTwitter.Enabled = true;
            this.tbTwitter.BackColor = SystemColors.Window;
        }

        private void rbTWSearch_CheckedChanged(object sender, EventArgs e)
        {
            this.tbTwitter.Enabled = true;
            this.tbTwitter.BackColor = SystemColors.Window;
        }

        private void rbTWNone_CheckedChanged(object sender, EventArgs e)
        {
            this.tbTwitter.Enabled = false;
            this.tbTwitter.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// The seconds box is only meaningful in time-switch mode. Scroll-then-switch mode disables
        /// it.
        /// </summary>
        private void rbChangeModeTime_CheckedChanged(object sender, EventArgs e)
        {
            this.nudChangeModeTime.Enabled = true;
        }

        private void rbChangeMode_CheckedChanged(object sender, EventArgs e)
        {
            this.nudChangeModeTime.Enabled = false;
        }

        /// <summary>
        /// Any edit clears the pink highlight left by a failed OK.
        /// </summary>
        private void tbTwitter_TextChanged(object sender, EventArgs e)
        {
            this.tbTwitter.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Opens the licence dialog. A code that is not exactly 16 characters after trimming is
        /// ignored without a message.
        /// </summary>
        private void btnLicence_Click(object sender, EventArgs e)
        {
            frmLicence dlgLicence = new frmLicence();
            var ret = dlgLicence.ShowDialog();
            if (ret == DialogResult.OK)
            {
                var licenceCode = dlgLicence.tbCode.Text.Trim();
                if (licenceCode.Length != 16)
                {
                    return;
                }
                var hintCode = "";
                // Builds a comparison string by rotating the code eight positions and lowering
                // each character by one code unit. Output position 0 takes input position 8, and
                // position 8 takes position 0.
                for (var i = 0; i < licenceCode.Length; i++)
                {
                    var ch = licenceCode[(i + 8) % 16];
                    ch -= (char)1;
                    hintCode += ch;
                }
                if (hintCode.Equals("ECUE3ASP1RM7F4W1"))
                {
                    // On a match, the stored licence value is the 32-character lowercase hex MD5
                    // of the transformed string, not the typed code.
                    var md5 = new MD5CryptoServiceProvider();
                    var bytes = System.Text.Encoding.UTF8.GetBytes(hintCode);
                    var hash = md5.ComputeHash(bytes);
                    var result = new StringBuilder();
                    foreach (var b in hash)
                    {
                        result.Append(b.ToString("x2"));
                    }
                    settings.Default.LicenceCode = result.ToString();
                    MessageBox.Show("ありがとうございます！！\n\nライセンスコードを確認致しました\n\n通常版へ移行するため、設定を保存します", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    settings.Default.Save();
                    // Saving here persists every setting immediately, independent of OK.
                    // ReplyScreen then unlocks the licensed controls if the new value is accepted.
                    this.ReplyScreen();
                }
            }
        }

        /// <summary>
        /// Double-clicking the side image resets the controls to built-in defaults after a
        /// confirmation whose default answer is No. Nothing reaches storage until OK runs
        /// SaveSettings.
        /// </summary>
        private void pbImage_DoubleClick(object sender, EventArgs e)
        {
            var ret = MessageBox.Show("オプション設定を初期化しますか？", "ウェブスクリーンセーバー", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (ret == DialogResult.No)
            {
                return;
            }

            this.tbTextMessage.Text = "ただいま退席中です。\r\nPCには触れないでくださいね。\r\nよろしくッ！！";
            this.cbEnableClock.Checked = true;
            this.cbClockWeekColor.Checked = true;
            this.pbBackGroundColor.BackColor = Color.Black;
            this.cbFilter.SelectedIndex = 2;
            this.rbTWPublic.Checked = true;
            this.tbTwitter.Text = "";
            this.lbWebSite.Items.Clear();
            this.lbWebSite.Items.Add("http://news.google.co.jp/");
            this.lbWebSite.Items.Add("http://www.nikkei.com/");
            this.lbWebSite.Items.Add("http://gigazine.net/");
            this.rbChangeModeTime.Checked = true;
            this.nudChangeModeTime.Value = 10;
            this.cbResume.Checked = false;
            this.cbRandom.Checked = false;
            this.nudScrollSpeed.Value = 5;
            // These are cleared only in memory here. SaveSettings clears them again if OK is
            // pressed.
            settings.Default.svPlayList = "";
            settings.Default.svResumeIndex = 0;
        }
    }
}
