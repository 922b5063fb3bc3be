#!/usr/bin/env python3
"""教师机替身的装数脚本（stand-in for the teacher machine: loads the sample subject's files）.

用法: loaddata.py <样例数据目录> <程序目录bin> <web根目录> <MariaDB 套接字>
- 把样例数据 zxrddata/ 下的文件按分区装入 datafile_<分区>（经 Debian 的 python3-pymysql 连接，值都作为参数传入）：
  zxrddata/img/<封面>/、zxrddata/zxrditdata/areadata/<科目>/、zxrddata/zxrditdata/<题类>/，
  以及样例数据里的 system/、sysdll/；程序目录里已生成的 zalnevik.exe、ValriNo.dll、Common.dll
  作为新版程序文件（fileBk='S'）装入 sysdll 与 sysdll1（DalneTo 从这里取）。
- 同样的文件按客户端 DataFileService.getFileFromWeb 的地址排在 web 根目录下，每个分区带 101000.rar 清单，
  另有 urltest.txt（success[科目]）与 school.txt（GB2312）。
- 科目的第一套方案（289037.rar）作为教师试卷（eFixed=2，客户端按 300 号试卷取用）。
md5 为大写十六进制，与 Common.FileSystemOperation.GetMD5FromFile、DalneTo 相同。
"""
import hashlib, os, re, shutil, sys, time
import xml.etree.ElementTree as ET
import pymysql

data, bindir, web, sock = sys.argv[1:5]
zx = os.path.join(data, 'zxrddata')
areas = {}          # 分区 -> [(fileName, 源文件, web 相对路径, fileBk, filePath)]


def add(area, name, src, webrel, bk='', fpath=''):
    areas.setdefault(area, []).append((name, src, webrel, bk, fpath))


def scan(folder, area, webdir, strip_rar=True):
    if not os.path.isdir(folder):
        return
    for f in sorted(os.listdir(folder)):
        src = os.path.join(folder, f)
        if not os.path.isfile(src) or f.lower() in ('101000.rar', '101001.rar') or f.endswith('_0'):
            continue
        name = f[:-4] if strip_rar and f.lower().endswith('.rar') else f
        add(area, name, src, webdir + '/' + f)


kmdm = ''
for d in sorted(os.listdir(os.path.join(zx, 'img')) if os.path.isdir(os.path.join(zx, 'img')) else []):
    if len(d) == 2:
        scan(os.path.join(zx, 'img', d), d, 'zxrddata/img/' + d)
itd = os.path.join(zx, 'zxrditdata')
for d in sorted(os.listdir(itd) if os.path.isdir(itd) else []):
    if d == 'areadata':
        for k in sorted(os.listdir(os.path.join(itd, d))):
            if len(k) == 4:
                kmdm = kmdm or k
                scan(os.path.join(itd, d, k), k, 'zxrddata/zxrditdata/areadata/' + k)
    elif len(d) == 3:
        scan(os.path.join(itd, d), d, 'zxrddata/zxrditdata/' + d)
for a in ('system', 'sysdll'):
    scan(os.path.join(data, a), a, a, strip_rar=False)
areas.setdefault('system', [])
for f in ('zalnevik.exe', 'ValriNo.dll', 'Common.dll'):
    src = os.path.join(bindir, f)
    if os.path.isfile(src):
        add('sysdll', f, src, 'sysdll/' + f, 'S')
        add('sysdll1', f, src, 'sysdll1/' + f, 'S')
if not kmdm:
    m = re.search(r'\[([^\]]*)\]', open(os.path.join(data, 'kmdm.txt'), encoding='gb2312', errors='replace').read())
    kmdm = m.group(1)[-4:].lower() if m else ''


db = pymysql.connect(unix_socket=sock, user='root', password='pass', database='zxrdtser', charset='utf8mb4',
                     max_allowed_packet=256 * 1024 * 1024, autocommit=True)
cur = db.cursor()
cur.execute("UPDATE parainfo SET paraValue=%s WHERE paraName='kmdm'", (kmdm,))
for area, rows in sorted(areas.items()):
    cur.execute('CREATE TABLE IF NOT EXISTS datafile_%s LIKE datafile_0' % area)   # 分区名是表名的一部分，不是值
    lst = ["<?xml version='1.0' encoding='gb2312'?>", '<Files>']
    for name, src, webrel, bk, fpath in rows:
        b = open(src, 'rb').read()
        md5 = hashlib.md5(b).hexdigest().upper()
        mt = time.localtime(os.path.getmtime(src))
        cur.execute('INSERT INTO datafile_' + area + '(fileName,md5,fileBin,fileBk,lastdate,filePath) VALUES(%s,%s,%s,%s,%s,%s)',
                    (name, md5, b, bk, time.strftime('%Y-%m-%d %H:%M:%S', mt), fpath))
        dst = os.path.join(web, webrel)
        os.makedirs(os.path.dirname(dst), exist_ok=True)
        shutil.copyfile(src, dst)
        lst.append('  <File>\r\n    <fCode>%s</fCode>\r\n    <fMd5>%s</fMd5>\r\n    <fBk>%s</fBk>\r\n    <fDate>%s</fDate>\r\n  </File>'
                   % (name, md5, bk, time.strftime('%Y%m%d%H%M%S', mt)))
    lst.append('</Files>')
    webdir = os.path.dirname(rows[0][2]) if rows else area
    os.makedirs(os.path.join(web, webdir), exist_ok=True)
    with open(os.path.join(web, webdir, '101000.rar'), 'w', encoding='gb2312', newline='') as f:
        f.write('\r\n'.join(lst))

# 教师试卷：样例科目的第一套方案
ex = os.path.join(itd, 'areadata', kmdm, '289037.rar')
if os.path.isfile(ex):
    txt = re.sub(r'^\s*<\?xml[^>]*\?>', '', open(ex, encoding='gb2312', errors='replace').read())
    e = ET.fromstring(txt).find('Examination')
    v = {k: (e.findtext(k) or '').strip() for k in ('eNum', 'eQNoList', 'eClassList', 'eValueList', 'eTime', 'eTypeList', 'eTypeNum')}
    cur.execute('INSERT INTO examination(eNo,eName,eNum,eQNoList,eClassList,eValueList,eTime,eTypeList,eTypeNum,eFixed) '
                'VALUES(10000,%s,%s,%s,%s,%s,%s,%s,%s,2)',
                ('教师试卷', int(v['eNum'] or 0), v['eQNoList'], v['eClassList'], v['eValueList'],
                 int(v['eTime'] or 0), v['eTypeList'], v['eTypeNum']))
db.close()
with open(os.path.join(web, 'urltest.txt'), 'w', encoding='gb2312') as f:
    f.write('success[%s]' % kmdm)
with open(os.path.join(web, 'school.txt'), 'w', encoding='gb2312') as f:
    f.write('示例实验中学')
