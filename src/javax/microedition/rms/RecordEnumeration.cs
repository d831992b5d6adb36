using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;

namespace javax.microedition.rms
{
    /**
        * An enumerator for the records within a RecordStore.
        * <p>
        * A RecordEnumeration is not synchronized.  Multiple threads
        * accessing a single enumeration should synchronize the accesses.
        *
        * @see RecordStore
        * @see RecordStore#enumerateRecords RecordStore.enumerateRecords()
        *
        * @since MIDP 1.0
        */
    public interface RecordEnumeration 
    {
        
        void  destroy();
        
        /// <summary>
        /// In MIDP this is false once the records have run out.
        /// </summary>
        bool  hasNextElement();
        
        bool  hasPreviousElement();
        
        /**
            * Keeps this enumeration's index automatically
            * updated with changes to the RecordStore.
            * The update will be reflected in the record ordering
            * returned by nextRecord() and previousRecord().
            */
        bool  isKeptUpdated();
        
        /**
            * Stops this enumeration's index being automatically
            * updated with changes to the RecordStore.
            * The record enumeration is reset so that it will
            * enumerate all current records in the record store.
            * Similar result to calling rebuild() at the time
            * keepUpdated(false) is called.
            */
        void  keepUpdated(bool keepUpdated);
        
        /// <summary>
        /// Returns a copy of the next record's data and advances the enumeration. In MIDP this
        /// throws InvalidRecordIDException when no record is left.
        /// </summary>
        byte[] nextRecord();
        
        int  nextRecordId();
        
        /// <summary>
        /// Counts only the records the filter accepts.
        /// </summary>
        int  numRecords();
        
        byte[] previousRecord();
        
        int  previousRecordId();
        
        /// <summary>
        /// Rebuilds the index from the store as it is now, which matters when the enumeration is
        /// not kept updated.
        /// </summary>
        void  rebuild();
        
        /// <summary>
        /// Goes back to the first record without rebuilding.
        /// </summary>
        void  reset();
    }
}
