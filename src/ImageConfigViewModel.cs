/*
 * Holds the JSON input that ImageViewComponent deserializes to choose a source image, per-device
 * size profiles and the view to render. Profiles left out of the JSON default to xs, the enum's
 * first member.
 */
namespace GALREVAN.PortalModules.Common.Components
{
    public class ImageConfigViewModel
    {
        public string SourceImageUrl { get; set; }
        public string Alt { get; set; } = "ArticleImage";
        public string ImageClassName { get; set; } = "";
        public string MvcView { get; set; } = "/Views/Shared/Components/ImageViewComponent/DefaultImage.cshtml";
        public bool IsLazyload { get; set; } = true;
        public ImageProfileEnum ProfileEnum { get; set; }
        public ImageProfileEnum ProfileEnumTablet { get; set; }
        public ImageProfileEnum ProfileEnumMobile { get; set; }
        public string ImageId { get; set; }
    }
}
