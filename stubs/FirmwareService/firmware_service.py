#!/usr/bin/env python3
"""Stand-in for the printer maker's firmware service (a server that can't be had here).

    python3 stubs/FirmwareService/firmware_service.py --port 8091 --latest 2.1.0

GET /firmware/latest?machine=NAME  -> {"machine": NAME, "version": LATEST, "url": "/firmware/file/NAME_LATEST.hex"}
GET /firmware/file/<name>.hex      -> an Intel HEX image (made up for the machine and version)
It binds 127.0.0.1 only. The program finds it through the setting FirmwareServer (README).
"""
import argparse
import json
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ap = argparse.ArgumentParser()
ap.add_argument("--port", type=int, default=8091)
ap.add_argument("--latest", default="2.1.0")
ap.add_argument("--size", type=int, default=32768, help="bytes of flash in the image")
args = ap.parse_args()


def intel_hex(seed, size):
    lines = []
    for address in range(0, size, 16):
        data = bytes((seed[i % len(seed)] + address + i) & 0xFF for i in range(16))
        record = bytes([16, address >> 8 & 0xFF, address & 0xFF, 0]) + data
        lines.append(":" + record.hex().upper() + "%02X" % (-sum(record) & 0xFF))
    lines.append(":00000001FF")
    return ("\n".join(lines) + "\n").encode()


class Handler(BaseHTTPRequestHandler):
    # Keep-alive as a web server does: the program's HTTP client reuses its connections.
    protocol_version = "HTTP/1.1"

    def do_GET(self):
        url = urllib.parse.urlparse(self.path)
        if url.path == "/firmware/latest":
            machine = urllib.parse.parse_qs(url.query).get("machine", [""])[0]
            name = urllib.parse.quote(machine.replace(" ", "_"))
            body = json.dumps({"machine": machine, "version": args.latest,
                               "url": "/firmware/file/%s_%s.hex" % (name, args.latest)}).encode()
            self.reply(200, "application/json", body)
        elif url.path.startswith("/firmware/file/") and url.path.endswith(".hex"):
            self.reply(200, "application/octet-stream", intel_hex(url.path.encode(), args.size))
        else:
            self.reply(404, "text/plain", b"not found")

    def reply(self, code, kind, body):
        self.send_response(code)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
print("firmware service on 127.0.0.1:%d, latest %s" % (server.server_address[1], args.latest), flush=True)
server.serve_forever()
