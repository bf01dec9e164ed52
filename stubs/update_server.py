#!/usr/bin/python3
"""Stand-in for the vendor's update server (a server that is not here), for trying and testing.

    /usr/bin/python3 update_server.py ADDRESS FOLDER

Serves FOLDER over FTP (pyftpdlib) on ADDRESS port 21, to the users the programs name with their
placeholder passwords.
"""
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import ThreadedFTPServer



class Handler(FTPHandler):
    def ftp_SIZE(self, path):
        # The client asks SIZE before switching to binary: answer it in any mode.
        self._current_type = 'i'
        return FTPHandler.ftp_SIZE(self, path)


address, folder = sys.argv[1], sys.argv[2]
authorizer = DummyAuthorizer()
for user, password in (('files', 'PASSWORD_PLACEHOLDER'), ('ftp_user', 'FTP_PASSWORD_PLACEHOLDER'), ('FTP_USERNAME', 'FTP_PASSWORD')):
    authorizer.add_user(user, password, folder, perm='elr')
Handler.authorizer = authorizer
ThreadedFTPServer((address, 21), Handler).serve_forever()
