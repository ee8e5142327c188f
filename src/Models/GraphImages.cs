/*
 * Holds four report graph images, numbered 4 to 7, each null until assigned.
 */
namespace ShearConnectionsManager.Models
{
    public class GraphImages
    {
        public System.Drawing.Image GraphImage4 { get; set; }
        public System.Drawing.Image GraphImage5 { get; set; }
        public System.Drawing.Image GraphImage6 { get; set; }
        public System.Drawing.Image GraphImage7 { get; set; }
    }
}
