/*
 * Pixel size of a thumbnail or proxy resize, width then height.
 */
namespace GALREVAN.FileManagementService.ImageThumbnailGenerator
{
    public class ThumbnailProfile
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
