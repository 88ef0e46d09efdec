// Stands in for the ArabicSupport plug-in the game used to reshape Arabic text for Unity's
// left-to-right text drawing.
using System;
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public class ArabicFixer
	{
		// From Unicode's Arabic Presentation Forms-B: per letter its code, its isolated form and how
		// many forms it has (isolated, final, initial and medial follow one another in that order).
		const string Letters = "\u0621\uFE801\u0622\uFE812\u0623\uFE832\u0624\uFE852\u0625\uFE872\u0626\uFE894\u0627\uFE8D2\u0628\uFE8F4\u0629\uFE932\u062A\uFE954\u062B\uFE994\u062C\uFE9D4\u062D\uFEA14\u062E\uFEA54\u062F\uFEA92\u0630\uFEAB2\u0631\uFEAD2\u0632\uFEAF2\u0633\uFEB14\u0634\uFEB54\u0635\uFEB94\u0636\uFEBD4\u0637\uFEC14\u0638\uFEC54\u0639\uFEC94\u063A\uFECD4\u0641\uFED14\u0642\uFED54\u0643\uFED94\u0644\uFEDD4\u0645\uFEE14\u0646\uFEE54\u0647\uFEE94\u0648\uFEED2\u0649\uFEEF2\u064A\uFEF14";
		// Alef forms and the isolated lam-alef ligature (its final form comes next).
		const string LamAlef = "\u0622\uFEF5\u0623\uFEF7\u0625\uFEF9\u0627\uFEFB";
		const string Mirror = "()[]{}<>";

		public static string Fix(string text)
		{
			return Fix(text, true, true);
		}

		public static string Fix(string text, bool tashkeel, bool hinduNumbers)
		{
			if (string.IsNullOrEmpty(text) || !HasLetter(text))
				return text;
			string[] lines = text.Split('\n');
			for (int i = 0; i < lines.Length; i++)
				lines[i] = FixLine(lines[i], tashkeel, hinduNumbers);
			return string.Join("\n", lines);
		}

		static int Find(char c)
		{
			for (int i = 0; i < Letters.Length; i += 3)
				if (Letters[i] == c)
					return i;
			return -1;
		}

		static bool HasLetter(string s)
		{
			foreach (char c in s)
				if (Find(c) >= 0)
					return true;
			return false;
		}

		static bool IsMark(char c)
		{
			return (c >= '\u064B' && c <= '\u065F') || c == '\u0670';
		}

		// 0: joins nothing, 1: joins the letter before only, 2: joins both sides.
		static int Joining(char c)
		{
			if (c == '\u0640')
				return 2;
			int k = Find(c);
			return k < 0 ? 0 : Letters[k + 2] == '4' ? 2 : Letters[k + 2] == '2' ? 1 : 0;
		}

		static char Kind(char c)
		{
			if ((c >= '0' && c <= '9') || (c >= '\u0660' && c <= '\u0669') || (c >= '\u06F0' && c <= '\u06F9'))
				return 'D';
			if ((c >= '\u0600' && c <= '\u07FF') || (c >= '\uFB50' && c <= '\uFEFF'))
				return 'R';
			return char.IsLetter(c) ? 'L' : 'N';
		}

		static string FixLine(string line, bool tashkeel, bool hinduNumbers)
		{
			string end = "";
			if (line.EndsWith("\r")) {
				end = "\r";
				line = line.Substring(0, line.Length - 1);
			}
			if (!HasLetter(line))
				return line + end;

			List<StringBuilder> units = new List<StringBuilder>();
			List<char> kinds = new List<char>();
			bool prevJoins = false;
			for (int i = 0; i < line.Length; i++) {
				char c = line[i];
				if (IsMark(c)) {
					if (!tashkeel)
						continue;
					if (units.Count == 0) {
						units.Add(new StringBuilder());
						kinds.Add('R');
					}
					units[units.Count - 1].Append(c);
					continue;
				}
				int n = i + 1;
				while (n < line.Length && IsMark(line[n]))
					n++;
				char next = n < line.Length ? line[n] : '\0';
				int j = Joining(c), k = Find(c), a = LamAlef.IndexOf(next);
				StringBuilder unit = new StringBuilder();
				if (c == '\u0644' && a >= 0 && a % 2 == 0) {
					unit.Append((char)(LamAlef[a + 1] + (prevJoins ? 1 : 0)));
					if (tashkeel)
						unit.Append(line, i + 1, n - i - 1);
					i = n;
					j = 0;
				} else if (k >= 0) {
					bool before = prevJoins && j > 0, after = j == 2 && Joining(next) > 0;
					int form = before ? (after ? 3 : 1) : (after ? 2 : 0);
					unit.Append((char)(Letters[k + 1] + form));
				} else {
					unit.Append(c);
				}
				prevJoins = j == 2;
				units.Add(unit);
				kinds.Add(Kind(c));
			}

			int count = units.Count;
			for (int i = 1; i < count - 1; i++)
				if (kinds[i] == 'N' && kinds[i - 1] == 'D' && kinds[i + 1] == 'D' && units[i].Length == 1 && ".,:".IndexOf(units[i][0]) >= 0)
					kinds[i] = 'D';
			char strong = 'R';
			for (int i = 0; i < count; i++) {
				if (kinds[i] == 'L' || kinds[i] == 'R')
					strong = kinds[i];
				else if (kinds[i] == 'D' && strong == 'L')
					kinds[i] = 'L';
			}
			for (int i = 0; i < count; i++) {
				if (kinds[i] != 'N')
					continue;
				int e = i;
				while (e < count && kinds[e] == 'N')
					e++;
				bool ltr = i > 0 && kinds[i - 1] == 'L' && e < count && kinds[e] == 'L';
				for (; i < e; i++)
					kinds[i] = ltr ? 'L' : 'R';
				i = e - 1;
			}

			StringBuilder sb = new StringBuilder(line.Length + 1);
			for (int i = count - 1; i >= 0; i--) {
				if (kinds[i] == 'R') {
					int m = units[i].Length == 1 ? Mirror.IndexOf(units[i][0]) : -1;
					sb.Append(m < 0 ? units[i].ToString() : Mirror[m ^ 1].ToString());
					continue;
				}
				int s = i;
				while (s > 0 && kinds[s - 1] != 'R')
					s--;
				for (int t = s; t <= i; t++)
					sb.Append(units[t]);
				i = s;
			}
			if (hinduNumbers)
				for (int i = 0; i < sb.Length; i++)
					if (sb[i] >= '0' && sb[i] <= '9')
						sb[i] = (char)(sb[i] - '0' + 0x0660);
			return sb.Append(end).ToString();
		}
	}
}
