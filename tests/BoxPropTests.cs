/*
 * Unit tests that pin BoxProp's conversions between pixel corners and fractional centre-and-size
 * label lines, and its writing and deleting of the label file beside an image. Each test sets the
 * static Width, Height or lstBoxes directly before calling the method it checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using Xunit;

namespace ImgMix.Tests
{
    // BoxProp's state is static, so every test that sets it stays in this one class.
    public class BoxPropTests
    {
        public BoxPropTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test and makes
            // the decimal separator a dot for both formatting and parsing.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void CreateStringCoordinatesGivesClassCentreAndSizeAsFractions()
        {
            // Centre x is (100+300)/2/800 = 0.25, centre y is (50+250)/2/400 = 0.375, width is
            // 200/800 = 0.25 and height is 200/400 = 0.5.
            Assert.Equal("2 0.250000 0.375000 0.250000 0.500000", BoxProp.CreateStringCoordinates(2, 100, 50, 300, 250, 800, 400));
        }

        [Fact]
        public void CreateRectangleScalesByWidthAndHeight()
        {
            BoxProp.Width = 800;
            BoxProp.Height = 400;
            Assert.Equal(new Rectangle(100, 50, 200, 200), BoxProp.CreateRectangle("2 0.250000 0.375000 0.250000 0.500000"));
        }

        [Fact]
        public void CreateRectangleKeepsUnparsedFieldAtZeroAndThrowsOnShortLine()
        {
            BoxProp.Width = 100;
            BoxProp.Height = 100;
            // The unparsed centre-x field stays 0, so left is (0 - 0.5/2) * 100 = -25 and top is
            // (0.5 - 0.25) * 100 = 25.
            Assert.Equal(new Rectangle(-25, 25, 50, 50), BoxProp.CreateRectangle("0 x 0.5 0.5 0.5"));
            Assert.Throws<IndexOutOfRangeException>(() => BoxProp.CreateRectangle("0 0.5 0.5 0.5"));
        }

        [Fact]
        public void SaveFileParamsWritesBoxListBesideImageReplacingOldFile()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string label = Path.Combine(dir, "cat.txt");
            File.WriteAllText(label, "old\nlines\nhere\n");
            BoxProp.lstBoxes = new List<List<string>> { new List<string> { "other" }, new List<string> { "0 0.5 0.5 0.2 0.2", "1 0.1 0.1 0.1 0.1" } };
            BoxProp.SaveFileParams(Path.Combine(dir, "cat.png"), 1);
            // Only the list at index 1 is written, and the three old lines are gone.
            Assert.Equal(new[] { "0 0.5 0.5 0.2 0.2", "1 0.1 0.1 0.1 0.1" }, File.ReadAllLines(label));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DeleteFileParamsRemovesLabelBesideImage()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string label = Path.Combine(dir, "cat.txt");
            File.WriteAllText(label, "0 0.5 0.5 0.2 0.2\n");
            BoxProp.DeleteFileParams(Path.Combine(dir, "cat.png"));
            Assert.False(File.Exists(label));
            Directory.Delete(dir);
        }
    }
}
