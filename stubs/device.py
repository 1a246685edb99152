#!/usr/bin/env python3
"""Stand-in for the device on the serial line, on a pseudo-terminal.

Prints the port to use as its first line. E6 B5 BA B9 B2 B3 A9 64 puts it into data mode,
E6 B5 BA B9 B2 B3 A9 70 into programming mode. In data mode each line typed on standard
input is sent to the port; it ends at the end of its input.
Usage: python3 stubs/device.py [LINK]   (LINK, such as /dev/ttyUSB0, becomes a symlink to the port)
"""
import os, re, sys, threading, tty

COMMAND = re.compile(re.escape(bytes([0xE6, 0xB5, 0xBA, 0xB9, 0xB2, 0xB3, 0xA9])) + b"[\x64\x70]")
datenmodus = False


def lesen(master):
    global datenmodus
    rest = b""
    while True:
        rest += os.read(master, 1024)
        for befehl in COMMAND.finditer(rest):
            datenmodus = befehl.group()[-1] == 0x64
            print("data mode" if datenmodus else "programming mode", flush=True)
        rest = rest[-7:]


# Both ends stay open here, as the program closes and reopens the port on every click.
master, slave = os.openpty()
tty.setraw(slave)
port = os.ttyname(slave)
link = sys.argv[1] if len(sys.argv) > 1 else None
if link:
    os.symlink(port, link)
try:
    print(link or port, flush=True)
    threading.Thread(target=lesen, args=(master,), daemon=True).start()
    for zeile in sys.stdin:
        if datenmodus:
            os.write(master, zeile.rstrip("\r\n").encode() + b"\n")
        else:
            print("dropped: not in data mode", flush=True)
finally:
    if link:
        os.remove(link)
