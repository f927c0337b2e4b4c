/*
 * Plain data holder pairing a numeric function type with text.
 */
namespace ValvoLor
{
    public class functionTypes
    {
        public int type { get; set; }
        public string typeDescription { get; set; }
    }
}
