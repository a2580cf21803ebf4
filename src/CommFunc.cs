/*
 * Shared helpers of the adapters: the captcha prompt, substring cutting, the play-name tests and
 * the count of bets that an entry's numbers hold.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    public static class CommFunc
    {
        /// <summary>
        /// Shows the captcha value pCode in a modal dialog titled pTitle and returns what the user
        /// typed, or "" when the dialog is closed. pUrl, pCookie and pIsImage show no behaviour in
        /// any caller and do nothing.
        /// </summary>
        public static string GetCode(string pTitle, string pUrl, string pCookie, bool pIsImage, string pCode)
        {
            using (Form dialog = new Form())
            {
                Label code = new Label { Text = pCode, Location = new Point(12, 12), AutoSize = true };
                TextBox input = new TextBox { Location = new Point(12, 40), Width = 160 };
                Button ok = new Button { Text = "OK", Location = new Point(180, 38), DialogResult = DialogResult.OK };
                dialog.Text = pTitle;
                dialog.ClientSize = new Size(270, 75);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.AcceptButton = ok;
                dialog.Controls.AddRange(new Control[] { code, input, ok });
                return dialog.ShowDialog() == DialogResult.OK ? input.Text : "";
            }
        }

        /// <summary>
        /// The text after the first pStart at or after pIndex, up to the next pEnd; "" where either
        /// is not found.
        /// </summary>
        public static string SubStringByTowString(string pText, string pStart, string pEnd, int pIndex)
        {
            int start = pText.IndexOf(pStart, pIndex, StringComparison.Ordinal);
            if (start < 0)
            {
                return "";
            }
            start += pStart.Length;
            int end = pText.IndexOf(pEnd, start, StringComparison.Ordinal);
            return end < 0 ? "" : pText.Substring(start, end - start);
        }

        public static string ConvArr2Str(List<string> pList, string pSeparator)
        {
            return string.Join(pSeparator, pList.ToArray());
        }

        /// <summary>
        /// The PK10 plays sent one item per rank or entry: 猜前N复式 and 猜前N单式.
        /// </summary>
        public static bool IsPlay_DWDS(string playName)
        {
            return playName.StartsWith("猜前") && (playName.EndsWith("复式") || playName.EndsWith("单式"));
        }

        public static bool IsPlay_GYH(string playName)
        {
            return playName.Contains("和值") || playName.Contains("冠亚和");
        }

        public static bool IsPlay_BDW(string playName)
        {
            return playName.Contains("不定位");
        }

        /// <summary>
        /// The 1-based rank that a PK10 play names (第一名 to 第十名, 冠军, 亚军, 季军), 0 where it names
        /// none.
        /// </summary>
        public static int GetPK10QiuIndex(string playName)
        {
            string digits = "一二三四五六七八九十";
            string[] medals = { "冠军", "亚军", "季军" };
            for (int i = 0; i < digits.Length; i++)
            {
                if (playName.Contains("第" + digits[i] + "名"))
                {
                    return i + 1;
                }
            }
            for (int i = 0; i < medals.Length; i++)
            {
                if (playName.Contains(medals[i]))
                {
                    return i + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// How many bets an entry holds, from its numbers in the form that GetNumberList1 formats;
        /// pRXWZ holds the positions chosen for 任 plays.
        /// </summary>
        public static int GetBetsCodeCount(List<string> pNumberList, string playName, List<int> pRXWZ)
        {
            int n = pNumberList.Count;
            if (playName.StartsWith("猜"))
            {
                if (playName.EndsWith("复式"))
                {
                    // One number per rank, all different.
                    return CountPicks(pNumberList.Select(t => t.Split(' ').Select(int.Parse).ToList()).ToList(), new List<int>(), -1);
                }
                if (playName.Contains("和值"))
                {
                    List<List<int>> ranks = Enumerable.Repeat(Enumerable.Range(1, 10).ToList(), playName.Contains("二") ? 2 : 3).ToList();
                    return pNumberList.Sum(t => CountPicks(ranks, new List<int>(), int.Parse(t)));
                }
                return n;
            }
            int m = playName.Contains("任二") ? 2 : 3;
            if (playName.Contains("任") && playName.Contains("直选复式"))
            {
                // Every m of the five positions, each the product of its digit counts.
                int sum = 0;
                for (int mask = 0; mask < 32; mask++)
                {
                    List<int> places = Enumerable.Range(0, 5).Where(i => (mask >> i & 1) == 1).ToList();
                    if (places.Count == m)
                    {
                        sum += places.Aggregate(1, (p, i) => p * pNumberList[i].Length);
                    }
                }
                return sum;
            }
            int bets = n;
            if (playName.Contains("直选复式"))
            {
                bets = pNumberList.Aggregate(1, (p, t) => p * t.Length);
            }
            else if (playName.Contains("组三复式"))
            {
                bets = n * (n - 1);
            }
            else if (playName.Contains("组六复式"))
            {
                bets = Combin(n, 3);
            }
            else if (playName.Contains("组选复式"))
            {
                bets = Combin(n, 2);
            }
            else if (playName.Contains("和值"))
            {
                bets = pNumberList.Sum(t => CountSumGroups(int.Parse(t), m));
            }
            // 组选120 and 组选24 are tested before 组选12 and 组选4, whose names they hold.
            else if (playName.Contains("组选120"))
            {
                bets = Combin(n, 5);
            }
            else if (playName.Contains("组选24"))
            {
                bets = Combin(n, 4);
            }
            else if (playName.Contains("组选12"))
            {
                bets = pNumberList[0].Sum(d => Combin(pNumberList[1].Count(s => s != d), 2));
            }
            else if (playName.Contains("组选6"))
            {
                bets = Combin(pNumberList[0].Length, 2);
            }
            else if (playName.Contains("组选4"))
            {
                bets = pNumberList[0].Sum(d => pNumberList[1].Count(s => s != d));
            }
            else if (playName.Contains("组选包胆"))
            {
                bets = n * (playName.Contains("二") ? 9 : 54);
            }
            else if (playName.Contains("二码"))
            {
                bets = Combin(n, 2);
            }
            // A 任 play's bets stand on each m of its chosen positions.
            return playName.Contains("任") ? bets * Combin(pRXWZ == null ? 0 : pRXWZ.Count, m) : bets;
        }

        private static int Combin(int n, int r)
        {
            if (r < 0 || r > n)
            {
                return 0;
            }
            int result = 1;
            for (int i = 1; i <= r; i++)
            {
                result = result * (n - r + i) / i;
            }
            return result;
        }

        /// <summary>
        /// The ordered picks of one number from each rank, all different, that add up to pSum, or
        /// all of them where pSum is negative.
        /// </summary>
        private static int CountPicks(List<List<int>> pRanks, List<int> pPicked, int pSum)
        {
            if (pPicked.Count == pRanks.Count)
            {
                return pSum < 0 || pPicked.Sum() == pSum ? 1 : 0;
            }
            int count = 0;
            foreach (int number in pRanks[pPicked.Count].Where(t => !pPicked.Contains(t)))
            {
                pPicked.Add(number);
                count += CountPicks(pRanks, pPicked, pSum);
                pPicked.RemoveAt(pPicked.Count - 1);
            }
            return count;
        }

        /// <summary>
        /// The digit groups, order ignored, that add up to pSum: two different digits, or three
        /// digits not all alike.
        /// </summary>
        private static int CountSumGroups(int pSum, int pDigits)
        {
            int count = 0;
            for (int a = 0; a < 10; a++)
            {
                for (int b = a; b < 10; b++)
                {
                    int c = pSum - a - b;
                    if (pDigits == 2 ? a < b && a + b == pSum : c >= b && c < 10 && !(a == b && b == c))
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
