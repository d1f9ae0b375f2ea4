/*
 * Carries image settings as plain settable properties with no logic of their own.
 */
namespace GALREVAN.PortalModules.Common.Components.ImageComponent;

public class ImageConfigViewModel
{
    public string SourceImageUrl { get; set; }
    /// <summary>
    /// Unlike the other properties, this starts as true rather than its type's default.
    /// </summary>
    public bool IsLazyload { get; set; } = true;
    public string Alt { get; set; }
    public ImageProfileEnum ProfileEnum { get; set; }
    public string ImageClassName { get; set; }
}
