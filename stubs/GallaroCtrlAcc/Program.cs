// 替身（stand-in）：代替 GallaroCtrlAcc.exe（把 Access 数据库导出为 XML，供 ValriNo.ReadAcc 评分）。
// 用法：GallaroCtrlAcc.exe "<数据库>" "<数据库>.xml"
// 交给 Debian 的 mdbtools 读取（mdb-tables、mdb-schema、mdb-export、mdb-queries），mdbtools 读不到的内容不输出。
// 写出的 XML（ReadAcc 的 XPath 所读的格式）：
//   zxrdsoft/table[@name]/fields/field[@name,@datatype0(OLE DB 类型号),@datatype(Access 类型名),@position(从1起),
//            @isnull(True/False),@length,@numpre,@default,@description]
//   zxrdsoft/table/keys/key[@column,@name,@primary,@unique,@nulls,@clustered,@sort(1升2降)]
//            主键索引名 mdbtools 读不出，写 Access 的默认名 PrimaryKey
//   zxrdsoft/table/datas/data[@rowno(从0起),@<字段名>=值]
//   zxrdsoft/foreign_key[@pktbl,@pkeyname,@pkcol,@fktbl,@fkeyname,@fkcol,@ordinal,@uprule,@delrule]（来自 MSysRelationships）
//   zxrdsoft/querys/query[@name,@type(MSysObjects.Flags，即 DAO 的 QueryDef.Type),@def(SQL)]
// 全部读完后才把 XML 放到目标位置（先写临时文件再改名），读失败时不写文件，退出码 1。
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace GallaroCtrlAcc
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2) { Console.Error.WriteLine("usage: GallaroCtrlAcc <db> <xml>"); return 2; }
            string db = LocalPath(args[0]), xmlFile = LocalPath(args[1]);
            try
            {
                XmlDocument doc = Export(db);
                string tmp = xmlFile + ".tmp";
                doc.Save(tmp);
                if (File.Exists(xmlFile)) File.Delete(xmlFile);
                File.Move(tmp, xmlFile);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        // 调用方给的是 Windows 路径写法，在 Linux 上把 \ 换成 /
        static string LocalPath(string p)
        {
            return Path.DirectorySeparatorChar == '/' ? p.Replace('\\', '/') : p;
        }

        static XmlDocument Export(string db)
        {
            if (!File.Exists(db)) throw new FileNotFoundException(db);
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("zxrdsoft");
            doc.AppendChild(root);

            Dictionary<string, string> pkName = new Dictionary<string, string>();
            foreach (string table in Lines(Run("mdb-tables", "-1", db)))
            {
                XmlElement t = Add(root, "table", "name", table);
                XmlElement fields = Add(t, "fields"), keys = Add(t, "keys"), datas = Add(t, "datas");
                Dictionary<string, string> types = new Dictionary<string, string>();

                // 字段：名称、类型、长度、必填、默认值（access 方言）
                Regex colRe = new Regex(@"^\t\[(.+)\]\t+(Unknown 0x..|Boolean|Byte|Long Integer|Integer|Currency|Single|Double|DateTime|Binary|Text|OLE|Memo/Hyperlink|Replication ID|Numeric)(?: \((\d+)\))?( NOT NULL)?(?: DEFAULT (.*?))?(?:, )?\s*$");
                int pos = 0;
                foreach (string line in Lines(Run("mdb-schema", "-T", table, "--no-drop-table", "--not-null", "--default-values", db, "access")))
                {
                    Match m = colRe.Match(line);
                    if (!m.Success) continue;
                    string type = m.Groups[2].Value;
                    types[m.Groups[1].Value] = type;
                    Add(fields, "field", "name", m.Groups[1].Value, "datatype0", OleDbType(type), "datatype", type,
                        "position", (++pos).ToString(), "isnull", m.Groups[4].Success ? "False" : "True",
                        "length", m.Groups[3].Value, "numpre", Precision(type), "default", m.Groups[5].Value, "description", "");
                }

                // 索引与字段说明（postgres 方言才输出）
                foreach (string line in Lines(Run("mdb-schema", "-T", table, "--no-drop-table", "--indexes", "--comments", "--no-relations", db, "postgres")))
                {
                    Match c = Regex.Match(line, "^COMMENT ON COLUMN \"(?:[^\"]|\"\")*\"\\.\"((?:[^\"]|\"\")*)\" IS '((?:[^']|'')*)';");
                    if (c.Success)
                    {
                        XmlElement f = (XmlElement)fields.SelectSingleNode("field[@name=" + XPathLiteral(Unquote(c.Groups[1].Value, '"')) + "]");
                        if (f != null) f.SetAttribute("description", Regex.Replace(Unquote(c.Groups[2].Value, '\''), @"\\([0-7]{3})", o => ((char)Convert.ToInt32(o.Groups[1].Value, 8)).ToString()));
                        continue;
                    }
                    Match k = Regex.Match(line, "^(?:ALTER TABLE .* ADD CONSTRAINT \"((?:[^\"]|\"\")*)\" (PRIMARY KEY)|CREATE( UNIQUE)? INDEX \"((?:[^\"]|\"\")*)\" ON .*?) \\((.*)\\);$");
                    if (!k.Success) continue;
                    bool primary = k.Groups[2].Success;
                    string name = primary ? "PrimaryKey" : Unquote(k.Groups[4].Value, '"');
                    if (!primary && name.StartsWith(table + "_") && name.EndsWith("_idx"))
                        name = name.Substring(table.Length + 1, name.Length - table.Length - 5);
                    if (primary) pkName[table] = name;
                    foreach (Match col in Regex.Matches(k.Groups[5].Value, "\"((?:[^\"]|\"\")*)\"( DESC)?"))
                        Add(keys, "key", "column", Unquote(col.Groups[1].Value, '"'), "name", name, "primary", primary ? "True" : "False",
                            "unique", primary || k.Groups[3].Success ? "True" : "False", "nulls", primary ? "1" : "0",
                            "clustered", "False", "sort", col.Groups[2].Success ? "2" : "1");
                }

                // 数据：每行一个 data 元素，rowno 从 0 起
                List<List<string>> rows = Csv(Run("mdb-export", "-B", "-b", "strip", "-D", "%Y-%m-%d", "-T", "%Y-%m-%d %H:%M:%S", db, table));
                for (int r = 1; r < rows.Count; r++)
                {
                    XmlElement d = Add(datas, "data", "rowno", (r - 1).ToString());
                    for (int i = 0; i < rows[0].Count && i < rows[r].Count; i++)
                    {
                        string type, v = rows[r][i];
                        types.TryGetValue(rows[0][i], out type);
                        DateTime dt;
                        if (type == "Boolean") v = v == "TRUE" ? "True" : v == "FALSE" ? "False" : v;
                        else if (type == "DateTime" && DateTime.TryParse(v, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                            v = dt.ToString(CultureInfo.GetCultureInfo("zh-CN"));
                        d.SetAttribute(XmlConvert.EncodeLocalName(rows[0][i]), v);
                    }
                }
            }

            // 关系（只列出实施参照完整性的，grbit 含 2 的不算外键）
            List<List<string>> rel = Table(db, "MSysRelationships");
            if (rel.Count > 1)
            {
                List<string> h = rel[0];
                for (int r = 1; r < rel.Count; r++)
                {
                    Func<string, string> v = n => h.IndexOf(n) >= 0 && h.IndexOf(n) < rel[r].Count ? rel[r][h.IndexOf(n)] : "";
                    long grbit;
                    long.TryParse(v("grbit"), out grbit);
                    if ((grbit & 2) != 0) continue;
                    string pk;
                    pkName.TryGetValue(v("szReferencedObject"), out pk);
                    long icol;
                    long.TryParse(v("icolumn"), out icol);
                    Add(root, "foreign_key", "pktbl", v("szReferencedObject"), "pkeyname", pk ?? "", "pkcol", v("szReferencedColumn"),
                        "fktbl", v("szObject"), "fkeyname", v("szRelationship"), "fkcol", v("szColumn"), "ordinal", (icol + 1).ToString(),
                        "uprule", (grbit & 0x100) != 0 ? "CASCADE" : "NO ACTION", "delrule", (grbit & 0x1000) != 0 ? "CASCADE" : "NO ACTION");
                }
            }

            // 查询：名称、类型、SQL
            XmlElement querys = Add(root, "querys");
            Dictionary<string, string> qType = new Dictionary<string, string>();
            List<List<string>> objs = Table(db, "MSysObjects");
            if (objs.Count > 1)
            {
                int iName = objs[0].IndexOf("Name"), iType = objs[0].IndexOf("Type"), iFlags = objs[0].IndexOf("Flags");
                for (int r = 1; r < objs.Count; r++)
                    if (iName >= 0 && iType >= 0 && iFlags >= 0 && objs[r].Count > Math.Max(iName, Math.Max(iType, iFlags)) && objs[r][iType] == "5")
                        qType[objs[r][iName]] = objs[r][iFlags];
            }
            string qList = "";
            try { qList = Run("mdb-queries", "-L", "-1", db); } catch { }
            foreach (string q in Lines(qList))
            {
                if (q.StartsWith("~")) continue;   // 窗体、报表里的临时查询
                string def = "", type;
                try { def = Run("mdb-queries", db, q).Trim(); } catch { }
                qType.TryGetValue(q, out type);
                Add(querys, "query", "name", q, "type", type ?? "", "def", def);
            }
            return doc;
        }

        static List<List<string>> Table(string db, string name)
        {
            try { return Csv(Run("mdb-export", "-B", db, name)); }
            catch { return new List<List<string>>(); }
        }

        static XmlElement Add(XmlNode parent, string name, params string[] attrs)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            for (int i = 0; i + 1 < attrs.Length; i += 2) e.SetAttribute(attrs[i], attrs[i + 1]);
            parent.AppendChild(e);
            return e;
        }

        // OLE DB 的 DATA_TYPE 类型号
        static string OleDbType(string accessType)
        {
            switch (accessType)
            {
                case "Boolean": return "11";
                case "Byte": return "17";
                case "Integer": return "2";
                case "Long Integer": return "3";
                case "Currency": return "6";
                case "Single": return "4";
                case "Double": return "5";
                case "DateTime": return "7";
                case "Binary": return "128";
                case "Text": return "130";
                case "OLE": return "128";
                case "Memo/Hyperlink": return "130";
                case "Replication ID": return "72";
                case "Numeric": return "131";
                default: return "0";
            }
        }

        static string Precision(string accessType)
        {
            switch (accessType)
            {
                case "Byte": return "3";
                case "Integer": return "5";
                case "Long Integer": return "10";
                case "Currency": return "19";
                case "Single": return "7";
                case "Double": return "15";
                case "Numeric": return "18";
                default: return "";
            }
        }

        static string Unquote(string s, char q)
        {
            return s.Replace(new string(q, 2), q.ToString());
        }

        static string XPathLiteral(string s)
        {
            if (s.IndexOf('\'') < 0) return "'" + s + "'";
            if (s.IndexOf('"') < 0) return "\"" + s + "\"";
            return "concat('" + s.Replace("'", "',\"'\",'") + "')";
        }

        static IEnumerable<string> Lines(string text)
        {
            foreach (string l in text.Split('\n'))
                if (l.TrimEnd('\r') != "") yield return l.TrimEnd('\r');
        }

        // CSV：逗号分隔，双引号包围，"" 表示一个引号，引号内可以换行
        static List<List<string>> Csv(string text)
        {
            List<List<string>> rows = new List<List<string>>();
            List<string> row = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false, any = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { cell.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else cell.Append(c);
                }
                else if (c == '"') { quoted = true; any = true; }
                else if (c == ',') { row.Add(cell.ToString()); cell.Clear(); any = true; }
                else if (c == '\n')
                {
                    if (any || cell.Length > 0) { row.Add(cell.ToString()); rows.Add(row); }
                    row = new List<string>(); cell.Clear(); any = false;
                }
                else if (c != '\r') { cell.Append(c); any = true; }
            }
            if (any || cell.Length > 0) { row.Add(cell.ToString()); rows.Add(row); }
            return rows;
        }

        // 运行 mdbtools 的一个命令，返回标准输出（UTF-8）；失败时抛出异常
        static string Run(string exe, params string[] args)
        {
            StringBuilder a = new StringBuilder();
            foreach (string s in args)
                a.Append(a.Length > 0 ? " " : "").Append("\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");
            ProcessStartInfo si = new ProcessStartInfo(exe, a.ToString())
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8, StandardErrorEncoding = Encoding.UTF8, CreateNoWindow = true
            };
            using (Process p = Process.Start(si))
            {
                System.Threading.Tasks.Task<string> err = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(60000)) { p.Kill(); throw new TimeoutException(exe); }
                if (p.ExitCode != 0) throw new InvalidOperationException(exe + ": " + err.Result.Trim());
                return output;
            }
        }
    }
}
