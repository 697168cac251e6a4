/*
 * Checks what holds while no licence is stored. Codes entered in frmLicence that are cancelled or
 * not accepted leave LicenceCode empty and CheckLicence false. The options dialog stops at three
 * sites and keeps rbTWUser and rbTWSearch disabled. The player falls back to the built-in page
 * when more than three sites are listed, even when resuming a saved order.
 */
using System;
using System.Windows.Forms;
using webscrsvr.Properties;
using Xunit;

namespace webscrsvr.Tests
{
    /// <summary>Licence registration, and the limits that hold until then.</summary>
    public class LicenceTests : TestBase
    {
        /// <summary>
        /// Each row gives a code and whether OK (true) or Cancel is pressed; none of these codes is
        /// accepted, so both ways end the same.
        /// </summary>
        [Theory]
        [InlineData("ABCDEFGHIJKLMNOP", true)]
        [InlineData("ABCDEFGH", true)]
        [InlineData("ABCDEFGHIJKLMNOP", false)]
        public void ACodeThatIsNotAcceptedChangesNothing(string code, bool ok)
        {
            frmOption option = new frmOption();
            option.Show();

            // The lambda fills the code box of the dialog opened by the licence button and presses
            // OK or Cancel.
            Assert.True(AnswerDialog("frmLicence", () => Get<Button>(option, "btnLicence").PerformClick(), dialog =>
            {
                ((frmLicence)dialog).tbCode.Text = code;
                (ok ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
            }));

            Assert.Equal("", settings.Default.LicenceCode);
            Assert.False(Common.CheckLicence());
            // The licence button stays visible because no licence was taken.
            Assert.True(Get<Button>(option, "btnLicence").Visible);
        }

        [Theory]
        [InlineData("")]
        [InlineData("0123456789abcdef0123456789abcdef")]
        public void CheckLicenceIsFalseForAnyOtherStoredValue(string stored)
        {
            settings.Default.LicenceCode = stored;
            Assert.False(Common.CheckLicence());
        }

        [Fact]
        public void UnlicensedTheDialogStopsAtThreeSitesAndKeepsTheTwitterUserModesOff()
        {
            settings.Default.AddressList = "http://a.example/|http://b.example/|http://c.example/|";
            frmOption option = new frmOption();
            option.Show();

            // With three sites already listed, Add is off and the two modes cannot be chosen.
            Assert.False(Get<Button>(option, "btnAdd").Enabled);
            Assert.False(Get<RadioButton>(option, "rbTWUser").Enabled);
            Assert.False(Get<RadioButton>(option, "rbTWSearch").Enabled);

            DataObject data = new DataObject();
            data.SetData(DataFormats.Text, "http://d.example/");
            // A fourth address dropped on the form brings up a message box instead, and the list
            // stays at three.
            Assert.True(AnswerDialog("MessageBoxForm",
                () => Call(option, "frmOption_DragDrop", option, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)),
                dialog => dialog.DialogResult = DialogResult.OK));
            Assert.Equal(3, Get<ListBox>(option, "lbWebSite").Items.Count);
        }

        [Fact]
        public void UnlicensedMoreThanThreeSitesPlayOnlyTheBuiltInPage()
        {
            frmBrowser browser = ShowBrowser(Page(10), Page(10), Page(10), Page(10));

            // Four sites exceed the unlicensed limit, so the list is replaced by the one built-in
            // address.
            Assert.Equal(new[] { 0, -1 }, Get<int[]>(browser, "m_iPlayList"));
            Assert.Equal("http://news.google.co.jp/", Get<string[]>(browser, "m_strWebList")[0]);
        }

        [Fact]
        public void UnlicensedResumeOfTheLongerSavedListPlaysOnlyTheBuiltInPage()
        {
            settings.Default.ResumeList = true;
            // The limit also wins over a saved order for the four pages.
            settings.Default.svPlayList = "3|2|1|0|-1";
            frmBrowser browser = ShowBrowser(Page(10), Page(10), Page(10), Page(10));

            Assert.Equal(new[] { 0, -1 }, Get<int[]>(browser, "m_iPlayList"));
            Assert.Equal(new Uri("http://news.google.co.jp/"), Get<Uri>(browser, "m_uriAddress"));
        }
    }
}
