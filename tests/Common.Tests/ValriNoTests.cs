using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using ValriNo;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// ValriNo 的评分作业：都经由 GetUDataList.GetUDataListByItems。
    /// 每个测试用一个临时程序目录作当前目录（zalnevik.exe + 第 4 行为其 MD5 的 softvers.ini，
    /// 以及从程序目录复制来的辅助程序替身），不改动程序目录 bin/ 里的真文件。
    /// </summary>
    public class ValriNoTests : IDisposable
    {
        readonly string oldCwd = Environment.CurrentDirectory;
        readonly string prog;   // 临时程序目录（当前目录）
        readonly string work;   // 考生文件夹

        public ValriNoTests()
        {
            string root = Path.Combine(Path.GetTempPath(), "valrino_" + Guid.NewGuid().ToString("N").Substring(0, 10));
            prog = Path.Combine(root, "prog");
            work = Path.Combine(root, "ks");
            Directory.CreateDirectory(prog);
            Directory.CreateDirectory(work);
            File.WriteAllText(Path.Combine(prog, "zalnevik.exe"), "client");
            WriteSoftvers(FileSystemOperation.GetMD5FromFile(Path.Combine(prog, "zalnevik.exe")));
            File.Copy(Path.Combine(Application.StartupPath, "wscript.exe"), Path.Combine(prog, "wscript.exe"));
            Environment.CurrentDirectory = prog;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldCwd;
            try { Directory.Delete(Path.GetDirectoryName(prog), true); } catch { }
        }

        void WriteSoftvers(string line4)
        {
            File.WriteAllLines(Path.Combine(prog, "softvers.ini"), new[] { "3.0", "1", "1", line4 });
        }

        static List<string> Grade(string qClass, string path, string items, string exe = "")
        {
            return new GetUDataList().GetUDataListByItems(qClass, path, items, 1, exe);
        }

        static void Zip(string file, params string[] nameAndText)
        {
            using (ZipArchive z = ZipFile.Open(file, ZipArchiveMode.Create))
                for (int i = 0; i < nameAndText.Length; i += 2)
                    using (StreamWriter w = new StreamWriter(z.CreateEntry(nameAndText[i]).Open(), new UTF8Encoding(false)))
                        w.Write(nameAndText[i + 1]);
        }

        const string Rels = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">{0}</Relationships>";
        static string Rel(string id, string type, string target)
        {
            return "<Relationship Id=\"" + id + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/" + type + "\" Target=\"" + target + "\"/>";
        }

        [Fact]
        public void Word_ParagraphText()
        {
            string f = Path.Combine(work, "a.docx");
            Zip(f, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"/>",
                "_rels/.rels", string.Format(Rels, Rel("rId1", "officeDocument", "word/document.xml")),
                "word/document.xml", "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>"
                + "<w:p><w:r><w:instrText>HYPERLINK \\l \"_Toc1\"</w:instrText></w:r><w:r><w:t>目录项</w:t></w:r></w:p>"   // 目录段落不计入段落号
                + "<w:p><w:r><w:t>计算机考试</w:t></w:r></w:p><w:p><w:r><w:t>第二段</w:t></w:r></w:p><w:sectPr/></w:body></w:document>");
            List<string> r = Grade("W1", f, "1,5,EQ,PATX001,TEXT,段落1,计算机考试◎2,5,EQ,PATX002,TEXT,段落2,第二段◎3,5,EQ,PAGE001,PSCT,末段,2◎4,5,EQ,PATX003,TEXT,段落3,OVERPARA");
            Assert.Equal(new[] { "计算机考试", "第二段", "2", "OVERPARA" }, r);   //目录段落不留空位：节的末段、超出的段落号
        }

        [Fact]
        public void Excel_CellText()
        {
            string ns = "xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"";
            string f = Path.Combine(work, "a.xlsx");
            Zip(f, "xl/workbook.xml", "<workbook " + ns + " xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">"
                + "<sheets><sheet name=\"成绩\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                "xl/_rels/workbook.xml.rels", string.Format(Rels, Rel("rId1", "worksheet", "worksheets/sheet1.xml")),
                "xl/worksheets/sheet1.xml", "<worksheet " + ns + "><sheetData><row r=\"1\"><c r=\"A1\" t=\"s\"><v>0</v></c><c r=\"B1\"><v>95</v></c></row></sheetData></worksheet>",
                "xl/sharedStrings.xml", "<sst " + ns + "><si><t>总分</t></si></sst>",
                "xl/styles.xml", "<styleSheet " + ns + "><cellXfs count=\"1\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\"/></cellXfs></styleSheet>");
            List<string> r = Grade("E1", f, "1,5,EQ,CELL1A1,CEDC,A1,总分◎2,5,EQ,CELL[成绩]B1,CEDC,B1,95");
            Assert.Equal(new[] { "总分", "95" }, r);
        }

        [Fact]
        public void PowerPoint_SlideText()
        {
            string p = "xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"";
            string f = Path.Combine(work, "a.pptx");
            Zip(f, "ppt/presentation.xml", "<p:presentation " + p + "><p:sldIdLst><p:sldId id=\"256\" r:id=\"rId2\"/></p:sldIdLst></p:presentation>",
                "ppt/_rels/presentation.xml.rels", string.Format(Rels, Rel("rId2", "slide", "slides/slide1.xml")),
                "ppt/slides/slide1.xml", "<p:sld " + p + "><p:cSld><p:spTree><p:sp><p:nvSpPr><p:cNvPr id=\"2\" name=\"标题 1\"/></p:nvSpPr>"
                + "<p:txBody><a:p><a:r><a:t>我的幻灯片</a:t></a:r></a:p></p:txBody></p:sp></p:spTree></p:cSld></p:sld>");
            List<string> r = Grade("P1", f, "1,5,EQ,PREN01,SCNT,张数,1◎2,5,IN,PREN01,TEXT,文字,我的幻灯片");
            Assert.Equal("1", r[0]);
            Assert.Contains("我的幻灯片", r[1]);
        }

        [Fact]
        public void FrontPage_PageTitleAndCount()
        {
            string f = Path.Combine(work, "index.htm");
            File.WriteAllText(f, "<html><head><title>我的主页</title></head><body><p>一</p><p>二</p></body></html>", Encoding.GetEncoding("GB2312"));
            List<string> r = Grade("F1", f, "1,5,EQ,INER|,html/head/title,标题,我的主页◎2,5,EQ,LIST|,html/body/p,段落数,2");
            Assert.Equal(new[] { "我的主页", "2" }, r);
            Assert.False(File.Exists(f + ".xml"));
        }

        [Fact]
        public void Program_SourceLines()
        {
            string f = Path.Combine(work, "a.py");
            File.WriteAllText(f, "a=1\n#********found********\nb=a+1\nprint(b)\n");
            List<string> r = Grade("G1", f, "1,5,EQ,LINE|,3,第3行,b=a+1◎2,5,EQ,FIND|,1,填空1,b=a+1◎3,5,EQ,XX|,1,,");
            Assert.Equal(new[] { "b=a+1", "b=a+1", "NONEMyValuerangeshort4" }, r);
        }

        [Fact]
        public void Windows_FileFolderAndShellProperty()
        {
            File.WriteAllText(Path.Combine(work, "a.txt"), "hello");
            Directory.CreateDirectory(Path.Combine(work, "新建文件夹"));
            using (Bitmap b = new Bitmap(16, 8))
            using (FileStream fs = File.Create(Path.Combine(work, "p.png")))
                b.Save(fs, ImageFormat.Png);
            List<string> r = Grade("O1", work, "1,5,EQ,@a.txt#hello,FILENEW,内容,1◎2,5,EQ,@新建文件夹,FOLDNEW,文件夹,1"
                + "◎3,5,EQ,@b.txt,FILENEW,没有,1◎4,5,EQ,@p.png,PROPWIDTH,宽度,16 像素");
            Assert.Equal("1", r[0]);
            Assert.Equal("1", r[1]);
            Assert.StartsWith("nofile", r[2]);
            Assert.Equal("16 像素", r[3]);
        }

        /// <summary>在程序目录写 python 设置文件（G*exepath.txt），用完删除</summary>
        static string SetPython(bool on)
        {
            string set = Path.Combine(Application.StartupPath, "Gvalrinotestexepath.txt");
            if (!on) { File.Delete(set); return set; }
            string py = "/usr/bin/python3";
            foreach (string d in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
                if (!File.Exists(py) && File.Exists(Path.Combine(d, "python3")) && Path.Combine(d, "python3") == Path.Combine(d, "python3").ToLower())
                    py = Path.Combine(d, "python3");
            File.WriteAllText(set, py);
            return set;
        }

        [Fact]
        public void Python_OutputWithTypedInput()
        {
            string f = Path.Combine(work, "add.py");
            File.WriteAllText(f, "a=int(input())\nb=int(input())\nprint(a+b)\n");
            SetPython(true);
            try
            {
                List<string> r = Grade("G2", f, "1,5,IN,POUT|,3↓4,运行结果,7");
                Assert.EndsWith("7", r[0]);
            }
            finally { SetPython(false); }
        }

        [Theory]
        [InlineData(false, "print(1)")]                       // 没有设置 python
        [InlineData(true, "import time\ntime.sleep(4)\nprint(1)")]  // 2 秒内没有输出
        public void Python_NoOutputGivesPlaceholder(bool python, string code)
        {
            string f = Path.Combine(work, "p.py");
            File.WriteAllText(f, code + "\n");
            SetPython(python);
            try
            {
                Assert.Equal("onFindexeFileFree", Grade("G2", f, "1,5,EQ,POUT|,,运行结果,1")[0]);
            }
            finally { SetPython(false); }
        }

        static void SevenZip(string dir, string archive, string password, string file)
        {
            using (Process p = Process.Start(new ProcessStartInfo("7z", "a -p" + password + " " + archive + " " + file)
            { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true }))
            {
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }
        }

        [Theory]
        [InlineData("[zx123]", true, "答案.txt")]
        [InlineData("[wrong]", true, "")]
        [InlineData("[zx123]", false, "没有安装winrar!")]
        public void Archive_PasswordProtected(string password, bool haveRar, string expected)
        {
            File.WriteAllText(Path.Combine(work, "答案.txt"), "ok");
            SevenZip(work, "ks.7z", "zx123", "答案.txt");
            string rar = haveRar ? Path.Combine(Application.StartupPath, "WinRAR.exe") : "noexe";
            try
            {
                Assert.Equal(expected, Grade("O1", work, "1,5,EQ,@ks.7z" + password + ",FILERARL,解压,答案.txt", rar)[0]);
            }
            finally { FileSystemOperation.DeleteFile(Path.Combine(Application.StartupPath, "winrarDecomp")); }
        }

        [Fact]
        public void Access_ReadsExportedXml()
        {
            // 这里没有能写 .mdb 的工具：数据库文件只占位，导出的 XML 按 GallaroCtrlAcc 替身写出的格式直接给出
            string db = Path.Combine(work, "学生.mdb");
            File.WriteAllText(db, "mdb");
            File.WriteAllText(db + ".xml", "<zxrdsoft><table name=\"学生\"><fields>"
                + "<field name=\"学号\" datatype0=\"3\" datatype=\"Long Integer\" position=\"1\" isnull=\"False\" length=\"\" numpre=\"10\" default=\"\" description=\"\"/>"
                + "<field name=\"姓名\" datatype0=\"130\" datatype=\"Text\" position=\"2\" isnull=\"True\" length=\"20\" numpre=\"\" default=\"\" description=\"学生姓名\"/></fields>"
                + "<keys><key column=\"学号\" name=\"PrimaryKey\" primary=\"True\" unique=\"True\" nulls=\"1\" clustered=\"False\" sort=\"1\"/></keys>"
                + "<datas><data rowno=\"0\" 学号=\"1\" 姓名=\"张三\"/><data rowno=\"1\" 学号=\"2\" 姓名=\"李四\"/></datas></table>"
                + "<querys><query name=\"查询1\" type=\"0\" def=\"SELECT * FROM 学生;\"/></querys></zxrdsoft>", Encoding.UTF8);
            List<string> r = Grade("H1", db, "1,2,EQ,BASE|,TCUT,表数,1◎2,2,EQ,TABL学生|姓名,FTYP,类型,Text◎3,2,EQ,TABL学生|,FKEY,主键,学号"
                + "◎4,2,EQ,TABL学生|姓名,DATA学号|2,数据,李四◎5,2,EQ,TABL学生|姓名,FDES,说明,学生姓名◎6,2,EQ,BASE查询1|,QDEF,查询,SELECT * FROM 学生;");
            Assert.Equal(new[] { "1", "Text", "学号", "李四 ", "学生姓名", "SELECT * FROM 学生;" }, r);
            Assert.False(File.Exists(db + ".xml"));
        }

        [Fact]
        public void Access_NoHelperNoExport()
        {
            string db = Path.Combine(work, "a.mdb");
            File.WriteAllText(db, "mdb");
            // 没有辅助程序就没有导出：查不到表和字段（TCUT 之类要数节点的条目这时会抛出异常）
            List<string> r = Grade("H1", db, "1,2,EQ,TABL学生|,EXIS,表,EXIST◎2,2,EQ,TABL学生|姓名,FTYP,类型,Text");
            Assert.Equal("NULLTABLE", r[0]);
            Assert.StartsWith("NULL", r[1]);
        }

        [Fact]
        public void Photoshop_CompositeImageSizeAndColor()
        {
            // 16×8 的纯色 (200,100,50) RGB 8 位 PSD（同 Photoshop 默认保存）：图像资源段非空，合成图 RLE 压缩，每行一个重复段 (0xF1 = 重复 16 次)
            List<byte> b = new List<byte>();
            Action<long, int> be = (v, n) => { for (int i = n - 1; i >= 0; i--) b.Add((byte)(v >> (8 * i))); };
            b.AddRange(Encoding.ASCII.GetBytes("8BPS"));
            be(1, 2); be(0, 6); be(3, 2); be(8, 4); be(16, 4); be(8, 2); be(3, 2);
            be(0, 4); be(4, 4); be(0, 4); be(0, 4); be(1, 2);
            for (int i = 0; i < 24; i++) be(2, 2);
            foreach (byte v in new byte[] { 200, 100, 50 })
                for (int y = 0; y < 8; y++) { b.Add(0xF1); b.Add(v); }
            string psd = Path.Combine(work, "a.psd");
            File.WriteAllBytes(psd, b.ToArray());
            List<string> r = Grade("S1", psd, "1,5,EQ,PSDX|,PIC,尺寸,16*8◎2,5,EQ,PSDX|,IMG,颜色,◎3,5,EQ,QQQQ|,PIC,,");
            Assert.Equal(new[] { "16*8", "C86432,C86432,C86432", "NONEMyValue" }, r);
            Assert.False(File.Exists(psd + ".jpg"));
        }

        [Fact]
        public void Flash_FileCheckAndUnknownKind()
        {
            File.WriteAllText(Path.Combine(work, "a.swf"), "FWS");
            List<string> r = Grade("L1", Path.Combine(work, "a.fla"), "1,5,EQ,FILE000a.swf,EXIT,导出,1◎2,5,EQ,FILE000b.swf,EXIT,,1◎3,5,EQ,ABCD|,X,,");
            Assert.Equal("1", r[0]);
            Assert.StartsWith("NOFILE", r[1]);
            Assert.Equal("NONEMyValue", r[2]);
        }

        [Fact]
        public void WrongClientMd5_AppendsSevenRandomDigits()
        {
            WriteSoftvers("0123456789abcdef0123456789abcdef");
            List<string> r = Grade("L1", Path.Combine(work, "a.fla"), "1,5,EQ,ABCD|,X,,");
            Assert.Equal(11 + 7, r[0].Length);
            Assert.StartsWith("NONEMyValue", r[0]);
        }
    }
}
