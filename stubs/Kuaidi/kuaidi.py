# Stand-in for the kuaidi100 parcel-tracking API (http://api.kuaidi100.com/api), which can't be had here.
# A small HTTP server that the FastCGI server reaches as its HTTP proxy (run.sh sets http_proxy for it):
# it answers GET http://api.kuaidi100.com/api?id=&com=&nu=&show=0&muti=&order= with the JSON reply of
# that API, looking the parcel up by company code (com) and number (nu) in its own records, parcels.txt.
# Any other host is not served (502). Usage: python3 kuaidi.py PORT
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

PARCELS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "parcels.txt")


def track(query):
    com = query.get("com", [""])[0].strip().lower()
    nu = query.get("nu", [""])[0].strip().upper()
    parcel = None
    with open(PARCELS, encoding="utf-8") as f:
        for line in f:
            if line.startswith("#") or not line.strip():
                continue
            c, n, state, time, context = line.rstrip("\n").split("\t")
            if c == com and n.upper() == nu:
                parcel = parcel or {"nu": n, "state": state, "data": []}
                parcel["data"].append({"time": time, "context": context})
    if parcel is None:
        # status 0: no result for this number
        return {"message": "快递公司参数异常：单号不存在或者已经过期", "nu": nu, "com": com, "status": "0", "state": "0", "data": []}
    data = sorted(parcel["data"], key=lambda d: d["time"], reverse=query.get("order", ["desc"])[0].lower() != "asc")
    if query.get("muti", ["1"])[0] == "0":
        data = data[-1:] if query.get("order", ["desc"])[0].lower() == "asc" else data[:1]
    return {"message": "ok", "nu": parcel["nu"], "com": com, "ischeck": "1" if parcel["state"] == "3" else "0",
            "status": "1", "state": parcel["state"],
            "data": [{"time": d["time"], "ftime": d["time"], "context": d["context"]} for d in data]}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        if host != "api.kuaidi100.com" or url.path != "/api":
            self.send_error(502, "not served by the kuaidi100 stand-in")
            return
        body = json.dumps(track(parse_qs(url.query)), ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html;charset=UTF-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, fmt, *args):
        sys.stderr.write("kuaidi: " + fmt % args + "\n")


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    print("listening", flush=True)
    server.serve_forever()
