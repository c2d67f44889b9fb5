#!/usr/bin/env python3
# Stand-in for the frequency comparator (频标比对仪) device, written for this
# project. It serves five pseudo-terminals <dir>/ttyCH1..ttyCH5, one per
# measuring channel, and writes one computed reading per second on each, in the
# device's "$10000000 .0001234" / "$10000000 -.0001234" form (no newline).
import argparse, errno, math, os, random, signal, sys, termios, time, tty

NOMINAL = 10_000_000
# per channel: fractional frequency offset, drift per hour, white noise (relative)
CHANNELS = {
    1: (+1.0e-11, +1.0e-13, 1e-12),
    2: (-2.0e-11, -0.5e-13, 1e-12),
    3: (+3.0e-11, +2.0e-13, 1e-12),
    4: (-4.0e-11, +1.5e-13, 1e-12),
    5: (+5.0e-11, -1.0e-13, 1e-12),
}


def reading(rel):
    """Format 10 MHz * (1 + rel) as the device does."""
    hz = NOMINAL * (1 + rel)
    if rel >= 0:
        whole = math.floor(hz)
        frac = round((hz - whole) * 1e7)
        if frac >= 10_000_000:
            whole, frac = whole + 1, 0
        return "$%d .%07d" % (whole, frac)
    whole = math.ceil(hz)
    frac = round((whole - hz) * 1e7)
    if frac >= 10_000_000:
        whole, frac = whole - 1, 0
    return "$%d -.%07d" % (whole, frac)


def main():
    ap = argparse.ArgumentParser(description=__doc__)
    ap.add_argument("--dir", default="/tmp/rbfreq")
    ap.add_argument("--period", type=float, default=1.0)
    args = ap.parse_args()
    os.makedirs(args.dir, exist_ok=True)

    ports = {}  # channel -> (master, slave, link)
    for ch in CHANNELS:
        master, slave = os.openpty()
        tty.setraw(slave)  # no echo, no canonical mode, no output processing
        os.set_blocking(master, False)
        link = os.path.join(args.dir, "ttyCH%d" % ch)
        if os.path.lexists(link):
            os.unlink(link)
        os.symlink(os.ttyname(slave), link)
        ports[ch] = (master, slave, link)
        print("channel %d: %s -> %s" % (ch, link, os.ttyname(slave)), flush=True)

    def stop(signum, frame):
        for _, _, link in ports.values():
            try:
                os.unlink(link)
            except OSError:
                pass
        print("stopped (signal %d)" % signum, flush=True)
        sys.exit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    t0 = time.monotonic()
    next_t = t0
    while True:
        hours = (time.monotonic() - t0) / 3600.0
        for ch, (offset, drift, noise) in CHANNELS.items():
            master, slave, _ = ports[ch]
            rel = offset + drift * hours + random.gauss(0.0, noise)
            # drop whatever the reader has not picked up, so it only sees the newest
            termios.tcflush(slave, termios.TCIFLUSH)
            try:
                os.write(master, reading(rel).encode("ascii"))
            except OSError as e:
                if e.errno not in (errno.EAGAIN, errno.EWOULDBLOCK, errno.EIO):
                    raise
        next_t += args.period
        time.sleep(max(0.0, next_t - time.monotonic()))


if __name__ == "__main__":
    main()
