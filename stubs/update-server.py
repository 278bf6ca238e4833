#!/usr/bin/env python3
"""Stand-in for the update server: an HTTP server on 127.0.0.1 that answers every GET with the
content of the file named on its command line, read anew for each request. The program reaches
it as its proxy (http_proxy), so the update window's own address stays as it is.

usage: update-server.py FILE [PORT]
"""
import http.server
import sys


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        with open(sys.argv[1], "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


port = int(sys.argv[2]) if len(sys.argv) > 2 else 8181
http.server.HTTPServer(("127.0.0.1", port), Handler).serve_forever()
