#!/usr/bin/env python3
# Stand-in for the signal source (on GPIB) and the frequency counter (on LAN), written for this
# project. The VISA library stand-in (stubs/Visa) reaches both as TCP sessions of text lines, as
# listed in stubs/Visa/visa.conf. The source's output is cabled to the counter's input: both share
# one state.
#
# Usage: instruments.py   (source on 127.0.0.1:56010, counter on 127.0.0.1:56011)
#
# Source:  OUTPUT?            -> 0 or 1 (output starts off)
#          OUTPUT 1 | OUTPUT 0
#          FREQ <n><Hz|kHz|MHz|GHz>
#          PULSE:PERIOD <n><s|ms|us|ns>   (sets the frequency to 1/period)
#          VOLTage <Vpp>
# Counter: INP:IMP 50
#          MEAS:FREQ?  MEAS:PERIOD?   -> e.g. +1.00000000000E+07
# Commands without '?' get no reply; headers and units are case-insensitive (SCPI style, so MHZ
# is megahertz). Each command is logged to stdout.
#
# Sensitivity of the counter (Vpp), computed from the frequency f in Hz:
#     S(f) = 0.025 * sqrt(1 + (f / 100e6)**2)
# i.e. flat 0.025 Vpp up to about 100 MHz (0.035 at 100 MHz), rising above it
# (0.056 at 200 MHz, 0.25 at 1 GHz).
# A reading is good (true value with a relative error of ~1e-10) when the output is on and the
# level is >= S(f); with the output on but the level below S(f) it is far off (a random 0.3..0.7
# of the true value); with the output off or no frequency set it is +9.91000000000E+37 (no signal).

import math
import random
import signal
import socket
import sys
import threading
import time

NO_SIGNAL = 9.91e37


def sensitivity_vpp(freq_hz):
    return 0.025 * math.sqrt(1.0 + (freq_hz / 100e6) ** 2)


def parse_value(text, units):
    """'10MHz', '1 kHz', '1e-3', '0.05' -> float in the base unit. units: {suffix: factor}."""
    t = text.strip().upper().replace(' ', '')
    # Longest suffix first, so 'MS' is not read as 'S'.
    for suffix in sorted(units, key=len, reverse=True):
        if suffix and t.endswith(suffix):
            return float(t[:-len(suffix)]) * units[suffix]
    return float(t)


FREQ_UNITS = {'HZ': 1.0, 'KHZ': 1e3, 'MHZ': 1e6, 'GHZ': 1e9}
TIME_UNITS = {'S': 1.0, 'MS': 1e-3, 'US': 1e-6, 'NS': 1e-9}


class Bench:
    """The source and the counter joined by a cable."""

    def __init__(self):
        self.lock = threading.Lock()
        self.output_on = False
        self.freq_hz = None
        self.level_vpp = 0.0

    def source(self, cmd):
        header, _, arg = cmd.strip().partition(' ')
        h = header.upper()
        with self.lock:
            if h == 'OUTPUT?':
                return '1' if self.output_on else '0'
            if h == 'OUTPUT' and arg.strip() in ('0', '1'):
                self.output_on = arg.strip() == '1'
            elif h == 'FREQ':
                self.freq_hz = parse_value(arg, FREQ_UNITS)
            elif h == 'PULSE:PERIOD':
                self.freq_hz = 1.0 / parse_value(arg, TIME_UNITS)
            elif h in ('VOLTAGE', 'VOLT'):
                self.level_vpp = float(arg)
            else:
                raise ValueError('unknown command')
        return None

    def counter(self, cmd):
        header, _, arg = cmd.strip().partition(' ')
        h = header.upper()
        if h == 'INP:IMP':
            float(arg)
            return None
        if h not in ('MEAS:FREQ?', 'MEAS:PERIOD?'):
            raise ValueError('unknown command')
        with self.lock:
            f = self.freq_hz
            on = self.output_on
            level = self.level_vpp
        if not on or not f:
            return format_reading(NO_SIGNAL)
        if level >= sensitivity_vpp(f) * (1 - 1e-9):
            measured = f * (1 + random.gauss(0.0, 1e-10))
        else:
            measured = f * random.uniform(0.3, 0.7)
        return format_reading(measured if h == 'MEAS:FREQ?' else 1.0 / measured)


def format_reading(value):
    return '%+.11E' % value


_log_lock = threading.Lock()


def log(text):
    with _log_lock:
        sys.stdout.write(text + '\n')
        sys.stdout.flush()


def serve_connection(conn, peer, name, handler):
    log('%s: connection from %s:%d' % (name, peer[0], peer[1]))
    buf = b''
    with conn:
        while True:
            try:
                data = conn.recv(4096)
            except OSError:
                break
            if not data:
                break
            buf += data
            while b'\n' in buf:
                raw, buf = buf.split(b'\n', 1)
                cmd = raw.decode('ascii', 'replace').strip()
                if not cmd:
                    continue
                try:
                    reply = handler(cmd)
                except (ValueError, ZeroDivisionError) as e:
                    log('%s: %s  !! %s, ignored' % (name, cmd, e))
                    continue
                if reply is None:
                    log('%s: %s' % (name, cmd))
                else:
                    log('%s: %s -> %s' % (name, cmd, reply))
                    try:
                        conn.sendall((reply + '\n').encode('ascii'))
                    except OSError:
                        break
    log('%s: connection from %s:%d closed' % (name, peer[0], peer[1]))


def serve(listener, name, handler):
    while True:
        try:
            conn, peer = listener.accept()
        except OSError:
            return  # listener closed at shutdown
        threading.Thread(target=serve_connection, args=(conn, peer, name, handler), daemon=True).start()


def listen(port):
    s = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    s.bind(('127.0.0.1', port))
    s.listen(5)
    return s


def stop(signum, frame):
    raise SystemExit


def main():
    source_port, counter_port = 56010, 56011
    bench = Bench()
    listeners = [listen(source_port), listen(counter_port)]
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    for listener, name, handler in ((listeners[0], 'source', bench.source),
                                    (listeners[1], 'counter', bench.counter)):
        threading.Thread(target=serve, args=(listener, name, handler), daemon=True).start()
    log('instruments: source on 127.0.0.1:%d, counter on 127.0.0.1:%d' % (source_port, counter_port))
    try:
        while True:
            time.sleep(3600)
    except SystemExit:
        pass
    for listener in listeners:
        listener.close()
    log('instruments: stopped')


if __name__ == '__main__':
    main()
