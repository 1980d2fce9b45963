#!/usr/bin/env python3
"""Stand-in for a printer board's bootloader (STK500 version 1, as avrdude's `arduino` and
`stk500v1` programmers speak it), so a firmware flash can run without a board:

    socat pty,link=/dev/ttyUSB7,raw,echo=0 EXEC:"python3 stubs/SerialPrinter/bootloader.py --flash /tmp/flash.bin"

It answers with the ATmega1280 signature, keeps the pages avrdude writes (and reads them back for the
verify), and saves the flash to --flash when avrdude leaves programming mode.
"""
import argparse
import sys

ap = argparse.ArgumentParser()
ap.add_argument("--flash", default="/tmp/belraren-flash.bin")
ap.add_argument("--signature", default="1e9703")
args = ap.parse_args()

inp = sys.stdin.buffer
out = sys.stdout.buffer
flash = bytearray(b"\xff" * 128 * 1024)
address = 0  # word address


def read(n):
    data = inp.read(n)
    if len(data) < n:
        sys.exit(0)
    return data


def reply(payload=b""):
    if read(1) != b"\x20":  # no end of command: out of sync
        out.write(b"\x15")
    else:
        out.write(b"\x14" + payload + b"\x10")
    out.flush()


while True:
    cmd = read(1)[0]
    if cmd in (0x30, 0x50, 0x52):  # sync, enter progmode, chip erase
        reply()
    elif cmd == 0x51:  # leave progmode
        reply()
        open(args.flash, "wb").write(bytes(flash))
    elif cmd == 0x41:  # get parameter
        param = read(1)[0]
        reply(bytes([{0x80: 2, 0x81: 1, 0x82: 18}.get(param, 3)]))
    elif cmd == 0x42:  # set device
        read(20)
        reply()
    elif cmd == 0x45:  # set device ext
        n = read(1)[0]
        read(n - 1)
        reply()
    elif cmd == 0x55:  # load address (words)
        lo, hi = read(2)
        address = lo | hi << 8
        reply()
    elif cmd == 0x56:  # universal
        read(4)
        reply(b"\x00")
    elif cmd == 0x64:  # program page
        hi, lo, mem = read(3)
        data = read(hi << 8 | lo)
        if mem == ord("F"):
            flash[address * 2:address * 2 + len(data)] = data
        reply()
    elif cmd == 0x74:  # read page
        hi, lo, mem = read(3)
        n = hi << 8 | lo
        reply(bytes(flash[address * 2:address * 2 + n]) if mem == ord("F") else b"\xff" * n)
    elif cmd == 0x75:  # read signature
        reply(bytes.fromhex(args.signature))
    else:
        reply()
