#!/usr/bin/env python3
# Stand-in for the E201-9B USB interface with a BiSS encoder on it: a pseudo-terminal linked as
# /dev/ttyUSB<n> (or /dev/ttyACM<n>) that answers one line per command line; stopping it unplugs it.
import argparse, math, os, select, signal, sys, time, tty

AKSIM, ORBIS = 'aksim', 'orbis'
# Data sheet per family: single-turn/multiturn bits, accuracy (deg), hysteresis (LSB/2), supply
# range (mV), max current and typical draw (mA), min clock period (ns), temperature range (degC).
FAMILY = {AKSIM: dict(st=19, mt=16, acc=0.05, hyst=0, vlt=(4000, 6000), cur=(150, 120), tma=100, tmp=(-40, 125)),
          ORBIS: dict(st=14, mt=16, acc=0.1, hyst=4, vlt=(4500, 5500), cur=(90, 60), tma=250, tmp=(-40, 105))}
WARN = {AKSIM: 0x2050, ORBIS: 0x100}    # status bits that clear the frame's nWarning bit
ERROR = {AKSIM: 0xDCAF, ORBIS: 0x200}   # status bits that clear the frame's nError bit
PRESET = {AKSIM: 5, ORBIS: 1}           # family parameter holding the multiturn preset
READ_ONLY_FROM = {AKSIM: 7, ORBIS: 3}   # first read-only family parameter (versions, checksums)
COMMAND, NO_COMM, INVALID, NOT_SUPPORTED, READ_ONLY = 0x2001, 0x3000, 0x4, 0x2, 0x5000


class Fail(Exception):
    pass


class Device:
    def __init__(self, a):
        self.a, self.fam = a, a.family
        self.start = time.monotonic()
        self.mv = 0             # supplied millivolts, 0 = off
        self.on_since = 0.0
        self.comm = 1           # BiSS
        self.key = None
        self.offset = 0         # applied single-turn offset
        self.mt_shift = 0       # added to the multiturn count by a preset
        self.cal, self.cal_run = 0, None
        if self.fam in FAMILY:
            d = FAMILY[self.fam]
            self.st, self.mt = a.st or d['st'], d['mt'] if a.mt is None else a.mt
            self.part = a.part or ('MB049DCC%02dB%02dN00' if self.fam == AKSIM else 'BR10DCC%02dB%02dNT00') % (self.st, self.mt)
            self.defaults()

    def defaults(self):
        n = 11 if self.fam == AKSIM else 4
        self.params = {i: 0 for i in range(n)}
        if self.fam == AKSIM:
            self.params.update({1: 3, 2: 200, 3: 3, 4: 200, 7: self.a.fw[0], 8: self.a.fw[1], 9: 2, 10: self.a.fw[2]})
        self.offset = 0

    def turns(self):
        return self.a.angle / 360 + self.a.speed / 60 * (time.monotonic() - self.start)

    def encoder(self):
        if not self.mv:
            raise Fail(NO_COMM)
        d = FAMILY.get(self.fam)
        if not d or not d['vlt'][0] <= self.mv <= d['vlt'][1] or self.comm != 1:
            raise Fail(NO_COMM)
        return d

    def calibration(self):
        if self.cal_run:
            t0, r0 = self.cal_run
            if abs(self.turns() - r0) >= 1:
                self.cal, self.cal_run = (self.cal + 1) & 3, None
            elif time.monotonic() - t0 > self.a.cal_timeout:
                self.cal, self.cal_run = self.cal | 4, None
        return self.cal

    def total(self):
        return math.floor(self.turns() * (1 << self.st)) - self.offset + (self.mt_shift << self.st)

    def frame(self):
        t, n = self.total(), self.mt + self.st + 2
        data = (t & ((1 << (n - 2)) - 1)) << 2 | (not self.a.status & WARN[self.fam]) << 1 | (not self.a.status & ERROR[self.fam])
        crc = 0
        for i in range(n - 1, -1, -1):      # x^6+x+1, MSB first, sent inverted
            fb = (data >> i & 1) ^ (crc >> 5)
            crc = (crc << 1 & 63) ^ (3 if fb else 0)
        return (data << 6 | crc ^ 63) << (64 - n - 6)

    def eds(self, i):
        d, st, mt = self.encoder(), self.st, self.mt
        acc = round(2 * d['acc'] * (1 << st) / 360)
        bank = {0x1000: [1, 2, 8, 15, d['tma'], 2, 80, 4, 40, 4, 40, 4, 4, 2, 20, 1, 1, 0, 0x11, mt + st + 2, 0x10, 0x21, 0],
                0x1100: [1, 1, 0x03, 1, 2, 20, 0, 1, mt, 0, 0, 0, st, 0, 1 << mt, 1, 1 << st, 0x21, 0, acc, acc, 2 * acc,
                         d['hyst'], 10000, 1000, d['tmp'][0] + 273, d['tmp'][1] + 273, d['vlt'][0], d['vlt'][1], d['cur'][0]]}
        for base, vals in bank.items():
            if i - base == len(vals):   # bank checksum: sum of its bytes
                return sum(sum(v.to_bytes(4, 'little')) for v in vals) & 0xFF
            if 0 <= i - base < len(vals):
                return vals[i - base]
        if i in self.params:
            return self.params[i]
        raise Fail(INVALID)

    def write(self, i, v):
        if i not in self.params or i >= READ_ONLY_FROM[self.fam]:
            self.eds(i)
            raise Fail(READ_ONLY)
        self.params[i] = v

    def command(self, c):
        key, self.key = self.key, None
        if key != 0xCD:
            raise Fail(COMMAND)
        if c == 0x48:
            self.offset = self.params[0] & ((1 << self.st) - 1)
        elif c == 0x6D:
            self.mt_shift += self.params[PRESET[self.fam]] - ((self.total() >> self.st) & ((1 << self.mt) - 1))
        elif c == 0x72:
            self.defaults()
        elif c == 0x41:
            self.cal, self.cal_run = self.cal & 3, (time.monotonic(), self.turns())
        else:
            raise Fail(INVALID)

    def answer(self, line):
        w = line.split()
        cmd, arg = (w[0], [int(x, 0) for x in w[1:]]) if w else ('', [])
        a = self.a
        if cmd in ('v', 's', 'r'):
            return {'v': a.version, 's': a.serial, 'r': a.if_part}[cmd]
        if cmd == 'ON':
            if not 1000 <= arg[0] <= 12000:
                raise Fail(INVALID)
            self.mv, self.on_since = arg[0], time.monotonic()
            return 'OK'
        if cmd == 'OFF':
            self.mv = 0
            return 'OK'
        if cmd == 'COMM':
            if arg[0] > 8:
                raise Fail(INVALID)
            if arg[0] > 1:
                raise Fail(NOT_SUPPORTED)
            self.comm = arg[0]
            return 'OK'
        if cmd == 'SUP':            # current mA, voltage mV
            try:
                ma = self.encoder()['cur'][1] + round(abs(a.speed) / 1000)
            except Fail:
                ma = 0
            return '%d %d' % (ma, self.mv - ma // 5 if self.mv else 0)
        temp = a.temp + 5 * (1 - math.exp((self.on_since - time.monotonic()) / 120))
        read = {'F': self.frame, 'PARAMS': lambda: len(self.params), 'PN': lambda: self.part, 'SN': lambda: a.enc_serial,
                'TEMP': lambda: round(temp * (10 if self.fam == ORBIS else 1)),
                'SPEED': lambda: round(a.speed / (6 if self.fam == ORBIS else 1)),
                'LEVEL': lambda: round(a.level * (1 + 0.05 * math.sin(2 * math.pi * self.turns()))),
                'STATUS': lambda: a.status, 'CAL': self.calibration,
                'DEVID': lambda: int.from_bytes((self.part[:2] + a.enc_serial).encode(), 'big'),
                'MANID': lambda: int.from_bytes(a.maker.encode(), 'big'),
                'GET': lambda: self.eds(arg[0]), 'SET': lambda: self.write(*arg),
                'KEY': lambda: setattr(self, 'key', arg[0]), 'CMD': lambda: self.command(arg[0])}
        if cmd not in read:
            raise Fail(COMMAND)
        self.encoder()
        v = read[cmd]()
        return 'OK' if v is None else str(v)


def link_pty(name):
    master, slave = os.openpty()
    tty.setraw(slave)
    target = os.ttyname(slave)
    for n in range(256):
        path = '/dev/tty%s%d' % (name, n)
        if os.path.islink(path) and not os.path.exists(path):
            os.unlink(path)     # left behind by a simulator that was killed
        try:
            os.symlink(target, path)
            return master, slave, path
        except FileExistsError:
            pass
        except PermissionError:
            sys.exit('cannot create %s: needs root' % path)
    sys.exit('no free /dev/tty%s<n>' % name)


def main():
    p = argparse.ArgumentParser()
    p.add_argument('--family', choices=[AKSIM, ORBIS, 'none'], default=AKSIM)
    p.add_argument('--serial', default='0012345', help='interface serial number')
    p.add_argument('--version', default='E201-9B v1.4', help='interface version text')
    p.add_argument('--if-part', default=None, help='interface part number')
    p.add_argument('--acm', action='store_true', help='link as /dev/ttyACM<n> instead of /dev/ttyUSB<n>')
    p.add_argument('--speed', type=float, default=60, help='shaft speed, rpm')
    p.add_argument('--angle', type=float, default=0, help='shaft angle at start, degrees')
    p.add_argument('--status', type=lambda s: int(s, 0), default=0, help='encoder status word')
    p.add_argument('--part', help='encoder part number (16 characters)')
    p.add_argument('--enc-serial', default='A10234', help='encoder serial number (6 characters)')
    p.add_argument('--st', type=int, help='single-turn bits')
    p.add_argument('--mt', type=int, help='multiturn bits')
    p.add_argument('--temp', type=float, default=25, help='ambient temperature, degC')
    p.add_argument('--level', type=int, default=1500, help='signal level')
    p.add_argument('--fw', type=lambda s: [int(x) for x in s.split('.')], default=[1, 3, 512], help='firmware major.minor.revision')
    p.add_argument('--maker', default='RL', help='manufacturer id, two characters')
    p.add_argument('--cal-timeout', type=float, default=10, help='self-calibration timeout, s')
    a = p.parse_args()
    a.if_part = a.if_part or ('E201-9B-01' if a.version.startswith('E201') else 'CBOX-V5-01')
    dev = Device(a)
    master, slave, path = link_pty('ACM' if a.acm else 'USB')
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    signal.signal(signal.SIGINT, lambda *_: sys.exit(0))
    try:
        print(path, flush=True)
        buf = b''
        while True:
            if not select.select([master], [], [], 1)[0]:
                continue
            buf += os.read(master, 4096)
            while b'\n' in buf:
                line, buf = buf.split(b'\n', 1)
                try:
                    out = dev.answer(line.decode('ascii', 'replace').strip())
                except Fail as e:
                    out = 'ERR 0x%X' % e.args[0]
                except (ValueError, IndexError, TypeError):
                    out = 'ERR 0x%X' % INVALID
                os.write(master, out.encode() + b'\n')
    finally:
        for sig in (signal.SIGTERM, signal.SIGINT):   # a second stop must not skip the unplugging
            signal.signal(sig, signal.SIG_IGN)
        if os.path.realpath(path) == os.ttyname(slave):
            os.unlink(path)
        os.close(master)
        os.close(slave)


if __name__ == '__main__':
    main()
