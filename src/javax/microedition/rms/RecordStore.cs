/*
 * Emulates a record store on top of isolated storage. The constructor caches the record count.
 * getRecord walks length-prefixed records to reach the one it wants. setRecord reads every record
 * and writes the whole file back with one record replaced or appended. Record ids start at 1.
 */
using System.IO;
using System.IO.IsolatedStorage;

namespace javax.microedition.rms
{
	/// <summary>
	/// Record store kept in a single file of the application's isolated storage.
	/// The file begins with the number of records, followed by each record as its length and its bytes.
	/// </summary>
	public class RecordStore
	{
		private static IsolatedStorageFile savegameStorage = IsolatedStorageFile.GetUserStoreForApplication();

		private string name;
		private int numRecords;

		private RecordStore(string recordStoreName)
		{
			name = recordStoreName;
			Stream stream = savegameStorage.OpenFile(name, FileMode.OpenOrCreate);
			BinaryReader reader = new BinaryReader(stream);
			// An empty or new file counts as zero records, and the count is stored in a single
			// byte.
			numRecords = reader.BaseStream.Length != 0 ? reader.ReadByte() : 0;
			reader.Close();
			stream.Close();
		}

		public virtual long getSizeAvailable()
		{
			return savegameStorage.Quota;
		}

		public static RecordStore openRecordStore(string recordStoreName, bool createIfNecessary)
		{
			return new RecordStore(recordStoreName);
		}

		public virtual void closeRecordStore()
		{
		}

		public virtual int addRecord(byte[] data, int offset, int numBytes)
		{
			// Ids are 1-based, so with 3 records the new one gets id 4, which setRecord treats as
			// an append because it is above numRecords.
			int recordId = numRecords + 1;
			setRecord(recordId, data, offset, numBytes);
			return recordId;
		}

		public virtual int getNumRecords()
		{
			return numRecords;
		}

		public virtual int getRecord(int recordId, byte[] buffer, int offset)
		{
			Stream stream = savegameStorage.OpenFile(name, FileMode.OpenOrCreate);
			BinaryReader reader = new BinaryReader(stream);
			numRecords = reader.ReadByte();

			// Skips each earlier record by its length prefix until it reaches the recordId-th one
			// and returns that record's stored length, or 0 if recordId is 0 or less.
			for (int i = 0; i < recordId; i++)
			{
				int recordLength = ResourceSupport.readUnsignedShort(reader);
				if (i == recordId - 1)
				{
					reader.Read(buffer, offset, buffer.Length - offset);
					reader.Close();
					stream.Close();
					return recordLength;
				}
				reader.ReadBytes(recordLength);
			}

			reader.Close();
			stream.Close();
			return 0;
		}

		public virtual void setRecord(int recordId, byte[] newData, int offset, int numBytes)
		{
			// The extra slot leaves room for a record appended after the stored ones.
			byte[][] records = new byte[numRecords + 1][];
			if (recordId > numRecords)
			{
				records[numRecords] = newData;
				numRecords++;
			}

			// Read the records already stored, replacing the one being set
			Stream stream = savegameStorage.OpenFile(name, FileMode.OpenOrCreate);
			BinaryReader reader = new BinaryReader(stream);
			int storedRecords = reader.BaseStream.Length <= 0 ? 0 : reader.ReadByte();
			for (int i = 0; i < storedRecords; i++)
			{
				int recordLength = ResourceSupport.readUnsignedShort(reader);
				records[i] = new byte[recordLength];
				reader.Read(records[i], 0, recordLength);
				if (recordId == i + 1)
				{
					// The old bytes are read first anyway so the stream stays positioned at the
					// next record's length.
					records[i] = newData;
				}
			}
			reader.Close();
			stream.Close();

			// Write all records back
			stream = savegameStorage.OpenFile(name, FileMode.OpenOrCreate);
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write((byte)numRecords);
			for (int i = 0; i < numRecords; i++)
			{
				// Reference comparison finds the slot holding newData, which alone is written from
				// offset for numBytes.
				if (records[i] == newData)
				{
					writer.Write((ushort)numBytes);
					writer.Write(newData, offset, numBytes);
				}
				else
				{
					writer.Write((ushort)records[i].Length);
					writer.Write(records[i]);
				}
			}
			writer.Close();
			stream.Close();
		}
	}

	public abstract class RecordComparator
	{
		internal static int EQUIVALENT = 0;
		internal static int FOLLOWS = 1;
		internal static int PRECEDES = -1;

		protected RecordComparator()
		{
		}

		public abstract int compare(byte[] rec1, byte[] rec2);
	}
}
