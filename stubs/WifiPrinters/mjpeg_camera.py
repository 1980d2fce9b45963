#!/usr/bin/env python3
"""Stand-in for a printer's camera (mjpg-streamer style), loopback only.

GET /?action=stream on 127.0.0.1:--port (default 8080, the port the program's camera panel uses)
answers multipart/x-mixed-replace with JPEG frames, --fps a second. The frames (a numbered test
card) are drawn once at start with ImageMagick's convert.
Options: --port 8080 --fps 5 --frames 10
"""
import argparse
import subprocess
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ap = argparse.ArgumentParser()
ap.add_argument("--port", type=int, default=8080)
ap.add_argument("--fps", type=float, default=5)
ap.add_argument("--frames", type=int, default=10)
args = ap.parse_args()

frames = [subprocess.run(["convert", "-size", "320x240", "xc:#203050", "-fill", "white", "-pointsize", "26",
                          "-annotate", "+40+130", "Camera frame %d" % i, "jpeg:-"],
                         check=True, capture_output=True).stdout for i in range(args.frames)]


class Handler(BaseHTTPRequestHandler):
    def log_message(self, *a):
        pass

    def do_GET(self):
        if not self.path.startswith("/?action=stream"):
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Type", "multipart/x-mixed-replace; boundary=frame")
        self.end_headers()
        i = 0
        try:
            while True:
                jpeg = frames[i % len(frames)]
                self.wfile.write(b"--frame\r\nContent-Type: image/jpeg\r\nContent-Length: %d\r\n\r\n" % len(jpeg)
                                 + jpeg + b"\r\n")
                self.wfile.flush()
                i += 1
                time.sleep(1.0 / args.fps)
        except OSError:
            pass


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("camera stand-in on 127.0.0.1:%d" % args.port, flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
