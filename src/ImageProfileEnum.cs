/*
 * Named size profiles that ImageViewComponent turns into image dimensions.
 */
namespace GALREVAN.PortalModules.Common.Components
{
    public enum ImageProfileEnum
    {
        xs,
        sm,
        md,
        lg,
        xl,
        portrait
    }
}
