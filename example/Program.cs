/*
 * Either deletes an image's label file, or prints the image's format and turns any pixel boxes
 * given into label lines saved beside the image. It then prints each line of the label file with
 * its rectangle. BoxProp.Width and Height are set first because CreateRectangle reads them from
 * that shared static state.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ImgMix
{
    public static class Program
    {
        // IMAGE WIDTH HEIGHT [CLASS X0 Y0 X1 Y1]...  saves the boxes given, then prints the label file
        // delete IMAGE                              deletes the label file
        public static void Main(string[] args)
        {
            if (args[0] == "delete")
            {
                BoxProp.DeleteFileParams(args[1]);
                return;
            }

            string image = args[0];
            Console.WriteLine(ImageCheck.GetImageFormat(File.ReadAllBytes(image)));
            BoxProp.Width = int.Parse(args[1]);
            BoxProp.Height = int.Parse(args[2]);
            if (args.Length > 3)
            {
                List<string> boxes = new List<string>();
                // Each box takes five arguments, so i steps by five; an incomplete last group
                // makes int.Parse read past the end and throw IndexOutOfRangeException.
                for (int i = 3; i < args.Length; i += 5)
                {
                    boxes.Add(BoxProp.CreateStringCoordinates(int.Parse(args[i]), int.Parse(args[i + 1]), int.Parse(args[i + 2]),
                        int.Parse(args[i + 3]), int.Parse(args[i + 4]), BoxProp.Width, BoxProp.Height));
                }
                BoxProp.lstBoxes.Add(boxes);
                // Count - 1 is the index of the list just added, so only this run's boxes are
                // written.
                BoxProp.SaveFileParams(image, BoxProp.lstBoxes.Count - 1);
            }

            foreach (string line in File.ReadAllLines(Path.ChangeExtension(image, ".txt")))
            {
                Console.WriteLine(line + "  " + BoxProp.CreateRectangle(line));
            }
        }
    }
}
