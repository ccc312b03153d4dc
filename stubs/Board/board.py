#!/usr/bin/python3
# Stand-in for the LAN / C-COM board's FTP service: serves a folder on loopback with pyftpdlib (Debian's
# python3-pyftpdlib) as the board's file system (/etc/bacnet, /etc/onvif.xml, /etc/conf.pccom, /etc/praesidia,
# /var/tmp, /mnt/card/maps). User "root" logs in with any of the --password values and writes everywhere;
# with --anonymous the folder is also readable by "anonymous" (as an update server).
# Start: /usr/bin/python3 stubs/Board/board.py --root DIR [--host 127.0.0.1] [--port 21] --password PASS
import argparse
import os

from pyftpdlib.authorizers import DummyAuthorizer, AuthenticationFailed
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

BOARD_DIRS = ["etc/bacnet", "etc/conf.pccom", "etc/praesidia", "var/tmp", "tmp", "mnt/card/maps"]


class BoardAuthorizer(DummyAuthorizer):
    def __init__(self, passwords):
        DummyAuthorizer.__init__(self)
        self.passwords = passwords

    def validate_authentication(self, username, password, handler):
        if username == "root" and password in self.passwords:
            return
        if username == "anonymous" and self.has_user("anonymous"):
            return
        raise AuthenticationFailed("Authentication failed.")


def main():
    p = argparse.ArgumentParser()
    p.add_argument("--root", required=True)
    p.add_argument("--host", default="127.0.0.1")
    p.add_argument("--port", type=int, default=21)
    p.add_argument("--password", action="append", default=[])
    p.add_argument("--anonymous", action="store_true")
    a = p.parse_args()
    root = os.path.abspath(a.root)
    for d in BOARD_DIRS:
        os.makedirs(os.path.join(root, d), exist_ok=True)
    auth = BoardAuthorizer(a.password)
    auth.add_user("root", "", root, perm="elradfmwMT")
    if a.anonymous:
        auth.add_anonymous(root)
    handler = FTPHandler
    handler.authorizer = auth
    handler.passive_ports = None
    server = FTPServer((a.host, a.port), handler)
    print("board on %s:%d serving %s" % (a.host, a.port, root), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
