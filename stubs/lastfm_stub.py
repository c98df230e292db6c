#!/usr/bin/env python3
"""A stand-in for the Last.fm web service, for trying and testing fmGrabber where Last.fm can't be reached.

It answers only user.getLovedTracks, in Last.fm's XML, from a JSON data file of users' loved tracks:
{"user": [["artist", "title"], ...], ...}. Unknown users get Last.fm's "User not found" error.

    python3 stubs/lastfm_stub.py PORT DATAFILE [PAGE_SIZE]

It listens on 127.0.0.1:PORT; the program's LastFmApiRoot setting points at http://127.0.0.1:PORT/2.0/.
PAGE_SIZE is the page size when a request gives no limit (Last.fm's is 50).
"""
import json
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse
from xml.sax.saxutils import escape, quoteattr

PORT = int(sys.argv[1])
with open(sys.argv[2], encoding="utf-8") as data:
    USERS = {name.lower(): (name, tracks) for name, tracks in json.load(data).items()}
PAGE_SIZE = int(sys.argv[3]) if len(sys.argv) > 3 else 50


def failed(code, message):
    return '<lfm status="failed">\n<error code="%d">%s</error>\n</lfm>' % (code, escape(message))


def loved_tracks(name, tracks, page, limit):
    total_pages = (len(tracks) + limit - 1) // limit
    rows = "".join(
        "<track>\n<name>%s</name>\n<artist>\n<name>%s</name>\n</artist>\n</track>\n" % (escape(title), escape(artist))
        for artist, title in tracks[(page - 1) * limit:page * limit])
    return '<lfm status="ok">\n<lovedtracks user=%s page="%d" perPage="%d" totalPages="%d" total="%d">\n%s</lovedtracks>\n</lfm>' % (
        quoteattr(name), page, limit, total_pages, len(tracks), rows)


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_GET(self):
        query = {key: values[0] for key, values in parse_qs(urlparse(self.path).query).items()}
        if query.get("method", "").lower() != "user.getlovedtracks":
            return self.answer(400, failed(3, "Invalid Method - No method with that name in this package"))
        user = USERS.get(query.get("user", "").lower())
        if user is None:
            return self.answer(404, failed(6, "User not found"))
        try:
            page = max(1, int(query.get("page", 1)))
            limit = max(1, int(query.get("limit", PAGE_SIZE)))
        except ValueError:
            return self.answer(400, failed(6, "Invalid parameters"))
        self.answer(200, loved_tracks(user[0], user[1], page, limit))

    def answer(self, status, body):
        payload = ('<?xml version="1.0" encoding="UTF-8"?>\n' + body + "\n").encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(payload)))
        self.end_headers()
        self.wfile.write(payload)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
