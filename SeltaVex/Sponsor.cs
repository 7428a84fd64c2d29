/*
 * Holds one sponsor's image source, name, description and link as settable strings.
 */
namespace SeltaVex
{
    public class Sponsor
    {
        public string ImageSource { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Url { get; set; }
    }
}
