/*
 * Tests frmFilter by opening it on a 400 by 300 area, selecting a pattern with ChangeFilter, and
 * reading the m_bmSurface bitmap it draws into. Pixels are sampled on every fourth column and row,
 * and any alpha above 0 counts as painted, so pattern 0 must leave every sampled point
 * transparent. Pattern 10 asks for a random pattern from 1 to 9 that differs from the current one.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using webscrsvr.Properties;
using Xunit;

namespace webscrsvr.Tests
{
    /// <summary>frmFilter's patterns, drawn through the stand-in Windows API.</summary>
    public class FilterTests : TestBase
    {
        private static frmFilter ShowFilter()
        {
            frmFilter filter = new frmFilter(new Rectangle(0, 0, 400, 300));
            filter.Show();
            return filter;
        }

        /// <summary>
        /// Counts only grid points 4 pixels apart. On a 400 by 300 surface that is at most 100 × 75
        /// = 7500 points.
        /// </summary>
        private static int PaintedPixels(frmFilter filter)
        {
            Bitmap surface = Get<Bitmap>(filter, "m_bmSurface");
            int painted = 0;
            for (int x = 0; x < surface.Width; x += 4)
            {
                for (int y = 0; y < surface.Height; y += 4)
                {
                    if (surface.GetPixel(x, y).A > 0) painted++;
                }
            }
            return painted;
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        [InlineData(7)]
        [InlineData(8)]
        [InlineData(9)]
        public void EachPatternDrawsInTheFilterColour(int pattern)
        {
            // Red lets the strongest pixel be checked against clear bounds on each channel.
            settings.Default.BackGroundColor = Color.Red;
            frmFilter filter = ShowFilter();

            filter.ChangeFilter(pattern);

            Assert.Equal(pattern, Get<int>(filter, "m_iCurrentFilter"));
            Assert.True(PaintedPixels(filter) > 0);
            // The most opaque pixel is the filter colour (gradients blend it into transparent white).
            Bitmap surface = Get<Bitmap>(filter, "m_bmSurface");
            // Transparent has alpha 0, so the first pixel with any alpha replaces it.
            Color strongest = Color.Transparent;
            for (int x = 0; x < surface.Width; x += 4)
            {
                for (int y = 0; y < surface.Height; y += 4)
                {
                    Color pixel = surface.GetPixel(x, y);
                    if (pixel.A > strongest.A) strongest = pixel;
                }
            }
            // Bounds rather than equality leave room for blending at the strongest sampled point.
            Assert.True(strongest.R > 200 && strongest.G < 60 && strongest.B < 60, strongest.ToString());
        }

        [Fact]
        public void PatternZeroDrawsNothing()
        {
            frmFilter filter = ShowFilter();

            filter.ChangeFilter(0);

            Assert.Equal(0, PaintedPixels(filter));
        }

        [Fact]
        public void TheMovieFramesMoveOnEachTick()
        {
            frmFilter filter = ShowFilter();
            // Pattern 6 draws moving frames on its timer.
            filter.ChangeFilter(6);
            Func<string> column = () =>
            {
                Bitmap surface = Get<Bitmap>(filter, "m_bmSurface");
                // The alphas of column 40, joined from top to bottom, form a string that changes
                // when the frames move.
                return string.Concat(Enumerable.Range(0, surface.Height).Select(y => surface.GetPixel(40, y).A + ","));
            };
            string first = column();

            Assert.True(PumpUntil(() => column() != first, 5));
        }

        [Fact]
        public void TenPicksAnotherPatternOfOneToNineEachTime()
        {
            frmFilter filter = ShowFilter();
            filter.ChangeFilter(5);

            // Twenty picks in a row give a repeat or an out-of-range pick many chances to show.
            for (int i = 0; i < 20; i++)
            {
                int before = Get<int>(filter, "m_iCurrentFilter");
                filter.ChangeFilter(10);
                int after = Get<int>(filter, "m_iCurrentFilter");
                Assert.InRange(after, 1, 9);
                Assert.NotEqual(before, after);
            }
        }
    }
}
