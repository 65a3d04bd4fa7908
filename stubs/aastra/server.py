#!/usr/bin/env python3
"""Stand-in for the Aastra Plan Online server (URLAastra in config.xml).

It takes the form posts the program sends (saplogin, username, password, changeMode, sapoffer):
- changeMode=new: a page to enter the offer's components, one "idnlf count" a line, that posts
  changeMode=save;
- changeMode=save: stores those components for the offer (sapoffer) in the store folder;
- changeMode=getConfig: the stored components as <hleipo><component><localLeipoNrBuy>idnlf
  </localLeipoNrBuy><count>n</count></component>...</hleipo> (an unknown offer: no component).

python3 server.py --port 8082 --store <folder>   (binds 127.0.0.1)
"""
import argparse
import html
import json
import os
import re
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs
from xml.sax.saxutils import escape


class AastraHandler(BaseHTTPRequestHandler):
    store = "."

    def stored_file(self, offer):
        return os.path.join(self.store, re.sub(r"[^A-Za-z0-9_-]", "_", offer) + ".json")

    def answer(self, body, content_type="text/html"):
        data = body.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", content_type + "; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        form = {k: v[0] for k, v in parse_qs(self.rfile.read(length).decode("utf-8")).items()}
        offer = form.get("sapoffer", "")
        mode = form.get("changeMode", "")
        if mode == "new":
            hidden = "".join('<input type="hidden" name="%s" value="%s">' % (k, html.escape(form.get(k, "")))
                             for k in ("saplogin", "username", "password", "sapoffer"))
            self.answer("<html><body><h3>Aastra Plan Online: offer %s</h3>"
                        '<form method="post">%s<input type="hidden" name="changeMode" value="save">'
                        '<p>Components, one "idnlf count" a line:</p>'
                        '<textarea name="components" rows="10" cols="40"></textarea><br>'
                        '<input type="submit" value="save"></form></body></html>' % (html.escape(offer), hidden))
        elif mode == "save":
            components = []
            for line in form.get("components", "").splitlines():
                parts = line.split()
                if len(parts) == 2:
                    components.append(parts)
            with open(self.stored_file(offer), "w") as f:
                json.dump(components, f)
            self.answer("<html><body>%d components saved for offer %s</body></html>" % (len(components), html.escape(offer)))
        elif mode == "getConfig":
            components = []
            if os.path.exists(self.stored_file(offer)):
                with open(self.stored_file(offer)) as f:
                    components = json.load(f)
            items = "".join("<component><localLeipoNrBuy>%s</localLeipoNrBuy><count>%s</count></component>"
                            % (escape(idnlf), escape(count)) for idnlf, count in components)
            self.answer('<?xml version="1.0" encoding="utf-8"?><configuration><hleipo>%s</hleipo></configuration>' % items,
                        "text/xml")
        else:
            self.send_error(400, "unknown changeMode")


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8082)
    parser.add_argument("--store", default=".")
    args = parser.parse_args()
    os.makedirs(args.store, exist_ok=True)
    AastraHandler.store = args.store
    HTTPServer(("127.0.0.1", args.port), AastraHandler).serve_forever()


if __name__ == "__main__":
    main()
