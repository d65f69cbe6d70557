#!/usr/bin/env python3
"""Stand-in for the radio dongle (USB HID, vendor 1240 / product 65019) and the radio loggers
it hears. Listens on 127.0.0.1, port HID_STANDIN_PORT (default 7532), for libhidstub.so: each
connection gets the vendor and product id (two little-endian 16-bit words), then one 65-byte
input report (report id 0, logger serial as a little-endian 32-bit word, temperature in degrees
Celsius as a little-endian float) per logger every interval. Each simulated logger goes through
a steam cycle: heats from 25 to 121 degrees, holds, cools; the loggers start 30 s apart.

    python3 dongle.py [--loggers 2] [--interval 1] [--first-serial 1200000101]
"""
import argparse, os, socket, socketserver, struct, threading, time

VENDOR, PRODUCT = 1240, 65019
args = None
started = time.time()


def temperature(serial_index, now):
    """Celsius of one simulated logger: 60 s heating, 120 s at 121, 60 s cooling, repeating."""
    t = (now - started - 30 * serial_index) % 300
    if t < 60:
        return 25 + (121 - 25) * t / 60
    if t < 180:
        return 121 + 0.3 * ((t // 7) % 3 - 1)
    if t < 240:
        return 121 - (121 - 25) * (t - 180) / 60
    return 25.0


class Dongle(socketserver.BaseRequestHandler):
    def handle(self):
        try:
            self.request.sendall(struct.pack('<HH', VENDOR, PRODUCT))
            while True:
                now = time.time()
                for i in range(args.loggers):
                    report = struct.pack('<BIf', 0, args.first_serial + i, temperature(i, now))
                    self.request.sendall(report.ljust(65, b'\0'))
                time.sleep(args.interval)
        except OSError:
            pass


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


if __name__ == '__main__':
    p = argparse.ArgumentParser()
    p.add_argument('--loggers', type=int, default=2)
    p.add_argument('--interval', type=float, default=1.0)
    p.add_argument('--first-serial', type=int, default=1200000101)
    args = p.parse_args()
    port = int(os.environ.get('HID_STANDIN_PORT', '7532'))
    with Server(('127.0.0.1', port), Dongle) as s:
        s.serve_forever()
