/*
 * Checks the overlays that frmBrowser opens over the page, read from the browser's fields after
 * ShowBrowser: frmLogo with the message lines, frmCover and frmClock. The clock is driven through
 * UpdateClock with a fixed time, so its text and colour can be checked. The overlays' input
 * handlers are called directly to check that a key or a large enough mouse move closes the player
 * and saves the play order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using webscrsvr.Properties;
using Xunit;

namespace webscrsvr.Tests
{
    /// <summary>The overlays of the screensaver (/s), as frmBrowser creates them.</summary>
    public class OverlayTests : TestBase
    {
        [Fact]
        public void TheMessageShowsItsLines()
        {
            // The message is split on | into m_strLines.
            settings.Default.TextMessage = "first|second|third";
            frmBrowser browser = ShowBrowser(Page(10));

            frmLogo logo = Get<frmLogo>(browser, "m_frmLogo");
            Assert.True(logo.Visible);
            Assert.Equal(new[] { "first", "second", "third" }, Get<string[]>(logo, "m_strLines"));
            Assert.True(Get<frmCover>(browser, "m_frmCover").Visible);
        }

        /// <summary>
        /// Each row gives whether weekday colouring is on, a day, and the colour expected. With
        /// colouring off, the clock stays white.
        /// </summary>
        [Theory]
        [InlineData(true, "2026-12-13", "Red")]
        [InlineData(true, "2026-12-12", "Blue")]
        [InlineData(true, "2026-12-14", "White")]
        [InlineData(false, "2026-12-13", "White")]
        public void TheClockColourFollowsTheWeekday(bool weekColor, string date, string color)
        {
            settings.Default.ClockWeekColor = weekColor;
            frmBrowser browser = ShowBrowser(Page(10));
            frmClock clock = Get<frmClock>(browser, "m_frmClock");
            Assert.True(clock.Visible);
            // On Show, the clock text starts with the current hour and minute.
            Assert.Equal(DateTime.Now.ToString("HH:mm"), Get<string>(clock, "m_strTime").Substring(0, 5));

            // UpdateClock takes the time to show, so the text and colour follow that time and not
            // the real clock.
            Call(clock, "UpdateClock", DateTime.Parse(date + "T21:05:09"));

            // The text has hours, minutes and seconds.
            Assert.Equal("21:05:09", Get<string>(clock, "m_strTime"));
            Assert.Equal(Color.FromName(color), clock.ForeColor);
        }

        [Fact]
        public void TheClockIsHiddenWhenItIsOff()
        {
            settings.Default.EnableClock = false;
            frmBrowser browser = ShowBrowser(Page(10));

            Assert.False(Get<frmClock>(browser, "m_frmClock").Visible);
        }

        [Fact]
        public void AKeyOnTheTopOverlayEndsTheProgramAndSavesThePlayOrder()
        {
            frmBrowser browser = ShowBrowser(Page(10), Page(10));
            frmClock clock = Get<frmClock>(browser, "m_frmClock");

            // Any key on an overlay ends the program, and the browser and its overlays are hidden.
            Call(clock, "frmOverlay_PreviewKeyDown", clock, new PreviewKeyDownEventArgs(Keys.A));

            Assert.False(browser.Visible);
            Assert.False(clock.Visible);
            settings.Default.Reload();
            // The plain order of the two pages is what gets saved.
            Assert.Equal("0|1|-1", settings.Default.svPlayList);
        }

        [Fact]
        public void AMouseMoveOfMoreThanThreePixelsEndsTheProgram()
        {
            frmBrowser browser = ShowBrowser(Page(10));
            frmCover cover = Get<frmCover>(browser, "m_frmCover");

            // The first move gives the point that later moves are measured from.
            Call(cover, "frmOverlay_MouseMove", cover, new MouseEventArgs(MouseButtons.None, 0, 100, 100, 0));
            // A move of 3 pixels on each axis stays within the limit.
            Call(cover, "frmOverlay_MouseMove", cover, new MouseEventArgs(MouseButtons.None, 0, 103, 97, 0));
            Assert.True(browser.Visible);

            // This move is 7 pixels in x from the first point and 4 from the last, which is past
            // the limit.
            Call(cover, "frmOverlay_MouseMove", cover, new MouseEventArgs(MouseButtons.None, 0, 107, 97, 0));
            Assert.False(browser.Visible);
        }
    }
}
