# Stand-in for the iRacing simulator's local web service on 127.0.0.1:32034 (the one the member site and
# iRacing Friends call for car pictures, the simulator's status and joining a session), http and https on one port.
# Installed cars come from the data file's "installedCars" (re-read at each request); the running state is in memory.
# Usage: python3 simservice.py [data file] [cert.pem key.pem]   (default ../membersite/world.json, .cert/ beside this file)
import json, os, socket, ssl, struct, sys, zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
DATA = sys.argv[1] if len(sys.argv) > 1 else os.path.join(HERE, "..", "membersite", "world.json")
CERT = sys.argv[2] if len(sys.argv) > 2 else os.path.join(HERE, ".cert", "cert.pem")
KEY = sys.argv[3] if len(sys.argv) > 3 else os.path.join(HERE, ".cert", "key.pem")
state = {"running": False}


def png(width, height):
    """A blank (transparent) RGBA PNG."""
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    rows = b"".join(b"\0" + b"\0" * (4 * width) for _ in range(height))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 6, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b""))


class Handler(BaseHTTPRequestHandler):
    def send(self, code, body, ctype="text/plain"):
        if isinstance(body, str):
            body = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.send_header("Access-Control-Allow-Origin", "*")
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        u = urlsplit(self.path)
        q = {k: v[0] for k, v in parse_qs(u.query, keep_blank_values=True).items()}
        if u.path == "/car.png":
            with open(DATA, encoding="utf-8") as f:
                installed = json.load(f).get("installedCars", [])
            if q.get("dirpath") in installed:
                return self.send(200, png(512, 256), "image/png")
            return self.send(404, "car not installed: %s" % q.get("dirpath"))
        if u.path == "/get_sim_status":
            return self.send(200, "running:%d" % state["running"])
        if u.path == "/join":
            state["running"] = True
            self.log_message("joining subsession %s: simulator is now running", q.get("subsessionid"))
            return self.send(200, "ok")
        self.send(404, "not found")


class Server(ThreadingHTTPServer):
    """Serves http and https on one port: a connection whose first byte is 0x16 (TLS handshake) is wrapped in TLS."""
    def __init__(self, addr, handler):
        super().__init__(addr, handler)
        self.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        self.tls.load_cert_chain(CERT, KEY)

    def get_request(self):
        sock, addr = self.socket.accept()
        sock.settimeout(10)
        try:
            first = sock.recv(1, socket.MSG_PEEK)
        except OSError:
            first = b""
        sock.settimeout(None)
        if first == b"\x16":
            # the handshake runs in the request's thread (on first read), not in the accept loop
            sock = self.tls.wrap_socket(sock, server_side=True, do_handshake_on_connect=False)
        return sock, addr

    def handle_error(self, request, client_address):
        print("connection from %s failed: %s" % (client_address, sys.exc_info()[1]), file=sys.stderr)


if __name__ == "__main__":
    print("simulator service stand-in on http(s)://127.0.0.1:32034, data file %s" % DATA, flush=True)
    Server(("127.0.0.1", 32034), Handler).serve_forever()
