/*
 * Theory tests that map leading byte sequences to ImageCheck's formats. The cases give two
 * sequences each for tiff and jpeg, while a different fourth byte, a cut-short prefix or an empty
 * array gives unknown.
 */
using Xunit;

namespace ImgMix.Tests
{
    public class ImageCheckTests
    {
        [Theory]
        [InlineData(ImageCheck.ImageFormat.bmp, new byte[] { 66, 77, 0 })]
        [InlineData(ImageCheck.ImageFormat.gif, new byte[] { 71, 73, 70, 56 })]
        [InlineData(ImageCheck.ImageFormat.png, new byte[] { 137, 80, 78, 71, 13 })]
        [InlineData(ImageCheck.ImageFormat.tiff, new byte[] { 73, 73, 42, 0 })]
        [InlineData(ImageCheck.ImageFormat.tiff, new byte[] { 77, 77, 42, 0 })]
        [InlineData(ImageCheck.ImageFormat.jpeg, new byte[] { 255, 216, 255, 224 })]
        [InlineData(ImageCheck.ImageFormat.jpeg, new byte[] { 255, 216, 255, 225 })]
        public void GetImageFormatTellsFormatFromSignature(ImageCheck.ImageFormat expected, byte[] bytes)
        {
            Assert.Equal(expected, ImageCheck.GetImageFormat(bytes));
        }

        [Theory]
        [InlineData(new byte[] { 255, 216, 255, 219 })]
        [InlineData(new byte[] { 137, 80, 78 })]
        [InlineData(new byte[] { })]
        public void GetImageFormatGivesUnknownForOtherOrTooFewBytes(byte[] bytes)
        {
            Assert.Equal(ImageCheck.ImageFormat.unknown, ImageCheck.GetImageFormat(bytes));
        }
    }
}
