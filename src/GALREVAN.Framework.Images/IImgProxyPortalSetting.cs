namespace GALREVAN.Framework.Images
{
    /// <summary>
    /// Where and how a portal signs its imgproxy URLs; key and salt are hex strings.
    /// </summary>
    public interface IImgProxyPortalSetting
    {
        bool ImgProxyEnable { get; set; }
        string ImgProxyHost { get; set; }
        string ImgProxyKey { get; set; }
        string ImgProxySalt { get; set; }
    }
}
