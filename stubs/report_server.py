"""Stand-in for the creator's report server, which cannot be had here.

Listens on the address that the ReportServer setting of src/TalriTor/App.config names,
takes the form that RUI.SendReport posts (subject, html), stores each report as a file
in the folder given on the command line and prints its subject.
Usage: python3 stubs/report_server.py REPORTS_FOLDER
"""
import os
import sys
import time
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse

CONFIG = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "src", "TalriTor", "App.config")


class ReportHandler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        form = parse_qs(body)
        subject, html = form["subject"][0], form["html"][0]
        path = os.path.join(self.server.folder, "report-%d.txt" % time.time_ns())
        with open(path, "w", encoding="utf-8") as report:
            report.write("Subject: %s\n\n%s" % (subject, html))
        print(subject, flush=True)
        self.send_response(200)
        self.end_headers()


def main():
    folder = sys.argv[1]
    os.makedirs(folder, exist_ok=True)
    setting = ET.parse(CONFIG).find("appSettings/add[@key='ReportServer']").get("value")
    url = urlparse(setting)
    server = HTTPServer((url.hostname, url.port), ReportHandler)
    server.folder = folder
    server.serve_forever()


if __name__ == "__main__":
    main()
