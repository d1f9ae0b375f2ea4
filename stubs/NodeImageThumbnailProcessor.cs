// Stand-in for the file management service's thumbnail generator: names the thumbnail of an image at a profile's size.
using System.IO;

namespace GALREVAN.FileManagementService.ImageThumbnailGenerator
{
    public class NodeImageThumbnailProcessor : INodeImageThumbnailProcessor
    {
        /// <summary>
        /// The size goes before the extension: /media/a.jpg at 300x200 gives /media/a_300x200.jpg.
        /// </summary>
        public string GetThumbnailUrl(string imageUrl, ThumbnailProfile profile)
        {
            var extension = Path.GetExtension(imageUrl);

            return $"{imageUrl[..^extension.Length]}_{profile.Width}x{profile.Height}{extension}";
        }
    }
}
