#!/usr/bin/env python3
"""Stand-in for the balance (a device), so that the program runs without it.

Usage: balance.py PORT [WEIGHT]
Opens a pseudo-terminal, links it at PORT (the balance port of the parameters, relative to the
program's working directory) and sends the weight as a line ("+  0.5123 g") every 200 ms. The
weight is WEIGHT (grams, default 0) until another one is typed on the standard input.
"""
import select
import sys

from enlace import Enlace

port = sys.argv[1]
peso = float(sys.argv[2]) if len(sys.argv) > 2 else 0.0

enlace = Enlace(port)

entradas = [sys.stdin]
while True:
    for f in select.select(entradas, [], [], 0.2)[0]:
        linea = f.readline()
        if not linea:
            entradas = []          # standard input closed: keep the last weight
        else:
            try:
                peso = float(linea.replace(",", "."))
            except ValueError:
                print("not a weight:", linea.strip(), flush=True)
    enlace.enviar("%+10.4f g\r\n" % peso)
