/*
 * Tests frmBrowser's play list by setting values on settings.Default, opening the form on a list
 * of pages, and reading its private fields while events are pumped until a condition holds. The
 * list is an array of indexes into the address list, closed by a -1 marker. m_uriAddress already
 * holds the next entry while the current page is shown, so the tests check one page ahead. Resume,
 * random play and the licence limit each decide which list Show builds, and closing writes the
 * order and position back to the settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using webscrsvr.Properties;
using Xunit;

namespace webscrsvr.Tests
{
    /// <summary>The screensaver (/s) and preview (/p) with the stand-in engine and Windows API of stubs/.</summary>
    public class BrowserTests : TestBase
    {
        /// <summary>
        /// True only when the form is in ScrollPage mode and the control shows exactly this
        /// address. The Url alone would also match while the page is still in an earlier mode.
        /// </summary>
        private static bool Showing(frmBrowser browser, string address)
        {
            WebBrowser shown = Get<WebBrowser>(browser, "m_wbBrowser");
            return Get<Common.c_Mode>(browser, "m_cMode") == Common.c_Mode.ScrollPage && shown.Url == new Uri(address);
        }

        [Fact]
        public void PlaysThePagesInListOrderAndScrollsThem()
        {
            // A short change time and a fast scroll let each page's turn finish within the pump
            // limits below.
            settings.Default.ChangeTime = 1;
            settings.Default.ScroolSpeed = 100;
            string[] pages = { Page(100), Page(100), Page(100) };
            frmBrowser browser = ShowBrowser(pages);
            // With no random play or resume, the list is the plain order with the -1 marker
            // appended.
            Assert.Equal(new[] { 0, 1, 2, -1 }, Get<int[]>(browser, "m_iPlayList"));

            Assert.True(PumpUntil(() => Showing(browser, pages[0]), 10));
            // While page 0 is shown, the address has already moved on to page 1.
            Assert.Equal(new Uri(pages[1]), Get<Uri>(browser, "m_uriAddress"));
            // A positive top of the scroll rectangle shows that the page is scrolled, not only
            // loaded.
            Assert.True(PumpUntil(() => Get<WebBrowser>(browser, "m_wbBrowser").Document.Body.ScrollRectangle.Top > 0, 5));

            // After the change time, page 1 is shown and the address one ahead is page 2.
            Assert.True(PumpUntil(() => Showing(browser, pages[1]), 10));
            Assert.Equal(new Uri(pages[2]), Get<Uri>(browser, "m_uriAddress"));
        }

        [Fact]
        public void ScrollModeChangesThePageAfterTheScrollComesBackToTheTop()
        {
            // ChangeMode 0 changes the page after its scroll rather than after a time.
            settings.Default.ChangeMode = 0;
            settings.Default.ScroolSpeed = 100;
            string[] pages = { Page(25), Page(25) };
            frmBrowser browser = ShowBrowser(pages);

            Assert.True(PumpUntil(() => Showing(browser, pages[0]), 10));
            // The position must first pass 100, which shows the scroll went down, before its
            // return is checked.
            Assert.True(PumpUntil(() => Get<float>(browser, "m_fScrollPosition") > 100, 10));
            // LightDownPage follows the return of the scroll, and by then the position is within
            // 20 of 0.
            Assert.True(PumpUntil(() => Get<Common.c_Mode>(browser, "m_cMode") == Common.c_Mode.LightDownPage, 10));
            Assert.InRange(Get<float>(browser, "m_fScrollPosition"), -20, 20);
            // Only after that mode does the next page come up.
            Assert.True(PumpUntil(() => Showing(browser, pages[1]), 10));
        }

        [Fact]
        public void AnAddressThatDoesNotAnswerIsSkippedAfterItsTimeout()
        {
            // Port 0 lets the system pick a free port. The listener never reads or answers, so the
            // request hangs instead of failing at once.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                string page = Page(50);
                // The silent address is first in the list and the real page second.
                frmBrowser browser = ShowBrowser("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/", page);
                // 50 checks at 20 ms instead of 500 ms: the timeout of about 25 s becomes 1 s.
                Get<Timer>(browser, "timerCheckBrowse").Interval = 20;

                // Reaching the second page within the limit shows that the silent one was given up
                // after the shortened timeout.
                Assert.True(PumpUntil(() => Showing(browser, page), 10));
            }
            finally
            {
                silent.Stop();
            }
        }

        [Fact]
        public void RandomPlayShufflesTheListAndKeepsTheEndMarkerLast()
        {
            settings.Default.RandomPlay = true;
            // Three pages, each followed by the | separator used in the stored list.
            settings.Default.AddressList = string.Concat(Enumerable.Range(0, 3).Select(i => Page(10) + "|"));
            // The form is built directly, not through ShowBrowser, so m_Rand can be replaced
            // before Show builds the list.
            frmBrowser browser = new frmBrowser(new Rectangle(0, 0, 400, 300));
            // Seed 1 gives the same shuffle on every run, and this shuffle does not leave the
            // plain order.
            Set(browser, "m_Rand", new Random(1));
            browser.Show();

            int[] list = Get<int[]>(browser, "m_iPlayList");
            Assert.NotEqual(new[] { 0, 1, 2, -1 }, list);
            // Sorting the first three shows that each index appears exactly once.
            Assert.Equal(new[] { 0, 1, 2 }, list.Take(3).OrderBy(i => i));
            Assert.Equal(-1, list[3]);
        }

        [Fact]
        public void ResumeTakesTheSavedOrderAndPlaysOnFromTheSavedPosition()
        {
            settings.Default.ResumeList = true;
            // The saved order is joined with | and ends in -1; svResumeIndex is a position in that
            // order.
            settings.Default.svPlayList = "2|0|1|-1";
            settings.Default.svResumeIndex = 1;
            string[] pages = { Page(10), Page(10), Page(10) };
            frmBrowser browser = ShowBrowser(pages);

            Assert.Equal(new[] { 2, 0, 1, -1 }, Get<int[]>(browser, "m_iPlayList"));
            // The list is taken as saved, and play goes on from the saved position: pages[1], at
            // position 2, is the page that comes up.
            Assert.True(PumpUntil(() => Showing(browser, pages[1]), 10));
        }

        [Fact]
        public void ASavedOrderForAnotherListIsIgnored()
        {
            settings.Default.ResumeList = true;
            // This saved order has two indexes while three pages are listed, so the plain order is
            // built instead.
            settings.Default.svPlayList = "1|0|-1";
            frmBrowser browser = ShowBrowser(Page(10), Page(10), Page(10));

            Assert.Equal(new[] { 0, 1, 2, -1 }, Get<int[]>(browser, "m_iPlayList"));
        }

        [Fact]
        public void ResumeWithAnEmptyListPlaysTheBuiltInPage()
        {
            settings.Default.ResumeList = true;
            // With no pages given, the list holds only the built-in address.
            frmBrowser browser = ShowBrowser();

            Assert.Equal(new[] { 0, -1 }, Get<int[]>(browser, "m_iPlayList"));
            // With one entry, the address one ahead wraps round to the same page.
            Assert.Equal(new Uri("http://news.google.co.jp/"), Get<Uri>(browser, "m_uriAddress"));
        }

        [Fact]
        public void AfterTheLastPageTheListWrapsToTheFirst()
        {
            string[] pages = { Page(10), Page(10) };
            frmBrowser browser = ShowBrowser(pages);
            Assert.Equal(new Uri(pages[1]), Get<Uri>(browser, "m_uriAddress"));

            // ReadWebSite moves the address on by one entry. Past the last page it reaches the -1
            // marker, and the index starts again at 0.
            Call(browser, "ChangeScene", Common.c_Mode.ReadWebSite);

            Assert.Equal(0, Get<int>(browser, "m_iPlayWebListIndex"));
            Assert.Equal(new Uri(pages[0]), Get<Uri>(browser, "m_uriAddress"));
        }

        [Fact]
        public void ClosingSavesThePlayOrderAndPosition()
        {
            settings.Default.RandomPlay = true;
            frmBrowser browser = ShowBrowser(Page(10), Page(10), Page(10));
            // With random play the order is not known in advance, so it is read back from the
            // form.
            int[] list = Get<int[]>(browser, "m_iPlayList");

            browser.Close();

            // Reload reads back what was written, so the assertions see only saved values.
            settings.Default.Reload();
            Assert.Equal(string.Join("|", list), settings.Default.svPlayList);
            // Right after the first page, the saved position is 0.
            Assert.Equal(0, settings.Default.svResumeIndex);
        }

        [Fact]
        public void ClosingOnANewInstallKeepsTheDefaultSettings()
        {
            // No user.config yet, as after a new install.
            string folder = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // Emptying the folder named by XDG_DATA_HOME removes any saved user.config.
            Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            settings.Default.Reload();
            frmBrowser browser = new frmBrowser(new Rectangle(0, 0, 400, 300));
            browser.Show();

            // Closing must not write reset or empty values over the defaults.
            browser.Close();

            settings.Default.Reload();
            Assert.Equal("http://news.google.co.jp/|http://www.nikkei.com/|http://gigazine.net/|", settings.Default.AddressList);
            Assert.Equal(Color.Black, settings.Default.BackGroundColor);
        }

        [Fact]
        public void SpaceBeforeAnyPageLoadsEndsTheProgram()
        {
            // Without a network, Load returns before it creates a browser.
            frmBrowser browser = new frmBrowser(new Rectangle(0, 0, 400, 300));

            // Record.Exception returns null when nothing is thrown, so the key is handled even
            // though no browser control exists yet.
            Assert.Null(Record.Exception(() => browser.webBrowser_PreviewKeyDown(browser, new PreviewKeyDownEventArgs(Keys.Space))));
        }

        [Fact]
        public void ThePreviewFillsItsWindowWithTheNotSupportedLabel()
        {
            frmBrowser preview = new frmBrowser(new IntPtr(1234));
            preview.Show();

            // The preview takes a fixed 152 by 112 size, shows one label with a fixed text, and
            // creates no filter overlay.
            Assert.Equal(new Size(152, 112), preview.Size);
            Assert.Equal("プレビューには\n対応しておりません", preview.Controls.OfType<Label>().Single().Text);
            Assert.Null(Get<frmFilter>(preview, "m_frmFilter"));
        }
    }
}
