#!/usr/bin/python3
# Stand-in for the SMS gateway that clsBase.SendSMS posts to (setting smsurl): it takes the url-encoded
# form field XML=<SMS><operations><operation>SEND</operation></operations><authentification>…</authentification>
# <message><sender/><text/></message><numbers><number messageID="…">…</number></numbers></SMS>,
# keeps one line "number<TAB>sender<TAB>text" per number in the file given, and answers with the
# gateway's XML reply. Usage: gateway.py PORT FILE (listens on 127.0.0.1 only).
import sys
import xml.etree.ElementTree as ET
from urllib.parse import parse_qs
from http.server import BaseHTTPRequestHandler, HTTPServer

port, kept = int(sys.argv[1]), sys.argv[2]


class Gateway(BaseHTTPRequestHandler):
    def do_POST(self):
        body = parse_qs(self.rfile.read(int(self.headers.get('Content-Length', 0))).decode('utf-8')).get('XML', ['<SMS/>'])[0]
        sms = ET.fromstring(body.encode('utf-8'))
        numbers = sms.findall('numbers/number')
        with open(kept, 'a', encoding='utf-8') as f:
            for n in numbers:
                f.write('%s\t%s\t%s\n' % (n.text, sms.findtext('message/sender', ''), sms.findtext('message/text', '')))
        reply = ('<?xml version="1.0" encoding="UTF-8"?>\n<RESPONSE><status>%d</status><credits>0</credits></RESPONSE>'
                 % (1 if numbers else -1)).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(reply)))
        self.end_headers()
        self.wfile.write(reply)

    def log_message(self, *args):
        pass


HTTPServer(('127.0.0.1', port), Gateway).serve_forever()
