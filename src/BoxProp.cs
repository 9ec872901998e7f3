/*
 * Converts pixel box corners into text lines "index xc yc w h", with centre and size divided by
 * image width and height, and parses such lines back into pixel rectangles. CreateRectangle scales
 * by the shared Width and Height, so these must hold the current image size first. SaveFileParams
 * writes the lines in lstBoxes[idx] to a .txt file beside the image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ImgMix
{
    public static class BoxProp
    {
        public static int X0 = 0;
        public static int Y0 = 0;
        public static int X1 = 0;
        public static int Y1 = 0;
        public static int Width = 0;
        public static int Height = 0;
        public static List<List<string>> lstBoxes = new List<List<string>>();
        public static List<Color> lstColor = new List<Color>();

        /// <summary>
        /// Example: x0=100, x1=300, width=400 gives xc=400/800=0.500000 and w=200/400=0.500000.
        /// </summary>
        public static string CreateStringCoordinates(int index, int x0, int y0, int x1, int y1, int width, int height)
        {
            double xc = (double)(x1 + x0) / (2 * width);
            double yc = (double)(y1 + y0) / (2 * height);
            double w = (double)(x1 - x0) / width;
            double h = (double)(y1 - y0) / height;
            return (index.ToString() + " " + xc.ToString("0.000000") + " " + yc.ToString("0.000000") + " " + w.ToString("0.000000") + " " + h.ToString("0.000000"));
        }

        public static Rectangle CreateRectangle(string box)
        {
            string[] tmp = box.Split(' ');
            double xc = 0;
            double yc = 0;
            double w = 0;
            double h = 0;
            // Needs at least five space-separated fields; a value that fails to parse stays 0.
            double.TryParse(tmp[1], out xc);
            double.TryParse(tmp[2], out yc);
            double.TryParse(tmp[3], out w);
            double.TryParse(tmp[4], out h);

            // Inverts the normalization and truncates toward zero: xc=0.5, w=0.5, Width=400 gives
            // x=100 and width=200.
            int x = (int)((xc - w / 2.0) * BoxProp.Width);
            int y = (int)((yc - h / 2.0) * BoxProp.Height);
            int width = (int)(w * BoxProp.Width);
            int height = (int)(h * BoxProp.Height);

            return (new Rectangle(x, y, width, height));
        }

        public static void SaveFileParams(string fileimg, int idx)
        {
            string name = Path.GetFileNameWithoutExtension(fileimg);

            // Overwrites any existing file of that name.
            StreamWriter wr = new StreamWriter(Path.GetDirectoryName(fileimg) + Path.DirectorySeparatorChar + name + ".txt");
            foreach (string str in BoxProp.lstBoxes[idx])
            {
                wr.WriteLine(str);
            }
            wr.Close();
        }

        public static void DeleteFileParams(string fileimg)
        {
            string name = Path.GetFileNameWithoutExtension(fileimg);
            File.Delete(Path.GetDirectoryName(fileimg) + Path.DirectorySeparatorChar + name + ".txt");
        }

    }
}
