// Stand-in for the maker's spelling web service (Bible.WebService.Spell), written from the program's calls:
// it suggests words from the word list shipped with it (words.txt, the words of the sample Bibles).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Bible.WebService.Spell
{
    public static class Speller
    {
        private static readonly object padlock = new object();
        private static List<string> words;
        private static HashSet<string> known;

        /// <summary>
        /// The search text with each word that is not on the list replaced by the closest word of the list (fewest letters
        /// added, removed or changed; only when at most half its letters change); empty when every word is on the list or
        /// none has a close word.
        /// </summary>
        public static string GetSpelling(string word)
        {
            if (string.IsNullOrEmpty(word))
            {
                return string.Empty;
            }
            Load();
            bool changed = false;
            string suggestion = Regex.Replace(word, "[A-Za-z]+", delegate(Match m)
            {
                string closest = Closest(m.Value.ToLowerInvariant());
                if (closest == null)
                {
                    return m.Value;
                }
                changed = true;
                return char.IsUpper(m.Value[0]) ? char.ToUpperInvariant(closest[0]) + closest.Substring(1) : closest;
            });
            return changed ? suggestion : string.Empty;
        }

        /// <summary>The closest listed word to a word not on the list; null when it is listed or nothing is close.</summary>
        private static string Closest(string word)
        {
            if (known.Contains(word))
            {
                return null;
            }
            string best = null;
            int bestDistance = (word.Length + 1) / 2;
            foreach (string candidate in words)
            {
                if (Math.Abs(candidate.Length - word.Length) > bestDistance)
                {
                    continue;
                }
                int distance = EditDistance(word, candidate);
                if (distance < bestDistance || (distance == bestDistance && IsLikelier(word, candidate, best)))
                {
                    best = candidate;
                    bestDistance = distance;
                }
            }
            return best;
        }

        /// <summary>Between two words as close: the one with the same first letter, then the one nearer in length.</summary>
        private static bool IsLikelier(string word, string candidate, string best)
        {
            if (best == null)
            {
                return true;
            }
            bool candidateFirst = candidate[0] == word[0];
            bool bestFirst = best[0] == word[0];
            if (candidateFirst != bestFirst)
            {
                return candidateFirst;
            }
            return Math.Abs(candidate.Length - word.Length) < Math.Abs(best.Length - word.Length);
        }

        /// <summary>Levenshtein distance: the fewest single-letter insertions, deletions and substitutions.</summary>
        private static int EditDistance(string a, string b)
        {
            int[] previous = new int[b.Length + 1];
            int[] current = new int[b.Length + 1];
            for (int j = 0; j <= b.Length; j++)
            {
                previous[j] = j;
            }
            for (int i = 1; i <= a.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= b.Length; j++)
                {
                    int substitution = previous[j - 1] + (a[i - 1] == b[j - 1] ? 0 : 1);
                    current[j] = Math.Min(substitution, Math.Min(previous[j] + 1, current[j - 1] + 1));
                }
                int[] swap = previous;
                previous = current;
                current = swap;
            }
            return previous[b.Length];
        }

        private static void Load()
        {
            lock (padlock)
            {
                if (words != null)
                {
                    return;
                }
                List<string> list = new List<string>();
                using (Stream stream = typeof(Speller).Assembly.GetManifestResourceStream("Bible.WebService.Spell.words.txt"))
                using (StreamReader reader = new StreamReader(stream))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        line = line.Trim();
                        if (line.Length > 0 && !line.StartsWith("#"))
                        {
                            list.Add(line.ToLowerInvariant());
                        }
                    }
                }
                known = new HashSet<string>(list);
                words = list;
            }
        }
    }
}
