// Stands in for the game's server: the deck, a small hand ranker and the client's config tables it reads.
using System;
using System.Collections.Generic;
using System.IO;

namespace GameServer
{
    /// <summary>Cards are rank*10 + suit (rank 2..14, suit 0..3), as the client's CardUtility reads them.</summary>
    public static class Poker
    {
        static readonly Random s_rand = new Random();

        public static List<int> ShuffledDeck()
        {
            var deck = new List<int>();
            for (int r = 2; r <= 14; r++) for (int s = 0; s < 4; s++) deck.Add(r * 10 + s);
            for (int i = deck.Count - 1; i > 0; i--)
            {
                int j = s_rand.Next(i + 1);
                int t = deck[i]; deck[i] = deck[j]; deck[j] = t;
            }
            return deck;
        }

        /// <summary>
        /// Value of the best hand: hold'em takes any five of hole + board; Omaha (four hole
        /// cards) exactly two hole cards and three board cards. Higher is better.
        /// </summary>
        public static long Best(List<int> hole, List<int> board)
        {
            long best = 0;
            if (hole.Count == 4)
            {
                for (int i = 0; i < 4; i++) for (int j = i + 1; j < 4; j++)
                    for (int a = 0; a < board.Count; a++) for (int b = a + 1; b < board.Count; b++) for (int c = b + 1; c < board.Count; c++)
                        best = Math.Max(best, Five(new[] { hole[i], hole[j], board[a], board[b], board[c] }));
                return best;
            }
            var all = new List<int>(hole);
            all.AddRange(board);
            int n = all.Count;
            for (int a = 0; a < n; a++) for (int b = a + 1; b < n; b++) for (int c = b + 1; c < n; c++) for (int d = c + 1; d < n; d++) for (int e = d + 1; e < n; e++)
                best = Math.Max(best, Five(new[] { all[a], all[b], all[c], all[d], all[e] }));
            return best;
        }

        /// <summary>Kind (1 high card .. 9 straight flush) of a value from Best.</summary>
        public static int Kind(long value) { return (int)(value / 759375); }

        /// <summary>Kind * 15^5 + the ranks that break ties, most telling first.</summary>
        static long Five(int[] cards)
        {
            int[] count = new int[15];
            bool flush = true;
            foreach (int c in cards)
            {
                count[c / 10]++;
                if (c % 10 != cards[0] % 10) flush = false;
            }
            // ranks ordered by how many of them, then by rank
            var ranks = new List<int>();
            for (int r = 14; r >= 2; r--) if (count[r] > 0) ranks.Add(r);
            ranks.Sort((x, y) => count[y] != count[x] ? count[y] - count[x] : y - x);
            int top = 0;
            if (ranks.Count == 5)
            {
                if (ranks[0] - ranks[4] == 4) top = ranks[0];
                else if (ranks[0] == 14 && ranks[1] == 5) top = 5;
            }
            int kind;
            if (top > 0 && flush) kind = 9;
            else if (count[ranks[0]] == 4) kind = 8;
            else if (count[ranks[0]] == 3 && ranks.Count == 2) kind = 7;
            else if (flush) kind = 6;
            else if (top > 0) kind = 5;
            else if (count[ranks[0]] == 3) kind = 4;
            else if (count[ranks[0]] == 2 && ranks.Count == 3) kind = 3;
            else if (count[ranks[0]] == 2) kind = 2;
            else kind = 1;
            long v = kind;
            if (top > 0) ranks = new List<int> { top };
            for (int i = 0; i < 5; i++) v = v * 15 + (i < ranks.Count ? ranks[i] : 0);
            return v;
        }
    }

    /// <summary>Reads the client's own config tables (tab-separated, first line the description).</summary>
    public static class Config
    {
        public static string Dir;

        /// <summary>Finds AutoUpdateRes/StreamingAssets/Config_Csv.unity3d above the working or program folder.</summary>
        public static void Find()
        {
            Dir = Environment.GetEnvironmentVariable("GAMESERVER_CONFIG");
            if (!string.IsNullOrEmpty(Dir)) return;
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string p = Path.Combine(d.FullName, "AutoUpdateRes", "StreamingAssets", "Config_Csv.unity3d");
                    if (Directory.Exists(p)) { Dir = p; return; }
                }
            }
        }

        /// <summary>Rows of a table as columns; none when the file is missing.</summary>
        public static List<string[]> Rows(string file)
        {
            var rows = new List<string[]>();
            string p = Dir == null ? null : Path.Combine(Dir, file);
            if (p == null || !File.Exists(p)) return rows;
            string[] lines = File.ReadAllLines(p);
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length > 0) rows.Add(lines[i].Split('\t'));
            }
            return rows;
        }

        public static int Int(string[] row, int i) { int v; return row.Length > i && int.TryParse(row[i], out v) ? v : 0; }
    }
}
