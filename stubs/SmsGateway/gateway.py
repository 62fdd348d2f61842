# Stand-in for the SMS gateway behind App.config SmsServiceUrl (http://127.0.0.1:18081/), the
# vendor's HTTP interface that SysService.GetSmsNum and SendSms call: GetCheckCodeAction hands a
# member a check code, GetSmsNumAction takes it back (Base64) from that member and answers the
# balance with the code for the send, SendSmsAction takes that code and sends one message. It keeps
# a balance that each send lowers, refuses at zero, and logs each message it accepts on stdout.
# Start: /usr/bin/python3 stubs/SmsGateway/gateway.py [balance, default 100] [port, default 18081]
import base64, secrets, sys, time
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit

balance = int(sys.argv[1]) if len(sys.argv) > 1 else 100
codes = {}


def issue(member):
    code = secrets.token_hex(4).upper()
    codes[code] = member
    return code


def taken(q):
    try:
        code = base64.b64decode(q.get("checkCode", "")).decode()
    except ValueError:
        return False
    if code in codes and codes[code] == q.get("memberid"):
        del codes[code]
        return True
    return False


class Gateway(BaseHTTPRequestHandler):
    def do_GET(self):
        global balance
        url = urlsplit(self.path)
        q = {k: v[0] for k, v in parse_qs(url.query, encoding="gb2312").items()}
        action = url.path.rsplit("/", 1)[-1]
        if action == "GetCheckCodeAction.action":
            reply = issue(q.get("memberid"))
        elif action == "GetSmsNumAction.action":
            # SysService reads it with PubShare.GetJsonkey, which splits on commas and colons.
            reply = "{'smsNum':'%d','checkCode':'%s','flag':'1'}" % (balance, issue(q.get("memberid"))) if taken(q) else "{'flag':'0'}"
        elif action == "SendSmsAction.action":
            if not taken(q):
                reply = "checkcode error"
            elif balance <= 0:
                reply = "no balance"
            else:
                balance -= 1
                reply = "sent"
                print("%s sent to %s by %s: %s (balance %d)" % (time.strftime("%Y-%m-%d %H:%M:%S"), q.get("smsMobile30"),
                      q.get("username"), q.get("smsContent"), balance), flush=True)
        else:
            self.send_error(404)
            return
        body = reply.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


server = HTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 18081), Gateway)
print("SMS gateway on 127.0.0.1:%d, balance %d" % (server.server_port, balance), flush=True)
server.serve_forever()
