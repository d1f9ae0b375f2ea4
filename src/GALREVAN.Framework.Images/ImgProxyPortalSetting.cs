/*
 * Plain settable form of IImgProxyPortalSetting; SetDimensionsTests builds one directly to turn
 * the proxy on or off.
 */
namespace GALREVAN.Framework.Images
{
    public class ImgProxyPortalSetting : IImgProxyPortalSetting
    {
        public bool ImgProxyEnable { get; set; }
        public string ImgProxyHost { get; set; }
        public string ImgProxyKey { get; set; }
        public string ImgProxySalt { get; set; }
    }
}
