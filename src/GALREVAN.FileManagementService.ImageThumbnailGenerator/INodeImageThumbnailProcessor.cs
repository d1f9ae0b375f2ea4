namespace GALREVAN.FileManagementService.ImageThumbnailGenerator
{
    /// <summary>
    /// Gives the URL of an image's thumbnail at a profile's size.
    /// </summary>
    public interface INodeImageThumbnailProcessor
    {
        string GetThumbnailUrl(string imageUrl, ThumbnailProfile profile);
    }
}
