using Aspose.PSD;
using Aspose.PSD.FileFormats.Psd;
using Aspose.PSD.ImageOptions;

namespace ValriNo
{
    public class PsdByAspose
    {
        public void psd2jpg(string psdFile, string jpgFile)
        {
            try
            {
                JpegOptions ops = new JpegOptions();

                //Setting jpg file quality to 80
                ops.Quality = 80;
                // Any load or save failure is swallowed, so jpgFile may not exist afterwards.
                ops.JpegLsAllowedLossyError = 10; 

                using (var image = (PsdImage)Image.Load(psdFile))
                {
                    image.Save(jpgFile, ops);
                }
            }
            catch
            {
            }
        }
    }
}
