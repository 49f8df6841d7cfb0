# Stand-in for the maker's update server: answers every GET with version.txt beside this file.
# Run it, then start VisoneNote with http_proxy=http://127.0.0.1:8080 (see README.md).
import http.server
import pathlib
import sys

body = (pathlib.Path(__file__).parent / "version.txt").read_bytes()


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8080), Handler).serve_forever()
