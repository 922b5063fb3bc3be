#!/usr/bin/env python3
# 在线成绩网站替身（stand-in for the online class/score site, CommonData.userScoreUrl）：
# 只用标准库（http.server），默认监听 127.0.0.1:8072，记录写在 JSON 文件里。
#   User/loguser/<编号>                 加入班级：登记编号，页面带自动提交标志 zxrdsuccess
#   User/userscore/<编号>               本编号已提交的成绩列表（已加入班级时带 zxrdsuccess）
#   User/submitscore/<编号>_<项目>_<分数×100>  记录一次成绩
#   User/relation/<旧编号>_<新编号>     免费码时的成绩转到正式授权码名下
# 其它地址（包括经代理转来的外部网址）一律拒绝，不向外连接。
import json, os, sys, threading, time, html
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlsplit, unquote

DATA = os.environ.get("USERSCORE_DATA", "/tmp/zxuserscore/scores.json")
LOCK = threading.Lock()

def load():
    try:
        with open(DATA, encoding="utf-8") as f:
            return json.load(f)
    except (OSError, ValueError):
        return {"users": [], "scores": []}

def save(db):
    os.makedirs(os.path.dirname(DATA), exist_ok=True)
    with open(DATA + ".tmp", "w", encoding="utf-8") as f:
        json.dump(db, f, ensure_ascii=False, indent=1)
    os.replace(DATA + ".tmp", DATA)

def page(title, body):
    return ("<html><head><meta charset='utf-8'><title>%s</title></head><body><h3>%s</h3>%s</body></html>"
            % (title, title, body))

class Handler(BaseHTTPRequestHandler):
    def reply(self, code, text):
        data = text.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        if not self.path.startswith("/"):      # 代理请求（外部网址）：拒绝
            return self.reply(403, "refused")
        parts = unquote(urlsplit(self.path).path).strip("/").split("/")
        if len(parts) != 3 or parts[0] != "User":
            return self.reply(403, "refused")
        act, arg = parts[1], parts[2]
        with LOCK:
            db = load()
            if act == "loguser":
                if arg not in db["users"]:
                    db["users"].append(arg)
                    save(db)
                return self.reply(200, page("已加入班级", "编号 %s 已加入班级，成绩将自动提交。zxrdsuccess" % html.escape(arg)))
            if act == "userscore":
                rows = "".join("<tr><td>%s</td><td>%s</td><td>%s</td></tr>" % (html.escape(s["item"]), s["score"], s["time"])
                               for s in db["scores"] if s["id"] == arg)
                mark = "zxrdsuccess" if arg in db["users"] else "请先加入班级"
                return self.reply(200, page("成绩列表", "<table>%s</table>%s" % (rows, mark)))
            if act == "submitscore":
                f = arg.split("_")
                if len(f) != 3 or not f[2].lstrip("-").isdigit():
                    return self.reply(400, page("提交失败", "格式不对"))
                db["scores"].append({"id": f[0], "item": f[1], "score": int(f[2]) / 100,
                                     "time": time.strftime("%Y-%m-%d %H:%M:%S")})
                save(db)
                return self.reply(200, page("提交成功", "%s：%s zxrdsuccess" % (html.escape(f[1]), int(f[2]) / 100)))
            if act == "relation":
                f = arg.split("_")
                if len(f) != 2:
                    return self.reply(400, page("关联失败", "格式不对"))
                for s in db["scores"]:
                    if s["id"] == f[0]:
                        s["id"] = f[1]
                if f[0] in db["users"] and f[1] not in db["users"]:
                    db["users"].append(f[1])
                save(db)
                return self.reply(200, page("关联成功", "zxrdsuccess"))
        return self.reply(403, "refused")

    do_HEAD = do_GET

    def do_CONNECT(self):
        self.reply(403, "refused")

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (time.strftime("%H:%M:%S"), fmt % args))

if __name__ == "__main__":
    port = int(os.environ.get("USERSCORE_PORT", "8072"))
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
