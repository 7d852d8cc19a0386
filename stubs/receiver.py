#!/usr/bin/env python3
"""Stand-in for the two receiver programs, AlarmAcc and DocLaunCS, that ActionCS sends to.

Usage: python3 stubs/receiver.py PORT
Listens on 127.0.0.1:PORT; for each connection it reads to the end, decodes Shift_JIS and prints
one line naming what was asked: the logic number, sender, message, document (Level) and tool
number, each only when the message carries it. Both forms are understood:
  1 (AlarmAcc):  #lOGIC=1$lOGIC#Sender=...\n#Message=...\n#Level=NN\n
  2 (DocLaunCS): #lOGIC=2$lOGIC#sENDER=...$sENDER#mESSAGE=...$mESSAGE#tOOLNUM=T$tOOLNUM#lEVEL=NN$lEVEL
"""
import re
import socket
import sys

NAMES = {"sender": "sender", "message": "message", "level": "document", "toolnum": "tool"}


def parse(text):
    logic = re.match(r"#lOGIC=(\d+)\$lOGIC", text)
    fields = {"logic": logic.group(1)} if logic else {}
    body = text[logic.end():] if logic else text
    if fields.get("logic") == "2":
        pairs = re.findall(r"#(\w+)=(.*?)\$\1", body, re.S)      # form 2: #nAME=value$nAME
    else:
        pairs = re.findall(r"#(\w+)=(.*?)\n(?=#|$)", body, re.S)  # form 1: #Name=value\n
    for name, value in pairs:
        if value and name.lower() in NAMES:
            fields[NAMES[name.lower()]] = value
    return fields


def main():
    server = socket.socket()
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", int(sys.argv[1])))
    server.listen()
    while True:
        conn, _ = server.accept()
        data = b""
        with conn:
            while True:
                chunk = conn.recv(4096)
                if not chunk:
                    break
                data += chunk
        fields = parse(data.decode("shift_jis"))
        print(" ".join(f"{k}={v!r}" if k in ("sender", "message") else f"{k}={v}"
                       for k, v in fields.items()), flush=True)


if __name__ == "__main__":
    main()
