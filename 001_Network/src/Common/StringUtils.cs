using System.Text;

namespace Common
{
    public static class StringUtils
    {
        /// <summary>An empty StringBuilder to build one string in.</summary>
        public static StringBuilder newStringBuilder
        {
            get { return new StringBuilder(); }
        }

        /// <summary>How many times c stands in s.</summary>
        public static int CountOf(string s, char c)
        {
            int n = 0;
            foreach (char x in s)
            {
                if (x == c)
                {
                    n++;
                }
            }

            return n;
        }
    }
}
