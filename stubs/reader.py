#!/usr/bin/python3
"""Stand-in for a timing reader (a device that is not here), for trying and testing Dashboard.

    /usr/bin/python3 reader.py lite|elite ADDRESS ROOT

Binds the reader's ports on ADDRESS (a loopback address such as 127.0.0.2) and keeps its files
under ROOT. Its clock starts at this machine's time and follows set-date commands. Lines on its
standard input play the reader's antenna:
    tag <12 hex uid>   a read now
    gun                a gun-time message
    tx <A> <B>         TX levels (Elite)
The Elite also serves ROOT/mnt/data over FTP (pyftpdlib, anonymous, writable).
"""
import datetime, os, shutil, socket, socketserver, sys, tarfile, threading, time

KIND, ADDRESS, ROOT = sys.argv[1], sys.argv[2], os.path.abspath(sys.argv[3])
DATA = os.path.join(ROOT, 'mnt', 'data')
lock = threading.RLock()
offset = datetime.timedelta()
clients = {}                      # port -> list of connected sockets
state = dict(reader=5, mode=0, recording=False, playing=False, erased=0, played=0, tx=(80.0, 80.0))
store = []                        # Lite onboard log: the aa lines recorded


def lrc(text):
    return format(sum(map(ord, text)) & 0xff, '02x')


def line(body, start='ab'):
    return start + body + lrc(body)


def now():
    return datetime.datetime.now() + offset


def date_fields(t):
    return t.strftime('%y%m%d') + format((t.weekday() + 1) % 7, '02d') + t.strftime('%H%M%S') + format(t.microsecond // 10000, '02x')


def send(sock, *lines):
    sock.sendall(''.join(l + '\r\n' for l in lines).encode())


def broadcast(port, *lines):
    for sock in list(clients.get(port, [])):
        try:
            send(sock, *lines)
        except OSError:
            pass


def read_line(uid):
    return line(format(state['reader'], '02x') + uid + '0100' + now().strftime('%y%m%d%H%M%S') + format(now().microsecond // 10000, '02x'), 'aa')


def status():
    flags = (1 if state['recording'] else 0) | (2 if state['playing'] else 0)
    counts = (100000, len(store), state['erased'], state['played'])
    return line('000d4b' + format(flags, '02x') + ''.join(format(c, '06x') for c in counts))


def set_date(cmd):
    global offset
    target = datetime.datetime.strptime(cmd[8:14] + cmd[16:22], '%y%m%d%H%M%S')
    offset = target - datetime.datetime.now()
    return line('00000121')


def lite_command(sock, cmd):
    if cmd.startswith('ab00000222'):
        send(sock, line('000902' + date_fields(now()) + '00'))
    elif cmd.startswith('ab000701'):
        send(sock, set_date(cmd))
    elif cmd.startswith('ab00000a51'):
        send(sock, line('000a0a' + '00' + format(state['reader'], '02x') + '00000000' + '11' + '24' + '0000'))
    elif cmd.startswith('ab0000e055'):
        send(sock, 'ARM9 Controller stand-in 2.4')
    elif cmd.startswith('ab0000372a'):
        send(sock, 'Vdrive : 1.2', 'MB : 2.10')
    elif cmd.startswith('ab00ff0995'):
        send(sock, line('000209' + format(state['mode'], '02x') + '00'))
    elif cmd.startswith('ab000309'):
        state['mode'] = int(cmd[8:10], 16)
    elif cmd.startswith('ab000830'):
        send(sock, line('000030'))
    elif cmd.startswith('ab000831'):
        send(sock, line('000031'))
    elif cmd.startswith('ab00010a'):
        state['reader'] = int(cmd[8:10], 16)
    elif cmd.startswith('ab00ff4bc2'):
        send(sock, status())
    elif cmd.startswith('ab00024b00'):
        state['recording'] = cmd[10:12] == '01'
    elif cmd.startswith('ab00024b01'):
        state['playing'] = cmd[10:12] == '01'
        if state['playing']:
            state['played'] = 0
            for record in list(store):
                send(sock, record)
                state['played'] += 1
    elif cmd.startswith('ab00014bd0'):
        send(sock, line('00014bd0'))
        for progress in (30, 60, 90):
            time.sleep(0.2)
            send(sock, line('00034bd0' + format(progress, '02x') + '00'))
        state['erased'] += len(store)
        del store[:]
        send(sock, line('000c4b' + '00' * 12))


def history():
    return os.path.join(DATA, 'history.log')


def elite_command(sock, cmd):
    if cmd.startswith('ab00000222'):
        send(sock, line('000902' + date_fields(now()) + '00'))
    elif cmd.startswith('ab000701'):
        send(sock, set_date(cmd))
    elif cmd == 'showversions':
        with open(os.path.join(ROOT, 'etc', 'sysconfig', 'CHANGELOG')) as f:
            version = f.readline().strip()
        send(sock, 'Getting versions:', '\t' + version, 'Kernel version: 2.6.33-stand-in', 'deltad, stand-in build',
             'Dec 1 version: 1.1', 'Dec 2 version: 1.2')
    elif cmd == 'showinfo':
        used = sum(os.path.getsize(os.path.join(d, f)) for d, _, fs in os.walk(DATA) for f in fs) / 1e6
        free = shutil.disk_usage(ROOT).free / 1e6
        send(sock, 'Hostname: elite-stand-in', 'MAC: 02:00:00:00:00:03', 'IP: ' + ADDRESS, 'SUBNET MASK: 255.0.0.0',
             'LS Timeout: 5', 'FSLS line number: enable', 'Used: %.1fM' % used, 'Available: %.0fM' % free)
    elif cmd == 'clear_history':
        open(history(), 'w').close()
        send(sock, 'history_cleared')
    elif cmd.startswith('set fsls_ln '):
        send(sock, 'Set /mnt/config/sysconfig/fsls_ln to ' + cmd.split()[-1])
    elif cmd == 'install_vpn':
        with tarfile.open(os.path.join(DATA, 'pub', 'openvpn.tgz')) as archive:
            archive.extractall(os.path.join(ROOT, 'etc', 'openvpn'))
        send(sock, 'OpenVPN certificate installed')
    elif cmd.startswith('replay '):
        _, d1, t1, d2, t2 = cmd.split()
        start, end = d1[2:].replace('-', '') + t1.replace(':', ''), d2[2:].replace('-', '') + t2.replace(':', '')
        with open(history()) as f:
            reads = [l.strip() for l in f if start <= l[20:32] <= end]
        broadcast(10000, *reads)


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        port = self.server.server_address[1]
        clients.setdefault(port, []).append(self.request)
        pending = ''
        try:
            while True:
                data = self.request.recv(4096)
                if not data:
                    break
                pending = (pending + data.decode(errors='replace')).replace('Hello World', '')
                while '\n' in pending:
                    cmd, pending = pending.split('\n', 1)
                    with lock:
                        self.server.command(self.request, cmd.strip())
        finally:
            clients[port].remove(self.request)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def serve(port, command):
    server = Server((ADDRESS, port), Handler)
    server.command = command
    threading.Thread(target=server.serve_forever, daemon=True).start()


def dmonitor():
    while True:
        a, b = state['tx']
        broadcast(9997, ','.join(['dmonitor', now().strftime('%H:%M:%S'), '0', '0', '0', str(a), '0', '0', str(b), '0', '0', '0', '0']))
        time.sleep(3)


def elite_files():
    os.makedirs(os.path.join(DATA, 'pub'), exist_ok=True)
    os.makedirs(os.path.join(ROOT, 'etc', 'sysconfig'), exist_ok=True)
    changelog = os.path.join(ROOT, 'etc', 'sysconfig', 'CHANGELOG')
    if not os.path.exists(changelog):
        with open(changelog, 'w') as f:
            f.write('Delta v2.4.0.0\n')
    with open(os.path.join(DATA, 'infod.log'), 'w') as f:
        f.write(now().strftime('%b %e %H:%M:%S') + ' infod: Starting serial ports\n')
    open(history(), 'a').close()
    from pyftpdlib.authorizers import DummyAuthorizer
    from pyftpdlib.handlers import FTPHandler
    from pyftpdlib.servers import ThreadedFTPServer

    class FtpHandler(FTPHandler):
        def ftp_SIZE(self, path):
            # The client asks SIZE before switching to binary: answer it in any mode.
            self._current_type = 'i'
            return FTPHandler.ftp_SIZE(self, path)

    authorizer = DummyAuthorizer()
    authorizer.add_anonymous(DATA, perm='elradfmw')
    FtpHandler.authorizer = authorizer
    ftp = ThreadedFTPServer((ADDRESS, 21), FtpHandler)
    threading.Thread(target=ftp.serve_forever, daemon=True).start()


def antenna():
    for text in sys.stdin:
        words = text.split()
        with lock:
            if words[:1] == ['tag']:
                read = read_line(words[1])
                if KIND == 'lite' and state['recording']:
                    store.append(read)
                if KIND == 'elite':
                    with open(history(), 'a') as f:
                        f.write(read + '\n')
                broadcast(10000, read)
            elif words[:1] == ['gun']:
                broadcast(10000, line('000a2c' + date_fields(now()) + '0000'))
            elif words[:1] == ['tx']:
                state['tx'] = (float(words[1]), float(words[2]))


if KIND == 'lite':
    serve(10000, lite_command)
else:
    elite_files()
    serve(10000, lambda sock, cmd: None)
    serve(9999, elite_command)
    serve(9998, lambda sock, cmd: None)
    serve(9997, lambda sock, cmd: None)
    threading.Thread(target=dmonitor, daemon=True).start()
antenna()
while True:
    time.sleep(3600)
