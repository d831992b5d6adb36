using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;

namespace javax.microedition.rms
{
    /**
        * An interface to receive events that occur when records are added,
        * changed or deleted from a RecordStore.
        * <p>
        * A class that needs to receive events when records are modified
        * implements this interface and registers itself with the record store.
        * The RecordStore calls the implementing class when a record is added,
        * changed, or deleted in the RecordStore.
        *<p>
        *Implementations of this interface should not perform extensive 
        *processing in these callbacks, as the calls are made synchronously 
        *within the thread that performs the record store operation.
        * 
        * @see javax.microedition.rms.RecordStore#addRecordListener
        * @see javax.microedition.rms.RecordStore#removeRecordListener
        *
        * @since MIDP 1.0
        */
    public interface RecordListener 
    {
        
        /// <summary>
        /// These run on the thread that changed the store, so they should return quickly.
        /// </summary>
        void  recordAdded(RecordStore recordStore, int recordId);
        
        void  recordChanged(RecordStore recordStore, int recordId);
        
        void  recordDeleted(RecordStore recordStore, int recordId);
    }
}
