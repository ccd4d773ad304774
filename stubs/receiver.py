#!/usr/bin/env python3
"""receiver.py - stand-in for the GNSS receiver (a device), not part of PriraLor.

Creates a pseudo-terminal with socat, linked as /dev/ttyUSB9 (or the name given with --link), streams the lines
of an NMEA file to it one epoch per second (an epoch ends where the UTC time of GGA/RMC/GLL/GNS/ZDA changes),
starting over at the end of the file, and prints every command the program sends (split on CR/LF, on a new '$'
or on an idle gap of 0.2 s) with a timestamp to stderr and, with --log, to a file.
Mono's SerialPort needs stubs/ptyshim.c (libptyshim.so) preloaded to open the pty.

usage: python3 stubs/receiver.py NMEA_FILE [--link /dev/ttyUSB9] [--log commands.log]
"""
import os
import select
import sys
import threading
import time

TIME_FIELD = {"GGA": 1, "RMC": 1, "GNS": 1, "ZDA": 1, "GLL": 5}


def epoch_time(line):
    """UTC time of a time-bearing sentence, or None."""
    start = line.find("$")
    if start < 0:
        return None
    fields = line[start:].split("*")[0].split(",")
    pos = TIME_FIELD.get(fields[0][3:6]) if len(fields[0]) == 6 else None
    if pos is None or len(fields) <= pos or fields[pos] == "":
        return None
    return fields[pos]


def read_epochs(path):
    epochs, cur, cur_time = [], [], None
    with open(path, "rb") as f:
        for raw in f:
            line = raw.rstrip(b"\r\n").decode("ascii", "replace")
            if not line:
                continue
            t = epoch_time(line)
            if t is not None and cur_time is not None and t != cur_time and cur:
                epochs.append(cur)
                cur = []
            if t is not None:
                cur_time = t
            cur.append(line)
    if cur:
        epochs.append(cur)
    return epochs


def stream(path):
    epochs = read_epochs(path)
    out = sys.stdout.buffer
    while True:
        for epoch in epochs:
            out.write("".join(l + "\r\n" for l in epoch).encode("ascii"))
            out.flush()
            time.sleep(1.0)


def report(cmd, log_path):
    text = "%s RX %s" % (time.strftime("%H:%M:%S"), cmd.decode("ascii", "replace"))
    sys.stderr.write(text + "\n")
    sys.stderr.flush()
    if log_path:
        with open(log_path, "a") as f:
            f.write(text + "\n")


def listen(log_path):
    fd = sys.stdin.fileno()
    buf = b""
    while True:
        ready, _, _ = select.select([fd], [], [], 0.2)
        if not ready:
            if buf:
                report(buf, log_path)
                buf = b""
            continue
        data = os.read(fd, 1024)
        if not data:
            break
        for b in data:
            c = bytes([b])
            if c in (b"\r", b"\n"):
                if buf:
                    report(buf, log_path)
                buf = b""
            elif c == b"$" and buf:
                report(buf, log_path)
                buf = c
            else:
                buf += c
    if buf:
        report(buf, log_path)


def main():
    args = sys.argv[1:]
    if os.environ.get("RECEIVER_CHILD") == "1":
        t = threading.Thread(target=stream, args=(os.environ["RECEIVER_NMEA"],), daemon=True)
        t.start()
        listen(os.environ.get("RECEIVER_LOG", ""))
        return
    if not args or args[0].startswith("-"):
        sys.exit(__doc__)
    link, log_path = "/dev/ttyUSB9", ""
    if "--link" in args:
        link = args[args.index("--link") + 1]
    if "--log" in args:
        log_path = os.path.abspath(args[args.index("--log") + 1])
    env = dict(os.environ, RECEIVER_CHILD="1", RECEIVER_NMEA=os.path.abspath(args[0]), RECEIVER_LOG=log_path)
    os.execvpe("socat", ["socat", "pty,raw,echo=0,link=" + link,
                         "EXEC:" + sys.executable + " " + os.path.abspath(__file__)], env)


if __name__ == "__main__":
    main()
