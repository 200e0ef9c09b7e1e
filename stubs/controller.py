#!/usr/bin/env python3
"""Stand-in for the analyzer's controller (a device), so that the program runs without the
instrument. It follows the frames that classAL202 defines.

Usage: controller.py PORT [LEVEL]
Opens a pseudo-terminal and links it at PORT (the port name that the program's setting names,
relative to the program's working directory). Reads the 8-byte command frames, prints each one
("cmd CODE B1 B2 B3") and sends a status line every 100 ms. Pistons reach their end a second
after their command; temperatures move toward their setpoints; the pressure of a crucible that is
closed (piston down, gas pinch closed) rises, once reagent is dosed into it, toward LEVEL mbar
(default 400, or the last level typed on the standard input), which stands for the sample, and
falls when the crucible is vented. Above 1500
mbar it vents the crucible itself and reports the over-pressure.
"""
import select
import sys
import time

from enlace import Enlace

AMBIENTE = 25.0      # degC
PMAX = 1500.0        # mbar
ESCALA = 100.0       # mbar per volt of the pressure sensor
VIN_CERO = 0.1       # volts at no pressure
CARRERA = 1.0        # seconds a piston takes

port = sys.argv[1]
level = float(sys.argv[2]) if len(sys.argv) > 2 else 400.0

enlace = Enlace(port)

temperatura = [AMBIENTE] * 3
setpoint = [0.0] * 3
presion = [0.0, 0.0]
cerrado = [False, False]       # piston down on the crucible detector
arriba = [True, True]
piston_hacia = [None, None]    # ("bajar" | "subir", time of the command)
pinch_cerrado = [False, False]
dosificado = [False, False]
sobrepresion = [False, False]
bomba = None                   # (5 or 4, crucible)


def orden(f):
    global bomba
    codigo, b1 = f[0], f[1]
    print("cmd", codigo, b1, f[2], f[3], flush=True)
    if codigo == 3 and b1 < 3:
        setpoint[b1] = int.from_bytes(f[2:4], "little", signed=True) / 10.0
    elif codigo in (4, 5) and b1 < 2:
        bomba = (codigo, b1)
    elif codigo == 6:
        bomba = None
    elif codigo in (18, 19, 20, 21):
        c = (codigo - 18) // 2
        pinch_cerrado[c] = codigo % 2 == 0
        if not pinch_cerrado[c]:
            dosificado[c] = False
    elif codigo in (22, 23, 24, 25):
        piston_hacia[(codigo - 22) // 2] = ("bajar" if codigo % 2 == 0 else "subir", time.time())


entrada = b""
entradas = [enlace.master, sys.stdin]
proximo = time.time()
while True:
    for f in select.select(entradas, [], [], max(0.0, proximo - time.time()))[0]:
        if f is enlace.master:
            entrada += enlace.leer()
            continue
        linea = f.readline()
        if not linea:
            entradas.remove(f)     # standard input closed: keep the last level
        else:
            try:
                level = float(linea)
            except ValueError:
                print("not a level:", linea.strip(), flush=True)
    while len(entrada) >= 8:
        orden(entrada[:8])
        entrada = entrada[8:]
    if time.time() < proximo:
        continue
    proximo = max(proximo + 0.1, time.time())

    for c in range(2):
        if piston_hacia[c] and time.time() - piston_hacia[c][1] >= CARRERA:
            cerrado[c] = piston_hacia[c][0] == "bajar"
            arriba[c] = not cerrado[c]
            piston_hacia[c] = None
        estanco = cerrado[c] and pinch_cerrado[c]
        if estanco and bomba == (4, c):
            dosificado[c] = True
        if estanco and dosificado[c]:
            presion[c] += (level - presion[c]) * 0.03
        elif not estanco:
            presion[c] *= 0.8
        sobrepresion[c] = presion[c] > PMAX
        if sobrepresion[c]:
            pinch_cerrado[c] = False
            dosificado[c] = False
    for i in range(3):
        temperatura[i] += (max(setpoint[i], AMBIENTE) - temperatura[i]) * 0.01

    estado = (cerrado[0] * 1 + cerrado[1] * 2 + arriba[0] * 4 + arriba[1] * 8
              + sobrepresion[0] * 16 + sobrepresion[1] * 32)
    campos = ["%.4f" % (VIN_CERO + p / ESCALA) for p in presion]
    campos += ["%.2f" % t for t in temperatura] + ["%.1f" % s for s in setpoint] + [str(estado)]
    enlace.enviar(";".join(campos) + "\n")
