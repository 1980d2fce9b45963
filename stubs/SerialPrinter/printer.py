#!/usr/bin/env python3
"""Stand-in for a RepRap/Marlin 3D printer on a USB serial port (a device can't be had here).

It speaks the G-code line protocol on stdin/stdout; socat joins it to a pseudo-terminal:

    socat pty,link=/dev/ttyUSB9,raw,echo=0 EXEC:"python3 stubs/SerialPrinter/printer.py"

- "ok" after each line; "N<n> <code>*<checksum>" lines are checked (checksum and line number) and a
  bad one gets "Error:…" and "Resend: <n>".
- M104/M109 (T0/T1), M140/M190 set targets; temperatures move toward them; M105 reports them.
- M115 reports the firmware version (--version).
- M28 <name> … M29 writes the lines between to <sd>/<name>; M20 lists the card; M23 <name> selects a
  file, M24 prints it (a line every few ms), M25 pauses, M27 reports "SD printing byte a/b".
- G0/G1/G28/G92/G90/G91 keep the head position (M114).
Options: --version 2.0.9  --extruders 1|2  --sd DIR  --log FILE (every line received)
         --move-ms 20 (time a G0/G1 takes)  --write-ms 1 (time a line takes to write to the card)  --line-ms 5 (time an SD print takes per line)
         --no-card (M28/M23 answer "open failed")
         --noise K (the first copy of every K-th numbered line arrives damaged, as on a noisy cable)
"""
import argparse
import os
import re
import sys
import threading
import time

ap = argparse.ArgumentParser()
ap.add_argument("--version", default="2.0.9")
ap.add_argument("--machine", default="Belraren")
ap.add_argument("--extruders", type=int, default=2)
ap.add_argument("--sd", default=os.path.join(os.environ.get("TMPDIR", "/tmp"), "belraren-sd"))
ap.add_argument("--log")
ap.add_argument("--noise", type=int, default=0)
ap.add_argument("--no-card", action="store_true", help="no SD card in the slot: M28 and M23 fail")
ap.add_argument("--line-ms", type=float, default=5.0, help="time an SD print takes per line")
ap.add_argument("--write-ms", type=float, default=1.0, help="time writing a line to the card takes")
ap.add_argument("--move-ms", type=float, default=20.0, help="time a G0/G1 move takes")
args = ap.parse_args()
os.makedirs(args.sd, exist_ok=True)

out_lock = threading.Lock()
state_lock = threading.Lock()
temps = {"T0": 20.0, "T1": 20.0, "B": 20.0}
targets = {"T0": 0.0, "T1": 0.0, "B": 0.0}
pos = {"X": 0.0, "Y": 0.0, "Z": 0.0, "E": 0.0}
relative = False
tool = 0
last_n = 0
numbered_seen = 0
damaged = set()
writing = None  # open file while M28 … M29
sd_file = None  # (name, bytes) selected by M23
sd_pos = 0
sd_printing = False
log = open(args.log, "a", buffering=1) if args.log else None


def say(text):
    with out_lock:
        sys.stdout.write(text + "\n")
        sys.stdout.flush()


def heat():
    while True:
        time.sleep(0.1)
        with state_lock:
            for k in temps:
                goal = targets[k] if targets[k] > 0 else 20.0
                step = 4.0
                temps[k] += max(-step, min(step, goal - temps[k]))


def temp_report():
    t = tool_key()
    s = "T:%.1f /%.1f B:%.1f /%.1f" % (temps[t], targets[t], temps["B"], targets["B"])
    if args.extruders > 1:
        s += "".join(" T%d:%.1f /%.1f" % (i, temps["T%d" % i], targets["T%d" % i]) for i in range(args.extruders))
    return s + " @:0 B@:0"


def tool_key(word=None):
    return "T%d" % (int(word) if word is not None else tool)


def words(code):
    return {m.group(1): m.group(2) for m in re.finditer(r"([A-Z])(-?[\d.]*)", code.upper()[len(code.split()[0]):])}


def sd_print():
    global sd_pos, sd_printing
    while True:
        time.sleep(args.line_ms / 1000.0)
        with state_lock:
            if not sd_printing or sd_file is None:
                continue
            data = sd_file[1]
            nl = data.find(b"\n", sd_pos)
            sd_pos = len(data) if nl < 0 else nl + 1
            if sd_pos >= len(data):
                sd_printing = False
                done = True
            else:
                done = False
        if done:
            say("Done printing file")


def wait_heat(key):
    while True:
        with state_lock:
            if abs(temps[key] - targets[key]) < 1.0 or targets[key] == 0:
                return
            report = temp_report()
        say(report + " W:?")
        time.sleep(0.5)


def run(code):
    """Runs one G-code; returns the reply lines before 'ok'."""
    global relative, tool, writing, sd_file, sd_pos, sd_printing
    cmd = code.split()[0].upper()
    w = words(code)
    if cmd == "M105":
        return ["ok " + temp_report()]
    if cmd in ("M104", "M109"):
        key = tool_key(w.get("T"))
        with state_lock:
            targets[key] = float(w.get("S") or 0)
        if cmd == "M109":
            wait_heat(key)
    elif cmd in ("M140", "M190"):
        with state_lock:
            targets["B"] = float(w.get("S") or 0)
        if cmd == "M190":
            wait_heat("B")
    elif cmd == "M115":
        return ["FIRMWARE_NAME:Marlin %s (stand-in) SOURCE_CODE_URL:none PROTOCOL_VERSION:1.0 MACHINE_TYPE:%s EXTRUDER_COUNT:%d"
                % (args.version, args.machine, args.extruders)]
    elif cmd == "M28":
        name = code.split(None, 1)[1].strip() if len(code.split()) > 1 else ""
        if not name or args.no_card:
            return ["open failed, File: %s." % name]
        writing = open(os.path.join(args.sd, name), "wb")
        return ["Writing to file: " + name]
    elif cmd == "M20":
        return ["Begin file list"] + sorted(os.listdir(args.sd)) + ["End file list"]
    elif cmd == "M23":
        name = code.split(None, 1)[1].strip() if len(code.split()) > 1 else ""
        path = os.path.join(args.sd, name)
        if args.no_card or not os.path.isfile(path):
            return ["open failed, File: " + name + "."]
        with state_lock:
            sd_file = (name, open(path, "rb").read())
            sd_pos = 0
            sd_printing = False
        return ["File opened: %s Size: %d" % (name, len(sd_file[1])), "File selected"]
    elif cmd == "M24":
        with state_lock:
            sd_printing = sd_file is not None
    elif cmd == "M25":
        with state_lock:
            sd_printing = False
    elif cmd == "M27":
        with state_lock:
            if sd_file is not None and (sd_printing or 0 < sd_pos < len(sd_file[1])):
                return ["SD printing byte %d/%d" % (sd_pos, len(sd_file[1]))]
        return ["Not SD printing"]
    elif cmd == "M601":
        return ["//action:pause"]
    elif cmd in ("G0", "G1", "G92"):
        if cmd != "G92":
            time.sleep(args.move_ms / 1000.0)
        for axis in "XYZE":
            if axis in w and w[axis] != "":
                v = float(w[axis])
                pos[axis] = v if (cmd == "G92" or not relative) else pos[axis] + v
    elif cmd == "G28":
        axes = [a for a in "XYZ" if a in w] or list("XYZ")
        for a in axes:
            pos[a] = 0.0
    elif cmd == "G90":
        relative = False
    elif cmd == "G91":
        relative = True
    elif cmd == "M114":
        return ["X:%.2f Y:%.2f Z:%.2f E:%.2f" % (pos["X"], pos["Y"], pos["Z"], pos["E"])]
    elif re.fullmatch(r"T\d", cmd):
        tool = int(cmd[1:])
    return []


def handle(raw):
    global last_n, numbered_seen, writing
    line = raw.strip()
    if log:
        log.write(line + "\n")
    if not line:
        return
    m = re.match(r"^N(\d+)\s+(.*?)\*(\d+)$", line)
    if m:
        n = int(m.group(1))
        numbered_seen += 1
        if args.noise and n not in damaged and numbered_seen % args.noise == 0:
            damaged.add(n)
            line = line[:-1] + str((int(line[-1]) + 1) % 10)  # a bit flipped on the way
        body = line[:line.rindex("*")]
        checksum = 0
        for c in body:
            checksum ^= ord(c)
        if checksum != int(line[line.rindex("*") + 1:]):
            say("Error:checksum mismatch, Last Line: %d" % last_n)
            say("Resend: %d" % (last_n + 1))
            say("ok")
            return
        code = m.group(2).strip()
        if code.upper().startswith("M110"):
            last_n = n
        elif n != last_n + 1:
            say("Error:Line Number is not Last Line Number+1, Last Line: %d" % last_n)
            say("Resend: %d" % (last_n + 1))
            say("ok")
            return
        else:
            last_n = n
    else:
        code = line.split(";")[0].strip()
    if writing is not None:
        if code.upper().startswith("M29"):
            writing.close()
            writing = None
            say("Done saving file.")
        else:
            time.sleep(args.write_ms / 1000.0)
            writing.write((code + "\n").encode())
        say("ok")
        return
    if not code:
        say("ok")
        return
    replies = run(code)
    for r in replies:
        if r.startswith("ok"):
            say(r)
            return
        say(r)
    say("ok")


threading.Thread(target=heat, daemon=True).start()
threading.Thread(target=sd_print, daemon=True).start()
say("start")
say("echo: stand-in printer, firmware " + args.version)
for raw in sys.stdin.buffer:
    handle(raw.decode("ascii", "replace"))
