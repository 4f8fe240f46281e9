/*
 * Holds the terms-of-service text with its version number, starting at 1.
 */
namespace WelbeNia
{
    public class TOS
    {
        public double tosVersion = 1;
        public string tos = "sfgas gfds gdfg dfs gdfh dfh dfh";

    }
}
