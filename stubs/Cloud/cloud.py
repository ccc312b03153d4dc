#!/usr/bin/python3
# Stand-in for the cloud service that MyCloud, MyCloud_CFG and MyCloud_FTP call: an HTTP JSON server on loopback
# (Python stdlib) answering each request's "Method" (GET ?req=<json>, or POST req=<json> / a file body) from an
# in-memory store: test, RegisterClient (login), GetFireDevices (the installer's panels), quota, DirectOpen/Close/
# GetOpenHandles, DirectFireRead/Write/Send (handed on as frames to the panel stand-in's TCP port, layout as in
# src/PanelAnchise/AnchiseChannel.cs), List/Get/Save/DeleteConfiguration and the panels' map and ONVIF files.
# Start: /usr/bin/python3 stubs/Cloud/cloud.py --port 8090 --user NAME:PASSWORD --panel ID:NAME:MODEL:PANELPORT
# (MODEL as GetFireDevices names it: MAX, COM, MICRO, 240). API_URL.ini points the program at http://127.0.0.1:PORT/.
import argparse
import base64
import json
import socket
import threading
import time
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs, unquote_plus

users = {}          # name -> password
panels = {}         # id -> {"Name", "ModelNumber", "port"}
tokens = {}         # token -> user name
handles = {}        # handle -> panel id
configs = {}        # id -> {"Name", "Info", "Path", "CreatedAt", "data"}
device_files = {}   # (panel id, "maps" | "onvif") -> bytes
lock = threading.Lock()

ERR_AUTH = 4        # wrong user or password, or unknown token
ERR_NOT_FOUND = 68  # no such file / configuration


def crc8(data):
    crc = 0
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = ((crc << 1) ^ 0x07) & 0xFF if crc & 0x80 else (crc << 1) & 0xFF
    return crc


def recv_all(s, n):
    buf = b""
    while len(buf) < n:
        part = s.recv(n - len(buf))
        if not part:
            raise IOError("panel closed the link")
        buf += part
    return buf


def panel_frame(panel_id, frame):
    """Sends one AnchiseChannel frame to the panel stand-in and returns (status, data)."""
    with socket.create_connection(("127.0.0.1", panels[panel_id]["port"]), timeout=10) as s:
        s.sendall(frame)
        head = recv_all(s, 14)
        n = head[7] | (head[8] << 8)
        body = recv_all(s, 1 + n + 1)
        return body[0], body[1:1 + n]


def memory_frame(panel_id, fun, p, data=b""):
    addr, num = int(p["Address"]), int(p["Num"])
    data = data[:num]     # the client sends its whole block buffer; Num says how much of it is meant
    head = bytes([0x04, 0, int(p.get("Panel", 0)) & 0xFF, int(p.get("DevType", 0xA0)) & 0xFF, fun, 0xFF, 0xFF,
                  num & 0xFF, (num >> 8) & 0xFF, addr & 0xFF, (addr >> 8) & 0xFF, (addr >> 16) & 0xFF, (addr >> 24) & 0xFF])
    frame = head + bytes([crc8(head)])
    if data:
        frame += data + bytes([crc8(data)])
    return panel_frame(panel_id, frame)


def ok(data=None):
    return {"Status": 0, "ErrMsg": "", "ts": time.strftime("%Y-%m-%d %H:%M:%S"), "Data": data}


def err(status, msg):
    return {"Status": status, "ErrMsg": msg, "ts": time.strftime("%Y-%m-%d %H:%M:%S"), "Data": None}


def answer(req, body):
    """Returns a dict (sent as JSON) or bytes (sent as a file) for one request."""
    m = req.get("Method", "")
    p = req.get("Params") or {}
    if m == "test":
        return ok("OK")
    if m in ("RegisterClient", "AuthenticateUser"):
        name, pwd = unquote_plus(p.get("Username", "")), unquote_plus(p.get("Password", ""))
        if name not in users or users[name] != pwd.replace("\\\\", "\\"):
            return err(ERR_AUTH, "wrong username or password")
        token = uuid.uuid4().hex
        tokens[token] = name
        return ok({"Token": token, "Firstname": name, "Lastname": "", "Company": "", "Email": "", "Language": "it", "Role": str(p.get("Role", 2))})
    if req.get("Token") not in tokens:
        return err(ERR_AUTH, "not logged in")
    if m == "GetFireDevices":
        return ok([{"Id": pid, "Name": v["Name"], "SerialNumber": str(pid), "ModelFamily": "PV", "ModelNumber": v["ModelNumber"],
                    "Timezone": "", "Hornet": "0", "CmdVersion": "1", "PanelGatewayName": ""} for pid, v in sorted(panels.items())])
    if m == "GetConfigurationQuotaUsage":
        used = sum(len(c["data"]) for c in configs.values())
        return ok({"QuotaAssigned": 100 * 1024 * 1024, "QuotaUsed": used, "BackupQuota": 0, "BackupQuotaFire": 0, "BackupQuotaIntrusion": 0})
    if m == "DirectOpen":
        pid = int(p.get("DeviceId", 0))
        if pid not in panels:
            return err(ERR_NOT_FOUND, "unknown panel")
        h = uuid.uuid4().hex
        handles[h] = pid
        return ok(h)
    if m == "DirectClose":
        handles.pop(p.get("Handle"), None)
        return ok("OK")
    if m == "DirectCloseAllHandles":
        handles.clear()
        return ok("OK")
    if m == "DirectGetOpenHandles":
        return ok([{"Handle": h, "DeviceID": str(pid)} for h, pid in handles.items()])
    if m in ("DirectFireRead", "DirectFireWrite", "DirectFireSend"):
        pid = handles.get(p.get("Handle"))
        if pid is None:
            return err(62, "handle not open")
        if m == "DirectFireRead":
            status, data = memory_frame(pid, 0x01, p)
        elif m == "DirectFireWrite":
            status, data = memory_frame(pid, 0x00, p, base64.b64decode(p.get("Data") or ""))
        else:
            status, data = panel_frame(pid, base64.b64decode(p.get("Data") or ""))
            return ok(base64.b64encode(bytes([status]) + data).decode())
        if status != 4:
            return err(1, "panel status %d" % status)
        return ok(base64.b64encode(data).decode())
    if m == "ListConfigurations":
        search = (p.get("Search") or "").lower()
        path = p.get("Path")
        return ok([{"Id": cid, "CreatedAt": c["CreatedAt"], "ModifiedAt": c["CreatedAt"], "Path": c["Path"], "Name": c["Name"],
                    "Info": c["Info"], "DataLength": len(c["data"])} for cid, c in sorted(configs.items())
                   if search in c["Name"].lower() and (not path or c["Path"].rstrip("/") == path.rstrip("/"))])
    if m == "SaveConfiguration":
        cid = max(configs.keys(), default=0) + 1
        configs[cid] = {"Name": p.get("Name", ""), "Info": p.get("Info", ""), "Path": p.get("Path") or "",
                        "CreatedAt": time.strftime("%Y-%m-%d %H:%M:%S"), "data": body}
        return ok(str(cid))
    if m == "GetConfiguration":
        c = configs.get(int(p.get("Id", 0)))
        return c["data"] if c else err(ERR_NOT_FOUND, "no such configuration")
    if m == "DeleteConfiguration":
        return ok("OK") if configs.pop(int(p.get("Id", 0)), None) else err(ERR_NOT_FOUND, "no such configuration")
    if m in ("SetDeviceMaps", "SetDeviceOnvif", "GetDeviceMaps", "GetDeviceOnvif"):
        key = (int(p.get("IdCentrale", 0)), "maps" if "Maps" in m else "onvif")
        if m.startswith("Set"):
            device_files[key] = body
            return ok("OK")
        return device_files[key] if key in device_files else err(ERR_NOT_FOUND, "no file")
    return err(1, "unknown method " + m)


class Handler(BaseHTTPRequestHandler):
    def reply(self, body):
        req = parse_qs(urlparse(self.path).query).get("req", [None])[0]
        if req is None and body.startswith(b"req="):
            req, body = unquote_plus(body[4:].decode("utf-8")), b""
        try:
            with lock:
                res = answer(json.loads(req or "{}"), file_part(self.headers.get("Content-Type", ""), body))
        except Exception as e:
            res = err(1, str(e))
        data = res if isinstance(res, bytes) else json.dumps(res).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/octet-stream" if isinstance(res, bytes) else "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.reply(b"")

    def do_POST(self):
        self.reply(self.rfile.read(int(self.headers.get("Content-Length", 0))))

    def log_message(self, *args):
        pass


def file_part(content_type, body):
    """The file of a multipart/form-data upload (WebClient.UploadFile), else the body itself."""
    if "multipart/form-data" not in content_type:
        return body
    boundary = b"--" + content_type.split("boundary=")[1].strip('"').encode()
    part = body.split(boundary)[1]
    return part[part.index(b"\r\n\r\n") + 4:-2]


def main():
    a = argparse.ArgumentParser()
    a.add_argument("--port", type=int, default=8090)
    a.add_argument("--user", action="append", default=[])
    a.add_argument("--panel", action="append", default=[])
    args = a.parse_args()
    for u in args.user:
        name, pwd = u.split(":", 1)
        users[name] = pwd
    for pn in args.panel:
        pid, name, model, port = pn.split(":")
        panels[int(pid)] = {"Name": name, "ModelNumber": model, "port": int(port)}
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("cloud on 127.0.0.1:%d" % args.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
