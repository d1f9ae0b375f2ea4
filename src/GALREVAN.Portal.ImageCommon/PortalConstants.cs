/*
 * Fixed sizes the image module resizes to, one shared instance for each profile.
 */
using GALREVAN.FileManagementService.ImageThumbnailGenerator;

namespace GALREVAN.Portal.ImageCommon
{
    /// <summary>
    /// The portal's thumbnail sizes, one for each image profile.
    /// </summary>
    public static class PortalConstants
    {
        /// <summary>
        /// readonly fixes only the reference; Width and Height stay settable on the one shared
        /// object.
        /// </summary>
        public static readonly ThumbnailProfile ThumbnailProfileXs = new ThumbnailProfile { Width = 300, Height = 200 };
        public static readonly ThumbnailProfile ThumbnailProfileSm = new ThumbnailProfile { Width = 540, Height = 360 };
        /// <summary>
        /// 1400 / 1.5 = 933.33, so Md keeps the 3:2 ratio of Xs, Sm, Lg and Xl, rounded down;
        /// Portrait is the reverse, 2:3.
        /// </summary>
        public static readonly ThumbnailProfile ThumbnailProfileMd = new ThumbnailProfile { Width = 1400, Height = 933 };
        public static readonly ThumbnailProfile ThumbnailProfileLg = new ThumbnailProfile { Width = 1500, Height = 1000 };
        public static readonly ThumbnailProfile ThumbnailProfileXl = new ThumbnailProfile { Width = 1920, Height = 1280 };
        public static readonly ThumbnailProfile ThumbnailProfilePortrait = new ThumbnailProfile { Width = 800, Height = 1200 };
    }
}
