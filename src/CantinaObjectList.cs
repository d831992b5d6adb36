/// <summary>
/// Fixed-capacity list of CantinaObject kept packed in indices 0..size-1. Lookup and removal by
/// object match on getId() rather than on reference, and removal by index shifts later entries down
/// to keep the array packed.
/// </summary>
internal class CantinaObjectList
{
	private CantinaObject[] list;

	private int size;

	internal CantinaObjectList(int capacity)
	{
			list = new CantinaObject[capacity];
			size = 0;
	}

	/// <summary>
	/// Null is ignored; adding past the capacity given to the constructor throws
	/// IndexOutOfRangeException.
	/// </summary>
	internal virtual void add(CantinaObject obj)
	{
			if (obj != null)
			{
				list[size] = obj;
				size++;
			}
	}

	internal virtual CantinaObject get(int index)
	{
			if (index < 0 || index >= size)
			{
				return null;
			}
			return list[index];
	}

	public virtual CantinaObject getOfId(int id)
	{
			for (int i = 0; i < size; i++)
			{
				if (id == (list[i]).getId())
				{
					return list[i];
				}
			}
			return null;
	}

	public virtual int indexOf(CantinaObject obj)
	{
			if (obj == null)
			{
				return -1;
			}
			for (int i = 0; i < size; i++)
			{
				if (obj.getId() == (list[i]).getId())
				{
					return i;
				}
			}
			return -1;
	}

	public virtual void deleteObject()
	{
			removeAll();
	}

	/// <summary>
	/// Removes the first entry with the same id, which may be a different instance than obj.
	/// </summary>
	internal virtual CantinaObject remove(CantinaObject obj)
	{
			if (obj == null)
			{
				return null;
			}
			return remove(indexOf(obj));
	}

	internal virtual CantinaObject remove(int index)
	{
			if (index < 0 || index >= size)
			{
				return null;
			}
			CantinaObject o = list[index];
			// Removing index 0 of [a, b, c] moves b and c down one slot and nulls the old last
			// slot, leaving [b, c] with size 2.
			for (int i = index; i < size - 1; i++)
			{
				list[i] = list[i + 1];
				list[i + 1] = null;
			}
			size--;
			if (size < 0)
			{
				size = 0;
			}
			return o;
	}

	internal virtual void removeAll()
	{
			for (int i = 0; i < list.Length; i++)
			{
				if (list[i] != null)
				{
					list[i] = null;
				}
			}
			size = 0;
	}

	internal virtual bool isEmpty()
	{
			return (size == 0);
	}

	internal virtual int getSize()
	{
			return size;
	}

	internal virtual string toStr()
	{
			return null;
	}
}
