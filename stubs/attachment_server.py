#!/usr/bin/env python3
"""Stand-in for the purchase attachment API (the real server is not in this repository).

A small working replacement for what PurchaseAttachmentApiClient and PurchaseRecordForm call,
listening on 127.0.0.1 only and keeping the files under the folder it is given:
  POST   /api/purchase-attachments/{purchaseId}                  multipart "files" parts -> 200 {"paths": [...]}
  GET    /api/purchase-attachments/{purchaseId}/file/{fileName}  the stored bytes, 404 when missing
  DELETE /api/purchase-attachments/{purchaseId}                  removes the folder, 204
  GET    /attachments/{purchaseId}/{fileName}                    the same bytes without a key (static folder)
Every /api request needs the X-Api-Key it was started with, else 401.

Usage: attachment_server.py --root DIR --key KEY [--port 8765]
"""
import argparse
import email.parser
import email.policy
import json
import os
import shutil
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote

API = "/api/purchase-attachments/"


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def reply(self, status, body=b"", content_type="application/octet-stream"):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def segments(self, prefix):
        return [unquote(s) for s in self.path[len(prefix):].split("?")[0].split("/") if s]

    def authorised(self):
        if self.headers.get("X-Api-Key") == self.server.key:
            return True
        self.reply(401, b"missing or wrong X-Api-Key", "text/plain")
        return False

    def send_file(self, purchase_id, name):
        path = os.path.join(self.server.root, os.path.basename(purchase_id), os.path.basename(name))
        if not os.path.isfile(path):
            return self.reply(404, b"not found", "text/plain")
        with open(path, "rb") as f:
            self.reply(200, f.read())

    def do_GET(self):
        if self.path.startswith("/attachments/"):
            parts = self.segments("/attachments/")
            return self.send_file(*parts) if len(parts) == 2 else self.reply(404)
        if self.path.startswith("/api/"):
            if not self.authorised():
                return
            parts = self.segments(API)
            if self.path.startswith(API) and len(parts) == 3 and parts[1] == "file":
                return self.send_file(parts[0], parts[2])
        self.reply(404)

    def do_POST(self):
        if self.path.startswith("/api/") and not self.authorised():
            return
        parts = self.segments(API)
        if not self.path.startswith(API) or len(parts) != 1:
            return self.reply(404)
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        head = ("Content-Type: " + self.headers.get("Content-Type", "") + "\r\n\r\n").encode()
        message = email.parser.BytesParser(policy=email.policy.HTTP).parsebytes(head + body)
        folder = os.path.join(self.server.root, os.path.basename(parts[0]))
        os.makedirs(folder, exist_ok=True)
        paths = []
        for part in message.iter_parts():
            if part.get_param("name", header="content-disposition") != "files":
                continue
            name = os.path.basename(part.get_filename())
            with open(os.path.join(folder, name), "wb") as f:
                f.write(part.get_payload(decode=True))
            paths.append(parts[0] + "/" + name)
        self.reply(200, json.dumps({"paths": paths}).encode(), "application/json")

    def do_DELETE(self):
        if self.path.startswith("/api/") and not self.authorised():
            return
        parts = self.segments(API)
        if not self.path.startswith(API) or len(parts) != 1:
            return self.reply(404)
        shutil.rmtree(os.path.join(self.server.root, os.path.basename(parts[0])), ignore_errors=True)
        self.reply(204)


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--root", required=True)
    parser.add_argument("--key", required=True)
    parser.add_argument("--port", type=int, default=8765)
    args = parser.parse_args()
    os.makedirs(args.root, exist_ok=True)
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.root, server.key = args.root, args.key
    server.serve_forever()


if __name__ == "__main__":
    main()
