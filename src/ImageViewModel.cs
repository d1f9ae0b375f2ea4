/*
 * Display model that the image views read, holding per-device URLs, a fallback URL, alt text,
 * class and lazy-load options. HasImageUrl defaults to true, and ImageViewComponent sets it to
 * false when no source URL was given.
 */
namespace GALREVAN.PortalModules.Common.Components
{
    public class ImageViewModel
    {
        public string ImageUrl { get; set; } //Image default
        public string MobileImageUrl { get; set; } //Image for mobile
        public string TabletImageUrl { get; set; } //Image for Tablet
        public string Alt { get; set; }
        public string ClassName { get; set; }
        public bool IsLazyload { get; set; } = true;
        public string ImageId { get; set; }
        public bool HasImageUrl { get; set; } = true;
        public string FallbackImageUrl { get; set; }
        public bool IsLazyloadSrcSet { get; set; }
        public string LazyloadSrcSet { get; set; }
        public string LazyloadSizes { get; set; }
        
    }
}
