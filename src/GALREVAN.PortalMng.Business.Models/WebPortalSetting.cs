namespace GALREVAN.PortalMng.Business.Models
{
    /// <summary>
    /// A web portal's settings, as the portal setting service returns them.
    /// </summary>
    public class WebPortalSetting
    {
        public bool ImgProxyEnable { get; set; }
        public string ImgProxyHost { get; set; }
        public string ImgProxyKey { get; set; }
        public string ImgProxySalt { get; set; }
    }
}
