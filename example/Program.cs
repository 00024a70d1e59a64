/*
 * Builds a Data from image files given on the command line, passes it to save, then prints the
 * version and each image's name and size from what inputfile returns for the same path.
 */
using System;
using System.Drawing;
using System.IO;
using static SerializationInfo.SerializationInfo;

namespace Example
{
    class Program
    {
        /// <summary>
        /// Saves the images in DATAFILE, reads it back and prints it
        /// </summary>
        static void Main(string[] args)
        {
            Data data = new Data { Version = "1.0" };
            // Starting at 1 skips args[0], the file path; with one argument no images are added.
            for (int i = 1; i < args.Length; i++)
            {
                data.ImageData.Add(new WeixinImage { Img = new Bitmap(args[i]), Name = Path.GetFileName(args[i]) });
            }
            save(args[0], data);
            data = (Data)inputfile(args[0]);
            Console.WriteLine("Version " + data.Version);
            foreach (WeixinImage image in data.ImageData)
            {
                Console.WriteLine(image.Name + " " + image.Img.Width + "x" + image.Img.Height);
            }
        }
    }
}
