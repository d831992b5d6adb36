/*
 * Big-endian read and write helpers for byte buffers, plus the persistence error codes and store
 * suffixes used by PersistenceSupport. Each write stores the value high byte first and returns the
 * offset just past it, so calls can be chained. Reads take an offset and return the value without
 * advancing anything for the caller.
 */
using System;
using java.io;
using javax.microedition.lcdui;
using Exception = System.Exception;
using Math = System.Math;

// This class provides access to the persistence storage.

internal abstract /* platform */ class PersistenceBase : ProductPurchaseSupport {
  /// <summary>
  /// Codes passed to the restoringPersistentDataFailed and storingPersistentDataFailed callbacks.
  /// </summary>
  internal const int PERSISTENCE_NO_ERROR = 0;
  internal const int PERSISTENCE_UNKNOWN_ERROR = 1;
  internal const int PERSISTENCE_NO_MEDIA = 2;
  internal const int PERSISTENCE_NOT_INITIALIZED = 3;
  internal const int PERSISTENCE_CORRUPTED = 4;
  internal const int PERSISTENCE_NO_SPACE = 5;

  internal static bool readBoolean(byte[] data, int offset) {
    // The offset++ changes only the local parameter, so callers advance their own offset.
    return data[offset++] != 0;
  }

  internal static sbyte readByte(byte[] data, int offset) {
    return (sbyte) data[offset++];
  }

  internal static char readChar(byte[] data, int offset) {
    return (char) ((data[offset] << 8) | (data[offset + 1] & 0xff));
  }

  internal static int readInt(byte[] data, int offset) {
    // The top byte shifted by 24 supplies the sign: FF FF FF FE reads as -2.
    return (data[offset] << 24) | ((data[offset + 1] & 0xff) << 16) | ((data[offset + 2] & 0xff) << 8) | (data[offset + 3] & 0xff);
  }

  internal static long readLong(byte[] data, int offset) {
    // The low three bytes are cast to uint so they join as non-negative values, and the top byte
    // shifted by 56 carries the sign.
    return (((long) data[offset]) << 56) | (((long) (data[1 + offset] & 0xff)) << 48) | (((long) (data[2 + offset] & 0xff)) << 40) |
    (((long) (data[3 + offset] & 0xff)) << 32) | (((long) (data[4 + offset] & 0xff)) << 24) |
    (uint) (((data[5 + offset] & 0xff)) << 16) | (uint) (((data[6 + offset] & 0xff)) << 8) |
    (uint) ((data[7 + offset] & 0xff));
  }

  internal static short readShort(byte[] data, int offset) {
    // The cast to short keeps the low 16 bits, so FF FE reads as -2.
    return (short) ((data[offset] << 8) | (data[offset + 1] & 0xff));
  }

  internal static int readUnsignedByte(byte[] data, int offset) {
    return data[offset] & 0xff;
  }

  internal static int readUnsignedShort(byte[] data, int offset) {
    // Uses the same layout as readShort but returns a non-negative int from 0 to 65535; table
    // lengths are read this way.
    return ((data[offset] & 0xff) << 8) | (data[offset + 1] & 0xff);
  }

  internal static int writeBoolean(byte[] data, int offset, bool v) {
    data[offset++] = (byte) ((v) ? 1 : 0);
    return offset;
  }

  internal static int writeByte(byte[] data, int offset, int v) {
    data[offset++] = (byte) v;
    return offset;
  }

  internal static int writeChar(byte[] data, int offset, char v) {
    data[offset++] = (byte) (v >> 8);
    data[offset++] = (byte) v;
    return offset;
  }

  internal static int writeInt(byte[] data, int offset, int v) {
    // Each shift is truncated to one byte: writeInt(buf, 0, -2) writes FF FF FF FE and returns 4.
    data[offset++] = (byte) (v >> 24);
    data[offset++] = (byte) (v >> 16);
    data[offset++] = (byte) (v >> 8);
    data[offset++] = (byte) v;
    return offset;
  }

  internal static int writeLong(byte[] data, int offset, long v) {
    data[offset++] = (byte) (v >> 56);
    data[offset++] = (byte) (v >> 48);
    data[offset++] = (byte) (v >> 40);
    data[offset++] = (byte) (v >> 32);
    data[offset++] = (byte) (v >> 24);
    data[offset++] = (byte) (v >> 16);
    data[offset++] = (byte) (v >> 8);
    data[offset++] = (byte) v;
    return offset;
  }

  internal static int writeShort(byte[] data, int offset, int v) {
    data[offset++] = (byte) (v >> 8);
    data[offset++] = (byte) v;
    return offset;
  }

  internal static int writeUnsignedByte(byte[] data, int offset, int v) {
    // Writes the same byte as the signed form, keeping only the low 8 bits of v.
    return writeByte(data, offset, v);
  }

  internal static int writeUnsignedShort(byte[] data, int offset, int v) {
    return writeShort(data, offset, v);
  }

  /// <summary>
  /// Suffixes that are appended to Config.PROJECT_NAME to form record store names.
  /// </summary>
  internal static readonly String GAME_DATA_STORE = "gd";
  internal static readonly String LANGUAGE_DATA_STORE = "la";
}
