/*
 * Tests frmOption, which loads settings.Default into its controls when shown, keeps paired
 * controls in step, checks its input on OK and writes the values back through SaveSettings. Open
 * creates and shows the form, Sites reads the site list as strings, and Drop wraps text as a
 * drag-and-drop payload for frmOption_DragDrop. After a save, Reload reads the values back to show
 * they reached the stored settings, and message boxes are answered through AnswerDialog so the
 * test does not wait on them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using webscrsvr.Properties;
using Xunit;

namespace webscrsvr.Tests
{
    /// <summary>The settings dialog (/c) as Program creates it.</summary>
    public class OptionTests : TestBase
    {
        private frmOption Open()
        {
            frmOption option = new frmOption();
            option.Show();
            return option;
        }

        private static string[] Sites(frmOption option)
        {
            return Get<ListBox>(option, "lbWebSite").Items.Cast<string>().ToArray();
        }

        private static DragEventArgs Drop(string text)
        {
            DataObject data = new DataObject();
            data.SetData(DataFormats.Text, text);
            return new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
        }

        [Fact]
        public void OpensWithTheStoredSettings()
        {
            // The message is stored with | between lines and shown one line each.
            settings.Default.TextMessage = "one|two";
            settings.Default.SelectFilter = 7;
            // ChangeMode 0 checks rbChangeMode and disables the time box, which belongs only to
            // the timed mode.
            settings.Default.ChangeMode = 0;
            settings.Default.ScroolSpeed = 30;
            // TwitterType 0 checks rbTWNone and disables the target box.
            settings.Default.TwitterType = 0;
            settings.Default.AddressList = "http://a.example/|http://b.example/|";

            frmOption option = Open();

            Assert.Equal(new[] { "one", "two" }, Get<TextBox>(option, "tbTextMessage").Lines);
            Assert.Equal(7, Get<ComboBox>(option, "cbFilter").SelectedIndex);
            Assert.True(Get<RadioButton>(option, "rbChangeMode").Checked);
            Assert.False(Get<NumericUpDown>(option, "nudChangeModeTime").Enabled);
            Assert.Equal(30, Get<HScrollBar>(option, "sbScrollSpeed").Value);
            Assert.True(Get<RadioButton>(option, "rbTWNone").Checked);
            Assert.False(Get<TextBox>(option, "tbTwitter").Enabled);
            Assert.Equal(new[] { "http://a.example/", "http://b.example/" }, Sites(option));
            // The first site is selected on open, and the count label shows the number of sites.
            Assert.Equal(0, Get<ListBox>(option, "lbWebSite").SelectedIndex);
            Assert.Equal("2 件", Get<Label>(option, "lblListCount").Text);
        }

        [Fact]
        public void OkSavesTheSettingsAndTheyAreBackOnTheNextStart()
        {
            frmOption option = Open();
            Get<TextBox>(option, "tbTextMessage").Lines = new[] { "a", "b" };
            Get<CheckBox>(option, "cbRandom").Checked = true;
            Get<RadioButton>(option, "rbTWNone").Checked = true;
            Get<NumericUpDown>(option, "nudScrollSpeed").Value = 42;
            Get<Button>(option, "btnOK").PerformClick();

            // OK saves and closes, so the form is disposed.
            Assert.True(option.IsDisposed);
            settings.Default.Reload();
            Assert.Equal("a|b", settings.Default.TextMessage);
            Assert.True(settings.Default.RandomPlay);
            Assert.Equal(0, settings.Default.TwitterType);
            Assert.Equal(42, settings.Default.ScroolSpeed);
            // A new dialog shows the saved lines again.
            Assert.Equal(new[] { "a", "b" }, Get<TextBox>(Open(), "tbTextMessage").Lines);
        }

        [Fact]
        public void CancelKeepsTheStoredSettings()
        {
            frmOption option = Open();
            Get<TextBox>(option, "tbTextMessage").Text = "changed";
            Get<Button>(option, "btnCancel").PerformClick();

            // Cancel closes without saving, so the stored message keeps its default value.
            Assert.True(option.IsDisposed);
            settings.Default.Reload();
            Assert.Equal("ただいま退席中です。|PCには触れないでくださいね。|よろしくッ！！", settings.Default.TextMessage);
        }

        [Fact]
        public void SavedListHasItsSeparatorsAndDropsWhatIsNoAbsoluteUri()
        {
            settings.Default.AddressList = "";
            // A saved order and position are set here so the test can show that saving the list
            // clears them.
            settings.Default.svPlayList = "1|0|-1";
            settings.Default.svResumeIndex = 1;
            frmOption option = Open();
            Call(option, "frmOption_DragDrop", option, Drop("http://a.example/"));
            // Plain text is listed too, but it is not an absolute URI, so it is dropped on save; a
            // file URI is absolute and stays.
            Call(option, "frmOption_DragDrop", option, Drop("plain text"));
            Call(option, "frmOption_DragDrop", option, Drop("file:///tmp/page.html"));
            Assert.Equal(3, Sites(option).Length);

            Call(option, "SaveSettings");

            // Each address is followed by |, the last one included.
            Assert.Equal("http://a.example/|file:///tmp/page.html|", settings.Default.AddressList);
            Assert.Equal("", settings.Default.svPlayList);
            Assert.Equal(0, settings.Default.svResumeIndex);
        }

        [Fact]
        public void AUrlFileAddsItsAddress()
        {
            settings.Default.AddressList = "http://a.example/|";
            // A unique name in the temp folder keeps runs apart.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".url");
            // The file uses the shortcut format, with a url= line that holds the address.
            File.WriteAllText(file, "[InternetShortcut]\r\nurl=http://added.example/\r\n");
            frmOption option = Open();
            Get<OpenFileDialog>(option, "openFileDialog").FileName = file;

            // Add opens the file dialog, which is accepted with the file name set beforehand.
            Assert.True(AnswerDialog("DialogForm", () => Get<Button>(option, "btnAdd").PerformClick(),
                dialog => ((IButtonControl)dialog.AcceptButton).PerformClick()));

            Assert.Equal(new[] { "http://a.example/", "http://added.example/" }, Sites(option));
            // The added address becomes the selection, and the count rises to 2.
            Assert.Equal(1, Get<ListBox>(option, "lbWebSite").SelectedIndex);
            Assert.Equal("2 件", Get<Label>(option, "lblListCount").Text);
        }

        [Fact]
        public void UpDownAndDeleteMoveTheSelection()
        {
            settings.Default.AddressList = "http://a.example/|http://b.example/|http://c.example/|";
            frmOption option = Open();
            ListBox list = Get<ListBox>(option, "lbWebSite");
            Button up = Get<Button>(option, "btnUp");
            Button down = Get<Button>(option, "btnDown");
            // With the first item selected, Up is off and Down is on.
            Assert.False(up.Enabled);
            Assert.True(down.Enabled);

            // Down swaps the selected item with the next one, and the selection follows it.
            down.PerformClick();
            Assert.Equal(new[] { "http://b.example/", "http://a.example/", "http://c.example/" }, Sites(option));
            Assert.Equal(1, list.SelectedIndex);

            // The second Down moves the item to the end, so for now the list is b, c, a.
            down.PerformClick();
            Assert.Equal(2, list.SelectedIndex);
            Assert.False(down.Enabled);

            // Up brings the item back to position 1.
            up.PerformClick();
            Assert.Equal(new[] { "http://b.example/", "http://a.example/", "http://c.example/" }, Sites(option));
            Assert.Equal(1, list.SelectedIndex);

            // Deleting keeps the position, or takes the new last item at the end; an emptied list has no selection.
            Get<Button>(option, "btnDelete").PerformClick();
            Assert.Equal(new[] { "http://b.example/", "http://c.example/" }, Sites(option));
            Assert.Equal(1, list.SelectedIndex);
            Get<Button>(option, "btnDelete").PerformClick();
            Assert.Equal(new[] { "http://b.example/" }, Sites(option));
            Assert.Equal(0, list.SelectedIndex);
            Get<Button>(option, "btnDelete").PerformClick();
            Assert.Equal(-1, list.SelectedIndex);
            // With nothing selected, every list button is off and the count shows 0.
            Assert.False(Get<Button>(option, "btnDelete").Enabled);
            Assert.False(up.Enabled);
            Assert.False(down.Enabled);
            Assert.Equal("0 件", Get<Label>(option, "lblListCount").Text);
        }

        [Fact]
        public void ScrollSpeedBoxAndBarStayInStep()
        {
            frmOption option = Open();
            // Setting the box updates the bar at once.
            Get<NumericUpDown>(option, "nudScrollSpeed").Value = 64;
            Assert.Equal(64, Get<HScrollBar>(option, "sbScrollSpeed").Value);

            // Setting Value on a scroll bar in code raises no Scroll event, so the handler is
            // called directly to carry the value to the box.
            Get<HScrollBar>(option, "sbScrollSpeed").Value = 12;
            Call(option, "sbScrollSpeed_Scroll", option, new ScrollEventArgs(ScrollEventType.ThumbPosition, 12));
            Assert.Equal(12, Get<NumericUpDown>(option, "nudScrollSpeed").Value);
        }

        [Fact]
        public void ScrollModeNeedsAScrollSpeed()
        {
            frmOption option = Open();
            Get<RadioButton>(option, "rbChangeMode").Checked = true;
            Get<NumericUpDown>(option, "nudScrollSpeed").Value = 0;

            // With scroll mode and speed 0, OK shows a message box and keeps the form open.
            Assert.True(AnswerDialog("MessageBoxForm", () => Get<Button>(option, "btnOK").PerformClick(),
                dialog => dialog.DialogResult = DialogResult.OK));
            Assert.False(option.IsDisposed);
            settings.Default.Reload();
            // Nothing was saved, so ChangeMode still holds the stored value 1.
            Assert.Equal(1, settings.Default.ChangeMode);

            // Saved by another way than OK, a zero speed is raised to 1.
            Call(option, "SaveSettings");
            // SaveSettings stores the mode without the check that OK makes.
            Assert.Equal(0, settings.Default.ChangeMode);
            Assert.Equal(1, settings.Default.ScroolSpeed);
        }

        [Fact]
        public void TwitterUserModeNeedsATarget()
        {
            // TwitterType 2 checks rbTWUser.
            settings.Default.TwitterType = 2;
            frmOption option = Open();
            TextBox target = Get<TextBox>(option, "tbTwitter");
            Assert.True(Get<RadioButton>(option, "rbTWUser").Checked);

            Assert.True(AnswerDialog("MessageBoxForm", () => Get<Button>(option, "btnOK").PerformClick(),
                dialog => dialog.DialogResult = DialogResult.OK));
            Assert.False(option.IsDisposed);
            // OK with an empty target marks the box pink.
            Assert.Equal(System.Drawing.Color.Pink, target.BackColor);

            target.Text = "someone";
            // Typing a target restores the normal window colour.
            Assert.Equal(System.Drawing.SystemColors.Window, target.BackColor);
            Get<Button>(option, "btnOK").PerformClick();
            Assert.True(option.IsDisposed);
            settings.Default.Reload();
            Assert.Equal("someone", settings.Default.TwitterArg);
        }

        [Fact]
        public void DoubleClickOnTheImageResetsTheControlsWhenConfirmed()
        {
            settings.Default.AddressList = "http://a.example/|";
            settings.Default.TextMessage = "mine";
            settings.Default.SelectFilter = 9;
            // Save makes these the stored values, so the later Reload can show they were not
            // overwritten.
            settings.Default.Save();
            frmOption option = Open();

            // Double-clicking the image asks first, and No leaves the controls as loaded.
            Assert.True(AnswerDialog("MessageBoxForm", () => Call(option, "pbImage_DoubleClick", option, EventArgs.Empty),
                dialog => dialog.DialogResult = DialogResult.No));
            Assert.Equal("mine", Get<TextBox>(option, "tbTextMessage").Text);

            Assert.True(AnswerDialog("MessageBoxForm", () => Call(option, "pbImage_DoubleClick", option, EventArgs.Empty),
                dialog => dialog.DialogResult = DialogResult.Yes));
            Assert.Equal(new[] { "ただいま退席中です。", "PCには触れないでくださいね。", "よろしくッ！！" }, Get<TextBox>(option, "tbTextMessage").Lines);
            Assert.Equal(2, Get<ComboBox>(option, "cbFilter").SelectedIndex);
            Assert.Equal(3, Sites(option).Length);
            Assert.True(Get<RadioButton>(option, "rbChangeModeTime").Checked);
            Assert.Equal(10, Get<NumericUpDown>(option, "nudChangeModeTime").Value);
            Assert.Equal(5, Get<NumericUpDown>(option, "nudScrollSpeed").Value);

            // Only the controls change; nothing is stored before OK.
            settings.Default.Reload();
            Assert.Equal("mine", settings.Default.TextMessage);
        }
    }
}
