// Stand-in for the client platform (ZJGL_ZJ.Pub.Control): shared helpers of the fund-management forms.
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Zalsatix.ZJGL_ZJ.Pub.Control
{
    /// <summary>Opening forms from the menu, and amounts as the forms show them.</summary>
    public class ZJPubFunction
    {
        private const string Digits = "零壹贰叁肆伍陆柒捌玖";
        private static readonly string[] Places = { "", "拾", "佰", "仟" };

        /// <summary>Opens a form of the module as the menu does: titled, and not modal.</summary>
        public void OpenForm(TopListBottomCard form, string code, string title)
        {
            form.Text = title;
            form.Show();
        }

        /// <summary>The amount given in fen (e.g. "123450", or "28.999999999999996" from a
        /// double) in Chinese capitals: 壹仟贰佰叁拾肆元伍角整; 0 gives 零元整.</summary>
        public static string NumToUpper(string cents)
        {
            string text = (cents ?? "").Replace(",", "").Trim();
            if (text.Length == 0) return "零元整";
            decimal value = decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            decimal fen = Math.Round(value, 0, MidpointRounding.AwayFromZero);
            if (fen == 0) return "零元整";
            var result = new StringBuilder();
            if (fen < 0)
            {
                result.Append("负");
                fen = -fen;
            }
            decimal yuan = decimal.Floor(fen / 100);
            int jiao = (int)(decimal.Floor(fen / 10) % 10);
            int cent = (int)(fen % 10);
            if (yuan > 0) result.Append(Integer(yuan)).Append("元");
            if (jiao == 0 && cent == 0)
                result.Append("整");
            else if (cent == 0)
                result.Append(Digits[jiao]).Append("角整");
            else
            {
                if (jiao > 0) result.Append(Digits[jiao]).Append("角");
                else if (yuan > 0) result.Append("零");
                result.Append(Digits[cent]).Append("分");
            }
            return result.ToString();
        }

        // a whole number above 0 in capitals, by 亿 and 万, with one 零 for each run of zeros between digits
        private static string Integer(decimal n)
        {
            if (n >= 100000000m)
            {
                decimal high = decimal.Floor(n / 100000000m), low = n % 100000000m;
                string s = Integer(high) + "亿";
                if (low == 0) return s;
                return s + (high % 10 == 0 || low < 10000000m ? "零" : "") + Integer(low);
            }
            if (n >= 10000m)
            {
                decimal high = decimal.Floor(n / 10000m), low = n % 10000m;
                string s = Section((int)high) + "万";
                if (low == 0) return s;
                return s + (high % 10 == 0 || low < 1000m ? "零" : "") + Section((int)low);
            }
            return Section((int)n);
        }

        // 1..9999
        private static string Section(int n)
        {
            var s = new StringBuilder();
            bool zero = false;
            for (int place = 3; place >= 0; place--)
            {
                int d = n / (int)Math.Pow(10, place) % 10;
                if (d == 0)
                {
                    if (s.Length > 0) zero = true;
                    continue;
                }
                if (zero) s.Append("零");
                zero = false;
                s.Append(Digits[d]).Append(Places[place]);
            }
            return s.ToString();
        }

        /// <summary>The number with thousands separators and the given count of decimals, e.g.
        /// ("1234.5", "2") gives "1,234.50"; separators in the input are ignored. Empty stays empty,
        /// and text that is not a number is given back as it is.</summary>
        public static string FormatNumber(string number, string decimals)
        {
            string text = (number ?? "").Replace(",", "").Trim();
            if (text.Length == 0) return "";
            decimal value;
            if (!decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return number;
            int places;
            if (!int.TryParse((decimals ?? "").Trim(), out places) || places < 0) places = 2;
            if (places > 20) places = 20;
            value = Math.Round(value, places, MidpointRounding.AwayFromZero);
            string format = "#,##0" + (places > 0 ? "." + new string('0', places) : "");
            return value.ToString(format, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Shapes the result tables of the services for display and back for saving. Each
    /// changes Tables[0] of the DataSet it is given, never the DataSet object itself.</summary>
    public class FormateDataSource
    {
        /// <summary>Adds (or refills) the text column newCol with the amount of srcCol, grouped and
        /// with two decimals ("1,234.50"); an empty amount gives "".</summary>
        public static void FormateJE(ref DataSet ds, string srcCol, string newCol)
        {
            DataTable table = FirstTable(ds);
            if (table == null || !table.Columns.Contains(srcCol)) return;
            DataColumn target = TextColumn(table, newCol);
            DataColumn source = table.Columns[srcCol];
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                object value = row[source];
                string text = value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
                row[target] = FormatAmount(text);
            }
        }

        /// <summary>Turns the yyyyMMdd dates of column col into yyyy.MM.dd, in place; other values
        /// (empty, already dotted) stay as they are.</summary>
        public static void FormateDate(ref DataSet ds, string col)
        {
            DataTable table = FirstTable(ds);
            if (table == null || !table.Columns.Contains(col)) return;
            DataColumn column = TextColumn(table, col);
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                object value = row[column];
                if (value == null || value is DBNull) continue;
                string text = value.ToString().Trim();
                if (text.Length == 8 && IsDigits(text))
                    row[column] = text.Substring(0, 4) + "." + text.Substring(4, 2) + "." + text.Substring(6, 2);
            }
        }

        /// <summary>Copies the formatted amount of fromCol back into toCol as a plain number
        /// ("1,234.50" gives 1234.5); an empty amount gives NULL.</summary>
        public static void CopyJE(DataSet ds, string fromCol, string toCol)
        {
            DataTable table = FirstTable(ds);
            if (table == null || !table.Columns.Contains(fromCol)) return;
            if (!table.Columns.Contains(toCol)) table.Columns.Add(toCol, typeof(double));
            DataColumn source = table.Columns[fromCol], target = table.Columns[toCol];
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                object value = row[source];
                string text = value == null || value is DBNull ? "" : value.ToString().Replace(",", "").Trim();
                if (text.Length == 0)
                {
                    row[target] = DBNull.Value;
                    continue;
                }
                decimal amount = decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                if (target.DataType == typeof(string))
                    row[target] = amount.ToString(CultureInfo.InvariantCulture);
                else
                    row[target] = Convert.ChangeType(amount, target.DataType, CultureInfo.InvariantCulture);
            }
        }

        private static DataTable FirstTable(DataSet ds)
        {
            return ds == null || ds.Tables.Count == 0 ? null : ds.Tables[0];
        }

        // the column as a text column (added when missing, retyped in place when it holds another type)
        private static DataColumn TextColumn(DataTable table, string name)
        {
            if (!table.Columns.Contains(name)) return table.Columns.Add(name, typeof(string));
            DataColumn old = table.Columns[name];
            if (old.DataType == typeof(string)) return old;
            int ordinal = old.Ordinal;
            string realName = old.ColumnName;
            var text = new DataColumn(realName + "\u0001", typeof(string));
            table.Columns.Add(text);
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                object value = row[old];
                row[text] = value == null || value is DBNull ? (object)DBNull.Value : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            table.Columns.Remove(old);
            text.ColumnName = realName;
            text.SetOrdinal(ordinal);
            return text;
        }

        private static string FormatAmount(string text)
        {
            text = text.Replace(",", "").Trim();
            if (text.Length == 0) return "";
            decimal value;
            if (!decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return text;
            return Math.Round(value, 2, MidpointRounding.AwayFromZero).ToString("#,##0.00", CultureInfo.InvariantCulture);
        }

        internal static bool IsDigits(string text)
        {
            foreach (char c in text)
                if (c < '0' || c > '9') return false;
            return true;
        }
    }

    /// <summary>Date helpers. Dates come as yyyy.MM.dd (as the boxes show them) or yyyyMMdd (as
    /// they are stored); both are read.</summary>
    public class ZJPubFunction_DateTime
    {
        private static readonly string[] Formats = { "yyyyMMdd", "yyyy.MM.dd", "yyyy.M.d", "yyyy-MM-dd", "yyyy-M-d", "yyyy/MM/dd", "yyyy/M/d" };

        /// <summary>The date the given count of days after (or before) date, written the way date
        /// was written (yyyy.MM.dd, yyyy-MM-dd or yyyyMMdd).</summary>
        public static string AddDay(string date, double days)
        {
            DateTime value;
            if (!TryRead(date, out value))
                throw new FormatException("Not a date: " + date);
            DateTime result = value.AddDays(days).Date;
            string text = date.Trim();
            if (text.IndexOf('.') >= 0) return result.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture);
            if (text.IndexOf('-') >= 0) return result.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (text.IndexOf('/') >= 0) return result.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            return result.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>Below 0 when a is before b, 0 when they are the same day, above 0 when a is
        /// after b. Text that is not a date (e.g. an empty box) is compared as text, without its
        /// separators, so an empty date comes before any date.</summary>
        public static int CompareDate(string a, string b)
        {
            DateTime x, y;
            if (TryRead(a, out x) && TryRead(b, out y)) return x.CompareTo(y);
            return Math.Sign(string.CompareOrdinal(Plain(a), Plain(b)));
        }

        private static bool TryRead(string text, out DateTime value)
        {
            return DateTime.TryParseExact((text ?? "").Trim(), Formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
        }

        private static string Plain(string text)
        {
            return (text ?? "").Trim().Replace(".", "").Replace("-", "").Replace("/", "");
        }
    }

    /// <summary>Shows an error to the user.</summary>
    public class ExceptionWnd
    {
        public static void ShowException(Exception exception)
        {
            MessageBox.Show(exception == null ? "" : exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>The client's message box.</summary>
    public class MyMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }
    }
}
