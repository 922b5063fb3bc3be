// 替身（stand-in）：代替商业库 Aspose.PSD。只实现 ValriNo.PsdByAspose 调用的成员：
// Image.Load、PsdImage、JpegOptions(Quality, JpegLsAllowedLossyError)、Save(jpg, options)、Dispose。
// 读取 PSD/PSB 文件末尾的合成图像数据（不压缩或 RLE/PackBits；RGB、灰度；8 位，16 位取高字节），
// 再用 System.Drawing 存成 JPEG。其它颜色模式抛出 NotSupportedException（调用方吞掉异常）。
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Aspose.PSD.FileFormats.Psd;

namespace Aspose.PSD
{
    /// <summary>保存选项的基类</summary>
    public abstract class ImageOptionsBase
    {
    }

    /// <summary>图像基类：Load 读入 PSD 文件</summary>
    public abstract class Image : IDisposable
    {
        public static Image Load(string filePath)
        {
            return PsdImage.Read(File.ReadAllBytes(filePath));
        }

        public abstract void Save(string filePath, ImageOptionsBase options);

        public virtual void Dispose()
        {
        }
    }
}

namespace Aspose.PSD.ImageOptions
{
    /// <summary>JPEG 保存选项</summary>
    public class JpegOptions : ImageOptionsBase
    {
        public int Quality { get; set; } = 75;
        /// <summary>只对 JPEG-LS 有效，普通 JPEG 不用</summary>
        public int JpegLsAllowedLossyError { get; set; }
    }
}

namespace Aspose.PSD.FileFormats.Psd
{
    /// <summary>PSD 图像：保存合成图像（RGB 24 位）</summary>
    public class PsdImage : Image
    {
        public int Width { get; private set; }
        public int Height { get; private set; }
        byte[] rgb;   // 每像素 R,G,B

        internal static PsdImage Read(byte[] b)
        {
            int pos = 0;
            Func<int, long> be = n => { long v = 0; for (int i = 0; i < n; i++) v = (v << 8) | b[pos++]; return v; };
            if (b.Length < 26 || b[0] != '8' || b[1] != 'B' || b[2] != 'P' || b[3] != 'S')
                throw new BadImageFormatException("not a PSD file");
            pos = 4;
            int version = (int)be(2);                     // 1 = PSD, 2 = PSB
            pos += 6;
            int channels = (int)be(2);
            int height = (int)be(4);
            int width = (int)be(4);
            int depth = (int)be(2);
            int mode = (int)be(2);                        // 1 灰度, 3 RGB
            if ((mode != 1 && mode != 3) || (depth != 8 && depth != 16))
                throw new NotSupportedException("PSD color mode " + mode + ", depth " + depth);
            // 先读长度（be 把 pos 移过长度字段），再跳过该段
            pos = (int)be(4) + pos;                       // 颜色模式数据
            pos = (int)be(4) + pos;                       // 图像资源
            pos = (int)be(version == 2 ? 8 : 4) + pos;    // 图层与蒙版
            int compression = (int)be(2);
            int rowBytes = width * depth / 8;
            int useCh = mode == 3 ? 3 : 1;
            byte[][] planes = new byte[useCh][];
            if (compression == 0)
            {
                for (int c = 0; c < useCh; c++)
                {
                    planes[c] = new byte[rowBytes * height];
                    Buffer.BlockCopy(b, pos, planes[c], 0, planes[c].Length);
                    pos += planes[c].Length;
                }
            }
            else if (compression == 1)
            {
                int countSize = version == 2 ? 4 : 2;
                int[] counts = new int[channels * height];
                for (int i = 0; i < counts.Length; i++) counts[i] = (int)be(countSize);
                int row = 0;
                for (int c = 0; c < useCh; c++)
                {
                    planes[c] = new byte[rowBytes * height];
                    for (int y = 0; y < height; y++, row++)
                    {
                        UnPackBits(b, pos, counts[row], planes[c], y * rowBytes, rowBytes);
                        pos += counts[row];
                    }
                }
            }
            else
                throw new NotSupportedException("PSD compression " + compression);

            PsdImage img = new PsdImage { Width = width, Height = height, rgb = new byte[width * height * 3] };
            int step = depth / 8;   // 16 位时取高字节
            for (int i = 0; i < width * height; i++)
                for (int k = 0; k < 3; k++)
                    img.rgb[i * 3 + k] = planes[useCh == 3 ? k : 0][i * step];
            return img;
        }

        // PackBits：n>=0 复制 n+1 个字节；-127..-1 把下一个字节重复 1-n 次；-128 跳过
        static void UnPackBits(byte[] src, int start, int len, byte[] dst, int at, int max)
        {
            int p = start, end = start + len, o = at, stop = at + max;
            while (p < end && o < stop)
            {
                int n = (sbyte)src[p++];
                if (n >= 0)
                    for (int i = 0; i <= n && p < end && o < stop; i++) dst[o++] = src[p++];
                else if (n != -128)
                {
                    byte v = src[p++];
                    for (int i = 0; i < 1 - n && o < stop; i++) dst[o++] = v;
                }
            }
        }

        public override void Save(string filePath, ImageOptionsBase options)
        {
            using (Bitmap bmp = new Bitmap(Width, Height, PixelFormat.Format24bppRgb))
            {
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                byte[] line = new byte[data.Stride];
                for (int y = 0; y < Height; y++)
                {
                    for (int x = 0; x < Width; x++)
                    {
                        int s = (y * Width + x) * 3;
                        line[x * 3] = rgb[s + 2]; line[x * 3 + 1] = rgb[s + 1]; line[x * 3 + 2] = rgb[s];   // BGR
                    }
                    Marshal.Copy(line, 0, data.Scan0 + y * data.Stride, line.Length);
                }
                bmp.UnlockBits(data);

                ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), e => e.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters ep = new EncoderParameters(1);
                int quality = options is ImageOptions.JpegOptions jo ? jo.Quality : 75;
                ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                    bmp.Save(fs, jpeg, ep);
            }
        }
    }
}
