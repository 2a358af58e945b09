#!/usr/bin/env python3
# Stand-in for Microsoft SQL Server (and its SQL Browser): a plain TDS 7.4 server (no TLS) for System.Data.SqlClient,
# translating the T-SQL the library sends to SQLite; each database X is the SQLite file DIR/X.sqlite.
"""Usage: python3 sqlserver.py --data DIR [--host 127.0.0.1] [--port 1433] [--sa-password PW] [--instance NAME[=PORT]]...

DIR/logins.json   {"login": {"password": "pw", "disabled": false, "sysadmin": false, "policy": true}} (re-read at
                  every connection; written atomically); "defdb" is added when sp_addlogin/CREATE LOGIN name one.
DIR/X.sqlite      database X (an existing file, even empty, is the database); DIR/master.sqlite is master and
                  holds __databases (state ONLINE/OFFLINE, SINGLE_USER flag, owner). Users of a database are kept
                  in its table __users (name, login, roles).
--sa-password     the password of the sysadmin login sa when it is created (the login store has no sa yet, as at
                  setup); an existing sa keeps its password (empty when created without it).
--instance N[=P]  named instance N listening on its own TCP port P (default port+1, +2...) and announced by the
                  SQL Browser answer on UDP HOST:1434; all instances share DIR.
"""
import argparse, datetime, decimal, hashlib, json, os, re, select, socket, sqlite3, struct, sys, threading, traceback, uuid

DATA = None
DEBUG = bool(os.environ.get('SQLSERVER_STUB_DEBUG'))
LOCK = threading.RLock()
SESSIONS = {}
DBIDS = {'master': 1}
NEXT = [50]
VERSION = 'Microsoft SQL Server 2019 (RTM) - 15.0.2000.5 (X64) stand-in on SQLite ' + sqlite3.sqlite_version
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
COLL_NAME = 'SQL_Latin1_General_CP1_CI_AS'
BUILTIN = {'01020000000000052000000020020000': 'BUILTIN\\Administrators',
           '01020000000000052000000021020000': 'BUILTIN\\Users'}


sqlite3.register_adapter(decimal.Decimal, str)


class SqlError(Exception):
    def __init__(self, number, msg, cls=16, state=1):
        Exception.__init__(self, msg)
        self.number, self.msg, self.cls, self.state = number, msg, cls, state


# ---------------------------------------------------------------- files: logins, databases
def load_logins():
    try:
        with open(os.path.join(DATA, 'logins.json')) as f:
            return json.load(f)
    except (OSError, ValueError):
        return {}


def save_logins(d):
    p = os.path.join(DATA, 'logins.json')
    with open(p + '.tmp', 'w') as f:
        json.dump(d, f, indent=1)
    os.replace(p + '.tmp', p)


def find_login(d, name):
    for k in d:
        if k.lower() == (name or '').lower():
            return k
    return None


def sid_of(name):
    return hashlib.md5(name.lower().encode()).digest()


def db_name_real(name):
    """Existing database name (case-insensitive match) or None."""
    if name is None:
        return None
    if name.lower() == 'master':
        return 'master'
    for f in os.listdir(DATA):
        if f.endswith('.sqlite') and f[:-7].lower() == name.lower():
            return f[:-7]
    return None


def all_dbs():
    return ['master'] + sorted((f[:-7] for f in os.listdir(DATA) if f.endswith('.sqlite') and f != 'master.sqlite'),
                               key=str.lower)


def dbid(name):
    with LOCK:
        k = name.lower()
        if k not in DBIDS:
            DBIDS[k] = max(DBIDS.values()) + 1 if len(DBIDS) > 1 else 5
        return DBIDS[k]


def meta(sql, args=()):
    with LOCK:
        c = sqlite3.connect(os.path.join(DATA, 'master.sqlite'), isolation_level=None)
        try:
            c.execute('CREATE TABLE IF NOT EXISTS __databases (name TEXT PRIMARY KEY COLLATE NOCASE, state TEXT, '
                      'single INTEGER DEFAULT 0, owner TEXT)')
            return c.execute(sql, args).fetchall()
        finally:
            c.close()


def db_state(name):
    r = meta('SELECT state, single, owner FROM __databases WHERE name = ?', (name,))
    return r[0] if r else ('ONLINE', 0, None)


def set_db_state(name, **kw):
    st, single, owner = db_state(name)
    meta('INSERT OR REPLACE INTO __databases VALUES (?,?,?,?)',
         (name, kw.get('state', st), kw.get('single', single), kw.get('owner', owner)))


def alive(s):
    """False when the client already closed the socket (its thread may not have noticed yet)."""
    try:
        if select.select([s.sock], [], [], 0)[0] and not s.sock.recv(1, socket.MSG_PEEK):
            return False
    except OSError:
        return False
    return True


def sessions_in(db, but=None):
    with LOCK:
        ss = [s for s in SESSIONS.values() if s.db and s.db.lower() == db.lower() and s is not but]
    return [s for s in ss if alive(s)]


# ---------------------------------------------------------------- wire helpers
class Reader:
    def __init__(self, b, pos=0):
        self.b, self.p = b, pos

    def take(self, n):
        v = self.b[self.p:self.p + n]
        if len(v) < n:
            raise SqlError(4014, 'A fatal error occurred while reading the input stream from the network.', 20)
        self.p += n
        return v

    def u8(self): return self.take(1)[0]
    def u16(self): return struct.unpack('<H', self.take(2))[0]
    def u32(self): return struct.unpack('<I', self.take(4))[0]
    def u64(self): return struct.unpack('<Q', self.take(8))[0]
    def bvarchar(self): return self.take(self.u8() * 2).decode('utf-16-le')
    def usvarchar(self): return self.take(self.u16() * 2).decode('utf-16-le')
    def more(self): return self.p < len(self.b)


def bvar(s): s = s.encode('utf-16-le'); return bytes([len(s) // 2]) + s
def usvar(s): s = s.encode('utf-16-le'); return struct.pack('<H', len(s) // 2) + s


EPOCH = datetime.datetime(1900, 1, 1)


def read_typeinfo(r):
    t = r.u8()
    fixed = {0x1F: 0, 0x30: 1, 0x32: 1, 0x34: 2, 0x38: 4, 0x7F: 8, 0x3E: 8, 0x3B: 4, 0x3D: 8, 0x3A: 4, 0x3C: 8, 0x7A: 4}
    if t in fixed:
        return (t, fixed[t])
    if t in (0x26, 0x68, 0x6D, 0x6F, 0x6E, 0x24):
        return (t, r.u8())
    if t in (0x6A, 0x6C):
        return (t, r.u8(), r.u8(), r.u8())
    if t == 0x28:
        return (t,)
    if t in (0x29, 0x2A, 0x2B):
        return (t, r.u8())
    if t in (0xE7, 0xEF, 0xA7, 0xAF):
        n = r.u16(); r.take(5); return (t, n)
    if t in (0xA5, 0xAD):
        return (t, r.u16())
    if t in (0x63, 0x23):
        n = r.u32(); r.take(5); return (t, n)
    if t == 0x22:
        return (t, r.u32())
    if t == 0xF1:
        if r.u8():
            r.bvarchar(); r.bvarchar(); r.usvarchar()
        return (t, 0xFFFF)
    raise SqlError(8009, 'The incoming tabular data stream (TDS) protocol stream is incorrect: type 0x%02X.' % t)


def read_plp(r):
    n = r.u64()
    if n == 0xFFFFFFFFFFFFFFFF:
        return None
    out = b''
    while True:
        c = r.u32()
        if c == 0:
            return out
        out += r.take(c)


def dec_time(b, scale):
    return datetime.timedelta(microseconds=int.from_bytes(b, 'little') * 10 ** (6 - scale) if scale <= 6
                              else int.from_bytes(b, 'little') // 10 ** (scale - 6))


def read_value(r, ti):
    t = ti[0]
    if t in (0x1F, 0x30, 0x32, 0x34, 0x38, 0x7F, 0x3E, 0x3B, 0x3D, 0x3A, 0x3C, 0x7A):
        return dec_fixed(t, r.take(ti[1]))
    if t in (0x26, 0x68, 0x6D, 0x6F, 0x6E, 0x24):
        n = r.u8()
        if n == 0:
            return None
        b = r.take(n)
        if t == 0x24:
            return str(uuid.UUID(bytes_le=b)).upper()
        return dec_fixed({0x26: {1: 0x30, 2: 0x34, 4: 0x38, 8: 0x7F}, 0x68: {1: 0x32}, 0x6D: {4: 0x3B, 8: 0x3E},
                          0x6F: {4: 0x3A, 8: 0x3D}, 0x6E: {4: 0x7A, 8: 0x3C}}[t][n], b)
    if t in (0x6A, 0x6C):
        n = r.u8()
        if n == 0:
            return None
        b = r.take(n)
        v = int.from_bytes(b[1:], 'little') * (1 if b[0] else -1)
        return decimal.Decimal(v).scaleb(-ti[3])
    if t in (0x28, 0x29, 0x2A, 0x2B):
        n = r.u8()
        if n == 0:
            return None
        b = r.take(n)
        if t == 0x28:
            return fmt_dt(datetime.datetime(1, 1, 1) + datetime.timedelta(days=int.from_bytes(b, 'little')))
        tl = n - (0 if t == 0x29 else 3) - (2 if t == 0x2B else 0)
        td = dec_time(b[:tl], ti[1])
        if t == 0x29:
            return str((datetime.datetime(1900, 1, 1) + td).time())
        d = datetime.datetime(1, 1, 1) + datetime.timedelta(days=int.from_bytes(b[tl:tl + 3], 'little')) + td
        if t == 0x2B:
            d += datetime.timedelta(minutes=struct.unpack('<h', b[tl + 3:])[0])
        return fmt_dt(d)
    if t in (0xE7, 0xEF, 0xA7, 0xAF, 0xA5, 0xAD, 0xF1):
        if ti[1] == 0xFFFF:
            b = read_plp(r)
        else:
            n = r.u16()
            b = None if n == 0xFFFF else r.take(n)
        if b is None or t in (0xA5, 0xAD):
            return b
        return b.decode('utf-16-le') if t in (0xE7, 0xEF, 0xF1) else b.decode('cp1252')
    if t in (0x63, 0x23, 0x22):
        n = r.u8()
        if n == 0:
            return None
        r.take(n + 8)
        b = r.take(r.u32())
        return b if t == 0x22 else b.decode('utf-16-le' if t == 0x63 else 'cp1252')
    raise SqlError(8009, 'Unsupported TDS type 0x%02X.' % t)


def dec_fixed(t, b):
    if t == 0x1F:
        return None
    if t == 0x30:
        return b[0]
    if t in (0x32,):
        return 1 if b[0] else 0
    if t in (0x34, 0x38, 0x7F):
        return int.from_bytes(b, 'little', signed=True)
    if t == 0x3E:
        return struct.unpack('<d', b)[0]
    if t == 0x3B:
        return struct.unpack('<f', b)[0]
    if t == 0x3D:
        d, tk = struct.unpack('<iI', b)
        return fmt_dt(EPOCH + datetime.timedelta(days=d, milliseconds=round(tk * 10 / 3)))
    if t == 0x3A:
        d, m = struct.unpack('<HH', b)
        return fmt_dt(EPOCH + datetime.timedelta(days=d, minutes=m))
    if t == 0x3C:
        hi, lo = struct.unpack('<iI', b)
        return decimal.Decimal((hi << 32) | lo).scaleb(-4)
    if t == 0x7A:
        return decimal.Decimal(struct.unpack('<i', b)[0]).scaleb(-4)


def fmt_dt(d):
    return d.strftime('%Y-%m-%d %H:%M:%S.') + '%03d' % (d.microsecond // 1000)


def parse_dt(v):
    if isinstance(v, datetime.datetime):
        return v
    s = str(v).strip().replace('T', ' ')
    m = re.match(r'^(\d{4}-\d\d-\d\d)(?: (\d\d?:\d\d(?::\d\d(?:\.\d+)?)?))?$', s)
    if not m:
        raise ValueError(s)
    d = datetime.datetime.strptime(m.group(1), '%Y-%m-%d')
    if m.group(2):
        p = m.group(2).split(':')
        sec = decimal.Decimal(p[2]) if len(p) > 2 else 0
        d += datetime.timedelta(hours=int(p[0]), minutes=int(p[1]), microseconds=int(sec * 1000000))
    return d


def us_date(v):
    """A date string in the us_english form m/d/y [h:m[:s[.f]] [AM|PM]] as SQL Server keeps it (ISO); others as they are."""
    m = re.match(r'^\s*(\d\d?)/(\d\d?)/(\d{4})(?:\s+(\d\d?):(\d\d)(?::(\d\d(?:\.\d+)?))?\s*([AP]M)?)?\s*$', v, re.I) \
        if isinstance(v, str) else None
    if not m:
        return v
    mo, d, y, h, mi, sec, ampm = m.groups()
    h = int(h or 0) % 12 + (12 if ampm.upper() == 'PM' else 0) if ampm else int(h or 0)
    return fmt_dt(datetime.datetime(int(y), int(mo), int(d), h) + datetime.timedelta(minutes=int(mi or 0), seconds=float(sec or 0)))


# ---------------------------------------------------------------- result columns (T-SQL type kinds)
def kind_of(decl):
    """Declared SQLite/T-SQL type -> (kind, size, prec, scale)."""
    d = (decl or '').lower().strip()
    m = re.match(r'^([a-z_0-9 ]+?)\s*(?:\(\s*(-?\d+)\s*(?:,\s*(\d+)\s*)?\))?$', d)
    base, a, b = (m.group(1), m.group(2), m.group(3)) if m else (d, None, None)
    a = int(a) if a else None
    if base in ('int', 'integer', 'int identity'):
        return ('int', 4)
    if base in ('bigint',):
        return ('int', 8)
    if base == 'smallint':
        return ('int', 2)
    if base == 'tinyint':
        return ('int', 1)
    if base == 'bit':
        return ('bit', 1)
    if base in ('float', 'double', 'double precision'):
        return ('float', 8)
    if base == 'real':
        return ('float', 4)
    if base in ('datetime', 'smalldatetime', 'datetime2', 'date', 'datetimeoffset'):
        return ('datetime', 8)
    if base in ('decimal', 'numeric'):
        return ('decimal', 17, a or 18, int(b or 0))
    if base in ('money', 'smallmoney'):
        return ('decimal', 17, 19, 4)
    if base == 'uniqueidentifier':
        return ('guid', 16)
    if base in ('varbinary', 'binary', 'image', 'timestamp', 'rowversion', 'blob'):
        return ('bin', -1 if base == 'image' or a in (None, -1) and base == 'varbinary' or a == -1 else (a or 1))
    if base in ('nvarchar', 'varchar', 'nchar', 'char', 'sysname', 'character', 'varying character'):
        if base == 'sysname':
            return ('str', 128)
        return ('str', -1 if a is None and base in ('nvarchar', 'varchar') or a == -1 or (a or 0) > 4000 else (a or 1))
    if base in ('text', 'ntext', 'xml', 'clob'):
        return ('str', -1)
    return None


def infer_kind(vals):
    v = [x for x in vals if x is not None]
    if not v:
        return ('int', 4)
    if all(isinstance(x, int) for x in v):
        return ('int', 4) if all(-2 ** 31 <= x < 2 ** 31 for x in v) else ('int', 8)
    if all(isinstance(x, (int, float)) for x in v):
        return ('float', 8)
    if all(isinstance(x, bytes) for x in v):
        return ('bin', -1 if max(map(len, v)) > 8000 else 8000)
    s = [str(x) for x in v]
    if all(re.match(r'^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$', x) for x in s):
        return ('datetime', 8)
    return ('str', -1 if max(map(len, s)) > 4000 else 4000)


def conv(kind, v):
    if v is None:
        return None
    k = kind[0]
    if k == 'int':
        return int(v) if not isinstance(v, str) else int(decimal.Decimal(v))
    if k == 'bit':
        return 1 if (v not in ('0', 'false', 'False') and v) else 0
    if k == 'float':
        return float(v)
    if k == 'datetime':
        return parse_dt(v)
    if k == 'decimal':
        return decimal.Decimal(str(v)).quantize(decimal.Decimal(1).scaleb(-kind[3]))
    if k == 'guid':
        return uuid.UUID(bytes=v) if isinstance(v, bytes) else uuid.UUID(str(v))
    if k == 'bin':
        return v if isinstance(v, bytes) else str(v).encode()
    return v if isinstance(v, str) else (v.decode('utf-8', 'replace') if isinstance(v, bytes) else
                                         ('%r' % v if isinstance(v, float) else str(v)))


FIXED = {('int', 1): 0x30, ('int', 2): 0x34, ('int', 4): 0x38, ('int', 8): 0x7F, ('bit', 1): 0x32, ('float', 8): 0x3E,
         ('float', 4): 0x3B, ('datetime', 8): 0x3D}


def typeinfo(kind, nullable=True):
    k = kind[0]
    if not nullable and kind[:2] in FIXED:
        return bytes([FIXED[kind[:2]]])
    if k == 'int':
        return bytes([0x26, kind[1]])
    if k == 'bit':
        return b'\x68\x01'
    if k == 'float':
        return bytes([0x6D, kind[1]])
    if k == 'datetime':
        return b'\x6F\x08'
    if k == 'decimal':
        return bytes([0x6A, 17, kind[2], kind[3]])
    if k == 'guid':
        return b'\x24\x10'
    if k == 'bin':
        return b'\xA5' + struct.pack('<H', 0xFFFF if kind[1] == -1 else kind[1])
    return b'\xE7' + struct.pack('<H', 0xFFFF if kind[1] == -1 else kind[1] * 2) + COLLATION


def encode(kind, v, nullable=True):
    if not nullable and kind[:2] in FIXED:
        return encode(kind, v)[1:]
    k = kind[0]
    plp = k in ('str', 'bin') and kind[1] == -1
    if v is None:
        return b'\xFF' * 8 if plp else (b'\xFF\xFF' if k in ('str', 'bin') else b'\x00')
    if k == 'int':
        return bytes([kind[1]]) + v.to_bytes(kind[1], 'little', signed=kind[1] > 1)
    if k == 'bit':
        return bytes([1, v])
    if k == 'float':
        return bytes([kind[1]]) + struct.pack('<d' if kind[1] == 8 else '<f', v)
    if k == 'datetime':
        days = (v.date() - EPOCH.date()).days
        secs = v.hour * 3600 + v.minute * 60 + v.second + v.microsecond / 1e6
        return b'\x08' + struct.pack('<iI', days, min(round(secs * 300), 25919999))
    if k == 'decimal':
        n = int(v.scaleb(kind[3]).to_integral_value())
        return bytes([17, 1 if n >= 0 else 0]) + abs(n).to_bytes(16, 'little')
    if k == 'guid':
        return b'\x10' + v.bytes_le
    b = v if k == 'bin' else v.encode('utf-16-le')
    if plp:
        return struct.pack('<QI', len(b), len(b)) + b + (b'\0\0\0\0' if b else b'')
    return struct.pack('<H', len(b)) + b


# ---------------------------------------------------------------- T-SQL tokens and translation
TOKRE = re.compile(r"""(\s+|--[^\n]*|/\*.*?\*/)|(N?'(?:[^']|'')*')|(\[(?:[^\]]|\]\])*\])|("(?:[^"]|"")*")|(0x[0-9a-fA-F]*)"""
                   r"""|(\d+\.?\d*(?:[eE][-+]?\d+)?|\.\d+)|(@@\w+)|(@\w+)|([A-Za-z_#][\w$#]*)|(<>|!=|<=|>=|!<|!>|.)""", re.S)


class T:
    __slots__ = ('k', 'v', 'u')

    def __init__(self, k, v):
        self.k, self.v, self.u = k, v, v.upper() if k == 'id' else None

    def __repr__(self): return '%s:%s' % (self.k, self.v)


def tokenize(s):
    out = []
    for m in TOKRE.finditer(s):
        g = m.lastindex
        x = m.group(g)
        if g == 1:
            continue
        if g == 2:
            out.append(T('str', x[2 if x[0] in 'Nn' else 1:-1].replace("''", "'")))
        elif g == 3:
            out.append(T('qid', x[1:-1].replace(']]', ']')))
        elif g == 4:
            out.append(T('qid', x[1:-1].replace('""', '"')))
        else:
            out.append(T(['', '', '', '', 'blob', 'num', 'gvar', 'var', 'id', 'op'][g - 1], x))
    return out


def up(t): return t.u if t is not None and t.k == 'id' else None
def isop(t, c): return t is not None and t.k == 'op' and t.v == c
def name_of(t): return t.v if t.k in ('id', 'qid', 'str') else None


STMT_START = {'SELECT', 'INSERT', 'UPDATE', 'DELETE', 'CREATE', 'ALTER', 'DROP', 'USE', 'SET', 'IF', 'BEGIN', 'COMMIT',
              'ROLLBACK', 'EXEC', 'EXECUTE', 'KILL', 'BACKUP', 'RESTORE', 'DBCC', 'DECLARE', 'PRINT', 'TRUNCATE',
              'ELSE', 'END', 'GRANT', 'DENY', 'REVOKE'}


def is_start(w, head, prev, seen_values, case_depth):
    p = up(prev)
    if w not in STMT_START or p == 'WITH' or isop(prev, ','):
        return False
    if w in ('ELSE', 'END'):
        return case_depth == 0
    if head in ('GRANT', 'DENY', 'REVOKE') and w in ('SELECT', 'INSERT', 'UPDATE', 'DELETE', 'EXEC', 'EXECUTE'):
        return False
    if w == 'SET':
        return head not in ('UPDATE', 'ALTER') and p not in ('DELETE', 'UPDATE')
    if w == 'SELECT':
        return p not in ('UNION', 'ALL', 'EXCEPT', 'INTERSECT', 'AS') and not (head == 'INSERT' and not seen_values)
    if w in ('INSERT', 'UPDATE', 'DELETE'):
        return p not in ('ON', 'FOR', 'AFTER', 'OF')
    if w in ('DROP', 'ADD'):
        return head != 'ALTER'
    return True


def parse_block(toks, i, until_end=False):
    out = []
    while i < len(toks):
        if isop(toks[i], ';'):
            i += 1
            continue
        if until_end and up(toks[i]) == 'END':
            return out, i + 1
        st, i = parse_one(toks, i)
        out.append(st)
    return out, i


def parse_one(toks, i):
    w = up(toks[i])
    if w == 'IF':
        j, depth = i + 1, 0
        while j < len(toks):
            if isop(toks[j], '('):
                depth += 1
            elif isop(toks[j], ')'):
                depth -= 1
            elif depth == 0 and up(toks[j]) in STMT_START and up(toks[j]) not in ('ELSE', 'END'):
                break
            j += 1
        cond = toks[i + 1:j]
        body, j = parse_one(toks, j) if j < len(toks) else (('B', []), j)
        while j < len(toks) and isop(toks[j], ';'):
            j += 1
        els = None
        if j < len(toks) and up(toks[j]) == 'ELSE':
            els, j = parse_one(toks, j + 1)
        return ('IF', cond, body, els), j
    if w == 'BEGIN' and up(toks[i + 1] if i + 1 < len(toks) else None) not in ('TRAN', 'TRANSACTION', 'DISTRIBUTED'):
        block, j = parse_block(toks, i + 1, True)
        return ('B', block), j
    j, depth, seen_values, case_depth = i + 1, 0, False, 0
    while j < len(toks):
        t = toks[j]
        if isop(t, '('):
            depth += 1
        elif isop(t, ')'):
            depth -= 1
        elif isop(t, ';') and depth == 0:
            break
        elif t.k == 'id':
            if t.u == 'CASE':
                case_depth += 1
            elif t.u == 'VALUES':
                seen_values = True
            elif depth == 0 and is_start(t.u, w, toks[j - 1], seen_values, case_depth):
                break
            elif t.u == 'END' and case_depth:
                case_depth -= 1
        j += 1
    return ('S', toks[i:j]), j


NOW = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')"
FUNCS = {'ISNULL': 'ifnull', 'LEN': 'length', 'DATALENGTH': 'length', 'SUBSTRING': 'substr'}


def qident(s): return '"' + s.replace('"', '""') + '"'


class Tr:
    """Translation of one statement's tokens to SQLite text; .tables = referenced object names (lower)."""

    def __init__(self, sess, toks):
        self.s, self.tables, self.limits = sess, [], {}
        self.sql = self.run(toks)

    def gvar(self, n):
        n = n.upper()
        s = self.s
        return {'@@IDENTITY': 'last_insert_rowid()', '@@ROWCOUNT': str(s.rowcount), '@@SPID': str(s.spid),
                '@@TRANCOUNT': str(1 if s.conn is not None and s.conn.in_transaction else 0),
                '@@VERSION': "'%s'" % VERSION, '@@SERVERNAME': "'%s'" % s.servername, '@@ERROR': '0',
                '@@LANGUAGE': "'us_english'", '@@MAX_PRECISION': '38'}.get(n, 'NULL')

    def run(self, toks):
        out, i, depth, n = [], 0, 0, len(toks)
        while i < n:
            t = toks[i]
            prev = toks[i - 1] if i else None
            if t.k in ('id', 'qid') or (isop(t, '.') and i + 1 < n and isop(toks[i + 1], '.')):
                parts, j = [], i
                while j < n:
                    if toks[j].k in ('id', 'qid') and (j == i or isop(toks[j - 1], '.')):
                        parts.append(toks[j].v)
                    elif isop(toks[j], '.'):
                        if j == i or isop(toks[j - 1], '.'):
                            parts.append('')
                    else:
                        break
                    j += 1
                if len(parts) > 1 or t.k == 'qid':
                    while len(parts) > 1 and (parts[0] == '' or parts[0].lower() == 'dbo' or
                                              parts[1].lower() in ('', 'dbo', 'sys', 'information_schema')):
                        parts.pop(0)
                    if len(parts) > 1 and parts[0].lower() in ('sys', 'information_schema'):
                        parts[0:2] = [parts[0].lower() + '_' + parts[1].lower()]
                    if up(prev) in ('FROM', 'JOIN', 'INTO', 'UPDATE', 'TABLE') or up(prev) == 'EXISTS':
                        self.tables.append(parts[0].lower())
                    out.append('.'.join(qident(p) for p in parts))
                    i = j
                    continue
                w = t.u
                nxt = toks[i + 1] if i + 1 < n else None
                if w in ('GETDATE', 'SYSDATETIME', 'GETUTCDATE', 'SCOPE_IDENTITY') and isop(nxt, '('):
                    out.append(NOW.replace(",'localtime'", '') if w == 'GETUTCDATE' else
                               'last_insert_rowid()' if w == 'SCOPE_IDENTITY' else NOW)
                    i += 3
                    continue
                if w == 'CURRENT_TIMESTAMP':
                    out.append(NOW)
                elif w in FUNCS and isop(nxt, '('):
                    out.append(FUNCS[w])
                elif w == 'TOP' and up(prev) in ('SELECT', 'DISTINCT'):
                    j = i + 1
                    if isop(toks[j], '('):
                        k = j
                        while not isop(toks[k], ')'):
                            k += 1
                        lim, j = self.run(toks[j + 1:k]), k + 1
                    else:
                        lim, j = (toks[j].v if toks[j].k == 'num' else '@' + toks[j].v[1:]), j + 1
                    if up(toks[j] if j < n else None) == 'PERCENT':
                        lim, j = None, j + 1
                    if lim is not None:
                        self.limits[depth] = lim
                    i = j
                    continue
                elif w == 'COLLATE':
                    out.append('COLLATE ' + ('NOCASE' if '_CI' in toks[i + 1].v.upper() else 'BINARY'))
                    i += 2
                    continue
                elif w == 'WITH' and isop(nxt, '(') and up(toks[i + 2]) in ('NOLOCK', 'ROWLOCK', 'UPDLOCK', 'HOLDLOCK',
                                                                           'READPAST', 'TABLOCK', 'TABLOCKX'):
                    while not isop(toks[i], ')'):
                        i += 1
                    i += 1
                    continue
                else:
                    if up(prev) in ('FROM', 'JOIN', 'INTO', 'UPDATE', 'TABLE') and t.k == 'id':
                        self.tables.append(t.v.lower())
                    out.append(qident(t.v) if t.k == 'qid' else t.v)
            elif t.k == 'str':
                out.append("'" + t.v.replace("'", "''") + "'")
            elif t.k == 'blob':
                out.append("X'" + t.v[2:] + ("0" if len(t.v) % 2 else '') + "'")
            elif t.k == 'var':
                out.append('@' + t.v[1:])
            elif t.k == 'gvar':
                out.append(self.gvar(t.v))
            elif isop(t, '(') and i + 2 < n and up(toks[i + 1]) == 'MAX' and isop(toks[i + 2], ')'):
                out.append('(-1)')
                i += 3
                continue
            elif isop(t, '('):
                depth += 1
                out.append('(')
            elif isop(t, ')'):
                if depth in self.limits:
                    out.append('LIMIT ' + self.limits.pop(depth))
                depth -= 1
                out.append(')')
            elif isop(t, '+') and (prev is not None and prev.k == 'str' or i + 1 < n and toks[i + 1].k == 'str'):
                out.append('||')
            else:
                out.append({'!<': '>=', '!>': '<='}.get(t.v, t.v))
            i += 1
        if 0 in self.limits:
            out.append('LIMIT ' + self.limits.pop(0))
        return ' '.join(out)


# ---------------------------------------------------------------- CREATE TABLE translation
def split_commas(toks):
    parts, cur, depth = [], [], 0
    for t in toks:
        if isop(t, '('):
            depth += 1
        elif isop(t, ')'):
            depth -= 1
        if isop(t, ',') and depth == 0:
            parts.append(cur)
            cur = []
        else:
            cur.append(t)
    if cur:
        parts.append(cur)
    return parts


def strip_storage(toks):
    """Drop CLUSTERED/NONCLUSTERED, WITH (...) index options, ON [PRIMARY], TEXTIMAGE_ON x, NOT FOR REPLICATION."""
    out, i = [], 0
    while i < len(toks):
        w = up(toks[i])
        if w in ('CLUSTERED', 'NONCLUSTERED', 'ROWGUIDCOL'):
            i += 1
        elif w == 'WITH' and i + 1 < len(toks) and isop(toks[i + 1], '('):
            d, i = 0, i + 1
            while True:
                d += isop(toks[i], '(') - isop(toks[i], ')')
                i += 1
                if d == 0:
                    break
        elif w in ('ON', 'TEXTIMAGE_ON') and i + 1 < len(toks) and (toks[i + 1].v.upper() == 'PRIMARY' or w == 'TEXTIMAGE_ON'):
            i += 2
        elif w == 'NOT' and up(toks[i + 1] if i + 1 < len(toks) else None) == 'FOR':
            i += 3
        else:
            out.append(toks[i])
            i += 1
    return out


def create_table_sql(sess, toks):
    """toks: CREATE TABLE name ( ... ) [...]. Returns (sql, table, seed)."""
    i = 2
    j = i
    while not isop(toks[j], '('):
        j += 1
    name = Tr(sess, toks[i:j]).sql
    depth, k = 0, j
    while True:
        depth += isop(toks[k], '(') - isop(toks[k], ')')
        if depth == 0:
            break
        k += 1
    elems = split_commas(toks[j + 1:k])
    ident, seed, cols, cons = None, None, [], []
    for e in elems:
        e = strip_storage(e)
        if up(e[0]) in ('CONSTRAINT', 'PRIMARY', 'UNIQUE', 'FOREIGN', 'CHECK'):
            cons.append(e)
            continue
        out, x = [], 0
        while x < len(e):
            if up(e[x]) == 'IDENTITY':
                ident = e[0].v
                seed = 1
                x += 1
                if x < len(e) and isop(e[x], '('):
                    seed = int(e[x + 1].v)
                    while not isop(e[x], ')'):
                        x += 1
                    x += 1
                continue
            if up(e[x]) == 'FOREIGN' and x + 2 < len(e) and up(e[x + 2]) == 'REFERENCES':
                x += 2
                continue
            out.append(e[x])
            x += 1
        cols.append(out)
    parts = []
    for c in cols:
        if ident is not None and c[0].v == ident:
            rest, x = [], 2
            while x < len(c) and isop(c[x], '('):
                while not isop(c[x], ')'):
                    x += 1
                x += 1
            while x < len(c):
                if up(c[x]) == 'PRIMARY':
                    x += 2
                    continue
                rest.append(c[x])
                x += 1
            parts.append(qident(ident) + ' INTEGER PRIMARY KEY AUTOINCREMENT ' + Tr(sess, rest).sql)
            continue
        sql = Tr(sess, c).sql
        base = up(c[1]) if len(c) > 1 else ''
        if base in ('NVARCHAR', 'VARCHAR', 'NCHAR', 'CHAR', 'TEXT', 'NTEXT', 'SYSNAME', 'UNIQUEIDENTIFIER', 'XML') \
                and not any(up(x) == 'COLLATE' for x in c):
            i2 = 2
            if i2 < len(c) and isop(c[i2], '('):
                while not isop(c[i2], ')'):
                    i2 += 1
                i2 += 1
            sql = Tr(sess, c[:i2]).sql + ' COLLATE NOCASE ' + Tr(sess, c[i2:]).sql
        parts.append(sql)
    for c in cons:
        x = 2 if up(c[0]) == 'CONSTRAINT' else 0
        if up(c[x]) == 'PRIMARY' and ident is not None:
            colnames = [t.v for t in c[x + 2:] if t.k in ('id', 'qid') and t.u not in ('ASC', 'DESC')]
            if [n.lower() for n in colnames] == [ident.lower()]:
                continue
            c = c[:x] + [T('id', 'UNIQUE')] + c[x + 2:]
        parts.append(Tr(sess, c).sql)
    return 'CREATE TABLE %s (%s)' % (name, ', '.join(parts)), name.strip('"').replace('""', '"'), seed


# ---------------------------------------------------------------- session
class Session(threading.Thread):
    def __init__(self, sock, servername):
        threading.Thread.__init__(self, daemon=True)
        self.sock, self.servername = sock, servername
        self.spid, self.login, self.db, self.conn = 0, None, None, None
        self.sysadmin, self.tran, self.packet = False, None, 4096
        self.nocount = self.fmtonly = self.browse = False
        self.rowcount, self.host, self.app = 0, '', ''
        self.login_time = fmt_dt(datetime.datetime.now())
        self.out = bytearray()
        self.last_done = None

    # ---- transport
    def recv_exact(self, n):
        b = b''
        while len(b) < n:
            c = self.sock.recv(n - len(b))
            if not c:
                raise EOFError
            b += c
        return b

    def recv_msg(self):
        data, first = b'', None
        while True:
            h = self.recv_exact(8)
            ln = struct.unpack('>H', h[2:4])[0]
            data += self.recv_exact(ln - 8)
            if first is None:
                first = h
            if h[1] & 1:
                return first[0], first[1], data

    def send(self, typ=4):
        b, ps, pid = bytes(self.out), self.packet - 8, 1
        self.out, self.last_done = bytearray(), None
        for i in range(0, max(len(b), 1), ps):
            chunk = b[i:i + ps]
            last = i + ps >= len(b)
            self.sock.sendall(struct.pack('>BBHHBB', typ, 1 if last else 0, len(chunk) + 8, self.spid, pid & 255, 0) + chunk)
            pid += 1

    # ---- tokens
    def envchange(self, typ, new, old):
        body = bytes([typ]) + new + old
        self.out += b'\xE3' + struct.pack('<H', len(body)) + body

    def message(self, number, msg, cls, state=1, token=0xAA):
        body = struct.pack('<iBB', number, state, cls) + usvar(msg) + bvar(self.servername) + bvar('') + struct.pack('<i', 1)
        self.out += bytes([token]) + struct.pack('<H', len(body)) + body

    def info(self, number, msg):
        self.message(number, msg, 0, token=0xAB)

    def done(self, status=0, count=None, curcmd=0, token=0xFD):
        if count is not None and not self.nocount:
            status |= 0x10
        self.last_done = len(self.out)
        self.out += struct.pack('<BHHQ', token, status | 1, curcmd, count or 0)

    def finish(self, final_token=None):
        if final_token is not None:
            self.done(token=final_token)
        elif self.last_done is None:
            self.done()
        p = self.last_done + 1
        st = struct.unpack('<H', self.out[p:p + 2])[0] & ~1
        self.out[p:p + 2] = struct.pack('<H', st)
        self.send()

    # ---- main loop
    def run(self):
        try:
            self.serve()
        except (EOFError, OSError, SqlError):
            pass
        except Exception:
            traceback.print_exc()
        finally:
            with LOCK:
                SESSIONS.pop(self.spid, None)
            try:
                if self.conn is not None:
                    self.conn.close()
                self.sock.close()
            except Exception:
                pass

    def serve(self):
        typ, _, data = self.recv_msg()
        if typ != 0x12:
            return
        opts = [(0, bytes([15, 0, 0x07, 0xD0, 0, 0])), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')]
        off, head, body = 5 * len(opts) + 1, b'', b''
        for k, v in opts:
            head += struct.pack('>BHH', k, off + len(body), len(v))
            body += v
        self.out += head + b'\xFF' + body
        self.send()
        typ, _, data = self.recv_msg()
        if typ != 0x10:
            return
        if not self.do_login(data):
            return
        while True:
            typ, status, data = self.recv_msg()
            if status & 0x18:
                self.reset()
            try:
                if typ == 1:
                    r = Reader(data)
                    r.take(r.u32() - 4)
                    self.batch(r.take(len(data) - r.p).decode('utf-16-le'), {}, False)
                elif typ == 3:
                    self.rpc(data)
                elif typ == 14:
                    self.tm(data)
                elif typ == 7:
                    self.bulk_load(data)
                elif typ == 6:
                    self.out = bytearray()
                    self.done(0x20)
                    self.finish()
                else:
                    raise SqlError(8009, 'Unsupported TDS packet type %d.' % typ, 20)
            except (SqlError, sqlite3.Error, ValueError, KeyError, IndexError, TypeError, AttributeError) as e:
                if not isinstance(e, SqlError):
                    traceback.print_exc()
                    e = SqlError(*sql_error(e)) if isinstance(e, sqlite3.Error) else SqlError(102, 'Incorrect syntax or '
                                                                                               'unsupported statement: %s' % e, 15)
                self.out = bytearray()
                self.message(e.number, e.msg, e.cls, e.state)
                self.done(2)
                self.finish()

    def reset(self):
        if self.conn is not None and self.conn.in_transaction:
            self.conn.execute('ROLLBACK')
        self.tran = None
        self.nocount = self.fmtonly = self.browse = False
        if self.db != self.initial_db and db_name_real(self.initial_db):
            try:
                self.open_db(self.initial_db)
            except SqlError:
                pass

    def do_login(self, data):
        r = Reader(data)
        self.packet = max(512, min(32767, struct.unpack('<I', data[8:12])[0])) if data[8:12] != b'\0\0\0\0' else 4096

        def field(pos, pw=False):
            o, n = struct.unpack('<HH', data[pos:pos + 4])
            b = data[o:o + n * 2]
            if pw:
                b = bytes((((x ^ 0xA5) << 4) & 0xF0) | ((x ^ 0xA5) >> 4) for x in b)
            return b.decode('utf-16-le')
        self.host, user, pw, self.app = field(36), field(40), field(44, True), field(48)
        dbname = field(68)
        with LOCK:
            self.spid = NEXT[0] = NEXT[0] + 1
        fail = 'Login failed for user \'%s\'.' % user
        logins = load_logins()
        k = find_login(logins, user)
        if k is None or logins[k].get('disabled') or logins[k].get('password') is None or logins[k].get('password') != pw:
            return self.login_error([(18456, fail)])
        self.login, self.sysadmin = k, bool(logins[k].get('sysadmin'))
        want = dbname or logins[k].get('defdb') or 'master'
        try:
            self.open_db(want, check=True)
        except SqlError as e:
            return self.login_error([(e.number, e.msg if e.number != 911 else
                                      'Cannot open database "%s" requested by the login. The login failed.' % want),
                                     (18456, fail)])
        self.initial_db = self.db
        with LOCK:
            SESSIONS[self.spid] = self
        self.envchange(1, bvar(self.db), bvar('master'))
        self.info(5701, "Changed database context to '%s'." % self.db)
        self.envchange(7, bytes([5]) + COLLATION, b'\0')
        self.envchange(2, bvar('us_english'), bvar(''))
        self.info(5703, 'Changed language setting to us_english.')
        body = b'\x01' + bytes([0x74, 0, 0, 4]) + bvar('Microsoft SQL Server') + bytes([15, 0, 0x07, 0xD0])
        self.out += b'\xAD' + struct.pack('<H', len(body)) + body
        self.envchange(4, bvar(str(self.packet)), bvar('4096'))
        self.done()
        self.finish()
        return True

    def login_error(self, errs):
        for n, m in errs:
            self.message(n, m, 14 if n in (18456, 942) else 11)
        self.done(2)
        self.finish()
        return False

    # ---- databases
    def open_db(self, name, check=False):
        real = db_name_real(name)
        if real is None:
            raise SqlError(911 if not check else 4060, "Database '%s' does not exist. Make sure that the name is entered "
                           "correctly." % name if not check else
                           'Cannot open database "%s" requested by the login. The login failed.' % name, 16 if not check else 11)
        st, single, owner = db_state(real)
        if st == 'OFFLINE':
            raise SqlError(942, "Database '%s' cannot be opened because it is offline." % real, 14)
        if single and sessions_in(real, self):
            raise SqlError(924, "Database '%s' is already open and can only have one user at a time." % real, 14)
        if not self.sysadmin and real != 'master' and (owner or '').lower() != self.login.lower():
            c = sqlite3.connect(os.path.join(DATA, real + '.sqlite'))
            try:
                ok = c.execute("SELECT 1 FROM __users WHERE login = ? COLLATE NOCASE", (self.login,)).fetchone()
            except sqlite3.Error:
                ok = None
            c.close()
            if not ok:
                if check:
                    raise SqlError(4060, 'Cannot open database "%s" requested by the login. The login failed.' % real, 11)
                raise SqlError(916, 'The server principal "%s" is not able to access the database "%s" under the current '
                               'security context.' % (self.login, real), 14)
        if self.conn is not None:
            self.conn.close()
        c = sqlite3.connect(os.path.join(DATA, real + '.sqlite'), isolation_level=None, timeout=30,
                            check_same_thread=False)
        self.conn, self.db = c, real
        c.execute('CREATE TABLE IF NOT EXISTS __users (name TEXT PRIMARY KEY COLLATE NOCASE, login TEXT COLLATE NOCASE, roles TEXT)')
        c.create_function('db_name', -1, lambda *a: self.db if not a else None if a[0] is None else
                          next((d for d in all_dbs() if dbid(d) == a[0]), None))
        c.create_function('db_id', -1, lambda *a: dbid(self.db) if not a else
                          dbid(db_name_real(a[0])) if db_name_real(a[0]) else None)
        c.create_function('suser_sname', -1, self.f_suser_sname)
        c.create_function('suser_name', -1, self.f_suser_sname)
        c.create_function('user_name', -1, lambda *a: 'dbo')
        c.create_function('newid', 0, lambda: str(uuid.uuid4()).upper())
        c.create_function('us_date', 1, us_date)
        c.create_function('host_name', 0, lambda: self.host)
        c.create_function('object_id', -1, lambda n, *a: self.f_object_id(n))
        c.executescript('''
CREATE TEMP TABLE sysdatabases (name TEXT COLLATE NOCASE, dbid INTEGER, sid BLOB, crdate datetime, filename TEXT, status INTEGER);
CREATE TEMP TABLE sys_databases (name TEXT COLLATE NOCASE, database_id INTEGER, state INTEGER, state_desc TEXT,
  user_access INTEGER, user_access_desc TEXT, owner_sid BLOB, create_date datetime);
CREATE TEMP TABLE sysprocesses (spid INTEGER, dbid INTEGER, loginame TEXT COLLATE NOCASE, hostname TEXT, program_name TEXT,
  status TEXT, cmd TEXT, login_time datetime, sid BLOB);
CREATE TEMP TABLE syslogins (name TEXT COLLATE NOCASE, loginname TEXT COLLATE NOCASE, sid BLOB, sysadmin INTEGER,
  hasaccess INTEGER, denylogin INTEGER, dbname TEXT, principal_id INTEGER, type TEXT, type_desc TEXT, is_disabled INTEGER,
  is_policy_checked INTEGER, default_database_name TEXT);
CREATE TEMP VIEW sys_sysprocesses AS SELECT * FROM sysprocesses;
CREATE TEMP VIEW sys_server_principals AS SELECT * FROM syslogins;
CREATE TEMP VIEW sys_sql_logins AS SELECT * FROM syslogins;
CREATE TEMP VIEW sysobjects AS SELECT name, rowid AS id, CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE 'K' END AS xtype,
  CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE 'K' END AS type, 1 AS uid FROM main.sqlite_master
  WHERE name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\';
CREATE TEMP VIEW sys_objects AS SELECT name, id AS object_id, type, CASE type WHEN 'U' THEN 'USER_TABLE' WHEN 'V' THEN 'VIEW'
  ELSE 'INDEX' END AS type_desc, 1 AS schema_id FROM sysobjects;
CREATE TEMP VIEW sys_tables AS SELECT * FROM sys_objects WHERE type = 'U';
CREATE TEMP VIEW sys_views AS SELECT * FROM sys_objects WHERE type = 'V';
CREATE TEMP VIEW information_schema_tables AS SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME,
  CASE type WHEN 'U' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM sysobjects WHERE type IN ('U','V');
CREATE TEMP VIEW information_schema_columns AS SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, t.name AS TABLE_NAME,
  p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT,
  CASE WHEN p."notnull" OR p.pk THEN 'NO' ELSE 'YES' END AS IS_NULLABLE,
  trim(lower(CASE WHEN instr(p.type,'(') THEN substr(p.type,1,instr(p.type,'(')-1) ELSE p.type END)) AS DATA_TYPE,
  CASE WHEN instr(p.type,'(') THEN CAST(substr(p.type,instr(p.type,'(')+1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH
  FROM main.sqlite_master t, pragma_table_info(t.name) p WHERE t.type IN ('table','view') AND t.name NOT LIKE 'sqlite%'
  AND t.name NOT LIKE '\\_\\_%' ESCAPE '\\';
CREATE TEMP VIEW sysusers AS SELECT name, login, roles FROM main.__users;
CREATE TEMP VIEW sys_database_principals AS SELECT name, login, roles, 'S' AS type FROM main.__users;
''')
        return real

    def f_suser_sname(self, *a):
        if not a:
            return self.login
        sid = a[0]
        if sid is None:
            return None
        if isinstance(sid, str):
            sid = sid.encode()
        if sid.hex() in BUILTIN:
            return BUILTIN[sid.hex()]
        return next((k for k in load_logins() if sid_of(k) == sid), None)

    def f_object_id(self, n):
        if n is None:
            return None
        n = n.split('.')[-1].strip('[]"')
        r = self.conn.execute("SELECT rowid FROM main.sqlite_master WHERE name = ? COLLATE NOCASE", (n,)).fetchone()
        return r[0] if r else None

    def refresh_sys(self, names):
        c = self.conn
        names = set(names)
        if names & {'sysdatabases', 'sys_databases', 'sys_sysdatabases'}:
            c.execute('DELETE FROM temp.sysdatabases')
            c.execute('DELETE FROM temp.sys_databases')
            for d in all_dbs():
                st, single, owner = db_state(d)
                p = os.path.join(DATA, d + '.sqlite')
                cr = fmt_dt(datetime.datetime.fromtimestamp(os.path.getctime(p))) if os.path.exists(p) else None
                osid = sid_of(owner) if owner else sid_of('sa')
                c.execute('INSERT INTO temp.sysdatabases VALUES (?,?,?,?,?,?)',
                          (d, dbid(d), osid, cr, p, 512 if st == 'OFFLINE' else 0))
                c.execute('INSERT INTO temp.sys_databases VALUES (?,?,?,?,?,?,?,?)',
                          (d, dbid(d), 6 if st == 'OFFLINE' else 0, st, 1 if single else 0,
                           'SINGLE_USER' if single else 'MULTI_USER', osid, cr))
        if names & {'sysprocesses', 'sys_sysprocesses'}:
            c.execute('DELETE FROM temp.sysprocesses')
            with LOCK:
                rows = [(s.spid, dbid(s.db) if s.db else 0, s.login, s.host, s.app,
                         'runnable' if s is self else 'sleeping', 'SELECT' if s is self else 'AWAITING COMMAND',
                         s.login_time, sid_of(s.login or '')) for s in SESSIONS.values()]
            c.executemany('INSERT INTO temp.sysprocesses VALUES (?,?,?,?,?,?,?,?,?)', rows)
        if names & {'syslogins', 'sys_server_principals', 'sys_sql_logins'}:
            c.execute('DELETE FROM temp.syslogins')
            for i, (k, v) in enumerate(sorted(load_logins().items())):
                c.execute('INSERT INTO temp.syslogins VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?)',
                          (k, k, sid_of(k), 1 if v.get('sysadmin') else 0, 0 if v.get('disabled') else 1,
                           1 if v.get('disabled') else 0, v.get('defdb') or 'master', 256 + i, 'S', 'SQL_LOGIN',
                           1 if v.get('disabled') else 0, 1 if v.get('policy', True) else 0, v.get('defdb') or 'master'))

    # ---- requests
    def batch(self, text, params, rpc):
        self.out, self.last_done = bytearray(), None
        self.in_rpc = rpc
        if DEBUG:
            print('[%d] %s %r' % (self.spid, text, params), file=sys.stderr, flush=True)
        try:
            stmts, _ = parse_block(tokenize(text), 0)
            for st in stmts:
                self.exec_node(st, params)
        except SqlError as e:
            self.message(e.number, e.msg, e.cls, e.state)
            self.done(2, token=0xFF if rpc else 0xFD)
        except sqlite3.Error as e:
            n, m = sql_error(e)
            self.message(n, m, 16)
            self.done(2, token=0xFF if rpc else 0xFD)
        if rpc:
            self.out += b'\x79' + struct.pack('<i', 0)
            self.finish(0xFE)
        else:
            self.finish()

    def sdone(self, count=None, curcmd=0, status=0):
        self.done(status, count, curcmd, 0xFF if self.in_rpc else 0xFD)

    def exec_node(self, node, params):
        if node[0] == 'B':
            for s in node[1]:
                self.exec_node(s, params)
        elif node[0] == 'IF':
            tr = Tr(self, node[1])
            self.refresh_sys(tr.tables + re.findall(r'\bsys\w+', tr.sql.lower()))
            v = self.conn.execute('SELECT CASE WHEN %s THEN 1 ELSE 0 END' % tr.sql, params).fetchone()[0]
            if v:
                self.exec_node(node[2], params)
            elif node[3] is not None:
                self.exec_node(node[3], params)
        elif node[1]:
            self.statement(node[1], params)

    def need_admin(self):
        if not self.sysadmin:
            raise SqlError(15247, 'User does not have permission to perform this action.', 16)

    def statement(self, toks, params):
        w = up(toks[0])
        w2 = up(toks[1]) if len(toks) > 1 else None
        if w in ('SELECT', 'INSERT', 'UPDATE', 'DELETE', 'WITH') and not (w == 'INSERT' and w2 == 'BULK'):
            return self.dml(toks, params)
        if w == 'INSERT':
            return self.insert_bulk(toks)
        if w == 'SET':
            opt = up(toks[1])
            on = up(toks[-1]) == 'ON'
            if opt == 'NOCOUNT':
                self.nocount = on
            elif opt == 'FMTONLY':
                self.fmtonly = on
            elif opt == 'NO_BROWSETABLE':
                self.browse = on
            return self.sdone()
        if w == 'USE':
            if self.conn is not None and self.conn.in_transaction:
                raise SqlError(226, 'USE statement not allowed within multi-statement transaction.')
            self.open_db(toks[1].v)
            self.envchange(1, bvar(self.db), bvar(''))
            self.info(5701, "Changed database context to '%s'." % self.db)
            return self.sdone()
        if w in ('BEGIN', 'COMMIT', 'ROLLBACK'):
            return self.tran_op({'BEGIN': 5, 'COMMIT': 7, 'ROLLBACK': 8}[w])
        if w in ('EXEC', 'EXECUTE'):
            return self.exec_proc(toks[1:], params)
        if w == 'KILL':
            return self.kill_spid(int(Tr(self, toks[1:]).sql.strip("'")))
        if w == 'CREATE' and w2 == 'DATABASE':
            return self.create_db(toks[2].v)
        if w == 'ALTER' and w2 == 'DATABASE':
            return self.alter_db(toks)
        if w == 'DROP' and w2 == 'DATABASE':
            for t in toks[2:]:
                if not isop(t, ','):
                    self.drop_db(t.v)
            return self.sdone()
        if w in ('CREATE', 'ALTER', 'DROP') and w2 in ('LOGIN', 'USER'):
            return self.principal(w, w2, toks)
        if w in ('BACKUP', 'RESTORE'):
            return self.backup_restore(w, toks)
        if w == 'DBCC':
            return self.dbcc(toks)
        if w == 'PRINT':
            self.info(0, str(self.conn.execute('SELECT ' + Tr(self, toks[1:]).sql, params).fetchone()[0]))
            return
        if w == 'TRUNCATE':
            tr = Tr(self, toks[2:])
            self.conn.execute('DELETE FROM ' + tr.sql)
            self.conn.execute('DELETE FROM sqlite_sequence WHERE name = ?', (tr.sql.strip('"'),)) \
                if self.conn.execute("SELECT 1 FROM sqlite_master WHERE name='sqlite_sequence'").fetchone() else None
            return self.sdone()
        if self.fmtonly:
            return self.sdone()
        if w == 'CREATE' and w2 == 'TABLE':
            sql, name, seed = create_table_sql(self, toks)
            self.conn.execute(sql)
            if seed is not None and seed != 1:
                self.conn.execute('INSERT INTO sqlite_sequence (name, seq) VALUES (?, ?)', (name, seed - 1))
            return self.sdone()
        if w == 'ALTER' and w2 == 'TABLE' and len(toks) > 4 and up(toks[4]) in ('CONSTRAINT', 'PRIMARY', 'UNIQUE',
                                                                              'FOREIGN', 'CHECK', 'WITH', 'NOCHECK'):
            return self.sdone()
        if w in ('CREATE', 'DROP', 'ALTER'):
            self.conn.execute(Tr(self, strip_storage(toks)).sql, params)
            return self.sdone()
        if w in ('GRANT', 'DENY', 'REVOKE', 'DECLARE'):
            return self.sdone()
        raise SqlError(102, "Incorrect syntax near '%s'." % toks[0].v, 15)

    def dml(self, toks, params):
        tr = Tr(self, toks)
        self.refresh_sys(tr.tables)
        w = up(toks[0])
        if self.fmtonly and w != 'SELECT':
            return self.sdone()
        cur = self.conn.execute(tr.sql, params)
        if cur.description is None:
            self.rowcount = max(cur.rowcount, 0)
            if w in ('INSERT', 'UPDATE') and tr.tables:
                self.us_dates(tr.tables[0])
            return self.sdone(self.rowcount, {'INSERT': 0xC3, 'DELETE': 0xC4, 'UPDATE': 0xC5}.get(w, 0))
        rows = cur.fetchall()
        self.result(cur.description, rows, tr)

    def us_dates(self, table):
        """Date strings written to the table's datetime columns in the us_english form, converted as SQL Server does."""
        for c in self.columns_of(table)[1]:
            if (kind_of(c['type']) or ('',))[0] == 'datetime':
                self.conn.execute("UPDATE %s SET %s = us_date(%s) WHERE %s LIKE '%%/%%'" % ((qident(table),) + (qident(c['name']),) * 3))

    def columns_of(self, table):
        try:
            info = self.conn.execute('PRAGMA table_info(%s)' % qident(table)).fetchall()
            sql = self.conn.execute('SELECT sql FROM sqlite_master WHERE name = ? COLLATE NOCASE', (table,)).fetchone()
            name = self.conn.execute('SELECT name FROM sqlite_master WHERE name = ? COLLATE NOCASE', (table,)).fetchone()
        except sqlite3.Error:
            return None, []
        auto = bool(sql and sql[0] and 'AUTOINCREMENT' in sql[0].upper())
        return (name[0] if name else table), [dict(name=r[1], type=r[2], notnull=bool(r[3]), pk=bool(r[5]),
                                                   ident=auto and bool(r[5]) and r[2].upper() == 'INTEGER') for r in info]

    def result(self, desc, rows, tr):
        tables = []
        for t in dict.fromkeys(tr.tables):
            real, cols = self.columns_of(t)
            if cols:
                tables.append((real, cols))
        cols = []
        for i, d in enumerate(desc):
            name = d[0]
            base = None
            for ti, (tn, tc) in enumerate(tables):
                for c in tc:
                    if c['name'].lower() == name.lower():
                        base = (ti, c)
                        break
                if base:
                    break
            kind = kind_of(base[1]['type']) if base else None
            if kind is None:
                kind = infer_kind([r[i] for r in rows])
            try:
                vals = [conv(kind, r[i]) for r in rows]
            except (ValueError, TypeError, decimal.InvalidOperation, OverflowError):
                kind = ('str', -1)
                vals = [conv(kind, r[i]) for r in rows]
            if base is None and not re.match(r'^[A-Za-z_#@][\w$#@]*$', name):
                name = ''
            bc = base[1] if base else None
            null = not bc or not (bc['notnull'] or bc['pk']) or None in vals
            cols.append(dict(name=name, kind=kind, base=base, vals=vals, null=null))
        b = b'\x81' + struct.pack('<H', len(cols))
        for c in cols:
            bc = c['base'][1] if c['base'] else None
            fl = 0x01 if c['null'] else 0
            fl |= 0x08 if bc and not bc['ident'] else 0
            fl |= 0x10 if bc and bc['ident'] else 0
            b += struct.pack('<IH', 0, fl) + typeinfo(c['kind'], c['null']) + bvar(c['name'])
        self.out += b
        if self.browse:
            used = sorted({c['base'][0] for c in cols if c['base']})
            tb = b''.join(b'\x01' + usvar(tables[t][0]) for t in used)
            self.out += b'\xA4' + struct.pack('<H', len(tb)) + tb
            ci = b''
            for i, c in enumerate(cols):
                if c['base']:
                    st = 0x08 if c['base'][1]['pk'] else 0
                    ci += bytes([i + 1, used.index(c['base'][0]) + 1, st])
                else:
                    ci += bytes([i + 1, 0, 0x04])
            self.out += b'\xA5' + struct.pack('<H', len(ci)) + ci
        n = 0
        if not self.fmtonly:
            for ri in range(len(rows)):
                self.out += b'\xD1' + b''.join(encode(c['kind'], c['vals'][ri], c['null']) for c in cols)
            n = len(rows)
        self.rowcount = n
        self.sdone(None if self.fmtonly else n, 0xC1)

    # ---- transactions
    def tran_op(self, op, begin_after=False):
        c = self.conn
        if op == 5:
            if not c.in_transaction:
                c.execute('BEGIN')
            with LOCK:
                NEXT.append(NEXT[-1] + 1)
                self.tran = struct.pack('<Q', NEXT[-1] + (self.spid << 32))
            self.envchange(8, b'\x08' + self.tran, b'\x00')
        else:
            if not c.in_transaction:
                raise SqlError(3902 if op == 7 else 3903, 'The %s TRANSACTION request has no corresponding BEGIN '
                               'TRANSACTION.' % ('COMMIT' if op == 7 else 'ROLLBACK'))
            c.execute('COMMIT' if op == 7 else 'ROLLBACK')
            old, self.tran = self.tran or b'\0' * 8, None
            self.envchange(9 if op == 7 else 10, b'\x00', b'\x08' + old)
            if begin_after:
                self.tran_op(5)
        self.sdone()

    def tm(self, data):
        r = Reader(data)
        r.take(r.u32() - 4)
        req = r.u16()
        self.out, self.last_done, self.in_rpc = bytearray(), None, None
        if req == 5:
            r.u8()
            self.tran_op(5)
        elif req in (7, 8):
            r.bvarchar()
            fl = r.u8() if r.more() else 0
            self.tran_op(req, bool(fl & 1))
        elif req == 9:
            self.sdone()
        else:
            raise SqlError(8009, 'Unsupported transaction manager request %d.' % req)
        self.finish()

    # ---- RPC and procedures
    def rpc(self, data):
        r = Reader(data)
        r.take(r.u32() - 4)
        n = r.u16()
        if n == 0xFFFF:
            pid = r.u16()
            proc = {10: 'sp_executesql'}.get(pid)
            if proc is None:
                raise SqlError(2812, 'Could not find stored procedure id %d.' % pid)
        else:
            proc = r.take(n * 2).decode('utf-16-le')
        r.u16()
        args = []
        while r.more() and r.b[r.p] not in (0x80, 0xFF):
            name = r.bvarchar()
            r.u8()
            ti = read_typeinfo(r)
            args.append((name, read_value(r, ti)))
        proc = proc.split('.')[-1].strip('[]').lower()
        if proc == 'sp_executesql':
            params = {k[1:]: v for k, v in args[2:] if k}
            return self.batch(args[0][1] if args else '', params, True)
        self.out, self.last_done, self.in_rpc = bytearray(), None, True
        try:
            self.call_proc(proc, args)
        except SqlError as e:
            self.message(e.number, e.msg, e.cls, e.state)
            self.done(2, token=0xFF)
        except sqlite3.Error as e:
            n, m = sql_error(e)
            self.message(n, m, 16)
            self.done(2, token=0xFF)
        self.out += b'\x79' + struct.pack('<i', 0)
        self.finish(0xFE)

    def exec_proc(self, toks, params):
        parts = []
        i = 0
        while i < len(toks) and (toks[i].k in ('id', 'qid') and (i == 0 or isop(toks[i - 1], '.')) or isop(toks[i], '.')):
            if not isop(toks[i], '.'):
                parts.append(toks[i].v)
            i += 1
        args = []
        for a in split_commas(toks[i:]):
            name = ''
            if len(a) > 2 and a[0].k == 'var' and isop(a[1], '='):
                name, a = a[0].v, a[2:]
            a = [t for t in a if up(t) not in ('OUTPUT', 'OUT')]
            v = params.get(a[0].v[1:]) if a[0].k == 'var' else None if up(a[0]) in ('NULL', 'DEFAULT') else \
                self.conn.execute('SELECT ' + Tr(self, a).sql).fetchone()[0]
            args.append((name, v))
        proc = parts[-1].lower()
        if proc == 'sp_executesql':
            return self.batch_inner(args[0][1], {k[1:]: v for k, v in args[2:] if k}, params)
        self.call_proc(proc, args)

    def batch_inner(self, text, params, outer=None):
        stmts, _ = parse_block(tokenize(text), 0)
        for st in stmts:
            self.exec_node(st, params)

    def call_proc(self, proc, args):
        spec = {'sp_addlogin': ['@loginame', '@passwd', '@defdb'], 'sp_password': ['@old', '@new', '@loginame'],
                'sp_grantlogin': ['@loginame'], 'sp_denylogin': ['@loginame'], 'sp_revokelogin': ['@loginame'],
                'sp_droplogin': ['@loginame'], 'sp_addsrvrolemember': ['@loginame', '@rolename'],
                'sp_addrolemember': ['@rolename', '@membername'], 'sp_tablecollations_100': ['@object'],
                'sp_tablecollations_90': ['@object'], 'sp_tablecollations': ['@object']}
        if proc not in spec:
            raise SqlError(2812, "Could not find stored procedure '%s'." % proc)
        a = {}
        for i, (k, v) in enumerate(args):
            a[k.lower() if k else spec[proc][i]] = v
        g = lambda k: a.get(k)
        if proc.startswith('sp_tablecollations'):
            obj = (g('@object') or '').split('.')[-1].strip('[]"')
            real, cols = self.columns_of(obj)
            desc = [('colid',), ('name',), ('tds_collation',), ('collation',)]
            rows = [(i + 1, c['name'], COLLATION if (kind_of(c['type']) or ('?',))[0] == 'str' else None,
                     COLL_NAME if (kind_of(c['type']) or ('?',))[0] == 'str' else None) for i, c in enumerate(cols)]
            fake = type('X', (), {'tables': []})()
            return self.result(desc, rows, fake)
        if proc == 'sp_addrolemember':
            u = self.conn.execute('SELECT roles FROM __users WHERE name = ?', (g('@membername'),)).fetchone()
            if not u:
                raise SqlError(15410, "User or role '%s' does not exist in this database." % g('@membername'))
            roles = set(filter(None, (u[0] or '').split(','))) | {g('@rolename')}
            self.conn.execute('UPDATE __users SET roles = ? WHERE name = ?', (','.join(sorted(roles)), g('@membername')))
            return self.sdone()
        login = g('@loginame')
        logins = load_logins()
        k = find_login(logins, login)
        if proc == 'sp_password':
            login = login or self.login
            k = find_login(logins, login)
            if not self.sysadmin and ((k or '').lower() != self.login.lower() or logins[k].get('password') != g('@old')):
                raise SqlError(15151, "Cannot alter the login '%s', because it does not exist or you do not have "
                               "permission." % login)
            if k is None:
                raise SqlError(15151, "Cannot alter the login '%s', because it does not exist or you do not have "
                               "permission." % login)
            logins[k]['password'] = g('@new') or ''
            save_logins(logins)
            return self.sdone()
        self.need_admin()
        if proc == 'sp_addlogin':
            if k is not None:
                raise SqlError(15025, "The server principal '%s' already exists." % login)
            logins[login] = {'password': g('@passwd') or '', 'disabled': False, 'sysadmin': False, 'policy': True}
            if g('@defdb'):
                logins[login]['defdb'] = g('@defdb')
        elif proc in ('sp_grantlogin', 'sp_denylogin'):
            if k is None:
                k = login
                logins[k] = {'password': None, 'disabled': False, 'sysadmin': False, 'policy': True}
            logins[k]['disabled'] = proc == 'sp_denylogin'
        elif proc in ('sp_revokelogin', 'sp_droplogin'):
            if k is None:
                raise SqlError(15007, "'%s' is not a valid login or you do not have permission." % login)
            del logins[k]
        elif proc == 'sp_addsrvrolemember':
            if k is None:
                raise SqlError(15007, "'%s' is not a valid login or you do not have permission." % login)
            if (g('@rolename') or '').lower() == 'sysadmin':
                logins[k]['sysadmin'] = True
        save_logins(logins)
        self.sdone()

    # ---- logins and users (DDL)
    def principal(self, w, what, toks):
        name = toks[2].v
        opts, i = {}, 3
        rest = toks[3:]
        if what == 'USER':
            if w == 'CREATE':
                login = name
                for x, t in enumerate(rest):
                    if up(t) == 'LOGIN':
                        login = rest[x + 1].v
                if self.conn.execute('SELECT 1 FROM __users WHERE name = ?', (name,)).fetchone():
                    raise SqlError(15023, "User, group, or role '%s' already exists in the current database." % name)
                if not any(up(t) == 'WITHOUT' for t in rest) and find_login(load_logins(), login) is None:
                    raise SqlError(15007, "'%s' is not a valid login or you do not have permission." % login)
                self.conn.execute('INSERT INTO __users VALUES (?,?,?)', (name, login, ''))
            elif w == 'DROP':
                if not self.conn.execute('DELETE FROM __users WHERE name = ?', (name,)).rowcount:
                    raise SqlError(15151, "Cannot drop the user '%s', because it does not exist or you do not have "
                                   "permission." % name)
            return self.sdone()
        logins = load_logins()
        k = find_login(logins, name)
        x = 0
        while x < len(rest):
            if rest[x].k == 'id' and x + 2 < len(rest) and isop(rest[x + 1], '='):
                opts[rest[x].u] = rest[x + 2].v
                x += 3
                continue
            if rest[x].k == 'id' and rest[x].u not in ('WITH', 'FROM'):
                opts[rest[x].u] = True
            x += 1
        own_pw = w == 'ALTER' and k is not None and k.lower() == self.login.lower() and set(opts) <= {'PASSWORD', 'OLD_PASSWORD'} \
            and opts.get('OLD_PASSWORD') == logins[k].get('password')
        if not own_pw:
            self.need_admin()
        if w == 'CREATE':
            if k is not None:
                raise SqlError(15025, "The server principal '%s' already exists." % name)
            logins[name] = {'password': opts.get('PASSWORD') if 'WINDOWS' not in opts else None, 'disabled': False,
                            'sysadmin': False, 'policy': str(opts.get('CHECK_POLICY', 'ON')).upper() != 'OFF'}
            if 'DEFAULT_DATABASE' in opts:
                logins[name]['defdb'] = opts['DEFAULT_DATABASE']
        else:
            if k is None:
                raise SqlError(15151, "Cannot %s the login '%s', because it does not exist or you do not have "
                               "permission." % (w.lower(), name))
            if w == 'DROP':
                with LOCK:
                    if any((s.login or '').lower() == k.lower() and alive(s) for s in SESSIONS.values()):
                        raise SqlError(15434, "Could not drop login '%s' as the user is currently logged in." % k)
                del logins[k]
            else:
                L = logins[k]
                if 'PASSWORD' in opts:
                    L['password'] = opts['PASSWORD']
                if 'CHECK_POLICY' in opts:
                    L['policy'] = str(opts['CHECK_POLICY']).upper() == 'ON'
                if 'DEFAULT_DATABASE' in opts:
                    L['defdb'] = opts['DEFAULT_DATABASE']
                if 'ENABLE' in opts or 'DISABLE' in opts:
                    L['disabled'] = 'DISABLE' in opts
                if 'NAME' in opts:
                    logins[opts['NAME']] = logins.pop(k)
        save_logins(logins)
        self.sdone()

    # ---- databases (DDL)
    def create_db(self, name):
        if db_name_real(name):
            raise SqlError(1801, "Database '%s' already exists. Choose a different database name." % name)
        if not re.match(r'^[\w .$#@-]+$', name) or name.startswith('.'):
            raise SqlError(102, "Incorrect syntax near '%s'." % name, 15)
        sqlite3.connect(os.path.join(DATA, name + '.sqlite')).close()
        open(os.path.join(DATA, name + '.sqlite'), 'ab').close()
        meta('DELETE FROM __databases WHERE name = ?', (name,))
        set_db_state(name, state='ONLINE', single=0, owner=self.login)
        self.sdone()

    def alter_db(self, toks):
        name = db_name_real(toks[2].v)
        if name is None:
            raise SqlError(5011, "User does not have permission to alter database '%s', the database does not exist, or "
                           "the database is not in a state that allows access checks." % toks[2].v, 14)
        words = [up(t) for t in toks[3:]]
        if 'SET' not in words:
            return self.sdone()
        st, single, owner = db_state(name)
        imm = 'ROLLBACK' in words and ('IMMEDIATE' in words or 'AFTER' in words)
        if ('OFFLINE' in words or 'SINGLE_USER' in words):
            others = sessions_in(name, self)
            if others and not imm:
                raise SqlError(5061, "ALTER DATABASE failed because a lock could not be placed on database '%s'. Try "
                               "again later." % name)
            for s in others:
                s.kill()
        if 'OFFLINE' in words:
            st = 'OFFLINE'
            if self.db == name:
                self.open_db('master')
                self.envchange(1, bvar('master'), bvar(name))
        elif 'ONLINE' in words:
            st = 'ONLINE'
        if 'SINGLE_USER' in words:
            single = 1
        elif 'MULTI_USER' in words or 'RESTRICTED_USER' in words:
            single = 0
        set_db_state(name, state=st, single=single, owner=owner)
        self.sdone()

    def drop_db(self, name):
        real = db_name_real(name)
        if real is None:
            raise SqlError(3701, "Cannot drop the database '%s', because it does not exist or you do not have "
                           "permission." % name, 11)
        if real == 'master' or sessions_in(real):
            raise SqlError(3702, 'Cannot drop database "%s" because it is currently in use.' % real)
        if not self.sysadmin and (db_state(real)[2] or '').lower() != self.login.lower():
            self.need_admin()
        for suf in ('.sqlite', '.sqlite-journal', '.sqlite-wal', '.sqlite-shm'):
            if os.path.exists(os.path.join(DATA, real + suf)):
                os.remove(os.path.join(DATA, real + suf))
        meta('DELETE FROM __databases WHERE name = ?', (real,))

    def backup_restore(self, w, toks):
        self.need_admin()
        name = toks[2].v
        disk = next((toks[i + 2].v for i, t in enumerate(toks) if up(t) == 'DISK' and i + 2 < len(toks)), None)
        if up(toks[1]) != 'DATABASE' or disk is None:
            raise SqlError(102, "Incorrect syntax near '%s'." % toks[1].v, 15)
        real = db_name_real(name)
        if w == 'BACKUP':
            if real is None:
                raise SqlError(911, "Database '%s' does not exist. Make sure that the name is entered correctly." % name)
            if db_state(real)[0] == 'OFFLINE':
                raise SqlError(942, "Database '%s' cannot be opened because it is offline." % real, 14)
            copy_db(os.path.join(DATA, real + '.sqlite'), disk)
            pages = os.path.getsize(disk) // 8192 + 1
            self.info(4035, "Processed %d pages for database '%s', file '%s' on file 1." % (pages, real, real))
            self.info(3014, 'BACKUP DATABASE successfully processed %d pages in 0.010 seconds.' % pages)
            return self.sdone()
        if not os.path.isfile(disk):
            raise SqlError(3201, "Cannot open backup device '%s'. Operating system error 2(The system cannot find the "
                           "file specified.)." % disk)
        try:
            c = sqlite3.connect('file:%s?mode=ro' % disk, uri=True)
            c.execute('SELECT count(*) FROM sqlite_master').fetchone()
            c.close()
        except sqlite3.Error:
            raise SqlError(3241, "The media family on device '%s' is incorrectly formed. SQL Server cannot process "
                           "this media family." % disk)
        real = real or name
        if real.lower() == 'master' or sessions_in(real):
            raise SqlError(3101, 'Exclusive access could not be obtained because the database is in use.')
        copy_db(disk, os.path.join(DATA, real + '.sqlite'))
        st, single, owner = db_state(real)
        set_db_state(real, state='ONLINE', single=single, owner=owner or self.login)
        pages = os.path.getsize(disk) // 8192 + 1
        self.info(4035, "Processed %d pages for database '%s', file '%s' on file 1." % (pages, real, real))
        self.info(3014, 'RESTORE DATABASE successfully processed %d pages in 0.010 seconds.' % pages)
        self.sdone()

    def dbcc(self, toks):
        cmd = up(toks[1])
        if cmd != 'CHECKIDENT':
            self.info(2528, 'DBCC execution completed. If DBCC printed error messages, contact your system administrator.')
            return self.sdone()
        args = split_commas(toks[3:-1])
        table = args[0][0].v
        table = Tr(self, tokenize(table)).sql.strip('"') if args[0][0].k == 'str' else table
        real, cols = self.columns_of(table)
        if not cols:
            raise SqlError(2501, "Cannot find a table or object with the name '%s'. Check the system catalog." % table)
        idc = next((c for c in cols if c['ident']), None)
        if idc is None:
            raise SqlError(7997, "'%s' does not contain an identity column." % real)
        row = self.conn.execute('SELECT seq FROM sqlite_sequence WHERE name = ?', (real,)).fetchone()
        cur = row[0] if row else None
        mx = self.conn.execute('SELECT max(%s) FROM %s' % (qident(idc['name']), qident(real))).fetchone()[0]
        new = cur
        if len(args) > 1 and up(args[1][0]) == 'RESEED':
            new = int(args[2][0].v) if len(args) > 2 else (mx or 0)
        elif len(args) == 1 and (cur is None or mx is not None and mx > cur):
            new = mx
        if new != cur and new is not None:
            self.conn.execute('DELETE FROM sqlite_sequence WHERE name = ?', (real,))
            self.conn.execute('INSERT INTO sqlite_sequence (name, seq) VALUES (?, ?)', (real, new))
        self.info(7998, "Checking identity information: current identity value '%s', current column value '%s'." %
                  ('NULL' if cur is None else cur, 'NULL' if mx is None else mx))
        self.info(2528, 'DBCC execution completed. If DBCC printed error messages, contact your system administrator.')
        self.sdone()

    def kill_spid(self, spid):
        self.need_admin()
        if spid == self.spid:
            raise SqlError(6104, 'Cannot use KILL to kill your own process.')
        with LOCK:
            s = SESSIONS.get(spid)
        if s is None:
            raise SqlError(6106, 'Process ID %d is not an active process ID.' % spid, 11)
        s.kill()
        self.sdone()

    def kill(self):
        with LOCK:
            SESSIONS.pop(self.spid, None)
        try:
            self.sock.shutdown(socket.SHUT_RDWR)
        except OSError:
            pass

    # ---- bulk copy
    def insert_bulk(self, toks):
        i = 2
        j = i
        while j < len(toks) and not isop(toks[j], '('):
            j += 1
        self.bulk_table = Tr(self, toks[i:j]).sql
        self.bulk_cols = [e[0].v for e in split_commas(toks[j + 1:]) if e and e[0].k in ('id', 'qid')] if j < len(toks) else []
        self.sdone()

    def bulk_load(self, data):
        self.out, self.last_done, self.in_rpc = bytearray(), None, False
        r = Reader(data)
        n = 0
        cols = []
        if DEBUG:
            print('[%d] bulk %s' % (self.spid, data.hex()), file=sys.stderr, flush=True)
        try:
            while r.more():
                tok = r.u8()
                if tok == 0x81:
                    cols = []
                    for _ in range(r.u16()):
                        r.u32(); r.u16()
                        ti = read_typeinfo(r)
                        if ti[0] in (0x63, 0x23, 0x22):
                            for _ in range(r.u8()):
                                r.usvarchar()
                        cols.append((r.bvarchar(), ti))
                    names = ', '.join(qident(c[0]) for c in cols)
                    sql = 'INSERT INTO %s (%s) VALUES (%s)' % (self.bulk_table, names, ', '.join('?' * len(cols)))
                elif tok == 0xD1:
                    vals = [read_value(r, ti) for _, ti in cols]
                    self.conn.execute(sql, [str(v) if isinstance(v, decimal.Decimal) else v for v in vals])
                    n += 1
                elif tok == 0xFD:
                    break
                else:
                    raise SqlError(4815, 'Received an invalid column length from the bcp client.')
            self.done(0, n)
        except sqlite3.Error as e:
            num, m = sql_error(e)
            self.message(num, m, 16)
            self.done(2)
        self.finish()


def copy_db(src, dst):
    tmp = dst + '.tmp-copy'
    if os.path.exists(tmp):
        os.remove(tmp)
    a = sqlite3.connect(src)
    b = sqlite3.connect(tmp)
    a.backup(b)
    a.close()
    b.close()
    os.replace(tmp, dst)
    for suf in ('-journal', '-wal', '-shm'):
        if os.path.exists(dst + suf):
            os.remove(dst + suf)


def sql_error(e):
    m = str(e)
    g = lambda p: (re.search(p, m) or [None, '?'])[1]
    if 'no such table' in m:
        return 208, "Invalid object name '%s'." % g(r'no such table: (?:main\.)?(\S+)')
    if 'no such column' in m or 'has no column named' in m:
        return 207, "Invalid column name '%s'." % g(r'(?:no such column:|has no column named) (\S+)')
    if 'UNIQUE constraint failed' in m:
        return 2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key in object 'dbo.%s'." % \
            g(r'failed: ([^.]+)')
    if 'NOT NULL constraint failed' in m:
        t, c = (g(r'failed: (\S+)') + '.?').split('.')[:2]
        return 515, "Cannot insert the value NULL into column '%s', table '%s'; column does not allow nulls. " \
                    "INSERT fails." % (c, t)
    if 'FOREIGN KEY' in m:
        return 547, 'The statement conflicted with the FOREIGN KEY constraint.'
    if 'already exists' in m:
        return 2714, "There is already an object named '%s' in the database." % g(r'(?:table|index|view) (\S+) already')
    if 'syntax error' in m:
        return 102, "Incorrect syntax near '%s'." % g(r'near "([^"]*)"')
    if 'supply a value for binding parameter' in m or 'supply a value for binding' in m:
        return 137, 'Must declare the scalar variable "@%s".' % g(r':(\w+)')
    if 'locked' in m or 'busy' in m:
        return 1222, 'Lock request time out period exceeded.'
    return 50000, m


# ---------------------------------------------------------------- listeners
def tcp_listener(host, port, servername):
    s = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    s.bind((host, port))
    s.listen(64)
    while True:
        c, _ = s.accept()
        c.setsockopt(socket.IPPROTO_TCP, socket.TCP_NODELAY, 1)
        Session(c, servername).start()


def browser(host, instances):
    s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    try:
        s.bind((host, 1434))
    except OSError as e:
        print('sqlserver: SQL Browser not started (UDP %s:1434: %s)' % (host, e), file=sys.stderr)
        return
    machine = socket.gethostname().split('.')[0].upper()

    def entry(n, p):
        return 'ServerName;%s;InstanceName;%s;IsClustered;No;Version;15.0.2000.5;tcp;%d;;' % (machine, n, p)
    while True:
        data, addr = s.recvfrom(1024)
        if not data:
            continue
        if data[0] == 4:
            want = data[1:].split(b'\0')[0].decode('latin-1').upper()
            ans = ''.join(entry(n, p) for n, p in instances if n.upper() == want)
        elif data[0] in (2, 3):
            ans = ''.join(entry(n, p) for n, p in instances)
        else:
            continue
        if ans:
            b = ans.encode('latin-1')
            s.sendto(b'\x05' + struct.pack('<H', len(b)) + b, addr)


def main():
    global DATA
    ap = argparse.ArgumentParser(description='Stand-in for Microsoft SQL Server (TDS) over SQLite files.')
    ap.add_argument('--data', required=True)
    ap.add_argument('--host', default='127.0.0.1')
    ap.add_argument('--port', type=int, default=1433)
    ap.add_argument('--sa-password')
    ap.add_argument('--instance', action='append', default=[])
    a = ap.parse_args()
    DATA = os.path.abspath(a.data)
    os.makedirs(DATA, exist_ok=True)
    open(os.path.join(DATA, 'master.sqlite'), 'ab').close()
    meta('SELECT 1')
    logins = load_logins()
    k = find_login(logins, 'sa') or 'sa'
    sa = logins.setdefault(k, {'password': a.sa_password or '', 'disabled': False, 'sysadmin': True, 'policy': True})
    sa['sysadmin'] = True
    save_logins(logins)
    insts = []
    for i, spec in enumerate(a.instance):
        n, _, p = spec.partition('=')
        insts.append((n, int(p) if p else a.port + 1 + i))
    machine = socket.gethostname().split('.')[0].upper()
    threads = [threading.Thread(target=tcp_listener, args=(a.host, a.port, machine), daemon=True)]
    threads += [threading.Thread(target=tcp_listener, args=(a.host, p, machine + '\\' + n), daemon=True) for n, p in insts]
    if insts:
        threads.append(threading.Thread(target=browser, args=(a.host, insts), daemon=True))
    for t in threads:
        t.start()
    print('sqlserver: listening on %s:%d%s, data in %s' % (a.host, a.port, ''.join(
        ', %s=%d' % x for x in insts), DATA), flush=True)
    try:
        while True:
            threads[0].join(3600)
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
