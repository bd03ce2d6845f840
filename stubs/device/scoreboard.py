#!/usr/bin/env python3
"""Stand-in for an ST-generation scoreboard on a serial link. Not the device.

It answers, on a pty that socat links as /dev/ttyUSB<n>, what IxreNo's own code sends a device:
the version query (type 1 cmd 0), the device query (type 0 cmd 2) and the firmware download
(type 1 cmds 1-4, framed as NetworkPackets builds them and answered as DownloadProtocol and
DownloadThread read the replies). It keeps the image received for each platform and
reports the version found inside it by the rule of FirmwareVersion.VersionInCodeImage. Besides its
own application and boot blocks it holds those of the devices it passes images on to (keyboard,
radio, keypad, mini-handheld) and lists them in its version reply as further code blocks. After a
completed download of its own application it resets: the link goes away for a while and comes back.
Python 3 standard library only; run-device.sh starts it.
"""
import argparse
import os
import select
import signal
import socket
import subprocess
import sys
import time

# platform -> [(image length must exceed, marker offset, version offset)], from VersionInCodeImage
LAYOUTS = {
    137: [(23, 16, 20)],
    138: [(23, 16, 20)],
    139: [(23, 16, 20), (101885, 101876, 101880)],
    140: [(23, 16, 20)],
    141: [(24599, 16, 20)],
    74: [(32711, 32704, 32708)],
    75: [(32711, 32704, 32708)],
    76: [(24519, 24512, 24516)],
    77: [(24519, 24512, 24516)],
}
NAMES = {137: 'STRadio', 138: 'STScoreboard', 139: 'STKeyboard', 140: 'STKeypadUSB', 141: 'STMHH',
         74: 'STScoreboardBoot', 75: 'STKeyboardBoot', 76: 'STKeypadUSBBoot', 77: 'STMHHBoot'}
# starting versions (major*100+minor), older than the sample files in stubs/firmware
START_VERSIONS = {138: 305, 74: 101, 137: 110, 139: 201, 75: 101, 140: 125, 76: 100, 141: 215, 77: 102}

NO_ERROR, INVALID_DEVICE_ID, PROGRAM_ERROR, INVALID_ADDRESS, LENGTH_ERROR, CHECKSUM_ERROR = 0, 1, 3, 4, 5, 6
VERSION_CORRECT, VERSION_INVALID, VERSION_NOT_STORED = 0, 1, 2


def log(text):
    print(time.strftime('%H:%M:%S ') + text, flush=True)


def image_version(platform, image):
    """The four version bytes (minorLow, minorHigh, majorLow, majorHigh) inside image, or None."""
    for longer_than, marker, at in LAYOUTS.get(platform, []):
        if len(image) > longer_than and image[marker] == platform:
            return bytes(image[at:at + 4])
    return None


def built_in_image(platform, version):
    longer_than, marker, at = LAYOUTS[platform][0]
    image = bytearray(b'\xff' * (longer_than + 1))
    image[marker] = platform
    image[at:at + 4] = version.to_bytes(4, 'little')
    return image


def vtext(vb):
    if vb is None:
        return 'invalid'
    v = int.from_bytes(vb, 'little')
    return 'v%d.%02d' % (v // 100, v % 100)


def frame(net, addr, ftype, body):
    """Reply frame: F6, L, net, addr, type, FF (RESPONSE), body (starting with the command), cs."""
    pkt = bytearray([0xF6, len(body) + 6, net, addr, ftype, 0xFF]) + body
    pkt.append((0xAA - sum(pkt[1:])) & 0xFF)
    return bytes(pkt)


class Device:
    def __init__(self, app, blocks, serial, name):
        self.app, self.blocks, self.serial, self.name = app, blocks, serial, name
        self.dl = None                   # download in progress
        self.status = VERSION_NOT_STORED
        self.last = None                 # platform of the last completed download
        self.reset_due = None

    def describe(self):
        return ', '.join('%d %s %s' % (p, NAMES[p], vtext(image_version(p, img))) for p, img in self.blocks.items())

    def handle(self, f):
        net, addr, ftype, cmd = f[2], f[3], f[4], f[5]
        if ftype == 1 and cmd == 0:
            body = bytearray([0])
            for p, img in self.blocks.items():
                vb = image_version(p, img)
                body += bytes([p, 1 if vb else 0]) + (vb or bytes(4))
            log('version query -> ' + self.describe())
            return frame(net, addr, 1, body)
        if ftype == 0 and cmd == 2:
            vb = image_version(self.app, self.blocks[self.app]) or bytes(4)
            body = bytes([2]) + self.serial.to_bytes(4, 'little') + bytes([self.app]) + vb + self.name.encode()
            log('device query -> %d %s %s "%s"' % (self.app, NAMES[self.app], vtext(vb), self.name))
            return frame(net, addr, 0, body)
        if ftype == 1 and cmd in (1, 2, 3, 4):
            try:
                code = (self.start, self.data, self.complete, self.status_query)[cmd - 1](f)
            except IndexError:
                code = LENGTH_ERROR
            return frame(net, addr, 1, bytes([cmd, code, 0]))
        log('ignored type %d cmd %d (%d bytes)' % (ftype, cmd, len(f)))
        return None

    def start(self, f):
        platform, length = f[7], int.from_bytes(f[12:16], 'little')
        self.dl, self.status = None, VERSION_NOT_STORED
        if platform not in self.blocks:
            code = INVALID_DEVICE_ID
        elif length == 0:
            code = LENGTH_ERROR
        else:
            self.dl = dict(platform=platform, length=length, image=bytearray(b'\xff' * length),
                           covered=bytearray(length))
            code = NO_ERROR
        log('start download: platform %d, address 0x%08X, length %d, version %s -> %d' % (
            platform, int.from_bytes(f[8:12], 'little'), length, vtext(f[16:20]), code))
        return code

    def data(self, f):
        if self.dl is None:
            log('data block without a started download -> %d' % PROGRAM_ERROR)
            return PROGRAM_ERROR
        offset, block = int.from_bytes(f[7:11], 'little'), f[11:-1]
        if offset + len(block) > self.dl['length']:
            log('data block at %d (+%d) past length %d -> %d' % (offset, len(block), self.dl['length'], INVALID_ADDRESS))
            self.dl = None
            return INVALID_ADDRESS
        self.dl['image'][offset:offset + len(block)] = block
        self.dl['covered'][offset:offset + len(block)] = b'\x01' * len(block)
        return NO_ERROR

    def complete(self, f):
        platform, length, checksum = f[7], int.from_bytes(f[8:12], 'little'), int.from_bytes(f[12:16], 'little')
        dl, self.dl = self.dl, None
        if dl is None or platform != dl['platform']:
            code = INVALID_DEVICE_ID
        elif length != dl['length'] or 0 in dl['covered']:
            code = LENGTH_ERROR
        elif sum(dl['image']) & 0xFFFFFFFF != checksum:
            code = CHECKSUM_ERROR
        else:
            self.blocks[platform] = bytes(dl['image'])
            self.last = platform
            self.status = VERSION_CORRECT if image_version(platform, dl['image']) else VERSION_INVALID
            code = NO_ERROR
        log('download complete: platform %d, length %d, checksum 0x%08X -> %d%s' % (
            platform, length, checksum, code, ', now ' + vtext(image_version(platform, dl['image'])) if code == 0 else ''))
        return code

    def status_query(self, f):
        log('status query -> %d' % self.status)
        if self.status == VERSION_CORRECT and self.last == self.app:
            self.reset_due, self.last = time.time() + 1.0, None
        return self.status


class Link:
    """socat joins a pty, linked as `path`, to this program's unix socket; a reset drops both."""

    def __init__(self, path, rundir):
        self.path, self.rundir = path, rundir
        self.sock_path = os.path.join(rundir, 'link.sock')
        if os.path.exists(self.sock_path):
            os.unlink(self.sock_path)
        self.server = socket.socket(socket.AF_UNIX, socket.SOCK_STREAM)
        self.server.bind(self.sock_path)
        self.server.listen(1)
        self.socat = None

    def up(self):
        if os.path.islink(self.path):
            os.unlink(self.path)         # left over by an earlier run
        elif os.path.exists(self.path):
            sys.exit('%s exists and is not a link made by this stand-in; choose another --link' % self.path)
        self.socat = subprocess.Popen(['socat', 'PTY,link=%s,rawer' % self.path, 'UNIX-CONNECT:' + self.sock_path])
        with open(os.path.join(self.rundir, 'socat.pid'), 'w') as pidfile:
            pidfile.write('%d\n' % self.socat.pid)
        self.server.settimeout(0.5)
        while True:
            try:
                conn, _ = self.server.accept()
                break
            except socket.timeout:
                if self.socat.poll() is not None:
                    sys.exit('socat could not make %s (exit %d)' % (self.path, self.socat.returncode))
        log('link up: %s -> %s' % (self.path, os.path.realpath(self.path)))
        return conn

    def down(self, conn):
        if conn is not None:
            conn.close()
        if self.socat is not None:
            self.socat.terminate()
            try:
                self.socat.wait(5)
            except subprocess.TimeoutExpired:
                self.socat.kill()
                self.socat.wait()
            self.socat = None
        if os.path.islink(self.path):
            os.unlink(self.path)


def serve(dev, link, down_time):
    conn, buf, last_rx = link.up(), bytearray(), time.time()
    while True:
        if select.select([conn], [], [], 0.1)[0]:
            data = conn.recv(4096)
            if not data:
                log('socat went away; bringing the link up again')
                link.down(conn)
                conn, buf = link.up(), bytearray()
                continue
            buf += data
            last_rx = time.time()
        while buf:
            start = buf.find(0xF6)
            if start < 0:
                buf.clear()          # trailing 00 bytes and other noise between frames
                break
            del buf[:start]
            if len(buf) < 2 or len(buf) < buf[1] + 1:
                if time.time() - last_rx > 0.5:
                    del buf[:1]      # a stray F6 that never became a frame
                    continue
                break
            f = bytes(buf[:buf[1] + 1])
            if buf[1] < 6 or sum(f[1:]) & 0xFF != 0xAA:
                del buf[:1]
                continue
            del buf[:len(f)]
            reply = dev.handle(f)
            if reply:
                conn.sendall(reply)
        if dev.reset_due and time.time() >= dev.reset_due:
            dev.reset_due = None
            log('reset: link down for %.1f s' % down_time)
            link.down(conn)
            time.sleep(down_time)
            conn, buf = link.up(), bytearray()
            log('running ' + dev.describe())


def version_arg(text):
    platform, _, version = text.partition('=')
    major, dot, minor = version.partition('.')
    return int(platform), int(major) * 100 + int(minor) if dot else int(version)


def main():
    ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    ap.add_argument('--link', default='/dev/ttyUSB0', help='pty link the program opens (default /dev/ttyUSB0)')
    ap.add_argument('--platform', type=int, default=138, choices=sorted(p for p in LAYOUTS if p > 128),
                    help='application platform played (default 138 STScoreboard; its boot block is platform-64)')
    ap.add_argument('--others', default=None,
                    help='comma list of the other platforms it holds and passes images on to '
                         '(default for 138: 137,139,75,140,76,141,77; otherwise none)')
    ap.add_argument('--version', action='append', type=version_arg, default=[], metavar='PLATFORM=V',
                    help='starting version of a block, e.g. 138=3.05 (defaults are older than stubs/firmware)')
    ap.add_argument('--serial', type=int, default=20240001)
    ap.add_argument('--name', default=None, help='device name in the device query reply')
    ap.add_argument('--down', type=float, default=2.0, help='seconds the link stays away on a reset')
    ap.add_argument('--rundir', default='/tmp/ixreno-device')
    args = ap.parse_args()

    platforms = [args.platform] + ([args.platform - 64] if args.platform - 64 in LAYOUTS else [])
    if args.others is None:
        others = [p for p in START_VERSIONS if p not in platforms] if args.platform == 138 else []
    else:
        others = [int(p) for p in args.others.split(',') if p.strip()]
    versions = dict(START_VERSIONS)
    versions.update(args.version)
    blocks = {}
    for p in platforms + others:
        if p not in LAYOUTS:
            sys.exit('platform %d is not one this stand-in holds (%s)' % (p, sorted(LAYOUTS)))
        blocks[p] = built_in_image(p, versions[p])
    dev = Device(args.platform, blocks, args.serial, args.name or NAMES[args.platform])

    os.makedirs(args.rundir, exist_ok=True)
    link = Link(args.link, args.rundir)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    log('stand-in %s started: %s' % (NAMES[args.platform], dev.describe()))
    try:
        serve(dev, link, args.down)
    except KeyboardInterrupt:
        pass
    finally:
        link.down(None)
        for name in ('link.sock', 'socat.pid'):
            if os.path.exists(os.path.join(args.rundir, name)):
                os.unlink(os.path.join(args.rundir, name))
        log('stopped')


if __name__ == '__main__':
    main()
