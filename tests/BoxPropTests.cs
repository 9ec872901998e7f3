using System;
using System.Drawing;
using System.Globalization;
using Xunit;

namespace ImgMix.Tests
{
    // BoxProp's state is static, so every test that sets it stays in this one class.
    public class BoxPropTests
    {
        public BoxPropTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void CreateStringCoordinatesGivesClassCentreAndSizeAsFractions()
        {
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
            Assert.Equal(new Rectangle(-25, 25, 50, 50), BoxProp.CreateRectangle("0 x 0.5 0.5 0.5"));
            Assert.Throws<IndexOutOfRangeException>(() => BoxProp.CreateRectangle("0 0.5 0.5 0.5"));
        }
    }
}
