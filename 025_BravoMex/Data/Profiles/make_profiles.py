"""Builds the warm-water profile archive that 028's TsolKomProfileReader reads from the main
library's embedded resource BravoMex.PV.DB.Profiles.tsol: a zip of ArbeitsblattPROFILE/<name>.tsol
entries, each holding, from byte 2176 on, little-endian doubles in percent: 7 x 24 hourly values
(Monday first), 7 weekday values and 12 monthly values.

Shipped in its plainest working form: the one profile whose values follow from its name, the
constant load (KonstanterLastgang), every hour, day and month taking an equal share.
Usage: make_profiles.py <output file>
"""
import struct
import sys
import zipfile

HEADER_SIZE = 2176


def constant_profile():
    values = [100.0 / 24] * (7 * 24) + [100.0 / 7] * 7 + [100.0 / 12] * 12
    return bytes(HEADER_SIZE) + struct.pack("<%dd" % len(values), *values)


with zipfile.ZipFile(sys.argv[1], "w", zipfile.ZIP_DEFLATED) as archive:
    archive.writestr("ArbeitsblattPROFILE/KonstanterLastgang.tsol", constant_profile())
