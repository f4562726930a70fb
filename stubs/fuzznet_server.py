# Stand-in for the FuzzNet server: answers autoIncr with the next id, counting up from 1.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

class Handler(BaseHTTPRequestHandler):
	count = 0
	def do_GET(self):
		if self.path != "/web/StaticDataAPI?action=autoIncr":
			return self.send_error(404)
		Handler.count += 1
		self.send_response(200)
		self.end_headers()
		self.wfile.write(str(Handler.count).encode())

HTTPServer(("localhost", int(sys.argv[1]) if len(sys.argv) > 1 else 5000), Handler).serve_forever()
