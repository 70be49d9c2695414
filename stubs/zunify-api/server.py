"""Stand-in for the Zunify web API (which can't be had here), bound to 127.0.0.1.

GET {base}/public/charges/paid/{cargo}: 401 unless the Authorization header is the configured
value; 200 {"success":true,"data":{"transactionId":...}} for a paid charge of the charges file;
200 {"success":false,"error":{...}} for any other charge.

Usage: python3 server.py PORT AUTHORIZATION CHARGES_FILE   (one "cargo transactionId" a line)
"""
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

PREFIJO = "/public/charges/paid/"


class Zunify(BaseHTTPRequestHandler):
    def do_GET(self):
        if self.headers.get("Authorization") != AUTORIZACION:
            return self.responder(401, {"success": False, "error": {"code": "401", "message": "Unauthorized"}})
        if PREFIJO not in self.path:
            return self.responder(404, {"success": False, "error": {"code": "404", "message": "Not found"}})
        cargo = self.path.split(PREFIJO, 1)[1]
        if cargo in PAGADOS:
            return self.responder(200, {"success": True, "data": {"transactionId": PAGADOS[cargo]}})
        self.responder(200, {"success": False, "error": {"code": "CHARGE_NOT_FOUND", "message": "Charge " + cargo + " not paid"}})

    def log_message(self, *args):
        pass

    def responder(self, estado, cuerpo):
        datos = json.dumps(cuerpo).encode()
        self.send_response(estado)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(datos)))
        self.end_headers()
        self.wfile.write(datos)


if __name__ == "__main__":
    puerto, AUTORIZACION, archivo = int(sys.argv[1]), sys.argv[2], sys.argv[3]
    with open(archivo) as f:
        PAGADOS = dict(linea.split() for linea in f if linea.strip())
    HTTPServer(("127.0.0.1", puerto), Zunify).serve_forever()
