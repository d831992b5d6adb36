/*
 * Loads fixed-layout game data tables from resources and reads integer fields out of them.
 * _initializeDatabase reads the metadata resource into shared static arrays: column byte widths,
 * row counts, and one resource group byte per table. It then loads the base tables, and a later
 * _loadDatabaseTables call with a group set loads the game tables that match. Each table is stored
 * column by column: all rows of field 0, then all rows of field 1, and so on. readDatabase finds a
 * cell by summing the sizes of the earlier columns, so tables must be loaded before any read.
 */
using System;

internal abstract class DatabaseSupport : StringSupport {
  internal static int _dbTableCount;
  internal static int _dbTableGameCount;
  internal static byte[][] _dbTables;
  internal static byte[][] _dbFieldLengths;
  internal static short[][] _dbFieldOffsets;
  internal static short[] _dbRowCounts;
  internal static byte[] _dbResourceGroups;

  /// <summary>
  /// Decodes a big-endian value of the field's byte width, with the first byte sign-extended and
  /// later bytes unsigned. Example: a 2-byte field holding FF 10 gives -1, shifted to -256, OR
  /// 0x10, which is -240.
  /// </summary>
  internal static int readDatabase(int table, int row, int field) {
    byte[] tableData = _dbTables[table];
    // Row counts are kept as shorts, so masking with 0xFFFF recovers counts up to 65535.
    int rows = _dbRowCounts[table] & 0xFFFF;
    int length = _dbFieldLengths[table][field];
    int offset = _getFieldOffset(table, rows, field) + row * length;
    int res = 0;
    for (int i = 0; i < length; i++) {
      res <<= 8;
      int value = (sbyte) tableData[offset + i];
      if (i > 0) {
        value &= 0xFF;
      }
      res |= value;
    }
    return res;
  }

  /// <summary>
  /// Copies the fixed-size group bytes of one row from the resource group map table, which is laid
  /// out like any other column.
  /// </summary>
  internal static byte[] readResourceGroupFromDatabase(int row) {
    int table = CTables.RESOURCE_GROUP_MAP, field = ResourceSupport._FIELD_RESOURCE_GROUPS;
    byte[] tableData = _dbTables[table];
    int rows = _dbRowCounts[table] & 0xFFFF;
    int offset = _getFieldOffset(table, rows, field) + row * CResourceGroups.BYTES_PER_GROUP;
    byte[] res = new byte[CResourceGroups.BYTES_PER_GROUP]; // row groups always have a fixed length of 4
    for (int i = 0; i < CResourceGroups.BYTES_PER_GROUP; i++) {
      res[i] = tableData[offset + i];
    }
    return res;
  }

  internal static int _getRowCount(int table) {
    return _dbRowCounts[table] & 0xFFFF;
  }

  /// <summary>
  /// After 3 skipped header bytes, metadata holds: base table count, game table count, then per
  /// table a column count, that many column widths, and a 2-byte big-endian row count; finally one
  /// group byte per table.
  /// </summary>
  internal static void _initializeDatabase() {
    ResourceSupport.loadResourceToResourceBuffer(_DATABASE_METADATA_NAME);
    int offset = 3;
    _dbTableCount = ResourceSupport.resourceBuffer[offset++] & 0xFF;
    _dbTableGameCount = ResourceSupport.resourceBuffer[offset++] & 0xFF;
    int tableCount = _dbTableCount + _dbTableGameCount;
    _dbFieldLengths = new byte[tableCount][];
    _dbRowCounts = new short[tableCount];
    for (int i = 0; i < tableCount; i++) {
      int columns = ResourceSupport.resourceBuffer[offset++] & 0xFF;
      byte[] fieldLengths = new byte[columns];
      int j;
      for (j = 0; j < columns; j++) {
        fieldLengths[j] = ResourceSupport.resourceBuffer[offset++];
      }
      _dbFieldLengths[i] = fieldLengths;
      short rows = (short) ((ResourceSupport.resourceBuffer[offset++] & 0xFF) << 8);
      rows |= (short) (ResourceSupport.resourceBuffer[offset++] & 0xFF);
      _dbRowCounts[i] = rows;
    }
    _dbResourceGroups = new byte[tableCount];
    for (int i2 = 0; i2 < tableCount; i2++) {
      _dbResourceGroups [i2] = (byte)PersistenceBase.readByte(ResourceSupport.resourceBuffer , offset++);
    }
    // Passing null loads only the base tables; game table slots stay null until
    // _loadDatabaseTables is called with groups.
    _dbTables = new byte[tableCount][];
    _loadDatabaseTables(null);
  }

  /// <summary>
  /// In the resource, each table's data is preceded by a 2-byte length, and the first table starts
  /// at offset 4. A table whose group byte is 0 loads whatever the groups are; other tables depend
  /// on ResourceSupport.haveSameGroups. Loaded tables are kept, and tables that don't match are
  /// released.
  /// </summary>
  internal static void _loadDatabaseTables(byte[] groups) {
    int count;
    int firstTable;
    String fileName;
    if (groups == null) {
      count = _dbTableCount;
      firstTable = 0;
      fileName = _DATABASE_RESOURCE_NAME;
    }
    else {
      count = _dbTableGameCount;
      firstTable = _dbTableCount;
      fileName = _DATABASE_GAME_RESOURCE_NAME;
    }
    
    bool resourceLoaded = false;
    int offset = 4, i, j;
    for (i = 0; i < count; i++) {
      bool loadTable = _dbResourceGroups[firstTable + i] == 0 || ResourceSupport.haveSameGroups(_dbResourceGroups[firstTable + i], groups);
      if (_dbTables[firstTable + i] == null && loadTable != false) {
        // The resource is read only when the first table needing it is reached. The inner loop
        // then skips the i tables before it, because the advance at the bottom of the outer loop
        // only runs once the resource is loaded.
        if (!resourceLoaded) {
          ResourceSupport.loadResourceToResourceBuffer(fileName);
          resourceLoaded = true;
          for (j = 0; j < i; j++) {
            offset += PersistenceBase.readUnsignedShort(ResourceSupport.resourceBuffer , offset) + 2;
          }
        }
        int length = PersistenceBase.readUnsignedShort(ResourceSupport.resourceBuffer , offset);
        byte[] tableData = new byte[length];
        Array.Copy(ResourceSupport.resourceBuffer , offset + 2, tableData, 0, length);
        _dbTables[firstTable + i] = tableData;
      }
      else if (!loadTable) {
        _dbTables[firstTable + i] = null;
      }
      if (resourceLoaded) {
        offset += PersistenceBase.readUnsignedShort(ResourceSupport.resourceBuffer , offset) + 2;
      }
    }
  }

  /// <summary>
  /// Sums rowCount times width for every earlier field. Example: widths 1, 2, 4 with 10 rows put
  /// field 2 at 10 + 20 = 30.
  /// </summary>
  private static int _getFieldOffset(int table, int rowCount, int field) {
    int offset = 0;
    for (int i = 0; i < field; i++) {
      int fieldLength = _dbFieldLengths[table][i];
      offset += rowCount * fieldLength;
    }
    return offset;
  }

  private static readonly String _DATABASE_RESOURCE_NAME = "/db";
  private static readonly String _DATABASE_GAME_RESOURCE_NAME = "/dbgame";
  private static readonly String _DATABASE_METADATA_NAME = "/dbmeta";
}
