#!/usr/bin/env python3
"""Stand-in for an X3G (mightyboard) 3D printer on a USB serial port (a device can't be had here).

It speaks the X3G binary protocol on stdin/stdout; socat joins it to a pseudo-terminal:

    socat pty,link=/dev/ttyUSB8,raw,echo=0 EXEC:"python3 stubs/X3gPrinter/x3g_printer.py"

- Packets: 0xD5, payload length, payload, CRC-8 (iButton/Maxim) of the payload; every packet gets one
  answer packet whose first byte is the response code (0x81 success, 0x82 buffer full, 0x83 CRC
  mismatch, 0x85 unknown command).
- Host queries: 0 version (--version, 705 = 7.5), 2 free buffer, 3 clear buffer, 7 abort, 8 pause/resume,
  11 is finished, 20 build name, 21 position (steps), 24 build statistics, 27 advanced version.
- Action commands (128..) go into a buffer of --buffer commands that a worker runs in order: 131/132
  homing (the homed axes end at 0), 133 delay, 134 tool, 135/141 wait for heat (heats at once), 136
  tool actions (3 tool temperature, 31 platform temperature, 12 fan), 137 motors, 139 move (takes
  its time divided by --speed), 140 set position, 150 percent, 153 build start, 154 build end, 157.
- The build counts the commands it has run; --pause-at N pauses the build after N of them, as if
  the pause button on the printer were pressed; SIGUSR1 presses that button too.
What it does is printed on stderr (and appended to --log FILE).
"""
import argparse
import os
import signal
import struct
import sys
import threading
import time
from collections import deque

ap = argparse.ArgumentParser()
ap.add_argument("--version", type=int, default=705)
ap.add_argument("--buffer", type=int, default=32)
ap.add_argument("--speed", type=float, default=20.0)
ap.add_argument("--pause-at", type=int, default=0)
ap.add_argument("--log")
args = ap.parse_args()

ACTIONS = {131, 132, 133, 134, 135, 136, 137, 139, 140, 141, 150, 153, 154, 157}
NONE, RUNNING, FINISHED, PAUSED, CANCELLED = 0, 1, 2, 3, 4

lock = threading.Condition()
pos = [0, 0, 0, 0, 0]
buf = deque()
busy = False
paused = False
build = {"state": NONE, "name": "", "lines": 0, "start": time.time()}
temps = {"tool0": 0, "tool1": 0, "platform": 0}
tool = 0


def log(text):
    print(text, file=sys.stderr, flush=True)
    if args.log:
        with open(args.log, "a") as f:
            f.write(text + "\n")


def crc8(data):
    crc = 0
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0x8C if crc & 1 else crc >> 1
    return crc


def send(payload):
    os.write(1, bytes([0xD5, len(payload)]) + payload + bytes([crc8(payload)]))


def read_byte():
    b = os.read(0, 1)
    if not b:
        sys.exit(0)
    return b[0]


def toggle_pause():
    global paused
    with lock:
        paused = not paused
        if build["state"] in (RUNNING, PAUSED):
            build["state"] = PAUSED if paused else RUNNING
        log("paused" if paused else "resumed")
        lock.notify_all()


def query(p):
    """Answers a host query at once; returns the answer payload after the response code."""
    global paused
    code = p[0]
    with lock:
        if code == 0:
            return struct.pack("<H", args.version)
        if code == 2:
            return struct.pack("<I", (args.buffer - len(buf)) * 32)
        if code == 3:
            buf.clear()
            return b""
        if code == 7:
            buf.clear()
            paused = False
            if build["state"] in (RUNNING, PAUSED):
                build["state"] = CANCELLED
            log("abort")
            lock.notify_all()
            return b""
        if code == 11:
            return bytes([0 if buf or busy else 1])
        if code == 20:
            return build["name"].encode("ascii", "replace") + b"\0"
        if code == 21:
            return struct.pack("<5iH", *pos, 0)
        if code == 24:
            minutes = int(time.time() - build["start"]) // 60
            return struct.pack("<BBBII", build["state"], minutes // 60, minutes % 60, build["lines"], 0)
        if code == 27:
            return struct.pack("<HHBBH", args.version, 0, 0x80, 0, 0)
    if code == 8:
        toggle_pause()
        return b""
    return None


def axes(bits):
    return [i for i in range(5) if bits & (1 << i)]


def run(p):
    """Runs one buffered action command (on the worker thread)."""
    global tool
    code = p[0]
    if code in (131, 132):
        bits, = struct.unpack_from("<B", p, 1)
        time.sleep(2.0 / args.speed)
        with lock:
            for i in axes(bits):
                pos[i] = 0
        log("home %s %s: position %s" % ("".join("XYZAB"[i] for i in axes(bits)), "max" if code == 132 else "min", pos))
    elif code == 133:
        time.sleep(struct.unpack_from("<I", p, 1)[0] / 1000.0 / args.speed)
    elif code == 134:
        tool = p[1]
        log("tool %d" % tool)
    elif code == 136:
        target, command = p[1], p[2]
        if command in (3, 31):
            value, = struct.unpack_from("<h", p, 4)
            temps["platform" if command == 31 else "tool%d" % target] = value
            log("temperatures %s" % temps)
        elif command == 12:
            log("fan %s" % ("on" if p[4] else "off"))
    elif code == 137:
        log("motors %s %s" % ("on" if p[1] & 0x80 else "off", "".join("XYZAB"[i] for i in axes(p[1]))))
    elif code == 139:
        target = list(struct.unpack_from("<5i", p, 1))
        dda, = struct.unpack_from("<I", p, 21)
        with lock:
            most = max(abs(a - b) for a, b in zip(target, pos))
        time.sleep(min(0.5, dda * most / 1e6 / args.speed))
        with lock:
            pos[:] = target
        log("move to %s" % pos)
    elif code == 140:
        with lock:
            pos[:] = struct.unpack_from("<5i", p, 1)
        log("position set to %s" % pos)
    elif code == 153:
        name = p[5:].split(b"\0")[0].decode("ascii", "replace")
        with lock:
            build.update(state=RUNNING, name=name, lines=0, start=time.time())
        log("build start '%s'" % name)
    elif code == 154:
        with lock:
            build["state"] = FINISHED
        log("build end after %d commands" % build["lines"])


def worker():
    global busy, paused
    while True:
        with lock:
            while not buf or paused:
                lock.wait()
            p = buf.popleft()
            busy = True
        run(p)
        with lock:
            busy = False
            if build["state"] == RUNNING and p[0] != 153:
                build["lines"] += 1
                if build["lines"] == args.pause_at:
                    paused = True
                    build["state"] = PAUSED
                    log("paused at command %d" % build["lines"])
            lock.notify_all()


def main():
    signal.signal(signal.SIGUSR1, lambda *_: toggle_pause())
    threading.Thread(target=worker, daemon=True).start()
    log("X3G printer stand-in, firmware %d, pid %d (kill -USR1 %d presses pause)" % (args.version, os.getpid(), os.getpid()))
    while True:
        while read_byte() != 0xD5:
            pass
        length = read_byte()
        payload = bytes(read_byte() for _ in range(length))
        if read_byte() != crc8(payload) or not payload:
            send(bytes([0x83]))
            continue
        if payload[0] >= 128:
            if payload[0] not in ACTIONS:
                send(bytes([0x85]))
                continue
            with lock:
                full = len(buf) >= args.buffer
                if not full:
                    buf.append(payload)
                    lock.notify_all()
            send(bytes([0x82 if full else 0x81]))
            continue
        answer = query(payload)
        send(bytes([0x85]) if answer is None else bytes([0x81]) + answer)


main()
