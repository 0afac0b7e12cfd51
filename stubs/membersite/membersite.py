# Stand-in for the iRacing member site (members.iracing.com/membersite/...) and its status feed
# (status.iracing.com/status.json), for running and testing iRacing Friends without the internet.
# Everything it answers comes from the data file (re-read at each request) and the request;
# registrations are written back into the data file under "registrations" (login tokens stay in memory).
# Usage: python3 membersite.py [world.json] [port]     (default: world.json beside this file, 8090)
import json, os, secrets, sys, threading, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit, unquote_plus

DATA = sys.argv[1] if len(sys.argv) > 1 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "world.json")
PORT = int(sys.argv[2] if len(sys.argv) > 2 else os.environ.get("PORT", "8090"))
COOKIE = "irsso_membersv2"
tokens = {}                 # session token -> account email (in memory only)
lock = threading.Lock()     # one read-modify-write of the data file at a time


def load():
    with open(DATA, encoding="utf-8") as f:
        return json.load(f)


def save(world):
    tmp = DATA + ".tmp"
    with open(tmp, "w", encoding="utf-8") as f:
        json.dump(world, f, indent=2)
        f.write("\n")
    os.replace(tmp, DATA)


def html(title, body=""):
    return "<html><head><title>%s</title></head><body><h1>%s</h1>%s</body></html>" % (title, title, body)


def find_friend(world, subsession):
    """The friend whose session (official or hosted) has this subsession id, or None."""
    for f in world.get("friends", []):
        if str((f.get("broadcast") or {}).get("subSessionId", "")) == str(subsession) and subsession:
            return f
    return None


def session_name(world, f):
    if f.get("privateSessionId", 0) > 0:
        return unquote_plus(f["privateSession"].get("sessionName", ""))
    for s in world.get("seasons", []):
        if s.get("seasonid") == f.get("seasonId"):
            return unquote_plus(s.get("seriesname", ""))
    return "Session"


def session_car_ids(world, f):
    if f.get("privateSessionId", 0) > 0:
        return f["privateSession"].get("carIds", [])
    for s in world.get("seasons", []):
        if s.get("seasonid") == f.get("seasonId"):
            return [c["id"] for cc in s.get("carclasses", []) for c in cc.get("carsinclass", [])]
    return []


def public_friend(f):
    """A friend as the site sends it: the hosted session's password (a stand-in field) is left out."""
    f = dict(f)
    if isinstance(f.get("privateSession"), dict):
        f["privateSession"] = {k: v for k, v in f["privateSession"].items() if k != "password"}
    return f


def status_feed(world):
    now = time.time()
    flag = lambda desc, on: {"description": desc, "result": [[now, 1 if on else 0]],
                             "summary_label": "Yes" if on else "No", "summary_level": 2 if on else 0}
    maint = bool(world.get("maintenance", False))
    return {"timestamp": now,
            "maint_messages": ["The member site is down for maintenance."] if maint else [],
            "tests": {"Configuration Flags": {
                "iRacing UI in Maintenance Mode": flag("iRacing UI in maintenance mode", maint),
                "Classic Member Site in Maintenance Mode": flag("Classic member site in maintenance mode", maint),
                "TestDrive Available": flag("TestDrive available", True)}}}


def register(world, email, kind, q):
    """Register the member for a session. kind: open, hosted, spectate, spectatehosted. Returns the answer."""
    sub = q.get("subsessionid", "")
    f = find_friend(world, sub)
    hosted = kind in ("hosted", "spectatehosted")
    if f is None or (f.get("privateSessionId", 0) > 0) != hosted:
        return {"result": "error", "reason": "Unknown session"}
    if hosted:
        ps = f["privateSession"]
        if kind == "hosted" and str(q.get("privatesessionid", f["privateSessionId"])) != str(f["privateSessionId"]):
            return {"result": "error", "reason": "Unknown session"}
        if ps.get("expired"):
            return {"result": "error", "reason": "Session expired"}
        # drivers need the password when there is one; spectators only when viewing is restricted
        needs_pwd = ps.get("password") and (kind == "hosted" or ps.get("restrictViewing", 0) > 0)
        if needs_pwd and q.get("pwd") != ps["password"]:
            return {"result": "error", "reason": "Wrong password"}
    spectator = kind.startswith("spectate")
    car = int(q.get("carId", "-1") or -1)
    if not spectator:
        if car not in session_car_ids(world, f):
            return {"result": "error", "reason": "Car not allowed in this session"}
        if car not in [c.get("id") for c in world.get("memberCars", [])]:
            return {"result": "error", "reason": "You do not own this car"}
    sid = int(sub)
    world.setdefault("registrations", {})[email] = {
        "sessionid": sid, "targetsessionid": sid, "userrole": 1 if spectator else 0, "status": 1,
        "regStatus": "reg_ok_to_join", "joinurl": "https://127.0.0.1:32034/join?subsessionid=%d" % sid,
        "carId": car, "sessionName": session_name(world, f), "starttime": f.get("startTime", 0)}
    return {"result": "ok"}


class Handler(BaseHTTPRequestHandler):
    def send(self, code, body, ctype="application/json", headers=()):
        if not isinstance(body, str):
            body = json.dumps(body)
        data = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype + "; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        for k, v in headers:
            self.send_header(k, v)
        self.end_headers()
        self.wfile.write(data)

    def redirect(self, path, headers=()):
        host = self.headers.get("Host") or "127.0.0.1:%d" % PORT
        self.send(302, html("Moved", '<a href="%s">here</a>' % path), "text/html",
                  [("Location", "http://%s%s" % (host, path))] + list(headers))

    def member(self):
        """The email of the logged-in member (from the cookie), or None."""
        for part in (self.headers.get("Cookie") or "").split(";"):
            k, _, v = part.strip().partition("=")
            if k == COOKIE and v in tokens:
                return tokens[v]
        return None

    def do_POST(self):
        path = urlsplit(self.path).path
        n = int(self.headers.get("Content-Length") or 0)
        form = {k: v[0] for k, v in parse_qs(self.rfile.read(n).decode("utf-8"), keep_blank_values=True).items()}
        if path != "/membersite/Login":
            return self.send(404, html("Not found"), "text/html")
        user, pwd = form.get("username", ""), form.get("password", "")
        acc = next((a for a in load().get("accounts", []) if a["email"].lower() == user.lower()
                    and a["password"] == pwd), None)
        if acc is None:
            return self.redirect("/membersite/failedlogin.jsp")
        if acc.get("expired"):
            return self.redirect("/membersite/expired.jsp")
        token = secrets.token_hex(16)
        tokens[token] = acc["email"]
        self.redirect("/membersite/member/Home.do", [("Set-Cookie", "%s=%s; Path=/" % (COOKIE, token))])

    def do_GET(self):
        u = urlsplit(self.path)
        path, q = u.path, {k: v[0] for k, v in parse_qs(u.query, keep_blank_values=True).items()}
        if path == "/status.json":
            return self.send(200, status_feed(load()))
        if path == "/membersite/login.jsp":
            return self.send(200, html("iRacing - Login", '<form method="post" action="/membersite/Login">'
                             '<input name="username"><input name="password" type="password"></form>'), "text/html")
        if path == "/membersite/failedlogin.jsp":
            return self.send(200, html("Login failed", "Wrong e-mail or password."), "text/html")
        if path == "/membersite/expired.jsp":
            return self.send(200, html("Membership expired", "Your iRacing membership has expired."), "text/html")
        if not path.startswith("/membersite/member/"):
            return self.send(404, html("Not found"), "text/html")
        email = self.member()
        if email is None:
            return self.redirect("/membersite/login.jsp")
        name = path[len("/membersite/member/"):]
        with lock:
            world = load()
            if name == "Home.do":
                return self.send(200, html("iRacing - Home", "Logged in as " + email), "text/html")
            if name == "GetDriverStatus":
                return self.send(200, {"fsRacers": [public_friend(f) for f in world.get("friends", [])]})
            lists = {"GetSeasons": "seasons", "GetCars": "cars", "GetMemberCars": "memberCars",
                     "GetTracks": "tracks", "GetTimeOfDay": "timeOfDay"}
            if name in lists:
                return self.send(200, world.get(lists[name], []))
            if name == "GetRegisteredSession":
                return self.send(200, world.get("registrations", {}).get(email, {}))
            if name == "WithdrawFromSession":
                if world.get("registrations", {}).pop(email, None) is not None:
                    save(world)
                return self.send(200, {"result": "ok"})
            kinds = {"RegisterForOpenSession.do": "open", "RegisterForHostedSession.do": "hosted",
                     "RegisterAsSpectator.do": "spectate", "RegisterAsSpectatorForHosted.do": "spectatehosted"}
            if name in kinds:
                answer = register(world, email, kinds[name], q)
                if answer["result"] == "ok":
                    save(world)
                self.log_message("register %s %s -> %s", email, self.path, answer)
                return self.send(200, answer)
        self.send(404, html("Not found"), "text/html")


if __name__ == "__main__":
    print("member site stand-in on http://127.0.0.1:%d, data file %s" % (PORT, DATA), flush=True)
    ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
