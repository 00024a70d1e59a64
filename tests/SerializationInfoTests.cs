/*
 * Tests that a Data with every WeixinImage field set comes back equal after ObjectToBytes then
 * BytesToObject, and after save then inputfile on a temporary file. Images are compared through
 * Fields, since Bitmap itself has no value equality.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;
using static SerializationInfo.SerializationInfo;

namespace Tests
{
    public class SerializationInfoTests
    {
        /// <summary>
        /// A Data with images whose every field is set
        /// </summary>
        static Data Make(int count)
        {
            Data data = new Data { Version = "1." + count };
            for (int i = 0; i < count; i++)
            {
                // Width 4 + i makes each image distinct, and both sizes leave room for the pixel
                // at (1, 2) that Fields reads; for example, i = 0 gives a 4x3 image.
                Bitmap img = new Bitmap(4 + i, 3);
                img.SetPixel(1, 2, Color.Red);
                data.ImageData.Add(new WeixinImage { Img = img, DistinguishType = i + 1, Name = "n" + i, Explain = "e" + i, Rect = new Rectangle(1, 2, 3, i), DynamicRect = new Rectangle(i, 4, 5, 6) });
            }
            return data;
        }

        static object[] Fields(WeixinImage w)
        {
            // Size and one pixel stand in for the bitmap, so the image content set in Make is
            // checked.
            return new object[] { w.DistinguishType, w.Name, w.Explain, w.Rect, w.DynamicRect, w.Img.Size, w.Img.GetPixel(1, 2) };
        }

        static void AssertSame(Data data, object read)
        {
            Assert.Equal(data.Version, ((Data)read).Version);
            Assert.Equal(data.ImageData.Select(Fields), ((Data)read).ImageData.Select(Fields));
        }

        [Fact]
        public void BytesGiveBackTheData()
        {
            Data data = Make(1);
            AssertSame(data, BytesToObject(ObjectToBytes(data)));
        }

        [Fact]
        public void FileGivesBackTheData()
        {
            Data data = Make(2);
            string path = Path.GetTempFileName();
            save(path, data);
            AssertSame(data, inputfile(path));
            File.Delete(path);
        }
    }
}
