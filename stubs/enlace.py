"""The pseudo-terminal that the device stand-ins (controller.py, balance.py) answer on."""
import os
import termios
import tty


class Enlace:
    def __init__(self, port):
        """Opens a pty and links it at port, the name that the program opens."""
        self.master, self.slave = os.openpty()
        tty.setraw(self.slave)
        os.set_blocking(self.master, False)
        if os.path.lexists(port):
            os.remove(port)
        os.symlink(os.ttyname(self.slave), port)
        print("linked", port, "->", os.ttyname(self.slave), flush=True)

    def enviar(self, linea):
        linea = linea.encode()
        try:
            completa = os.write(self.master, linea) == len(linea)
        except BlockingIOError:
            completa = False
        if not completa:    # nobody reads the port yet: drop what waits, broken line included
            termios.tcflush(self.slave, termios.TCIFLUSH)

    def leer(self):
        try:
            return os.read(self.master, 1024)
        except BlockingIOError:
            return b""
