/// <summary>
/// A fixed-capacity ordered list of StackObject used as a stack: add appends, and getLast and
/// removeLast work on the end. Removing from the middle shifts later items down to keep them
/// contiguous. The array set in the constructor is never grown, so callers must keep the count
/// within its capacity.
/// </summary>
class StackObjectList {
    private StackObject[] list;
    private int size;

    internal StackObjectList(int capacity) {
        this.list = new StackObject[capacity];
        size = 0;
    }

    internal virtual void add(StackObject obj) {
        list[size] = obj;
        ++size;
    }

    internal virtual StackObject get(int index) {
        return list[index];
    }

    internal virtual StackObject getLast() {
        return list[size - 1];
    }

    /// <summary>
    /// Matches by getId, not by reference, and removes only the first match; returns null when no
    /// item has that id.
    /// </summary>
    internal virtual StackObject remove(StackObject obj) {
        for (int a = 0; a < size; ++a) {
            if (obj.getId() == list[a].getId()) {
                return remove(a);
            }
        }
        return null;
    }

    internal virtual StackObject remove(int index) {
        StackObject result = list[index];
        for (int b = index; b < size - 1; ++b) {
            list[b] = list[b + 1];
        }
        --size;
        if (size < 0) {
            size = 0;
        }
        return result;
    }

    internal virtual StackObject removeLast() {
        return remove(size - 1);
    }

    internal virtual void removeAll() {
        for (int a = 0; a < list.Length; ++a) {
            list[a] = null;
        }
        this.size = 0;
    }

    internal virtual bool isEmpty() {
        return (size == 0);
    }

    internal virtual int getSize() {
        return size;
    }
}
