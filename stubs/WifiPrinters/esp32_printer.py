#!/usr/bin/env python3
"""Stand-in for an ESP32 WiFi 3D printer (a device can't be had here). Loopback only.

- Announces itself every --announce-s seconds with a UDP datagram to 127.0.0.1:--udp-port (never to a
  broadcast or private address): UTF-8 JSON {"name": ..., "wtid": ...} plus "port" when the TCP port
  is not the default 8899.
- Serves the ESP32 link on TCP 127.0.0.1:--port. Frames: 0xAA, payload length (2 bytes little
  endian), payload (command byte + data), CRC-8 of the payload (polynomial 0x07, start 0), 0x55.
  Commands: 0x01 status -> 0x81 [status, t0, t1, bed (int16 LE, 0.1 C), progress %, file name];
  0x02 attribute -> 0x82 "name\\nfirmware"; 0x03 jog [axis 0/1/2, float32 LE mm]; 0x04 home;
  0x05 cancel; 0x06 file start [uint32 LE size, name]; 0x07 file data; 0x08 file end (the file is
  then printed, a line every --line-ms ms). Every command but 0x01/0x02 gets an ack 0x90 [command,
  result]; result is 0 (OK) or the error: 1 CRC mismatch, 2 buffer overflow, 3 command not
  supported, 4 packet error, 5 no end byte.
- Prints what it does (jogs, homes, files, prints) on stdout; --files DIR keeps received files.
Options: --port 8899 --udp-port 48899 --name "Belraren Duo" --wtid WT0001 --announce-s 2 --line-ms 20
         --no-announce
"""
import argparse
import json
import os
import socket
import struct
import sys
import threading
import time

ap = argparse.ArgumentParser()
ap.add_argument("--port", type=int, default=8899)
ap.add_argument("--name", default="Belraren Duo")
ap.add_argument("--wtid", default="WT0001")
ap.add_argument("--announce-s", type=float, default=2.0)
ap.add_argument("--udp-port", type=int, default=48899)
ap.add_argument("--no-announce", action="store_true")
ap.add_argument("--line-ms", type=float, default=20.0)
ap.add_argument("--files", default=os.path.join(os.environ.get("TMPDIR", "/tmp"), "belraren-esp32"))
args = ap.parse_args()
os.makedirs(args.files, exist_ok=True)

IDLE, PRINTING, CANCEL, FINISHED = 1, 2, 4, 5
lock = threading.Lock()
st = {"status": IDLE, "pos": [0.0, 0.0, 0.0], "temp": [20.0, 20.0, 20.0], "target": [0.0, 0.0, 0.0],
      "progress": 0, "file": "", "job": 0}


def say(text):
    print(text, flush=True)


def crc8(data):
    crc = 0
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = ((crc << 1) ^ 0x07) & 0xFF if crc & 0x80 else (crc << 1) & 0xFF
    return crc


def pack(payload):
    return bytes([0xAA]) + struct.pack("<H", len(payload)) + payload + bytes([crc8(payload), 0x55])


def announce():
    msg = {"name": args.name, "wtid": args.wtid}
    if args.port != 8899:
        msg["port"] = args.port
    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    while True:
        sock.sendto(json.dumps(msg).encode(), ("127.0.0.1", args.udp_port))
        time.sleep(args.announce_s)


def heat():
    while True:
        with lock:
            for i in range(3):
                goal = st["target"][i] or 20.0
                st["temp"][i] += (goal - st["temp"][i]) * 0.3
        time.sleep(0.5)


def run_gcode(line):
    words = line.split(";")[0].split()
    if not words:
        return
    code = words[0].upper()
    vals = {w[0].upper(): w[1:] for w in words[1:] if len(w) > 1}
    with lock:
        if code in ("G0", "G1"):
            for i, a in enumerate("XYZ"):
                if a in vals:
                    st["pos"][i] = float(vals[a])
        elif code == "G28":
            st["pos"] = [0.0, 0.0, 0.0]
        elif code in ("M104", "M109"):
            st["target"][int(vals.get("T", "0"))] = float(vals.get("S", "0"))
        elif code in ("M140", "M190"):
            st["target"][2] = float(vals.get("S", "0"))


def print_file(name, data, job):
    lines = data.decode("utf-8", "replace").splitlines()
    say("printing %s (%d lines)" % (name, len(lines)))
    for n, line in enumerate(lines, 1):
        with lock:
            if st["job"] != job:
                return
            st["progress"] = n * 100 // max(len(lines), 1)
        run_gcode(line)
        time.sleep(args.line_ms / 1000.0)
    with lock:
        if st["job"] == job:
            st["status"] = FINISHED
            st["target"] = [0.0, 0.0, 0.0]
    say("finished %s" % name)


def handle(conn):
    upload = None
    buf = b""

    def send(payload):
        conn.sendall(pack(payload))

    def ack(cmd, result=0):
        send(bytes([0x90, cmd, result]))

    while True:
        data = conn.recv(65536)
        if not data:
            return
        buf += data
        while buf:
            start = buf.find(b"\xaa")
            if start < 0:
                buf = b""
                break
            buf = buf[start:]
            if len(buf) < 3:
                break
            n = struct.unpack("<H", buf[1:3])[0]
            if n == 0 or n > 4096:
                ack(0, 4 if n == 0 else 2)
                buf = buf[1:]
                continue
            if len(buf) < n + 5:
                break
            payload, crc, end = buf[3:3 + n], buf[3 + n], buf[4 + n]
            if end != 0x55:
                ack(payload[0], 5)
                buf = buf[1:]
                continue
            buf = buf[n + 5:]
            cmd = payload[0]
            if crc8(payload) != crc:
                ack(cmd, 1)
                continue
            if cmd == 0x01:
                with lock:
                    t = [int(round(x * 10)) for x in st["temp"]]
                    send(bytes([0x81, st["status"]]) + struct.pack("<hhh", *t) + bytes([st["progress"]])
                         + st["file"].encode())
            elif cmd == 0x02:
                send(b"\x82" + ("%s\nESP32 stand-in 1.0" % args.name).encode())
            elif cmd == 0x03:
                axis, dist = payload[1], struct.unpack("<f", payload[2:6])[0]
                with lock:
                    st["pos"][axis] += dist
                    pos = list(st["pos"])
                say("jog %s %+.2f -> X%.2f Y%.2f Z%.2f" % ("XYZ"[axis], dist, *pos))
                ack(cmd)
            elif cmd == 0x04:
                with lock:
                    st["pos"] = [0.0, 0.0, 0.0]
                say("home -> X0.00 Y0.00 Z0.00")
                ack(cmd)
            elif cmd == 0x05:
                with lock:
                    printing = st["status"] == PRINTING
                    st["job"] += 1
                    if printing:
                        st["status"] = CANCEL
                    st["target"] = [0.0, 0.0, 0.0]
                say("cancel" + (" print" if printing else " (not printing)"))
                ack(cmd)
            elif cmd == 0x06:
                size = struct.unpack("<I", payload[1:5])[0]
                upload = [payload[5:].decode("utf-8", "replace"), size, bytearray()]
                say("file start %s (%d bytes)" % (upload[0], size))
                ack(cmd)
            elif cmd == 0x07 and upload:
                upload[2] += payload[1:]
                ack(cmd)
            elif cmd == 0x08 and upload and len(upload[2]) == upload[1]:
                name, _, content = upload
                upload = None
                with open(os.path.join(args.files, os.path.basename(name)), "wb") as f:
                    f.write(content)
                say("file end %s: %d bytes received" % (name, len(content)))
                with lock:
                    st["job"] += 1
                    st.update(status=PRINTING, progress=0, file=name)
                    job = st["job"]
                ack(cmd)
                threading.Thread(target=print_file, args=(name, bytes(content), job), daemon=True).start()
            elif cmd in (0x07, 0x08):
                ack(cmd, 4)
            else:
                ack(cmd, 3)


def main():
    server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", args.port))
    server.listen(4)
    threading.Thread(target=heat, daemon=True).start()
    if not args.no_announce:
        threading.Thread(target=announce, daemon=True).start()
    say("ESP32 stand-in %s on 127.0.0.1:%d" % (args.name, args.port))
    while True:
        conn, _ = server.accept()
        say("client connected")

        def serve(c=conn):
            try:
                handle(c)
            except OSError:
                pass
            c.close()
            say("client gone")
        threading.Thread(target=serve, daemon=True).start()


if __name__ == "__main__":
    try:
        main()
    except KeyboardInterrupt:
        sys.exit(0)
