/*
 * Holds the privacy text with its version number, starting at 1.
 */
namespace WelbeNia
{
    public class Privacy
    {
        public double privacyVersion = 1;
        public string privacy = "sfgas gfds gdfg dfs gdfh dfh dfh";
    }
}
