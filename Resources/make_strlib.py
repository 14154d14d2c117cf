#!/usr/bin/env python3
"""Writes strlib_sc.bytes, the string library edStr reads, from strlib_sc.keys.txt beside it.

Format (as edStr.ReloadStrLib reads it with a BinaryReader, UTF-8, little-endian):
  the chars 'E' 'D' 'S' ' ', a string holding the ';'-separated languages ("sc"), an int32 count,
  then count times: a string key and one string text per language.
A string is a 7-bit-encoded length in bytes followed by its UTF-8 bytes (BinaryWriter.Write(string)).
Run: python3 Resources/make_strlib.py
"""
import os
import struct

HERE = os.path.dirname(os.path.abspath(__file__))


def write_string(out, text):
    data = text.encode('utf-8')
    length = len(data)
    while length >= 0x80:
        out.append((length & 0x7F) | 0x80)
        length >>= 7
    out.append(length)
    out.extend(data)


def main():
    entries = {}
    with open(os.path.join(HERE, 'strlib_sc.keys.txt'), encoding='utf-8') as keys:
        for line in keys:
            line = line.rstrip('\r\n')
            if not line.strip() or line.startswith('#'):
                continue
            key, _, text = line.partition('\t')
            entries.setdefault(key, text if text else key)  # edStr fails on a repeated key
    out = bytearray(b'EDS ')
    write_string(out, 'sc')
    out.extend(struct.pack('<i', len(entries)))
    for key, text in entries.items():
        write_string(out, key)
        write_string(out, text)
    with open(os.path.join(HERE, 'strlib_sc.bytes'), 'wb') as lib:
        lib.write(out)
    print('strlib_sc.bytes: %d entries' % len(entries))


if __name__ == '__main__':
    main()
