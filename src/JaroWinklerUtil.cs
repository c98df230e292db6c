using System;

namespace fmGrabber
{
    public static class JaroWinklerUtil
    {
        /// <summary>
        /// The Jaro-Winkler similarity of two strings: 1 for equal strings, 0 for strings with no
        /// common character. Characters match within half the longer length less one; Winkler's
        /// bonus adds 0.1 of the rest for each common leading character, up to 4.
        /// </summary>
        public static double proximity(string first, string second)
        {
            if (first.Length == 0 || second.Length == 0)
                return first.Length == second.Length ? 1.0 : 0.0;

            var range = Math.Max(0, Math.Max(first.Length, second.Length) / 2 - 1);
            var firstMatched = new bool[first.Length];
            var secondMatched = new bool[second.Length];
            var matches = 0;
            for (var i = 0; i < first.Length; i++)
            {
                var end = Math.Min(i + range + 1, second.Length);
                for (var j = Math.Max(0, i - range); j < end; j++)
                {
                    if (secondMatched[j] || first[i] != second[j])
                        continue;
                    firstMatched[i] = secondMatched[j] = true;
                    matches++;
                    break;
                }
            }
            if (matches == 0)
                return 0.0;

            // Matched characters that stand in another order, each transposition counted twice.
            var halfTranspositions = 0;
            var k = 0;
            for (var i = 0; i < first.Length; i++)
            {
                if (!firstMatched[i])
                    continue;
                while (!secondMatched[k])
                    k++;
                if (first[i] != second[k++])
                    halfTranspositions++;
            }

            double m = matches;
            var jaro = (m / first.Length + m / second.Length + (m - halfTranspositions / 2) / m) / 3;

            var prefix = 0;
            var maxPrefix = Math.Min(4, Math.Min(first.Length, second.Length));
            while (prefix < maxPrefix && first[prefix] == second[prefix])
                prefix++;
            return jaro + 0.1 * prefix * (1 - jaro);
        }
    }
}
