#!/usr/bin/env python3
"""Stand-in for the game's data server (save_player_data.php), standard library only.

python3 stubs/save_player_data.py PORT serves 127.0.0.1:PORT. A GET of /save_player_data.php (also in
the absolute form a proxied request has) appends its segundos value as a line to <fich>.txt in the
folder it was started in, and answers 200; any other path gets 404. Start the game beside it with
http_proxy=http://127.0.0.1:PORT so that its posts to the fixed URL reach this server.
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit


class SavePlayerData(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.path != "/save_player_data.php":
            self.send_error(404)
            return
        query = parse_qs(url.query)
        fich = os.path.basename(query.get("fich", [""])[0])
        with open(fich + ".txt", "a", encoding="utf-8") as ficheiro:
            ficheiro.write(query.get("segundos", [""])[0] + "\n")
        self.send_response(200)
        self.send_header("Content-Length", "0")
        self.end_headers()


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1])), SavePlayerData).serve_forever()
