#!/usr/bin/python3
# -*- coding: utf-8 -*-
# SUSTITUTO de SQL Server para MiriZo: NO es SQL Server. Es un pequeño servidor TDS 7.x
# (el protocolo que habla System.Data.SqlClient de Mono) que entrega los datos a SQLite,
# un archivo por base de datos en la carpeta --datos. Acepta los logins que conoce, ejecuta
# las sentencias que envía el programa (reescritas de T-SQL a SQLite), responde las consultas
# de catálogo que usa y da por hechas las sentencias de administración que no puede realizar.
#   /usr/bin/python3 stubs/SqlServer/servidor_sql.py --datos /tmp/mirizo-sql --puerto 1433 &
import argparse
import datetime
import decimal
import os
import re
import socket
import socketserver
import sqlite3
import struct
import sys
import threading

VERSION_PRODUCTO = '12.0.6024.0'
NOMBRE_SERVIDOR = 'MIRIZO-SUSTITUTO'
COLACION = b'\x09\x04\xd0\x00\x34'  # Latin1_General_CI_AS (LCID 0x0409)

ARGS = None
BLOQUEO = threading.RLock()


class ErrorSql(Exception):
    def __init__(self, mensaje, numero=50000, clase=16, estado=1):
        Exception.__init__(self, mensaje)
        self.mensaje, self.numero, self.clase, self.estado = mensaje, numero, clase, estado


# ---------------------------------------------------------------- utilidades TDS
def ucs2(s):
    return s.encode('utf-16-le')


def b_varchar(s):
    s = s or ''
    return struct.pack('<B', len(s)) + ucs2(s)


def us_varchar(s):
    s = s or ''
    return struct.pack('<H', len(s)) + ucs2(s)


def ficha_envchange(tipo, nuevo, viejo):
    cuerpo = struct.pack('<B', tipo) + b_varchar(nuevo) + b_varchar(viejo)
    return b'\xe3' + struct.pack('<H', len(cuerpo)) + cuerpo


def ficha_error(numero, mensaje, clase=16, estado=1, token=0xAA):
    cuerpo = (struct.pack('<iBB', numero, estado, clase) + us_varchar(mensaje) +
              b_varchar(NOMBRE_SERVIDOR) + b_varchar('') + struct.pack('<i', 1))
    return bytes([token]) + struct.pack('<H', len(cuerpo)) + cuerpo


def ficha_done(estado=0, filas=None, token=0xFD, curcmd=0xC1):
    if filas is not None:
        estado |= 0x10
    return bytes([token]) + struct.pack('<HHQ', estado, curcmd, filas or 0)


DT_BASE = datetime.datetime(1900, 1, 1)
RE_FECHA = re.compile(r'^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d{1,6})?$')


def a_fecha(v):
    if isinstance(v, datetime.datetime):
        return v
    if isinstance(v, datetime.date):
        return datetime.datetime(v.year, v.month, v.day)
    s = str(v).strip().replace('T', ' ')
    for f in ('%Y-%m-%d %H:%M:%S.%f', '%Y-%m-%d %H:%M:%S', '%Y-%m-%d %H:%M', '%Y-%m-%d',
              '%Y%m%d', '%d/%m/%Y %H:%M:%S', '%d/%m/%Y'):
        try:
            return datetime.datetime.strptime(s, f)
        except ValueError:
            pass
    raise ValueError(s)


# ---------------------------------------------------------------- tipos de columna
# cada tipo: (nombre, info de tipo para COLMETADATA, codificador del valor)
def tipo_de_declarado(decl):
    d = (decl or '').lower()
    if d.startswith('bit') or d.startswith('bool'):
        return 'bit'
    if d.startswith('bigint'):
        return 'bigint'
    if 'int' in d:
        return 'int'
    if d.startswith(('float', 'real', 'double')):
        return 'float'
    if d.startswith(('decimal', 'numeric', 'money', 'smallmoney')):
        m = re.search(r'\((\d+)\s*(?:,\s*(\d+))?\)', d)
        if m:
            return 'decimal(%s,%s)' % (m.group(1), m.group(2) or 0)
        return 'decimal(18,4)' if 'money' in d else 'decimal(18,0)'
    if d.startswith(('datetime', 'date', 'smalldatetime', 'time')):
        return 'datetime'
    if d.startswith(('varbinary', 'binary', 'image', 'blob', 'timestamp')):
        return 'varbinary'
    if 'max' in d or d.startswith(('text', 'ntext', 'xml')):
        return 'nvarchar(max)'
    if d.startswith('uniqueidentifier'):
        return 'nvarchar'
    return 'nvarchar' if d else ''


def tipo_de_valor(v):
    if v is None:
        return ''
    if isinstance(v, bool):
        return 'bit'
    if isinstance(v, int):
        return 'int' if -2 ** 31 <= v < 2 ** 31 else 'bigint'
    if isinstance(v, float):
        return 'float'
    if isinstance(v, (bytes, bytearray, memoryview)):
        return 'varbinary'
    if isinstance(v, decimal.Decimal):
        return 'decimal(38,10)'
    if isinstance(v, datetime.datetime):
        return 'datetime'
    return 'nvarchar'


def info_tipo(t, largo_max=0):
    if t == 'bit':
        return b'\x68\x01'
    if t == 'int':
        return b'\x26\x04'
    if t == 'bigint':
        return b'\x26\x08'
    if t == 'float':
        return b'\x6d\x08'
    if t == 'datetime':
        return b'\x6f\x08'
    if t.startswith('decimal'):
        p, s = [int(x) for x in t[8:-1].split(',')]
        return b'\x6a' + bytes([17, p, s])
    if t == 'varbinary':
        return b'\xa5\xff\xff'
    if largo_max > 4000:
        return b'\xe7\xff\xff' + COLACION
    return b'\xe7' + struct.pack('<H', 8000) + COLACION


def plp(datos):
    if not datos:
        return struct.pack('<Q', 0) + struct.pack('<I', 0)
    return struct.pack('<Q', len(datos)) + struct.pack('<I', len(datos)) + datos + struct.pack('<I', 0)


def codificar(t, v, largo_max=0):
    if v is None:
        if t == 'varbinary' or (t in ('nvarchar', '') and largo_max > 4000):
            return b'\xff' * 8
        if t in ('nvarchar', ''):
            return b'\xff\xff'
        return b'\x00'
    if t == 'bit':
        return b'\x01' + (b'\x00' if str(v).strip().lower() in ('0', 'false', '') else b'\x01')
    if t in ('int', 'bigint'):
        try:
            n = int(v)
        except (ValueError, TypeError):
            n = int(float(v))
        return (b'\x04' + struct.pack('<i', n)) if t == 'int' else (b'\x08' + struct.pack('<q', n))
    if t == 'float':
        return b'\x08' + struct.pack('<d', float(v))
    if t == 'datetime':
        try:
            f = a_fecha(v)
        except ValueError:
            return b'\x00'
        dias = (f - DT_BASE).days
        seg = f - datetime.datetime(f.year, f.month, f.day)
        tics = int(round((seg.seconds + seg.microseconds / 1e6) * 300))
        return b'\x08' + struct.pack('<iI', dias, tics)
    if t.startswith('decimal'):
        p, s = [int(x) for x in t[8:-1].split(',')]
        d = decimal.Decimal(str(v)) if not isinstance(v, decimal.Decimal) else v
        n = int((d * (10 ** s)).to_integral_value(decimal.ROUND_HALF_UP))
        signo = 1 if n >= 0 else 0
        return b'\x11' + bytes([signo]) + abs(n).to_bytes(16, 'little')
    if t == 'varbinary':
        b = bytes(v) if not isinstance(v, str) else v.encode('utf-8')
        return plp(b)
    if isinstance(v, (bytes, bytearray, memoryview)):
        s = bytes(v).decode('utf-8', 'replace')
    elif isinstance(v, float) and v.is_integer():
        s = str(int(v))
    else:
        s = str(v)
    b = ucs2(s)
    if largo_max > 4000:
        return plp(b)
    return struct.pack('<H', len(b)) + b


def conjunto_resultados(nombres, tipos, filas):
    largos = []
    for i, t in enumerate(tipos):
        m = 0
        if t in ('nvarchar', ''):
            for f in filas:
                if f[i] is not None:
                    m = max(m, len(str(f[i])))
        largos.append(10 ** 9 if t == 'nvarchar(max)' else m)
    tipos = ['nvarchar' if t in ('', 'nvarchar(max)') else t for t in tipos]
    partes = [b'\x81' + struct.pack('<H', len(nombres))]
    for n, t, m in zip(nombres, tipos, largos):
        partes.append(struct.pack('<IH', 0, 0x0009) + info_tipo(t, m) + b_varchar(n))
    for f in filas:
        partes.append(b'\xd1')
        for v, t, m in zip(f, tipos, largos):
            partes.append(codificar(t, v, m))
    return b''.join(partes)


# ---------------------------------------------------------------- lectura de valores TDS (RPC y BULK)
class Lector:
    def __init__(self, datos, pos=0):
        self.d, self.p = datos, pos

    def toma(self, n):
        r = self.d[self.p:self.p + n]
        if len(r) < n:
            raise ErrorSql('Paquete TDS incompleto')
        self.p += n
        return r

    def u8(self):
        return self.toma(1)[0]

    def u16(self):
        return struct.unpack('<H', self.toma(2))[0]

    def u32(self):
        return struct.unpack('<I', self.toma(4))[0]

    def b_varchar(self):
        return self.toma(self.u8() * 2).decode('utf-16-le')

    def us_varchar(self):
        return self.toma(self.u16() * 2).decode('utf-16-le')

    def info_tipo(self):
        t = self.u8()
        info = {'t': t}
        if t in (0x30, 0x32, 0x34, 0x38, 0x3a, 0x3b, 0x3c, 0x3d, 0x3e, 0x7a, 0x7f, 0x1f):
            info['fijo'] = {0x30: 1, 0x32: 1, 0x34: 2, 0x38: 4, 0x3a: 4, 0x3b: 4, 0x3c: 8, 0x3d: 8,
                            0x3e: 8, 0x7a: 4, 0x7f: 8, 0x1f: 0}[t]
        elif t in (0x26, 0x68, 0x6d, 0x6f, 0x6e, 0x24):
            info['largo'] = self.u8()
        elif t in (0x6a, 0x6c, 0x37, 0x3f):
            info['largo'] = self.u8()
            info['precision'] = self.u8()
            info['escala'] = self.u8()
        elif t == 0x28:
            pass
        elif t in (0x29, 0x2a, 0x2b):
            info['escala'] = self.u8()
        elif t in (0xe7, 0xef, 0xa7, 0xaf):
            info['largo'] = self.u16()
            info['colacion'] = self.toma(5)
        elif t in (0xa5, 0xad):
            info['largo'] = self.u16()
        elif t in (0x23, 0x63, 0x22):
            info['largo'] = self.u32()
            if t != 0x22:
                info['colacion'] = self.toma(5)
            if getattr(self, 'con_tabla', False):
                partes = self.u8()
                for _ in range(partes):
                    self.us_varchar()
        elif t == 0xf1:
            if self.u8():
                self.b_varchar(); self.b_varchar(); self.us_varchar()
        elif t == 0xf0:
            raise ErrorSql('Tipo definido por el usuario no soportado')
        else:
            raise ErrorSql('Tipo TDS no soportado: 0x%02x' % t)
        return info

    def plp(self):
        total = struct.unpack('<Q', self.toma(8))[0]
        if total == 0xFFFFFFFFFFFFFFFF:
            return None
        partes = []
        while True:
            n = self.u32()
            if n == 0:
                break
            partes.append(self.toma(n))
        return b''.join(partes)

    def valor(self, info):
        t = info['t']
        if 'fijo' in info:
            n = info['fijo']
            raw = self.toma(n)
            return convertir(t, raw, info)
        if t in (0x26, 0x68, 0x6d, 0x6f, 0x6e, 0x24, 0x6a, 0x6c, 0x37, 0x3f, 0x28, 0x29, 0x2a, 0x2b):
            n = self.u8()
            if n == 0:
                return None
            return convertir(t, self.toma(n), info)
        if t in (0xe7, 0xef, 0xa7, 0xaf, 0xa5, 0xad):
            if info['largo'] == 0xFFFF:
                raw = self.plp()
            else:
                n = self.u16()
                raw = None if n == 0xFFFF else self.toma(n)
            return None if raw is None else convertir(t, raw, info)
        if t in (0x23, 0x63, 0x22):
            n = self.u8()
            if n == 0:
                return None
            self.toma(n)
            self.toma(8)
            raw = self.toma(self.u32())
            return convertir(t, raw, info)
        if t == 0xf1:
            raw = self.plp()
            return None if raw is None else raw.decode('utf-16-le')
        raise ErrorSql('Valor TDS no soportado: 0x%02x' % t)


def convertir(t, raw, info):
    n = len(raw)
    if t in (0x30,):
        return raw[0]
    if t in (0x32,):
        return 1 if raw[0] else 0
    if t == 0x68:
        return 1 if raw[0] else 0
    if t in (0x34, 0x38, 0x7f, 0x26):
        return int.from_bytes(raw, 'little', signed=(n != 1))
    if t in (0x3b, 0x3e, 0x6d):
        return struct.unpack('<f' if n == 4 else '<d', raw)[0]
    if t in (0x3c, 0x7a, 0x6e):
        if n == 8:
            alto, bajo = struct.unpack('<iI', raw)
            v = (alto << 32) | bajo
        else:
            v = struct.unpack('<i', raw)[0]
        return float(decimal.Decimal(v) / 10000)
    if t in (0x3d, 0x3a, 0x6f):
        if n == 8:
            dias, tics = struct.unpack('<iI', raw)
            f = DT_BASE + datetime.timedelta(days=dias, milliseconds=round(tics * 10 / 3))
        else:
            dias, minutos = struct.unpack('<HH', raw)
            f = DT_BASE + datetime.timedelta(days=dias, minutes=minutos)
        return texto_fecha(f)
    if t in (0x6a, 0x6c, 0x37, 0x3f):
        signo = raw[0]
        v = int.from_bytes(raw[1:], 'little')
        d = decimal.Decimal(v).scaleb(-info.get('escala', 0))
        d = d if signo else -d
        return float(d) if info.get('escala', 0) else int(d)
    if t == 0x28:
        dias = int.from_bytes(raw[:3], 'little')
        return (datetime.date(1, 1, 1) + datetime.timedelta(days=dias)).isoformat()
    if t in (0x29, 0x2a, 0x2b):
        esc = info.get('escala', 7)
        lt = 3 if esc <= 2 else (4 if esc <= 4 else 5)
        tics = int.from_bytes(raw[:lt], 'little')
        seg = tics / (10 ** esc)
        if t == 0x29:
            return str(datetime.timedelta(seconds=seg))
        dias = int.from_bytes(raw[lt:lt + 3], 'little')
        f = datetime.datetime(1, 1, 1) + datetime.timedelta(days=dias, seconds=seg)
        return texto_fecha(f)
    if t in (0xe7, 0xef, 0x63):
        return raw.decode('utf-16-le')
    if t in (0xa7, 0xaf, 0x23):
        return raw.decode('latin-1')
    if t == 0x24:
        a, b, c = struct.unpack('<IHH', raw[:8])
        return '%08X-%04X-%04X-%s-%s' % (a, b, c, raw[8:10].hex().upper(), raw[10:].hex().upper())
    return bytes(raw)


def texto_fecha(f):
    s = f.strftime('%Y-%m-%d %H:%M:%S')
    if f.microsecond:
        s += ('.%03d' % (f.microsecond // 1000))
    return s


# ---------------------------------------------------------------- léxico T-SQL
RE_TOKEN = re.compile(r"""
    (?P<esp>\s+|--[^\n]*|/\*.*?\*/)
  | (?P<cad>[Nn]?'(?:[^']|'')*')
  | (?P<cor>\[(?:[^\]]|\]\])*\])
  | (?P<com>"(?:[^"]|"")*")
  | (?P<num>(?:\d+\.?\d*|\.\d+)(?:[eE][+-]?\d+)?)
  | (?P<pal>[@#]{0,2}[A-Za-z_\u00c0-\uffff][\w$#@\u00c0-\uffff]*)
  | (?P<op><>|!=|>=|<=|\|\||::|.)
""", re.S | re.X)


class Tok:
    __slots__ = ('k', 'v')

    def __init__(self, k, v):
        self.k, self.v = k, v

    @property
    def u(self):
        return self.v.upper() if self.k == 'pal' else self.v

    def __repr__(self):
        return self.v


def tokens(sql):
    r = []
    for m in RE_TOKEN.finditer(sql):
        k = m.lastgroup
        if k == 'esp':
            continue
        v = m.group(k)
        if k == 'cor':
            k, v = 'id', v[1:-1].replace(']]', ']')
        elif k == 'com':
            k, v = 'id', v[1:-1].replace('""', '"')
        elif k == 'cad':
            v = v[1:] if v[0] in 'Nn' else v
        r.append(Tok(k, v))
    return r


def texto_cadena(t):
    return t.v[1:-1].replace("''", "'")


def es(t, *palabras):
    return t is not None and t.k == 'pal' and t.v.upper() in palabras


def nombre(t):
    return t.v if t.k in ('id', 'pal') else texto_cadena(t) if t.k == 'cad' else t.v


INICIOS = {'SELECT', 'INSERT', 'UPDATE', 'DELETE', 'EXEC', 'EXECUTE', 'CREATE', 'ALTER', 'DROP', 'USE',
           'IF', 'BEGIN', 'END', 'ELSE', 'DECLARE', 'SET', 'BACKUP', 'RESTORE', 'PRINT', 'RETURN', 'TRUNCATE',
           'WHILE', 'COMMIT', 'ROLLBACK', 'GRANT', 'DENY', 'REVOKE', 'DBCC', 'SAVE', 'RAISERROR', 'WITH',
           'MERGE', 'GO'}


def dividir(toks):
    """Parte el lote en sentencias (listas de fichas) siguiendo las reglas de T-SQL."""
    sentencias, actual, nivel, casos = [], [], 0, 0
    i = 0
    while i < len(toks):
        t = toks[i]
        if t.v == ';' and nivel == 0:
            if actual:
                sentencias.append(actual)
            actual, casos = [], 0
            i += 1
            continue
        if t.v == '(':
            nivel += 1
        elif t.v == ')':
            nivel -= 1
        nuevo = False
        if nivel == 0 and t.k == 'pal' and actual:
            u = t.u
            primero = actual[0].u
            previo = actual[-1]
            if u == 'CASE':
                casos += 1
            elif u == 'END' and casos:
                casos -= 1
            elif u == 'ELSE' and casos:
                pass
            elif primero == 'CREATE' and any(es(x, 'PROCEDURE', 'PROC', 'VIEW', 'FUNCTION', 'TRIGGER')
                                             for x in actual[1:3]):
                pass
            elif u in INICIOS:
                nuevo = True
                if u == 'SELECT' and (primero in ('INSERT',) or es(previo, 'UNION', 'ALL', 'EXCEPT', 'INTERSECT')
                                      or previo.v == '('):
                    nuevo = False
                elif u == 'SET' and primero in ('UPDATE', 'ALTER'):
                    nuevo = False
                elif u in ('DROP', 'ADD', 'WITH') and primero in ('ALTER', 'CREATE', 'BACKUP', 'RESTORE'):
                    nuevo = False
                elif u == 'WITH' and primero in ('INSERT', 'SELECT', 'UPDATE', 'DELETE', 'EXEC', 'EXECUTE', 'DBCC'):
                    nuevo = False
                elif u in ('TRAN', 'TRANSACTION'):
                    nuevo = False
                elif primero == 'BEGIN' and len(actual) == 1 and u in ('TRAN', 'TRANSACTION', 'DISTRIBUTED'):
                    nuevo = False
                elif primero in ('INSERT',) and u in ('EXEC', 'EXECUTE') and len(actual) > 1:
                    nuevo = False
                elif primero in ('COMMIT', 'ROLLBACK', 'SAVE') and u in ('TRAN', 'TRANSACTION'):
                    nuevo = False
                elif primero == 'DELETE' and u == 'DELETE':
                    nuevo = True
        if nuevo or (nivel == 0 and actual and es(actual[-1], 'BEGIN', 'END', 'ELSE') and len(actual) == 1
                     and not es(t, 'TRAN', 'TRANSACTION', 'DISTRIBUTED', 'TRY', 'CATCH')):
            sentencias.append(actual)
            actual, casos = [], 0
            if t.u == 'CASE':
                casos = 1
        actual.append(t)
        i += 1
    if actual:
        sentencias.append(actual)
    return sentencias


# ---------------------------------------------------------------- bases de datos (SQLite)
class Catalogo:
    """Archivos SQLite (uno por base) y la base master con los logins."""

    def __init__(self, carpeta):
        self.carpeta = carpeta
        os.makedirs(carpeta, exist_ok=True)

    def ruta(self, base):
        for n in os.listdir(self.carpeta):
            if n.lower() == base.lower() + '.sqlite':
                return os.path.join(self.carpeta, n)
        return None

    def nombre_real(self, base):
        r = self.ruta(base)
        return os.path.basename(r)[:-7] if r else None

    def bases(self):
        return sorted(n[:-7] for n in os.listdir(self.carpeta) if n.endswith('.sqlite'))

    def crear(self, base):
        r = self.ruta(base)
        if r:
            return r
        r = os.path.join(self.carpeta, base + '.sqlite')
        c = sqlite3.connect(r)
        c.execute('create table if not exists _sustituto_procedimientos (nombre text collate nocase primary key, cuerpo text)')
        c.execute('create table if not exists _sustituto_usuarios (nombre text collate nocase primary key)')
        c.commit()
        c.close()
        return r

    def master(self):
        c = sqlite3.connect(self.crear('master'), isolation_level=None)
        c.execute('create table if not exists _sustituto_logins (nombre text collate nocase primary key, clave text)')
        c.execute('create table if not exists _sustituto_bases (nombre text collate nocase primary key, archivo text)')
        return c

    def clave(self, login):
        with BLOQUEO:
            c = self.master()
            try:
                f = c.execute('select clave from _sustituto_logins where nombre = ?', (login,)).fetchone()
            finally:
                c.close()
        if f is None and login.lower() == 'sa':
            return ARGS.sa_password
        return f[0] if f else None

    def poner_login(self, login, clave, crear):
        c = self.master()
        try:
            if crear:
                c.execute('insert or replace into _sustituto_logins values (?, ?)', (login, clave))
            else:
                c.execute('update _sustituto_logins set clave = ? where nombre = ?', (clave, login))
        finally:
            c.close()


CAT = None


def conectar_sqlite(ruta):
    c = sqlite3.connect(ruta, isolation_level=None, timeout=30, check_same_thread=False)
    c.create_function('suser_sid', 1, lambda n: n if n and CAT.clave(n) is not None else None)
    c.create_function('newid', 0, lambda: __import__('uuid').uuid4().__str__().upper())
    c.create_function('len', 1, lambda s: None if s is None else len(str(s).rstrip()))
    c.create_function('charindex', 2, lambda a, b: 0 if a is None or b is None else str(b).lower().find(str(a).lower()) + 1)
    c.create_function('left', 2, lambda s, n: None if s is None else str(s)[:int(n)])
    c.create_function('right', 2, lambda s, n: None if s is None else (str(s)[-int(n):] if int(n) else ''))
    c.create_function('ltrim', 1, lambda s: None if s is None else str(s).lstrip())
    c.create_function('rtrim', 1, lambda s: None if s is None else str(s).rstrip())
    c.create_function('db_name', 0, lambda: None)
    return c


def reemplazar_ci(s, a, b):
    if s is None or a is None or b is None:
        return None
    s, a, b = str(s), str(a), str(b)
    if a == '':
        return s
    return re.sub(re.escape(a), lambda m: b, s, flags=re.I)


def id_objeto(n):
    import zlib
    return zlib.crc32(n.lower().encode('utf-8')) & 0x7fffffff


def literal(v):
    if v is None:
        return 'NULL'
    if isinstance(v, (int, float)):
        return repr(v)
    return "'" + str(v).replace("'", "''") + "'"


def citar(n):
    return '"' + n.replace('"', '""') + '"'


CATALOGOS = {
    ('sys', 'objects'): 'objects', ('sys', 'tables'): 'tables', ('sys', 'procedures'): 'procedures',
    ('sys', 'views'): 'views', ('sys', 'all_objects'): 'objects',
    ('sys', 'columns'): 'columns', ('sys', 'all_columns'): 'columns', ('sys', 'schemas'): 'schemas',
    ('sys', 'server_principals'): 'server_principals', ('sys', 'sql_logins'): 'server_principals',
    ('sys', 'syslogins'): 'server_principals', ('dbo', 'syslogins'): 'server_principals',
    ('sys', 'database_principals'): 'database_principals', ('sys', 'sysusers'): 'database_principals',
    ('sys', 'databases'): 'databases', ('sys', 'sysdatabases'): 'sysdatabases', ('dbo', 'sysdatabases'): 'sysdatabases',
    ('sys', 'sysobjects'): 'sysobjects', ('dbo', 'sysobjects'): 'sysobjects',
    ('sys', 'syscolumns'): 'syscolumns', ('dbo', 'syscolumns'): 'syscolumns',
    ('information_schema', 'tables'): 'is_tables', ('information_schema', 'columns'): 'is_columns',
    ('information_schema', 'schemata'): 'is_schemata', ('information_schema', 'routines'): 'is_routines',
}
CATALOGOS_SUELTOS = {'sysdatabases': 'sysdatabases', 'sysobjects': 'sysobjects', 'syscolumns': 'syscolumns',
                     'syslogins': 'server_principals', 'sysusers': 'database_principals'}

TIPOS_SYS = {'int': (56, 4), 'bigint': (127, 8), 'bit': (104, 1), 'float': (62, 8), 'datetime': (61, 8),
             'nvarchar': (231, 8000), 'nvarchar(max)': (231, -1), 'varbinary': (165, -1)}


class Sesion:
    """Estado de una conexión: base actual, variables y conexión SQLite."""

    def __init__(self, login, base):
        self.login, self.base_login = login, base
        self.con = None
        self.usar(base)
        self.reiniciar()

    def reiniciar(self):
        self.vars, self.fmtonly, self.nocount, self.bulk = {}, False, False, None
        if self.base.lower() != self.base_login.lower():
            self.usar(self.base_login)

    def usar(self, base):
        real = CAT.nombre_real(base)
        if real is None:
            raise ErrorSql("Database '%s' does not exist. Make sure that the name is entered correctly." % base, 911)
        if self.con is not None:
            self.con.close()
        self.base = real
        self.con = conectar_sqlite(CAT.ruta(real))
        self.con.create_function('replace', 3, reemplazar_ci)
        self.con.create_function('db_name', 0, lambda: self.base)
        self.con.create_function('suser_sname', 0, lambda: self.login)
        self.adjuntas = set()

    def cerrar(self):
        if self.con is not None:
            self.con.close()
            self.con = None

    # ------------------------------------------------------------ lote
    def lote(self, sql, params=None, en_rpc=False):
        """Ejecuta un lote T-SQL; devuelve los bytes de las fichas de respuesta."""
        self.salida = []  # (fichas, filas_o_None, curcmd)
        self.params = dict(params or {})
        error = None
        base_antes = self.base
        with BLOQUEO:
            try:
                sents = dividir(tokens(sql))
                i = 0
                while i < len(sents):
                    i = self.paso(sents, i, True)
            except ErrorSql as e:
                error = e
            except _Retorno:
                pass
            except sqlite3.Error as e:
                error = traducir_error(e)
            except Exception as e:  # defecto del sustituto: se informa como error de SQL
                error = ErrorSql('Error del sustituto de SQL Server: %s: %s' % (type(e).__name__, e), 50000)
            if en_rpc and self.base != base_antes:  # USE dentro de sp_executesql dura lo que dura la llamada
                self.salida.append((ficha_envchange(1, base_antes, self.base), None, 0))
                self.usar(base_antes)
        token_done = 0xFF if en_rpc else 0xFD
        partes = []
        for n, (fichas, filas, curcmd) in enumerate(self.salida):
            ultimo = n == len(self.salida) - 1 and error is None and not en_rpc
            partes.append(fichas)
            partes.append(ficha_done(0 if ultimo else 0x01, None if self.nocount and curcmd != 0xC1 else filas,
                                     token_done, curcmd))
        if error is not None:
            partes.append(ficha_error(error.numero, error.mensaje, error.clase, error.estado))
            if en_rpc:
                partes.append(ficha_done(0x02 | 0x01, None, 0xFF))
            else:
                partes.append(ficha_done(0x02, None, 0xFD))
        if en_rpc:
            partes.append(b'\x79' + struct.pack('<i', 0 if error is None else 1))
            partes.append(ficha_done(0x02 if error else 0, None, 0xFE, 0xE0))
        elif not self.salida and error is None:
            partes.append(ficha_done(0, None, 0xFD, 0))
        return b''.join(partes)

    def ack(self, curcmd=0):
        self.salida.append((b'', None, curcmd))

    def paso(self, sents, i, ejecutar):
        s = sents[i]
        u = s[0].u
        if u == 'BEGIN' and len(s) == 1:
            j = i + 1
            while j < len(sents) and not (sents[j][0].u == 'END' and len(sents[j]) == 1):
                j = self.paso(sents, j, ejecutar)
            return j + 1
        if u == 'IF':
            valor = ejecutar and self.condicion(s[1:])
            j = self.paso(sents, i + 1, ejecutar and valor) if i + 1 < len(sents) else i + 1
            if j < len(sents) and sents[j][0].u == 'ELSE' and len(sents[j]) == 1:
                j = self.paso(sents, j + 1, ejecutar and not valor) if j + 1 < len(sents) else j + 1
            return j
        if u in ('END', 'ELSE') and len(s) == 1:
            return i + 1
        if ejecutar:
            self.sentencia(s)
        return i + 1

    def condicion(self, toks):
        sql, _ = self.traducir(toks)
        f = self.ejecutar_sql('select case when ' + sql + ' then 1 else 0 end').fetchone()
        return bool(f and f[0])

    # ------------------------------------------------------------ sentencias
    def sentencia(self, s):
        u = s[0].u
        if u in ('SELECT', 'WITH'):
            if len(s) > 2 and s[1].k == 'pal' and s[1].v.startswith('@') and s[2].v == '=':
                return self.asignar_select(s)
            return self.consulta(s)
        if u == 'INSERT' and len(s) > 1 and s[1].u == 'BULK':
            return self.preparar_bulk(s)
        if u in ('INSERT', 'UPDATE', 'DELETE', 'MERGE'):
            if u == 'DELETE' and len(s) > 1 and not es(s[1], 'FROM', 'TOP'):
                s = [s[0], Tok('pal', 'FROM')] + s[1:]
            sql, _ = self.traducir(s)
            cur = self.ejecutar_sql(sql)
            self.salida.append((b'', max(cur.rowcount, 0), {'INSERT': 0xC3, 'UPDATE': 0xC5}.get(u, 0xC4)))
            return
        if u == 'TRUNCATE':
            sql, _ = self.traducir([Tok('pal', 'DELETE'), Tok('pal', 'FROM')] + s[2:])
            self.ejecutar_sql(sql)
            return self.ack()
        if u == 'USE':
            base = nombre(s[1])
            anterior = self.base
            self.usar(base)
            self.salida.append((ficha_envchange(1, self.base, anterior), None, 0))
            return
        if u == 'SET':
            return self.poner(s)
        if u == 'DECLARE':
            return self.declarar(s)
        if u in ('EXEC', 'EXECUTE'):
            return self.exec_(s)
        if u == 'CREATE':
            return self.crear(s)
        if u == 'ALTER':
            return self.alterar(s)
        if u == 'DROP':
            return self.borrar(s)
        if u == 'BACKUP':
            return self.respaldar(s)
        if u == 'RETURN':
            raise _Retorno()
        if u == 'RAISERROR':
            sql, _ = self.traducir(s[2:])
            msg = self.ejecutar_sql('select ' + sql.split(',')[0]).fetchone()[0]
            raise ErrorSql(str(msg), 50000)
        if u == 'PRINT':
            return self.ack()
        if u in ('BEGIN', 'COMMIT', 'ROLLBACK', 'SAVE', 'GRANT', 'DENY', 'REVOKE', 'DBCC', 'RESTORE', 'CHECKPOINT',
                 'WAITFOR', 'GO', 'RECONFIGURE', 'KILL', 'SHUTDOWN'):
            return self.ack()  # transacciones y administración: se dan por hechas
        sql, _ = self.traducir(s)
        self.ejecutar_sql(sql)
        self.ack()

    def consulta(self, s):
        sql, _ = self.traducir(s)
        cur = self.ejecutar_sql(sql)
        if cur.description is None:
            return self.ack()
        nombres = [d[0] for d in cur.description]
        filas = [] if self.fmtonly else cur.fetchall()
        tipos = self.tipos(sql, nombres, filas)
        nombres = [n if re.match(r'^[^\W\d][\w$#@ ]*$', n) else '' for n in nombres]
        self.salida.append((conjunto_resultados(nombres, tipos, filas), len(filas), 0xC1))

    def asignar_select(self, s):
        # SELECT @a = expr, @b = expr [FROM ...]
        sql, _ = self.traducir(s)
        asignados = []
        toks = s[1:]
        nivel, k = 0, 0
        partes, actual = [], []
        for t in toks:
            if t.v == '(':
                nivel += 1
            elif t.v == ')':
                nivel -= 1
            if nivel == 0 and es(t, 'FROM', 'WHERE', 'ORDER', 'GROUP'):
                break
            if nivel == 0 and t.v == ',':
                partes.append(actual)
                actual = []
            else:
                actual.append(t)
        partes.append(actual)
        resto = toks[sum(len(p) for p in partes) + len(partes) - 1:]
        exprs = []
        for p in partes:
            asignados.append(p[0].v[1:].lower())
            exprs.append(p[2:])
        cuerpo = []
        for n, e in enumerate(exprs):
            if n:
                cuerpo.append(Tok('op', ','))
            cuerpo += e
        sql, _ = self.traducir([Tok('pal', 'SELECT')] + cuerpo + resto)
        filas = self.ejecutar_sql(sql).fetchall()
        if filas:
            for n, v in zip(asignados, filas[-1]):
                self.vars[n] = v
        self.ack()

    def poner(self, s):
        if len(s) > 1 and s[1].k == 'pal' and s[1].v.startswith('@') and not s[1].v.startswith('@@'):
            sql, _ = self.traducir(s[3:])
            self.vars[s[1].v[1:].lower()] = self.ejecutar_sql('select ' + sql).fetchone()[0]
            return self.ack()
        if len(s) > 2 and s[1].u == 'NOCOUNT':
            self.nocount = s[2].u == 'ON'
        if len(s) > 2 and s[1].u == 'FMTONLY':
            self.fmtonly = s[2].u == 'ON'
        self.ack()

    def declarar(self, s):
        i = 1
        while i < len(s):
            if s[i].k == 'pal' and s[i].v.startswith('@'):
                n = s[i].v[1:].lower()
                self.vars[n] = None
                j, nivel = i + 1, 0
                while j < len(s) and not (nivel == 0 and s[j].v in (',', '=')):
                    nivel += s[j].v == '('
                    nivel -= s[j].v == ')'
                    j += 1
                if j < len(s) and s[j].v == '=':
                    k, nivel = j + 1, 0
                    while k < len(s) and not (nivel == 0 and s[k].v == ','):
                        nivel += s[k].v == '('
                        nivel -= s[k].v == ')'
                        k += 1
                    sql, _ = self.traducir(s[j + 1:k])
                    self.vars[n] = self.ejecutar_sql('select ' + sql).fetchone()[0]
                    j = k
                i = j + 1
            else:
                i += 1
        self.ack()

    def argumentos(self, toks):
        """Argumentos de EXEC: lista de (nombre o None, valor)."""
        args, actual = [], []
        for t in toks + [Tok('op', ',')]:
            if t.v == ',':
                if actual:
                    nom = None
                    if len(actual) > 2 and actual[0].v.startswith('@') and actual[1].v == '=':
                        nom, actual = actual[0].v[1:].lower(), actual[2:]
                    if len(actual) == 1 and actual[0].k == 'cad':
                        v = texto_cadena(actual[0])
                    elif len(actual) == 1 and actual[0].k in ('pal', 'id') and not actual[0].v.startswith('@'):
                        v = actual[0].v
                    else:
                        sql, _ = self.traducir(actual)
                        v = self.ejecutar_sql('select ' + sql).fetchone()[0]
                    args.append((nom, v))
                actual = []
            else:
                actual.append(t)
        return args

    def exec_(self, s):
        if len(s) > 1 and s[1].v == '(':
            texto = ''.join(texto_cadena(t) if t.k == 'cad' else str(self.valor_var(t.v))
                            for t in s if t.k == 'cad' or t.v.startswith('@'))
            return self.sub_lote(texto, [])
        i = 1
        if len(s) > 3 and s[1].v.startswith('@') and s[2].v == '=':
            i = 3
        partes, j = [], i
        while j < len(s):
            if s[j].v == '.':
                partes.append('') if (j == i or s[j - 1].v == '.') else None
            elif s[j].k in ('pal', 'id') and (j == i or s[j - 1].v == '.'):
                partes.append(s[j].v)
            else:
                break
            j += 1
        proc = partes[-1].lower() if partes else ''
        args = self.argumentos(s[j:])
        nombrados = {n: v for n, v in args if n}
        if proc in ('sp_tablecollations_100', 'sp_tablecollations_90', 'sp_tablecollations'):
            return self.colaciones(args[0][1] if args else '')
        if proc in ('sp_attach_db', 'sp_attach_single_file_db'):
            base = nombrados.get('dbname') or (args[0][1] if args else None)
            if base and not CAT.ruta(base):
                CAT.crear(base)
                archivo = nombrados.get('filename1') or (args[1][1] if len(args) > 1 else '')
                c = CAT.master()
                c.execute('insert or replace into _sustituto_bases values (?, ?)', (base, archivo))
                c.close()
            return self.ack()
        if proc == 'sp_addlogin' and args:
            CAT.poner_login(args[0][1], args[1][1] if len(args) > 1 else '', True)
            return self.ack()
        if proc == 'sp_password' and len(args) > 2:
            CAT.poner_login(args[2][1], args[1][1], False)
            return self.ack()
        if proc == 'sp_executesql' and args:
            return self.sub_lote(args[0][1], args[2:])
        # procedimientos del sistema y procedimientos creados: se dan por hechos
        self.ack()

    def sub_lote(self, texto, args):
        guardadas = dict(self.vars)
        for n, v in args:
            if n:
                self.vars[n] = v
        sents = dividir(tokens(texto))
        i = 0
        while i < len(sents):
            i = self.paso(sents, i, True)
        self.vars = guardadas

    def colaciones(self, tabla):
        partes = [p.strip('[]"') for p in re.split(r'\.(?![^\[]*\])', tabla)]
        t = partes[-1]
        cols = self.con.execute('pragma table_info(%s)' % citar(t)).fetchall()
        filas = []
        for c in cols:
            texto = tipo_de_declarado(c[2]).startswith('nvarchar')
            filas.append((c[0] + 1, c[1], COLACION if texto else None, 'Latin1_General_CI_AS' if texto else None))
        self.salida.append((conjunto_resultados(['colid', 'name', 'tds_collation_100', 'collation_name'],
                                                ['int', 'nvarchar', 'varbinary', 'nvarchar'], filas), len(filas), 0xC1))

    def crear(self, s):
        que = s[1].u
        if que in ('UNIQUE', 'CLUSTERED', 'NONCLUSTERED') or que == 'INDEX':
            try:
                sql, _ = self.traducir([x for x in s if not es(x, 'CLUSTERED', 'NONCLUSTERED')])
                self.ejecutar_sql(sql)
            except (sqlite3.Error, ErrorSql):
                pass
            return self.ack()
        if que in ('TABLE', 'VIEW'):
            sql, _ = self.traducir(s, ddl=True)
            self.ejecutar_sql(sql)
            return self.ack()
        if que in ('PROCEDURE', 'PROC', 'FUNCTION', 'TRIGGER'):
            n = self.nombre_objeto(s, 2)
            if que in ('PROCEDURE', 'PROC'):
                if self.con.execute('select 1 from _sustituto_procedimientos where nombre = ?', (n,)).fetchone():
                    raise ErrorSql("There is already an object named '%s' in the database." % n, 2714)
                self.con.execute('insert into _sustituto_procedimientos values (?, ?)', (n, ' '.join(t.v for t in s)))
            return self.ack()
        if que == 'LOGIN':
            n = nombre(s[2])
            clave = self.opcion(s, 'PASSWORD')
            if CAT.clave(n) is not None and n.lower() != 'sa':
                raise ErrorSql("The server principal '%s' already exists." % n, 15025)
            CAT.poner_login(n, clave or '', True)
            return self.ack()
        if que == 'USER':
            self.con.execute('insert or ignore into _sustituto_usuarios values (?)', (nombre(s[2]),))
            return self.ack()
        if que == 'DATABASE':
            n = nombre(s[2])
            if CAT.ruta(n):
                raise ErrorSql("Database '%s' already exists. Choose a different database name." % n, 1801)
            CAT.crear(n)
            return self.ack()
        self.ack()

    def opcion(self, s, clave):
        for k in range(len(s) - 2):
            if es(s[k], clave) and s[k + 1].v == '=':
                return texto_cadena(s[k + 2]) if s[k + 2].k == 'cad' else self.vars.get(s[k + 2].v[1:].lower(), s[k + 2].v)
        return None

    def nombre_objeto(self, s, i):
        n = None
        while i < len(s) and (s[i].k in ('pal', 'id') or s[i].v == '.'):
            if s[i].v != '.':
                n = s[i].v
            i += 1
            if i < len(s) and s[i].v != '.' and (i == 0 or s[i - 1].v != '.'):
                break
        return n

    def alterar(self, s):
        que = s[1].u
        if que == 'TABLE':
            j = 2
            while j < len(s) and not es(s[j], 'ADD', 'DROP', 'ALTER', 'WITH', 'NOCHECK', 'CHECK'):
                j += 1
            tabla_toks = s[2:j]
            if j < len(s) and es(s[j], 'ADD') and not es(s[j + 1], 'CONSTRAINT', 'PRIMARY', 'FOREIGN', 'UNIQUE',
                                                          'CHECK', 'DEFAULT'):
                tabla, _ = self.traducir(tabla_toks)
                cols, actual, nivel = [], [], 0
                for t in s[j + 1:]:
                    nivel += t.v == '('
                    nivel -= t.v == ')'
                    if t.v == ',' and nivel == 0:
                        cols.append(actual)
                        actual = []
                    else:
                        actual.append(t)
                cols.append(actual)
                for c in cols:
                    defi, _ = self.traducir(c, ddl=True)
                    self.ejecutar_sql('alter table %s add column %s' % (tabla, defi))
                return self.ack()
            if j < len(s) and es(s[j], 'DROP') and es(s[j + 1], 'COLUMN'):
                sql, _ = self.traducir(s)
                self.ejecutar_sql(sql)
            return self.ack()
        if que == 'LOGIN':
            n = nombre(s[2])
            clave = self.opcion(s, 'PASSWORD')
            if clave is not None:
                if CAT.clave(n) is None:
                    raise ErrorSql("Cannot alter the login '%s', because it does not exist or you do not have permission." % n, 15151)
                CAT.poner_login(n, clave, n.lower() == 'sa')
            return self.ack()
        if que in ('PROCEDURE', 'PROC'):
            n = self.nombre_objeto(s, 2)
            self.con.execute('insert or replace into _sustituto_procedimientos values (?, ?)', (n, ' '.join(t.v for t in s)))
        return self.ack()

    def borrar(self, s):
        que = s[1].u
        k = 2
        si_existe = len(s) > 3 and es(s[2], 'IF') and es(s[3], 'EXISTS')
        if si_existe:
            k = 4
        if que in ('TABLE', 'VIEW'):
            sql, _ = self.traducir(s)
            self.ejecutar_sql(sql)
            return self.ack()
        if que in ('PROCEDURE', 'PROC'):
            n = self.nombre_objeto(s, k)
            c = self.con.execute('delete from _sustituto_procedimientos where nombre = ?', (n,))
            if c.rowcount == 0 and not si_existe:
                raise ErrorSql("Cannot drop the procedure '%s', because it does not exist or you do not have permission." % n, 3701, 11)
            return self.ack()
        if que == 'LOGIN':
            c = CAT.master()
            c.execute('delete from _sustituto_logins where nombre = ?', (nombre(s[k]),))
            c.close()
            return self.ack()
        if que == 'USER':
            self.con.execute('delete from _sustituto_usuarios where nombre = ?', (nombre(s[k]),))
            return self.ack()
        if que == 'INDEX':
            try:
                self.ejecutar_sql('drop index if exists ' + citar(nombre(s[-1])))
            except sqlite3.Error:
                pass
        self.ack()

    def respaldar(self, s):
        # BACKUP DATABASE x TO DISK = '...' : se copia el archivo SQLite cuando la carpeta de destino existe aquí.
        try:
            base = CAT.ruta(nombre(s[2]))
            destino = None
            for k in range(len(s) - 2):
                if es(s[k], 'DISK') and s[k + 1].v == '=':
                    t = s[k + 2]
                    destino = texto_cadena(t) if t.k == 'cad' else self.valor_var(t.v)
            if base and destino:
                destino = str(destino).replace('\\', '/')
                if os.path.isdir(os.path.dirname(destino) or '.'):
                    import shutil
                    shutil.copyfile(base, destino)
        except (OSError, ErrorSql):
            pass
        self.ack()

    def valor_var(self, v):
        n = v[1:].lower()
        if n in self.params:
            return self.params[n]
        if n in self.vars:
            return self.vars[n]
        raise ErrorSql('Must declare the scalar variable "%s".' % v, 137, 15, 2)

    # ------------------------------------------------------------ traducción T-SQL -> SQLite
    def traducir(self, toks, ddl=False):
        r = []  # textos
        catalogos = set()
        limite = None
        i, n = 0, len(toks)
        while i < n:
            t = toks[i]
            sig = toks[i + 1] if i + 1 < n else None
            u = t.u
            # nombres de varias partes: base.esquema.objeto, base..objeto, esquema.objeto
            if t.k in ('pal', 'id') and not t.v.startswith('@') and (sig is not None and sig.v == '.' or
                                                                     (t.k == 'pal' and t.v.lower() in CATALOGOS_SUELTOS)):
                partes, j = [t.v], i + 1
                while j < n and toks[j].v == '.':
                    if j + 1 < n and toks[j + 1].k in ('pal', 'id') and not toks[j + 1].v.startswith('@'):
                        partes.append(toks[j + 1].v)
                        j += 2
                    elif j + 1 < n and toks[j + 1].v == '.':
                        partes.append('')
                        j += 1
                    elif j + 1 < n and toks[j + 1].v == '*':
                        break
                    else:
                        break
                texto = self.nombre_multiparte(partes, catalogos)
                if texto is not None:
                    r.append(texto)
                    i = j
                    continue
                r.append(citar(t.v) if t.k == 'id' else t.v)
                i += 1
                continue
            if t.k == 'id':
                r.append(citar(t.v))
            elif t.k == 'cad':
                r.append(t.v)
            elif t.k == 'pal' and t.v.startswith('@@'):
                r.append(literal(self.global_var(u)))
            elif t.k == 'pal' and t.v.startswith('@'):
                nom = t.v[1:].lower()
                r.append(literal(self.valor_var(t.v)) if ddl else ':v_' + re.sub(r'\W', '_', nom))
            elif u == 'ISNULL' and sig is not None and sig.v == '(':
                r.append('ifnull')
            elif u in ('GETDATE', 'SYSDATETIME', 'CURRENT_TIMESTAMP') and (sig is not None and sig.v == '(' or u == 'CURRENT_TIMESTAMP'):
                r.append("datetime('now','localtime')")
                i += 3 if u != 'CURRENT_TIMESTAMP' else 1
                continue
            elif u in ('GETUTCDATE', 'SYSUTCDATETIME') and sig is not None and sig.v == '(':
                r.append("datetime('now')")
                i += 3
                continue
            elif u == 'SERVERPROPERTY' and sig is not None and sig.v == '(':
                prop = texto_cadena(toks[i + 2]).lower() if i + 2 < n and toks[i + 2].k == 'cad' else ''
                r.append(literal({'productversion': VERSION_PRODUCTO, 'productlevel': 'SP3',
                                  'edition': 'Express Edition (64-bit)', 'servername': NOMBRE_SERVIDOR,
                                  'machinename': NOMBRE_SERVIDOR, 'collation': 'Latin1_General_CI_AS',
                                  'instancename': None, 'engineedition': 4,
                                  'productmajorversion': '12'}.get(prop)))
                i += 4
                continue
            elif u in ('SYSTEM_USER', 'CURRENT_USER', 'SESSION_USER', 'USER_NAME', 'SUSER_NAME', 'SUSER_SNAME') \
                    and not (sig is not None and sig.v == '(' and i + 2 < n and toks[i + 2].v != ')'):
                r.append(literal(self.login))
                if sig is not None and sig.v == '(':
                    i += 3
                    continue
            elif u in ('DB_NAME',) and sig is not None and sig.v == '(' and i + 2 < n and toks[i + 2].v == ')':
                r.append(literal(self.base))
                i += 3
                continue
            elif u == 'OBJECT_ID' and sig is not None and sig.v == '(' and i + 2 < n and toks[i + 2].k == 'cad':
                obj = re.split(r'\.', texto_cadena(toks[i + 2]))[-1].strip('[]')
                existe = self.con.execute("select 1 from sqlite_master where name = ? collate nocase union all "
                                          "select 1 from _sustituto_procedimientos where nombre = ?", (obj, obj)).fetchone()
                r.append(literal(id_objeto(obj) if existe else None))
                k = i + 3
                while k < n and toks[k].v != ')':
                    k += 1
                i = k + 1
                continue
            elif u in ('CONVERT', 'TRY_CONVERT') and sig is not None and sig.v == '(':
                # CONVERT(tipo, expr [, estilo]) -> CAST(expr AS tipo)
                k, nivel, comas = i + 2, 0, []
                while k < n:
                    if toks[k].v == '(':
                        nivel += 1
                    elif toks[k].v == ')':
                        if nivel == 0:
                            break
                        nivel -= 1
                    elif toks[k].v == ',' and nivel == 0:
                        comas.append(k)
                    k += 1
                tipo = toks[i + 2:comas[0]]
                expr = toks[comas[0] + 1:comas[1] if len(comas) > 1 else k]
                sub, cats = self.traducir(expr)
                catalogos |= cats
                r.append('CAST(%s AS %s)' % (sub, self.tipo_sqlite(tipo)))
                i = k + 1
                continue
            elif u == 'TOP' and r and (r[-1].upper() in ('SELECT', 'DISTINCT', 'UPDATE', 'DELETE')):
                if sig.v == '(':
                    limite = toks[i + 2].v
                    i += 4
                else:
                    limite = sig.v
                    i += 2
                if i < n and es(toks[i], 'PERCENT'):
                    limite = None
                    i += 1
                continue
            elif u == 'WITH' and sig is not None and sig.v == '(' and i + 2 < n and es(toks[i + 2], 'NOLOCK', 'READUNCOMMITTED', 'ROWLOCK', 'UPDLOCK', 'HOLDLOCK', 'TABLOCK', 'NOWAIT'):
                k = i
                while k < n and toks[k].v != ')':
                    k += 1
                i = k + 1
                continue
            elif t.v == '(' and sig is not None and es(sig, 'NOLOCK') and i + 2 < n and toks[i + 2].v == ')':
                i += 3
                continue
            elif t.v == '(' and sig is not None and es(sig, 'MAX') and i + 2 < n and toks[i + 2].v == ')':
                i += 3
                continue
            elif ddl and u in ('NVARCHAR', 'VARCHAR', 'NCHAR', 'CHAR', 'NTEXT', 'TEXT', 'SYSNAME', 'UNIQUEIDENTIFIER') and r:
                r.append(t.v)
                k = i + 1
                if k < n and toks[k].v == '(':
                    while k < n and toks[k].v != ')':
                        r.append(toks[k].v)
                        k += 1
                    r.append(')')
                    k += 1
                    if r[-2].upper() == 'MAX':
                        del r[-3:]
                        r[-1] += '_MAX'
                if not (k < n and es(toks[k], 'COLLATE')):
                    r.append('COLLATE NOCASE')
                i = k
                continue
            elif ddl and u == 'IDENTITY':
                k = i + 1
                if k < n and toks[k].v == '(':
                    while k < n and toks[k].v != ')':
                        k += 1
                    k += 1
                i = k
                continue
            elif u == 'COLLATE' and sig is not None:
                r.append('COLLATE NOCASE' if '_CI' in sig.v.upper() else '')
                i += 2
                continue
            elif t.v == '+' and r and (r[-1].startswith("'") or (sig is not None and sig.k == 'cad')):
                r.append('||')
            else:
                r.append(t.v)
            i += 1
        sql = ' '.join(r)
        if limite is not None:
            sql += ' LIMIT ' + limite
        for c in catalogos:
            self.construir_catalogo(c)
        return sql, catalogos

    def tipo_sqlite(self, toks):
        t = ' '.join(x.v for x in toks if x.v.upper() != 'MAX').replace('( )', '').replace('()', '')
        return t

    def global_var(self, u):
        return {'@@TRANCOUNT': 0, '@@VERSION': 'Microsoft SQL Server 2014 (SP3) - %s (sustituto)' % VERSION_PRODUCTO,
                '@@SERVERNAME': NOMBRE_SERVIDOR, '@@ROWCOUNT': 0, '@@ERROR': 0, '@@SPID': 51,
                '@@LANGUAGE': 'us_english', '@@IDENTITY': None}.get(u)

    def nombre_multiparte(self, partes, catalogos):
        bajo = [p.lower() for p in partes]
        if len(bajo) == 1:
            c = CATALOGOS_SUELTOS.get(bajo[0])
            if c:
                catalogos.add(c)
                return citar('_sustituto_' + c)
            return None
        if len(bajo) == 2:
            c = CATALOGOS.get((bajo[0], bajo[1]))
            if c:
                catalogos.add(c)
                return citar('_sustituto_' + c)
            if bajo[0] == 'dbo':
                return citar(partes[1])
            return None
        if len(bajo) >= 3:
            base, esquema, obj = partes[-3], bajo[-2], partes[-1]
            c = CATALOGOS.get((esquema or 'dbo', obj.lower())) or (CATALOGOS_SUELTOS.get(obj.lower()) if not esquema or esquema == 'dbo' else None)
            if c:
                catalogos.add(c)
                return citar('_sustituto_' + c)
            if base.lower() == self.base.lower():
                return citar(obj)
            real = CAT.nombre_real(base)
            if real is None:
                raise ErrorSql("Database '%s' does not exist. Make sure that the name is entered correctly." % base, 911)
            alias = real.lower()
            if alias not in self.adjuntas:
                self.con.execute('attach database ? as %s' % citar(alias), (CAT.ruta(real),))
                self.adjuntas.add(alias)
            return citar(alias) + '.' + citar(obj)
        return None

    def ejecutar_sql(self, sql):
        valores = {}
        for m in re.finditer(r':v_(\w+)', sql):
            n = m.group(1)
            for fuente in (self.params, self.vars):
                for k, v in fuente.items():
                    if re.sub(r'\W', '_', k) == n:
                        valores['v_' + n] = v
            if 'v_' + n not in valores:
                raise ErrorSql('Must declare the scalar variable "@%s".' % n, 137, 15, 2)
        try:
            return self.con.execute(sql, valores)
        except sqlite3.Error as e:
            raise traducir_error(e, sql)

    # ------------------------------------------------------------ tipos de las columnas de un resultado
    def tipos(self, sql, nombres, filas):
        declarados = {}
        bajo = sql.lower()
        for esquema in ('temp', 'main') + tuple(sorted(self.adjuntas)):
            try:
                tablas = self.con.execute('select name from %s.sqlite_master where type in (\'table\', \'view\')'
                                          % citar(esquema)).fetchall()
            except sqlite3.Error:
                continue
            for (t,) in tablas:
                if t.lower() in bajo:
                    for c in self.con.execute('pragma %s.table_info(%s)' % (citar(esquema), citar(t))).fetchall():
                        declarados.setdefault(c[1].lower(), c[2])
        tipos = []
        for i, n in enumerate(nombres):
            decl = declarados.get(n.lower())
            if decl is None and '(' in n:
                for ident in re.findall(r'[A-Za-z_][\w]*', n):
                    if ident.lower() in declarados and ident.lower() not in ('ifnull', 'cast', 'coalesce'):
                        decl = declarados[ident.lower()]
                        break
            t = tipo_de_declarado(decl) if decl else ''
            valores = [f[i] for f in filas if f[i] is not None]
            if t and not all(compatible(t, v) for v in valores):
                t = ''
            if not t:
                vt = set(tipo_de_valor(v) for v in valores)
                if vt <= {'int'} and vt:
                    t = 'int'
                elif vt <= {'int', 'bigint'} and vt:
                    t = 'bigint'
                elif vt <= {'int', 'bigint', 'float'} and vt:
                    t = 'float'
                elif vt == {'varbinary'}:
                    t = 'varbinary'
                elif vt == {'nvarchar'} and all(RE_FECHA.match(v) for v in valores):
                    t = 'datetime'
                else:
                    t = 'nvarchar' if vt or not decl else tipo_de_declarado(decl)
            tipos.append(t)
        return tipos

    # ------------------------------------------------------------ catálogo
    def construir_catalogo(self, c):
        tabla = citar('_sustituto_' + c)
        self.con.execute('drop table if exists temp.' + tabla)
        filas, cols = [], ''
        tablas = [r[0] for r in self.con.execute(
            "select name from main.sqlite_master where type = 'table' and name not like '\\_sustituto\\_%' escape '\\' "
            "and name not like 'sqlite\\_%' escape '\\' order by name")]
        vistas = [r[0] for r in self.con.execute("select name from main.sqlite_master where type = 'view'")]
        procs = [r[0] for r in self.con.execute('select nombre from _sustituto_procedimientos')]
        if c in ('objects', 'tables', 'procedures', 'views', 'sysobjects'):
            objetos = ([(t, 'U', 'USER_TABLE') for t in tablas] + [(v, 'V', 'VIEW') for v in vistas] +
                       [(p, 'P', 'SQL_STORED_PROCEDURE') for p in procs])
            filtro = {'tables': 'U', 'procedures': 'P', 'views': 'V'}.get(c)
            objetos = [o for o in objetos if filtro is None or o[1] == filtro]
            if c == 'sysobjects':
                cols = 'name nvarchar collate nocase, id int, xtype nvarchar collate nocase, type nvarchar collate nocase, uid int, crdate datetime'
                filas = [(o[0], id_objeto(o[0]), o[1], o[1], 1, '2026-01-01 00:00:00') for o in objetos]
            else:
                cols = ('name nvarchar collate nocase, object_id int, principal_id int, schema_id int, parent_object_id int, '
                        'type nvarchar collate nocase, type_desc nvarchar collate nocase, create_date datetime, '
                        'modify_date datetime, is_ms_shipped bit')
                filas = [(o[0], id_objeto(o[0]), None, 1, 0, o[1], o[2], '2026-01-01 00:00:00', '2026-01-01 00:00:00', 0)
                         for o in objetos]
        elif c in ('columns', 'syscolumns', 'is_columns'):
            for t in tablas + vistas:
                for col in self.con.execute('pragma main.table_info(%s)' % citar(t)).fetchall():
                    tipo = tipo_de_declarado(col[2]) or 'nvarchar'
                    st, largo = TIPOS_SYS.get(tipo, (106, 17))
                    if c == 'is_columns':
                        filas.append((self.base, 'dbo', t, col[1], col[0] + 1, (col[2] or 'nvarchar').split('(')[0].lower(),
                                      'NO' if col[3] else 'YES', largo // 2 if tipo == 'nvarchar' else None))
                    elif c == 'syscolumns':
                        filas.append((col[1], id_objeto(t), col[0] + 1, st, largo))
                    else:
                        filas.append((id_objeto(t), col[1], col[0] + 1, st, st, largo, 0, 0, 0 if col[3] else 1, 0))
            if c == 'is_columns':
                cols = ('TABLE_CATALOG nvarchar collate nocase, TABLE_SCHEMA nvarchar collate nocase, TABLE_NAME nvarchar collate nocase, '
                        'COLUMN_NAME nvarchar collate nocase, ORDINAL_POSITION int, DATA_TYPE nvarchar collate nocase, '
                        'IS_NULLABLE nvarchar, CHARACTER_MAXIMUM_LENGTH int')
            elif c == 'syscolumns':
                cols = 'name nvarchar collate nocase, id int, colid int, xtype int, length int'
            else:
                cols = ('object_id int, name nvarchar collate nocase, column_id int, system_type_id int, user_type_id int, '
                        'max_length int, precision int, scale int, is_nullable bit, is_identity bit')
        elif c == 'is_tables':
            cols = ('TABLE_CATALOG nvarchar collate nocase, TABLE_SCHEMA nvarchar collate nocase, '
                    'TABLE_NAME nvarchar collate nocase, TABLE_TYPE nvarchar collate nocase')
            filas = [(self.base, 'dbo', t, 'BASE TABLE') for t in tablas] + [(self.base, 'dbo', v, 'VIEW') for v in vistas]
        elif c == 'is_routines':
            cols = ('ROUTINE_CATALOG nvarchar collate nocase, ROUTINE_SCHEMA nvarchar collate nocase, '
                    'ROUTINE_NAME nvarchar collate nocase, ROUTINE_TYPE nvarchar collate nocase, SPECIFIC_NAME nvarchar collate nocase')
            filas = [(self.base, 'dbo', p, 'PROCEDURE', p) for p in procs]
        elif c in ('schemas', 'is_schemata'):
            esquemas = ['dbo', 'guest', 'INFORMATION_SCHEMA', 'sys']
            if c == 'schemas':
                cols = 'name nvarchar collate nocase, schema_id int, principal_id int'
                filas = [(e, k + 1, k + 1) for k, e in enumerate(esquemas)]
            else:
                cols = 'CATALOG_NAME nvarchar collate nocase, SCHEMA_NAME nvarchar collate nocase, SCHEMA_OWNER nvarchar collate nocase'
                filas = [(self.base, e, e) for e in esquemas]
        elif c == 'server_principals':
            m = CAT.master()
            logins = [r[0] for r in m.execute('select nombre from _sustituto_logins order by rowid')]
            m.close()
            cols = ('name nvarchar collate nocase, principal_id int, sid varbinary, type nvarchar collate nocase, '
                    'type_desc nvarchar collate nocase, is_disabled bit, default_database_name nvarchar collate nocase, '
                    'loginname nvarchar collate nocase')
            fijos = [('sa', 'S', 'SQL_LOGIN'), ('public', 'R', 'SERVER_ROLE'), ('sysadmin', 'R', 'SERVER_ROLE'),
                     ('bulkadmin', 'R', 'SERVER_ROLE'), ('dbcreator', 'R', 'SERVER_ROLE')]
            todos = fijos + [(l, 'S', 'SQL_LOGIN') for l in logins if l.lower() != 'sa']
            filas = [(nm, k + 1, nm.encode('utf-8'), tp, td, 0, 'master', nm) for k, (nm, tp, td) in enumerate(todos)]
        elif c == 'database_principals':
            usuarios = [r[0] for r in self.con.execute('select nombre from _sustituto_usuarios')]
            cols = ('name nvarchar collate nocase, principal_id int, type nvarchar collate nocase, '
                    'type_desc nvarchar collate nocase, default_schema_name nvarchar collate nocase, uid int')
            fijos = [('dbo', 'S'), ('guest', 'S'), ('INFORMATION_SCHEMA', 'S'), ('sys', 'S'), ('public', 'R'), ('db_owner', 'R')]
            todos = fijos + [(u, 'S') for u in usuarios]
            filas = [(nm, k + 1, tp, 'SQL_USER' if tp == 'S' else 'DATABASE_ROLE', 'dbo', k + 1) for k, (nm, tp) in enumerate(todos)]
        elif c in ('databases', 'sysdatabases'):
            m = CAT.master()
            archivos = dict(m.execute('select lower(nombre), archivo from _sustituto_bases').fetchall())
            m.close()
            cols = ('name nvarchar collate nocase, database_id int, dbid int, filename nvarchar collate nocase, '
                    'state int, state_desc nvarchar, crdate datetime, create_date datetime, compatibility_level int, '
                    'user_access_desc nvarchar, recovery_model_desc nvarchar')
            orden = ['master', 'tempdb', 'model', 'msdb']
            bases = [b for b in CAT.bases() if b.lower() not in orden]
            nombres = ['master'] + ['tempdb', 'model', 'msdb'] + bases
            for k, b in enumerate(nombres):
                archivo = archivos.get(b.lower()) or CAT.ruta(b) or ''
                filas.append((b, k + 1, k + 1, archivo, 0, 'ONLINE', '2026-01-01 00:00:00', '2026-01-01 00:00:00',
                              120, 'MULTI_USER', 'SIMPLE'))
        self.con.execute('create temp table %s (%s)' % (tabla, cols))
        if filas:
            self.con.executemany('insert into temp.%s values (%s)' % (tabla, ','.join('?' * len(filas[0]))), filas)

    # ------------------------------------------------------------ carga masiva (INSERT BULK + paquete BULKLOAD)
    def preparar_bulk(self, s):
        j = 2
        partes = []
        while j < len(s) and (s[j].k in ('pal', 'id') or s[j].v == '.') and s[j].v != '(':
            if s[j].v != '.':
                partes.append(s[j].v)
            elif s[j - 1].v == '.':
                partes.append('')
            j += 1
        tabla, _ = self.traducir([Tok('id', p) if p else Tok('op', '.') for p in partes] if len(partes) == 1 else
                                 sum(([Tok('id', p), Tok('op', '.')] if p else [Tok('op', '.')] for p in partes), [])[:-1])
        self.bulk = tabla
        self.ack()

    def cargar_bulk(self, datos):
        if self.bulk is None:
            raise ErrorSql('No hay un INSERT BULK pendiente.', 4804)
        tabla, self.bulk = self.bulk, None
        lec = Lector(datos)
        lec.con_tabla = True
        columnas, filas = [], []
        with BLOQUEO:
            while lec.p < len(lec.d):
                tok = lec.u8()
                if tok == 0x81:
                    cuenta = lec.u16()
                    columnas = []
                    for _ in range(cuenta):
                        lec.u32()
                        lec.u16()
                        info = lec.info_tipo()
                        nom = lec.b_varchar()
                        columnas.append((nom, info))
                elif tok == 0xD1:
                    filas.append([lec.valor(info) for _, info in columnas])
                elif tok == 0xFD:
                    break
                else:
                    raise ErrorSql('Ficha inesperada en BULKLOAD: 0x%02x' % tok)
            if filas:
                sql = 'insert into %s (%s) values (%s)' % (tabla, ','.join(citar(n) for n, _ in columnas),
                                                         ','.join('?' * len(columnas)))
                try:
                    self.con.executemany(sql, filas)
                except sqlite3.Error as e:
                    raise traducir_error(e, sql)
        return ficha_done(0, len(filas), 0xFD, 0xC3)


class _Retorno(Exception):
    pass


def compatible(t, v):
    try:
        if t == 'bit':
            return v in (0, 1, '0', '1', True, False) or str(v).lower() in ('true', 'false')
        if t in ('int', 'bigint'):
            return isinstance(v, int) or (isinstance(v, float) and v.is_integer()) or (isinstance(v, str) and re.fullmatch(r'\s*-?\d+\s*', v) is not None)
        if t == 'float' or t.startswith('decimal'):
            float(v)
            return not isinstance(v, (bytes, bytearray))
        if t == 'datetime':
            a_fecha(v)
            return True
        if t == 'varbinary':
            return isinstance(v, (bytes, bytearray, memoryview))
        return True
    except (ValueError, TypeError):
        return False


def traducir_error(e, sql=''):
    m = str(e)
    r = re.match(r'no such table: (?:\w+\.)?(.+)', m)
    if r:
        return ErrorSql("Invalid object name '%s'." % r.group(1), 208)
    r = re.match(r'no such column: (.+)', m)
    if r:
        return ErrorSql("Invalid column name '%s'." % r.group(1).split('.')[-1], 207)
    r = re.match(r'(?:table|view) "?(.+?)"? already exists', m)
    if r:
        return ErrorSql("There is already an object named '%s' in the database." % r.group(1), 2714)
    r = re.match(r'duplicate column name: (.+)', m)
    if r:
        return ErrorSql("Column names in each table must be unique. Column name '%s' in table is specified more than once." % r.group(1), 2705)
    if m.startswith('UNIQUE constraint failed'):
        return ErrorSql('Violation of PRIMARY KEY constraint. Cannot insert duplicate key. (%s)' % m, 2627, 14)
    if m.startswith('NOT NULL constraint failed'):
        return ErrorSql('Cannot insert the value NULL into column. (%s)' % m, 515)
    return ErrorSql('%s (sustituto de SQL Server, SQLite; sentencia: %s)' % (m, sql[:300]), 102 if 'syntax' in m else 50000, 15 if 'syntax' in m else 16)


# ---------------------------------------------------------------- red: PRELOGIN, LOGIN7, SMP (MARS), paquetes
def decodificar_clave(b):
    return bytes((((x ^ 0xA5) & 0x0F) << 4) | (((x ^ 0xA5) & 0xF0) >> 4) for x in b).decode('utf-16-le')


def traza(texto):
    if ARGS is not None and ARGS.traza:
        sys.stderr.write(texto + '\n')
        sys.stderr.flush()


class Conexion(socketserver.BaseRequestHandler):
    def setup(self):
        self.request.setsockopt(socket.IPPROTO_TCP, socket.TCP_NODELAY, 1)
        self.sesion = None
        self.tam_paquete = 4096
        self.smp = {}  # sid -> {'buf': bytearray, 'env': seq enviado, 'rec': seq recibido, 'msg': [...]}
        self.mars = False
        self.entrada = bytearray()

    def leer(self, n):
        while len(self.entrada) < n:
            d = self.request.recv(65536)
            if not d:
                raise EOFError()
            self.entrada += d
        r = bytes(self.entrada[:n])
        del self.entrada[:n]
        return r

    def handle(self):
        mensajes = {}  # sid -> (tipo, estado, partes)
        try:
            while True:
                primero = self.leer(1)
                if primero[0] == 0x53 and self.mars:
                    cab = primero + self.leer(15)
                    _, flags, sid, largo, seq, ventana = struct.unpack('<BBHIII', cab)
                    traza('SMP flags=%d sid=%d largo=%d seq=%d ventana=%d' % (flags, sid, largo, seq, ventana))
                    datos = self.leer(largo - 16)
                    if flags & 0x01:  # SYN
                        self.smp[sid] = {'buf': bytearray(), 'env': 0, 'rec': 0}
                    elif flags & 0x04:  # FIN
                        self.smp.pop(sid, None)
                    elif flags & 0x08:  # DATA
                        estado = self.smp.setdefault(sid, {'buf': bytearray(), 'env': 0, 'rec': 0})
                        estado['rec'] = seq
                        estado['buf'] += datos
                        self.enviar_smp(sid, 0x02, b'')
                        while len(estado['buf']) >= 8:
                            largo_tds = struct.unpack('>H', estado['buf'][2:4])[0]
                            if len(estado['buf']) < largo_tds:
                                break
                            paquete = bytes(estado['buf'][:largo_tds])
                            del estado['buf'][:largo_tds]
                            self.paquete(sid, paquete, mensajes)
                    continue
                cab = primero + self.leer(7)
                largo = struct.unpack('>H', cab[2:4])[0]
                self.paquete(None, cab + self.leer(largo - 8), mensajes)
        except (EOFError, ConnectionError, OSError):
            pass
        finally:
            if self.sesion is not None:
                with BLOQUEO:
                    self.sesion.cerrar()

    def paquete(self, sid, paquete, mensajes):
        tipo, estado = paquete[0], paquete[1]
        if sid not in mensajes:
            mensajes[sid] = (tipo, estado, [])
        mensajes[sid][2].append(paquete[8:])
        if estado & 0x01:  # fin del mensaje
            tipo, estado0, partes = mensajes.pop(sid)
            try:
                respuesta = self.mensaje(tipo, estado0, b''.join(partes))
            except (EOFError, ConnectionError):
                raise
            except Exception as e:  # mensaje que el sustituto no entiende: error de SQL, la conexión sigue
                if tipo in (0x10, 0x12):
                    raise EOFError()
                traza('error: %r' % e)
                m = e.mensaje if isinstance(e, ErrorSql) else 'Error del sustituto de SQL Server: %s' % e
                respuesta = ficha_error(getattr(e, 'numero', 50000), m) + ficha_done(0x02, None, 0xFD, 0)
            if respuesta is not None:
                self.enviar(sid, respuesta)

    def enviar_smp(self, sid, flags, datos):
        e = self.smp.setdefault(sid, {'buf': bytearray(), 'env': 0, 'rec': 0})
        if flags & 0x08:
            e['env'] += 1
        cab = struct.pack('<BBHIII', 0x53, flags, sid, 16 + len(datos), e['env'], e['rec'] + 64)
        self.request.sendall(cab + datos)

    def enviar(self, sid, datos, tipo=0x04):
        util = self.tam_paquete - 8
        trozos = [datos[i:i + util] for i in range(0, len(datos), util)] or [b'']
        salida = []
        for n, t in enumerate(trozos):
            estado = 0x01 if n == len(trozos) - 1 else 0x00
            p = struct.pack('>BBHHBB', tipo, estado, len(t) + 8, 0, (n + 1) % 256, 0) + t
            if sid is None:
                salida.append(p)
            else:
                self.enviar_smp(sid, 0x08, p)
        if salida:
            self.request.sendall(b''.join(salida))

    def mensaje(self, tipo, estado, datos):
        traza('mensaje tipo=0x%02x estado=0x%02x largo=%d %r' % (tipo, estado, len(datos), datos[:300]))
        if tipo == 0x12:
            return self.prelogin(datos)
        if tipo == 0x10:
            return self.login7(datos)
        if self.sesion is None:
            raise EOFError()
        prefijo = b''
        if estado & 0x18:  # RESETCONNECTION / RESETCONNECTIONSKIPTRAN
            anterior = self.sesion.base
            with BLOQUEO:
                self.sesion.reiniciar()
            prefijo = b'\xe3\x03\x00\x12\x00\x00'
            if anterior != self.sesion.base:
                prefijo += ficha_envchange(1, self.sesion.base, anterior)
        if tipo == 0x01:
            return prefijo + self.sesion.lote(self.quitar_cabeceras(datos).decode('utf-16-le'))
        if tipo == 0x03:
            return prefijo + self.rpc(self.quitar_cabeceras(datos))
        if tipo == 0x07:
            try:
                return prefijo + self.sesion.cargar_bulk(datos)
            except ErrorSql as e:
                return prefijo + ficha_error(e.numero, e.mensaje, e.clase) + ficha_done(0x02)
        if tipo == 0x06:  # ATTENTION
            return ficha_done(0x20, None, 0xFD, 0)
        if tipo == 0x0E:  # gestor de transacciones: BEGIN/COMMIT/ROLLBACK se dan por hechos
            lec = Lector(self.quitar_cabeceras(datos))
            pedido = lec.u16()
            fichas = b''
            if pedido == 5:
                fichas = b'\xe3' + struct.pack('<H', 11) + b'\x08\x08' + struct.pack('<Q', 1) + b'\x00'
            elif pedido in (7, 8):
                fichas = b'\xe3' + struct.pack('<H', 11) + bytes([9 if pedido == 7 else 10]) + b'\x00\x08' + struct.pack('<Q', 1)
            return prefijo + fichas + ficha_done(0, None, 0xFD, 0)
        return prefijo + ficha_done(0, None, 0xFD, 0)

    @staticmethod
    def quitar_cabeceras(datos):
        if len(datos) >= 4:
            total = struct.unpack('<I', datos[:4])[0]
            if 4 <= total <= len(datos) and total < 1000:
                return datos[total:]
        return datos

    def prelogin(self, datos):
        pide_mars = 0
        i = 0
        while i < len(datos) and datos[i] != 0xFF:
            op, off, lg = struct.unpack('>BHH', datos[i:i + 5])
            if op == 4 and lg:
                pide_mars = datos[off]
            i += 5
        self.pide_mars = pide_mars
        opciones = [(0, bytes([12, 0]) + struct.pack('>HH', 6024, 0)), (1, b'\x02'), (2, b'\x00'),
                    (3, b''), (4, bytes([pide_mars]))]
        cab = b''
        off = len(opciones) * 5 + 1
        cuerpo = b''
        for op, v in opciones:
            cab += struct.pack('>BHH', op, off + len(cuerpo), len(v))
            cuerpo += v
        return cab + b'\xff' + cuerpo

    def login7(self, d):
        version = struct.unpack('<I', d[4:8])[0]
        self.tam_paquete = max(512, min(struct.unpack('<I', d[8:12])[0] or 4096, 32767))

        def campo(k):
            off, lg = struct.unpack('<HH', d[36 + 4 * k:40 + 4 * k])
            return d[off:off + 2 * lg]
        usuario = campo(1).decode('utf-16-le')
        clave = decodificar_clave(campo(2))
        base = campo(8).decode('utf-16-le') or 'master'
        self.version = version
        esperada = CAT.clave(usuario)
        if esperada is None or esperada != clave:
            return (ficha_error(18456, "Login failed for user '%s'." % usuario, 14, 1) + ficha_done(0x02, None, 0xFD, 0))
        if CAT.ruta(base) is None:
            return (ficha_error(4060, 'Cannot open database "%s" requested by the login. The login failed.' % base, 11, 1) +
                    ficha_error(18456, "Login failed for user '%s'." % usuario, 14, 1) + ficha_done(0x02, None, 0xFD, 0))
        with BLOQUEO:
            self.sesion = Sesion(usuario, base)
        nombre_prog = b_varchar('Microsoft SQL Server')
        ack = b'\x01' + struct.pack('>I', version) + nombre_prog + bytes([12, 0, 6024 >> 8, 6024 & 0xFF])
        r = (ficha_envchange(1, self.sesion.base, 'master') +
             b'\xe3' + struct.pack('<H', 8) + b'\x07\x05' + COLACION + b'\x00' +
             ficha_envchange(2, 'us_english', '') +
             ficha_envchange(4, str(self.tam_paquete), '4096') +
             b'\xad' + struct.pack('<H', len(ack)) + ack +
             ficha_done(0, None, 0xFD, 0))
        self.mars = bool(getattr(self, 'pide_mars', 0))
        return r

    def rpc(self, datos):
        lec = Lector(datos)
        salida = []
        while lec.p < len(lec.d):
            lg = lec.u16()
            if lg == 0xFFFF:
                proc_id = lec.u16()
                nombre_proc = {10: 'sp_executesql', 12: 'sp_prepexec', 13: 'sp_prepare', 11: 'sp_prepare'}.get(proc_id, str(proc_id))
            else:
                nombre_proc = lec.toma(lg * 2).decode('utf-16-le')
            lec.u16()
            params = []
            while lec.p < len(lec.d) and lec.d[lec.p] not in (0x80, 0xFF):
                n = lec.b_varchar()
                lec.u8()
                info = lec.info_tipo()
                params.append((n, lec.valor(info)))
            if lec.p < len(lec.d):
                lec.p += 1
            if nombre_proc.lower().endswith('sp_executesql'):
                sql = params[0][1] if params else ''
                valores = {}
                for n, v in params[2:]:
                    valores[n.lstrip('@').lower()] = v
                salida.append(self.sesion.lote(sql, valores, en_rpc=True))
            else:
                texto = 'EXEC ' + nombre_proc + ' ' + ', '.join('%s = %s' % (n, literal(v)) if n else literal(v) for n, v in params)
                salida.append(self.sesion.lote(texto, {}, en_rpc=True))
        return b''.join(salida)


class Servidor(socketserver.ThreadingMixIn, socketserver.TCPServer):
    daemon_threads = True
    allow_reuse_address = True
    request_queue_size = 128

    def handle_error(self, request, client_address):
        if ARGS.traza:
            socketserver.TCPServer.handle_error(self, request, client_address)


class Navegador(socketserver.BaseRequestHandler):
    """SQL Server Browser (SSRP, UDP): responde el puerto TCP para cualquier nombre de instancia."""

    def handle(self):
        datos, sock = self.request
        if datos[:1] in (b'\x02', b'\x03', b'\x04'):
            inst = datos[1:].split(b'\x00')[0].decode('ascii', 'replace') or 'MSSQLSERVER'
            texto = ('ServerName;%s;InstanceName;%s;IsClustered;No;Version;%s;tcp;%d;;'
                     % (NOMBRE_SERVIDOR, inst, VERSION_PRODUCTO, ARGS.puerto)).encode('ascii')
            sock.sendto(b'\x05' + struct.pack('<H', len(texto)) + texto, self.client_address)


def sembrar(carpeta):
    """Crea master y las bases de la semilla (semilla.sql) cuando la carpeta de datos es nueva."""
    if CAT.ruta('master'):
        return
    CAT.master().close()
    ruta = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'semilla.sql')
    if not os.path.exists(ruta):
        return
    s = Sesion('sa', 'master')
    texto = open(ruta, encoding='utf-8').read()
    for lote in re.split(r'^\s*GO\s*$', texto, flags=re.M | re.I):
        r = s.lote(lote)
        if b'\xaa' in r and r.find(b'\xaa') == r.rfind(b'\xaa'):
            lec = Lector(r, r.find(b'\xaa') + 3 + 6)
            sys.stderr.write('semilla: %s\n' % lec.us_varchar())
    s.cerrar()


def main():
    global ARGS, CAT
    p = argparse.ArgumentParser(description='Sustituto de SQL Server (TDS sobre SQLite) para MiriZo.')
    p.add_argument('--puerto', type=int, default=1433)
    p.add_argument('--datos', default=os.environ.get('MIRIZO_SQL_DATOS', '/tmp/mirizo-sql'))
    p.add_argument('--sa-password', default='Mirizo.123')
    p.add_argument('--direccion', default='127.0.0.1')
    p.add_argument('--puerto-navegador', type=int, default=1434,
                   help='puerto UDP del navegador (SSRP) para Data Source=127.0.0.1\\INSTANCIA; 0 lo desactiva')
    p.add_argument('--traza', action='store_true', help='escribe en stderr los mensajes TDS recibidos')
    ARGS = p.parse_args()
    CAT = Catalogo(ARGS.datos)
    sembrar(ARGS.datos)
    srv = Servidor((ARGS.direccion, ARGS.puerto), Conexion)
    if ARGS.puerto_navegador:
        try:
            nav = socketserver.ThreadingUDPServer((ARGS.direccion, ARGS.puerto_navegador), Navegador)
            threading.Thread(target=nav.serve_forever, daemon=True).start()
        except OSError:
            pass  # otro proceso ya usa el puerto del navegador: solo se pierden las instancias con nombre
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
