using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;

namespace javax.microedition.rms
{
    /**
        * A filter for a record held in a RecordStore.
        * <p>
        * This interface should be implemented by those who want to 
        * filter the results of an enumeration.  The matches method 
        * will be called once for each record in the record store so 
        * the implementer must determine which records match the 
        * desired criterion.
        *
        * @see RecordStore#enumerateRecords RecordStore.enumerateRecords()
        *
        * @since MIDP 1.0
        */
    public interface RecordFilter 
    {
        
        /// <summary>
        /// Returns true to include the candidate record.
        /// </summary>
        bool  matches(byte[] candidate);
    }
}
