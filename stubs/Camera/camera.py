#!/usr/bin/python3
# Stand-in for an ONVIF IP camera: a SOAP 1.2 server on loopback (Python stdlib) answering the operations the camera
# page calls (device GetCapabilities, media GetProfiles / GetSnapshotUri / GetStreamUri, PTZ GetPresets) from what it
# was started with, and serving the snapshot image. A request must carry the WS-Security UsernameToken digest of the
# configured user, or pass HTTP Digest authentication; otherwise it is refused.
# Start: /usr/bin/python3 stubs/Camera/camera.py --port 8081 --user admin --password pw
#        [--profile TOKEN:NAME:H264:1920x1080 ...] [--preset TOKEN:NAME ...] [--snapshot image-file]
import argparse
import base64
import hashlib
import re
import struct
import uuid
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

cfg = None
NONCE = uuid.uuid4().hex
NS = ('xmlns:s="http://www.w3.org/2003/05/soap-envelope" xmlns:tt="http://www.onvif.org/ver10/schema" '
      'xmlns:tds="http://www.onvif.org/ver10/device/wsdl" xmlns:trt="http://www.onvif.org/ver10/media/wsdl" '
      'xmlns:tptz="http://www.onvif.org/ver20/ptz/wsdl"')


def png(width=64, height=48):
    """A plain grey PNG, the default snapshot."""
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data) & 0xFFFFFFFF)
    raw = b"".join(b"\x00" + b"\x80\x80\x80" * width for _ in range(height))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(raw)) + chunk(b"IEND", b""))


def token_ok(body):
    m = re.search(rb"<(?:\w+:)?Username>([^<]*)<.*?<(?:\w+:)?Password[^>]*>([^<]*)<.*?<(?:\w+:)?Nonce[^>]*>([^<]*)<.*?<(?:\w+:)?Created[^>]*>([^<]*)<", body, re.S)
    if not m:
        return None
    user, digest, nonce, created = (g.decode() for g in m.groups())
    expected = base64.b64encode(hashlib.sha1(base64.b64decode(nonce) + (created + cfg.password).encode()).digest()).decode()
    return user == cfg.user and digest == expected


def http_digest_ok(header, method):
    if not header or not header.startswith("Digest "):
        return False
    f = dict(re.findall(r'(\w+)="?([^",]*)"?', header[7:]))
    if f.get("username") != cfg.user or f.get("nonce") != NONCE:
        return False
    h = lambda s: hashlib.md5(s.encode()).hexdigest()
    ha1, ha2 = h("%s:%s:%s" % (cfg.user, f.get("realm", ""), cfg.password)), h("%s:%s" % (method, f.get("uri", "")))
    if "qop" in f:
        expected = h(":".join([ha1, NONCE, f.get("nc", ""), f.get("cnonce", ""), f["qop"], ha2]))
    else:
        expected = h(":".join([ha1, NONCE, ha2]))
    return f.get("response") == expected


def operation(body, base):
    """The SOAP body of the answer to the operation named in the request body."""
    m = re.search(rb"<(?:\w+:)?Body[^>]*>\s*<(?:\w+:)?(\w+)", body)
    op = m.group(1).decode() if m else ""
    token = re.search(rb"<(?:\w+:)?ProfileToken[^>]*>([^<]*)<", body)
    token = token.group(1).decode() if token else ""
    if op == "GetCapabilities":
        return ("<tds:GetCapabilitiesResponse><tds:Capabilities><tt:Device><tt:XAddr>%s/onvif/device_service</tt:XAddr></tt:Device>"
                "<tt:Media><tt:XAddr>%s/onvif/media_service</tt:XAddr></tt:Media>%s</tds:Capabilities></tds:GetCapabilitiesResponse>"
                % (base, base, "<tt:PTZ><tt:XAddr>%s/onvif/ptz_service</tt:XAddr></tt:PTZ>" % base if cfg.preset else ""))
    if op == "GetProfiles":
        out = ""
        for p in cfg.profile:
            tok, name, enc, res = p.split(":")
            w, hgt = res.split("x")
            out += ('<trt:Profiles token="%s"><tt:Name>%s</tt:Name><tt:VideoEncoderConfiguration token="enc_%s"><tt:Name>%s</tt:Name>'
                    "<tt:Encoding>%s</tt:Encoding><tt:Resolution><tt:Width>%s</tt:Width><tt:Height>%s</tt:Height></tt:Resolution>"
                    "</tt:VideoEncoderConfiguration></trt:Profiles>" % (tok, name, tok, name, enc, w, hgt))
        return "<trt:GetProfilesResponse>%s</trt:GetProfilesResponse>" % out
    if op in ("GetSnapshotUri", "GetStreamUri"):
        if token not in [p.split(":")[0] for p in cfg.profile]:
            return None
        uri = "%s/snapshot/%s.jpg" % (base, token) if op == "GetSnapshotUri" else "rtsp://%s/stream/%s" % (base.split("//")[1], token)
        return "<trt:%sResponse><trt:MediaUri><tt:Uri>%s</tt:Uri></trt:MediaUri></trt:%sResponse>" % (op, uri, op)
    if op == "GetPresets":
        return "<tptz:GetPresetsResponse>%s</tptz:GetPresetsResponse>" % "".join(
            '<tptz:Preset token="%s"><tt:Name>%s</tt:Name></tptz:Preset>' % tuple(p.split(":", 1)) for p in cfg.preset)
    return None


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def send(self, code, data, ctype, extra=None):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        for k, v in (extra or {}).items():
            self.send_header(k, v)
        self.end_headers()
        self.wfile.write(data)

    def refuse(self):
        self.send(401, b"", "text/plain", {"WWW-Authenticate": 'Digest realm="camera", qop="auth", nonce="%s"' % NONCE})

    def do_GET(self):
        if not http_digest_ok(self.headers.get("Authorization"), "GET"):
            return self.refuse()
        if not self.path.startswith("/snapshot/"):
            return self.send(404, b"", "text/plain")
        self.send(200, open(cfg.snapshot, "rb").read() if cfg.snapshot else png(), "image/jpeg" if cfg.snapshot else "image/png")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        ok = token_ok(body)
        if ok is False or (ok is None and not http_digest_ok(self.headers.get("Authorization"), "POST")):
            return self.refuse()
        answer = operation(body, "http://" + self.headers.get("Host", "127.0.0.1"))
        if answer is None:
            answer = ('<s:Fault><s:Code><s:Value>s:Sender</s:Value></s:Code><s:Reason><s:Text xml:lang="en">'
                      "not supported</s:Text></s:Reason></s:Fault>")
        xml = '<?xml version="1.0" encoding="UTF-8"?><s:Envelope %s><s:Body>%s</s:Body></s:Envelope>' % (NS, answer)
        self.send(200 if "Fault" not in answer[:9] else 500, xml.encode(), "application/soap+xml; charset=utf-8")

    def log_message(self, *args):
        pass


def main():
    global cfg
    a = argparse.ArgumentParser()
    a.add_argument("--host", default="127.0.0.1")
    a.add_argument("--port", type=int, default=8081)
    a.add_argument("--user", default="admin")
    a.add_argument("--password", default="")
    a.add_argument("--profile", action="append", default=[])
    a.add_argument("--preset", action="append", default=[])
    a.add_argument("--snapshot")
    cfg = a.parse_args()
    if not cfg.profile:
        cfg.profile = ["profile_1:MainStream:H264:1920x1080", "profile_2:SubStream:JPEG:640x480"]
    server = ThreadingHTTPServer((cfg.host, cfg.port), Handler)
    print("camera on %s:%d" % (cfg.host, cfg.port), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
