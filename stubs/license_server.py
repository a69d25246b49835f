#!/usr/bin/env python3
"""Stand-in for the maker's licence server (validar_usuario.php, validar_hwid.php).

It always refuses: every POST gets {"status":"error","mensagem":...} naming the email read from
the request's JSON. It listens on 127.0.0.1 at the port given on the command line (0 picks a free
one) and prints that port. The program reaches it through Mono's http_proxy setting."""
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0))
        try:
            email = json.loads(body.decode('utf-8')).get('email', '')
        except ValueError:
            email = ''
        answer = {'status': 'error', 'mensagem': f'Sem licença: {email}'}
        data = json.dumps(answer, ensure_ascii=False, separators=(',', ':')).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'application/json; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


server = HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler)
print(server.server_port, flush=True)
server.serve_forever()
