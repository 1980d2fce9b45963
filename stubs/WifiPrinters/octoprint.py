#!/usr/bin/env python3
"""Stand-in for an OctoPrint server (the REST calls the program makes), loopback only.

GET  /api/printer   {"state": {"text": ...}, "temperature": {"tool0"|"tool1"|"bed": {"actual", "target"}}}
GET  /api/job       {"job": {"file": {"name"}}, "progress": {"completion", "printTime", "printTimeLeft"}, "state"}
GET  /api/version   {"api", "server", "text"}
POST /api/printer/printhead  {"command": "jog", "x", "y", "z"} | {"command": "home", "axes": [...]}
POST /api/job       {"command": "cancel"}
POST /api/files/local  multipart/form-data: file, select, print; with both true the file is printed
                       (a line every --line-ms ms; M104/M140 set targets the temperatures move to)
Every call needs the X-Api-Key header (403 otherwise). Port and key are the program's settings
OctoHTTPPort / OctoXApiKey, read from ~/.mono/registry/CurrentUser/software/belraren/values.xml
(defaults as the program's: 80, YOUR_OCTOPRINT_API_KEY); --port / --key override them.
--job-ms makes /api/job answer that much later than /api/printer, as a busy server does.
Prints what it does on stdout.
"""
import argparse
import json
import os
import re
import threading
import time
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


def settings():
    path = os.path.expanduser("~/.mono/registry/CurrentUser/software/belraren/values.xml")
    values = {}
    try:
        for v in ET.parse(path).getroot():
            values[v.get("name")] = v.text or ""
    except (OSError, ET.ParseError):
        pass  # no settings yet, or the program is writing them: the defaults hold
    return values


s = settings()
ap = argparse.ArgumentParser()
ap.add_argument("--port", type=int, default=int(s.get("OctoHTTPPort") or 80))
ap.add_argument("--key", default=s.get("OctoXApiKey") or "YOUR_OCTOPRINT_API_KEY")
ap.add_argument("--line-ms", type=float, default=20.0)
ap.add_argument("--job-ms", type=float, default=0.0)
args = ap.parse_args()

lock = threading.Lock()
st = {"state": "Operational", "temp": {"tool0": 20.0, "tool1": 20.0, "bed": 20.0},
      "target": {"tool0": 0.0, "tool1": 0.0, "bed": 0.0}, "pos": [0.0, 0.0, 0.0],
      "file": None, "completion": None, "start": 0, "job": 0}


def say(text):
    print(text, flush=True)


def heat():
    while True:
        with lock:
            for k in st["temp"]:
                st["temp"][k] += ((st["target"][k] or 20.0) - st["temp"][k]) * 0.3
        time.sleep(0.5)


def run(name, text, job):
    lines = text.splitlines()
    for n, line in enumerate(lines, 1):
        words = line.split(";")[0].split()
        with lock:
            if st["job"] != job:
                return
            st["completion"] = n * 100.0 / max(len(lines), 1)
            if words and words[0] in ("M104", "M109", "M140", "M190"):
                vals = {w[0]: w[1:] for w in words[1:] if len(w) > 1}
                key = "bed" if words[0] in ("M140", "M190") else "tool" + vals.get("T", "0")
                st["target"][key] = float(vals.get("S", "0"))
        time.sleep(args.line_ms / 1000.0)
    with lock:
        if st["job"] == job:
            st["state"] = "Operational"
            st["target"] = {k: 0.0 for k in st["target"]}
    say("finished %s" % name)


class Handler(BaseHTTPRequestHandler):
    def log_message(self, *a):
        pass

    def reply(self, code, body=None):
        data = json.dumps(body).encode() if body is not None else b""
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def authorized(self):
        if self.headers.get("X-Api-Key") == args.key:
            return True
        self.reply(403, {"error": "Invalid API key"})
        return False

    def do_GET(self):
        if not self.authorized():
            return
        if self.path == "/api/job":
            time.sleep(args.job_ms / 1000.0)
        with lock:
            if self.path == "/api/printer":
                self.reply(200, {"state": {"text": st["state"]},
                                 "temperature": {k: {"actual": round(v, 1), "target": st["target"][k]}
                                                 for k, v in st["temp"].items()}})
            elif self.path == "/api/job":
                t = int(time.time() - st["start"]) if st["file"] else None
                self.reply(200, {"job": {"file": {"name": st["file"]}}, "state": st["state"],
                                 "progress": {"completion": st["completion"], "printTime": t, "printTimeLeft": None}})
            elif self.path == "/api/version":
                self.reply(200, {"api": "0.1", "server": "1.0.0", "text": "OctoPrint stand-in 1.0.0"})
            else:
                self.reply(404, {"error": "Not found"})

    def do_POST(self):
        if not self.authorized():
            return
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if self.path == "/api/files/local":
            return self.upload(body)
        try:
            cmd = json.loads(body or b"{}")
        except ValueError:
            return self.reply(400, {"error": "Malformed JSON"})
        with lock:
            if self.path == "/api/printer/printhead" and cmd.get("command") == "jog":
                for i, a in enumerate("xyz"):
                    st["pos"][i] += float(cmd.get(a, 0))
                say("jog x%+.2f y%+.2f z%+.2f -> X%.2f Y%.2f Z%.2f" % (
                    float(cmd.get("x", 0)), float(cmd.get("y", 0)), float(cmd.get("z", 0)), *st["pos"]))
            elif self.path == "/api/printer/printhead" and cmd.get("command") == "home":
                for a in cmd.get("axes", []):
                    st["pos"]["xyz".index(a)] = 0.0
                say("home %s -> X%.2f Y%.2f Z%.2f" % (",".join(cmd.get("axes", [])), *st["pos"]))
            elif self.path == "/api/job" and cmd.get("command") == "cancel":
                if st["state"] != "Printing":
                    return self.reply(409, {"error": "Printer is not printing"})
                st["job"] += 1
                st["state"] = "Operational"
                st["target"] = {k: 0.0 for k in st["target"]}
                say("cancel %s" % st["file"])
            else:
                return self.reply(400, {"error": "Unknown command"})
        self.reply(204)

    def upload(self, body):
        m = re.search(r'boundary=("?)([^";]+)\1', self.headers.get("Content-Type", ""))
        if not m:
            return self.reply(400, {"error": "No multipart body"})
        parts = {}
        for part in body.split(b"--" + m.group(2).encode()):
            head, _, value = part.partition(b"\r\n\r\n")
            name = re.search(rb'name="([^"]*)"', head)
            fname = re.search(rb'filename="([^"]*)"', head)
            if name:
                value = value[:-2] if value.endswith(b"\r\n") else value
                parts[name.group(1).decode()] = (fname.group(1).decode() if fname else None, value)
        if "file" not in parts:
            return self.reply(400, {"error": "No file included"})
        fname, content = parts["file"]
        select = parts.get("select", (None, b"false"))[1].strip() == b"true"
        printing = parts.get("print", (None, b"false"))[1].strip() == b"true"
        say("upload %s (%d bytes) select=%s print=%s" % (fname, len(content), select, printing))
        with lock:
            if select:
                st.update(file=fname, completion=None)
            if printing:
                st["job"] += 1
                st.update(state="Printing", start=time.time(), completion=0.0)
                threading.Thread(target=run, args=(fname, content.decode("utf-8", "replace"), st["job"]),
                                 daemon=True).start()
        self.reply(201, {"done": True, "files": {"local": {"name": fname, "origin": "local"}}})


class Server(ThreadingHTTPServer):
    def handle_error(self, request, client_address):
        pass  # a client that gives up on a request leaves a broken pipe here


if __name__ == "__main__":
    threading.Thread(target=heat, daemon=True).start()
    server = Server(("127.0.0.1", args.port), Handler)
    say("OctoPrint stand-in on 127.0.0.1:%d" % args.port)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
