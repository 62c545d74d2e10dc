# Stand-in for the maker's variable-manager service of the alabs-common library (not served anywhere), started by
# 060's VariableManagerClient as `python -m alabs.pam.variable_manager` from Win\Library\alabs-common-master.
# It answers the REST API as 060 calls it, on 127.0.0.1:$VARIABLE_MANAGER_PORT (default 8086):
#   GET  /api/v1.0/var/variables?path={{Group.name}}          the value (a JSON string, or an array)
#   POST /api/v1.0/var/variables {"data":{"path","value"}}    sets it (value a string or an array)
#   POST /api/v1.0/var/convert   {"data":{"value"}}           the text with each {{Group.name}} replaced by its value
# Group Global holds the clock: year, month, day, hour, minute, second. It ends when the process that started it ends.
import json, os, re, threading, time
from datetime import datetime
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlparse, parse_qs

variables = {}
NAME = re.compile(r"\{\{\s*([^.{}]+)\.([^{}]+?)\s*\}\}")


def get(group, name):
    if group == "Global" and name in ("year", "month", "day", "hour", "minute", "second"):
        return str(getattr(datetime.now(), name))
    return variables.get(group, {}).get(name)


def text(value):
    return ",".join(value) if isinstance(value, list) else ("" if value is None else value)


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urlparse(self.path)
        match = NAME.fullmatch(parse_qs(url.query).get("path", [""])[0].strip())
        if url.path != "/api/v1.0/var/variables" or not match:
            return self.answer(404, {"message": "not found"})
        value = get(*match.groups())
        self.answer(200 if value is not None else 404, value)

    def do_POST(self):
        data = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}").get("data", {})
        if self.path == "/api/v1.0/var/variables":
            match = NAME.fullmatch(str(data.get("path", "")).strip())
            if not match:
                return self.answer(400, {"message": "bad path"})
            variables.setdefault(match.group(1), {})[match.group(2)] = data.get("value")
            return self.answer(200, data.get("value"))
        if self.path == "/api/v1.0/var/convert":
            return self.answer(200, NAME.sub(lambda m: text(get(*m.groups())), str(data.get("value", ""))))
        self.answer(404, {"message": "not found"})

    def log_message(self, *args):
        pass


def watch_parent(parent):
    while os.getppid() == parent:
        time.sleep(1)
    os._exit(0)


if __name__ == "__main__":
    threading.Thread(target=watch_parent, args=(os.getppid(),), daemon=True).start()
    HTTPServer(("127.0.0.1", int(os.environ.get("VARIABLE_MANAGER_PORT", "8086"))), Handler).serve_forever()
