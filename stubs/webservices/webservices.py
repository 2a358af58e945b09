#!/usr/bin/env python3
# Stand-in for the maker's web services and pages: the ConnectWebService (Login) and Accounts (sign-up) SOAP services,
# the registration pages, the diagnostics upload and the public-IP page. A plain stand-in: it takes no payment.
import argparse, datetime, http.server, json, os, re, secrets, sqlite3, ssl, threading, urllib.parse, uuid
import xml.etree.ElementTree as ET
from xml.sax.saxutils import escape, quoteattr

NS = "http://www.valrovio.example/"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
XSI = "http://www.w3.org/2001/XMLSchema-instance"
HERE = os.path.dirname(os.path.abspath(__file__))
lock = threading.Lock()
opt = None


def write_json(path, obj):
    tmp = "%s.%d.tmp" % (path, os.getpid())
    with open(tmp, "w") as f:
        json.dump(obj, f, indent=1)
    os.replace(tmp, path)


def load_store():
    path = os.path.join(opt.data, "accounts.json")
    if not os.path.exists(path):
        return {"customers": {}, "accounts": {}, "registrations": {}}
    with open(path) as f:
        return json.load(f)


def save_store(store):
    write_json(os.path.join(opt.data, "accounts.json"), store)


def responses(items):
    """The ProcessTrial* result: <Responses><Response Name=".." Type="Success|Failed" Message=".."/>...</Responses>"""
    return "<Responses>%s</Responses>" % "".join(
        "<Response Name=%s Type=%s Message=%s />" % (quoteattr(n), quoteattr(t), quoteattr(m)) for n, t, m in items)


def create_database(user):
    """Creates the account's database file and SQL login in the SQL Server stand-in's data folder."""
    base = "Valrovio_" + re.sub(r"\W", "_", user)[:80]
    lpath = os.path.join(opt.sql_data, "logins.json")
    logins = {}
    if os.path.exists(lpath):
        with open(lpath) as f:
            logins = json.load(f)
    name, i = base, 1
    while os.path.exists(os.path.join(opt.sql_data, name + ".sqlite")) or (name + "_login").lower() in (k.lower() for k in logins):
        i += 1
        name = "%s_%d" % (base, i)
    # the database with the account's login as its owner (CREATE USER ... FOR LOGIN, db_owner), as the SQL stand-in keeps users
    with sqlite3.connect(os.path.join(opt.sql_data, name + ".sqlite")) as db:
        db.execute("CREATE TABLE __users (name TEXT PRIMARY KEY COLLATE NOCASE, login TEXT COLLATE NOCASE, roles TEXT)")
        db.execute("INSERT INTO __users VALUES (?, ?, 'db_owner')", (name + "_login", name + "_login"))
    password = "Vr" + secrets.token_hex(8) + "#1"
    logins[name + "_login"] = {"password": password, "disabled": False, "sysadmin": False, "policy": True}
    write_json(lpath, logins)
    return name, name + "_login", password


def process_trial(a):
    email, user = a.get("billingEmail", "").strip(), a.get("accountUserName", "").strip()
    failed = []
    if not email or not user or not a.get("accountPassword"):
        failed.append(("RequiredFieldsMissing", "The billing e-mail, account user name and account password are required."))
    with lock:
        store = load_store()
        customer = store["customers"].get(email.lower())
        if a.get("haveValrovioAccount") == "true":
            if customer is None or customer["password"] != a.get("billingPassword", ""):
                failed.append(("VerifyCustomerFailed", "The billing e-mail and password do not match an existing Valrovio account."))
        elif customer is not None:
            failed.append(("BillingEmailExists", "The billing e-mail %s is already in use." % email))
        if user.lower() in store["accounts"]:
            failed.append(("AccountUserNameExists", "The account user name %s is already taken." % user))
        if failed:
            return responses((n, "Failed", m) for n, m in failed)
        if customer is None:
            store["customers"][email.lower()] = {"email": email, "password": a.get("billingPassword", ""),
                                                 "company": a.get("company", ""), "firstName": a.get("firstName", ""),
                                                 "lastName": a.get("lastName", ""), "phone": a.get("phone", "")}
        database, login, dbpassword = create_database(user)
        store["accounts"][user.lower()] = {
            "userName": user, "password": a.get("accountPassword", ""), "billingEmail": email.lower(),
            "database": database, "dbUser": login, "dbPassword": dbpassword,
            "plan": {k: a[k] for k in ("applicationName", "computers", "mobiles", "referrer", "source", "productId",
                                       "subscriptionExpiration") if k in a}}
        save_store(store)
    return responses([("Success", "Success", "Your account %s has been created. You can now log in with it." % user)])


def login(a):
    with lock:
        acct = load_store()["accounts"].get(a.get("accountName", "").strip().lower())
    if acct is None or acct["password"] != a.get("password", ""):
        return None
    # a plan whose subscription has run out (a trial after its 30 days) is refused as a failed log-in is
    expires = acct["plan"].get("subscriptionExpiration")
    if expires and datetime.datetime.fromisoformat(expires[:19]) < datetime.datetime.now():
        return None
    return [acct["dbUser"], acct["dbPassword"], opt.sql_server, str(opt.sql_port), opt.sql_instance, acct["database"]]


def exists(kind, a):
    with lock:
        store = load_store()
    key = (a.get("billingEmail") if kind == "customers" else a.get("accountUserName")) or ""
    return "true" if key.strip().lower() in store[kind] else "false"


SERVICES = {
    "/connectwebservice.asmx": {"Login": login},
    "/accounts.asmx": {
        "BillingEmailExists": lambda a: exists("customers", a),
        "AccountUserNameExists": lambda a: exists("accounts", a),
        "ProcessTrial": process_trial, "ProcessTrialWithMobile": process_trial,
        "ProcessTrialWithMobileWithReferrer": process_trial, "ProcessTrialWithMobileWithFreePlan": process_trial},
}


def soap_result(method, value):
    if value is None:
        inner = ""  # no result element: the proxy reads null
    elif isinstance(value, list):
        inner = "<%sResult>%s</%sResult>" % (method, "".join("<string>%s</string>" % escape(v) for v in value), method)
    else:
        inner = "<%sResult>%s</%sResult>" % (method, escape(value), method)
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s" xmlns:xsi="%s" '
            'xmlns:xsd="http://www.w3.org/2001/XMLSchema"><soap:Body><%sResponse xmlns="%s">%s</%sResponse>'
            '</soap:Body></soap:Envelope>') % (SOAP, XSI, method, NS, inner, method)


def soap_fault(code, text):
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body><soap:Fault>'
            '<faultcode>soap:%s</faultcode><faultstring>%s</faultstring></soap:Fault></soap:Body></soap:Envelope>'
            ) % (SOAP, code, escape(text))


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def reply(self, status, body, ctype="text/plain; charset=utf-8"):
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def route(self):
        host = (self.headers.get("Host") or "").split(":")[0].lower()
        return host, urllib.parse.urlsplit(self.path).path.lower()

    def do_GET(self):
        host, path = self.route()
        if host == "www.publicip.example" and path == "/ip.asp":
            return self.reply(200, self.client_address[0])
        self.reply(404, "Not found")

    def do_POST(self):
        host, path = self.route()
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if path in SERVICES:
            return self.soap(SERVICES[path], body)
        if host == "www.valrovio.example" and path.startswith("/registration/"):
            form = {k: v[0] for k, v in urllib.parse.parse_qs(body.decode("utf-8"), keep_blank_values=True).items()}
            page = {"/registration/userregistration.aspx": self.user_registration,
                    "/registration/userlogin.aspx": self.user_login,
                    "/registration/submitkeys.aspx": self.submit_keys}.get(path)
            if page:
                return page(form)
        if host == "support.example" and path == "/registration/diagnostics.aspx":
            return self.diagnostics(body)
        self.reply(404, "Not found")

    def soap(self, methods, body):
        try:
            op = ET.fromstring(body).find("{%s}Body" % SOAP)[0]
            method = op.tag.split("}")[-1]
            args = {c.tag.split("}")[-1]: (None if c.get("{%s}nil" % XSI) == "true" else (c.text or "")) for c in op}
        except (ET.ParseError, TypeError, IndexError) as e:
            return self.reply(500, soap_fault("Client", "Bad SOAP request: %s" % e), "text/xml; charset=utf-8")
        if method not in methods:
            return self.reply(500, soap_fault("Client", "Unknown method %s" % method), "text/xml; charset=utf-8")
        try:
            self.reply(200, soap_result(method, methods[method](args)), "text/xml; charset=utf-8")
        except Exception as e:
            self.reply(500, soap_fault("Server", "%s: %s" % (type(e).__name__, e)), "text/xml; charset=utf-8")

    def user_registration(self, form):
        try:
            cid = str(uuid.UUID(form.get("CustomerId", "")))
        except ValueError:
            return self.reply(400, "Invalid CustomerId")
        with lock:
            store = load_store()
            regs = store["registrations"]
            email = form.get("Email", "").strip().lower()
            if not email or any(r.get("Email", "").strip().lower() == email for r in regs.values()):
                return self.reply(409, "The e-mail address is missing or already registered.")
            regs[cid] = dict(form, CustomerId=cid, RegistrationKeys=[])
            save_store(store)
        self.reply(200, cid)

    def user_login(self, form):
        name = form.get("username", "").strip().lower()
        with lock:
            regs = load_store()["registrations"]
        for cid, r in regs.items():
            if r.get("Email", "").strip().lower() == name and r.get("Password") == form.get("password"):
                return self.reply(200, cid)
        self.reply(200, "Login failed: unknown user name or wrong password.")

    def submit_keys(self, form):
        with lock:
            store = load_store()
            r = store["registrations"].get(form.get("CustomerId", "").strip().lower())
            if r is None or r.get("Password") != form.get("Password"):
                return self.reply(403, "Unknown customer or wrong password.")
            if form.get("RegistrationKeys") and form["RegistrationKeys"] not in r["RegistrationKeys"]:
                r["RegistrationKeys"].append(form["RegistrationKeys"])
            save_store(store)
        self.reply(200, "OK")

    def diagnostics(self, body):
        folder = os.path.join(opt.data, "diagnostics")
        os.makedirs(folder, exist_ok=True)
        stamp = datetime.datetime.now(datetime.timezone.utc).strftime("%Y%m%d-%H%M%S-%f")
        computer = re.sub(r"\W", "_", self.headers.get("ComputerName", "unknown"))
        path = os.path.join(folder, "%s-%s.txt" % (stamp, computer))
        with open(path, "wb") as f:
            for h in ("ApplicationLog", "ComputerName", "IPAddress"):
                f.write(("%s: %s\n" % (h, self.headers.get(h, ""))).encode("utf-8"))
            f.write(b"\n" + body)
        self.reply(200, "Diagnostics received: %d bytes." % len(body))

    def log_message(self, fmt, *args):
        print("%s %s" % (self.address_string(), fmt % args), flush=True)


def serve(port, context=None):
    httpd = http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler)
    httpd.daemon_threads = True
    if context:
        httpd.socket = context.wrap_socket(httpd.socket, server_side=True)
    threading.Thread(target=httpd.serve_forever, daemon=True).start()
    return httpd


def main():
    global opt
    p = argparse.ArgumentParser(description="Stand-in for the maker's web services and pages")
    p.add_argument("--data", default=os.path.join(HERE, ".data"), help="account store and uploaded diagnostics")
    p.add_argument("--port", type=int, default=8080, help="SOAP port on 127.0.0.1")
    p.add_argument("--cert", help="server certificate (PEM) for HTTPS on 443")
    p.add_argument("--key", help="server key (PEM)")
    p.add_argument("--sql-data", required=True, help="the SQL Server stand-in's data folder")
    p.add_argument("--sql-server", default="127.0.0.1")
    p.add_argument("--sql-port", type=int, default=1433)
    p.add_argument("--sql-instance", default="")
    opt = p.parse_args()
    os.makedirs(opt.data, exist_ok=True)
    os.makedirs(opt.sql_data, exist_ok=True)
    servers = [serve(opt.port), serve(80)]
    if opt.cert:
        ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        ctx.load_cert_chain(opt.cert, opt.key)
        servers.append(serve(443, ctx))
    print("web services stand-in: SOAP on 127.0.0.1:%d, HTTP on 80%s" % (opt.port, ", HTTPS on 443" if opt.cert else ""), flush=True)
    threading.Event().wait()


if __name__ == "__main__":
    main()
