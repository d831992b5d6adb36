/*
 * Represents one node of the cantina layout, with an id, a type, a world position and four integer
 * parameters. Parameter indices 0 to 3 hold neighbour node ids for getNeighbor and
 * getDirectionToNode. The node keeps up to MAX_OBJECTS_IN_NODE objects and paints them back to
 * front by screen Y. A static viewport shared by every node is subtracted from world coordinates
 * to get paint coordinates. initialize must run before use and empties the object list; after
 * deleteObject the node is unusable.
 */
using javax.microedition.lcdui;

internal class CantinaLayoutNode
{

	internal const int NUM_PARAMS = 4;

	internal const int MAX_OBJECTS_IN_NODE = 12;

	private int id;
	private int type;
	private int x, y;
	/// <summary>
	/// Shared by all nodes, so one setViewport call moves the paint coordinates of every node and
	/// of the correctByViewport helpers.
	/// </summary>
	internal static int viewportX;
	internal static int viewportY;
	private int[] @params = new int[NUM_PARAMS];

	private CantinaObjectList relatedObjects = new CantinaObjectList(MAX_OBJECTS_IN_NODE);

	private int[] relatedObjectsPaintOrder = new int[MAX_OBJECTS_IN_NODE];

	internal void initialize(int id, int type, int x, int y, int[] @params)
	{
		this.id = id;
		this.type = type;
		this.x = x;
		this.y = y;
		for (int i = 0; i < NUM_PARAMS; i++)
		{
			this.@params[i] = @params[i];
		}
		relatedObjects.removeAll();
	}

	internal int getId()
	{
		return this.id;
	}

	internal int getType()
	{
		return type;
	}

	internal bool isType(int aType)
	{
		return type == aType;
	}

	internal void deleteObject()
	{
		@params = null;
		relatedObjectsPaintOrder = null;
		if (relatedObjects != null)
		{
			relatedObjects.deleteObject();
			relatedObjects = null;
		}
	}

	internal int getX()
	{
		return this.x;
	}

	internal int getY()
	{
		return this.y;
	}

	internal int getPaintX()
	{
		return this.x - viewportX;
	}

	internal int getPaintY()
	{
		return this.y - viewportY;
	}

	internal int getParam(int paramIndex)
	{
		return this.@params[paramIndex];
	}

	internal void addRelatedObject(CantinaObject obj)
	{
		this.relatedObjects.add(obj);
	}

	internal CantinaObject removeRelatedObject(CantinaObject obj)
	{
		return this.relatedObjects.remove(obj);
	}

	internal CantinaObject getRelatedObject(int index)
	{
		return this.relatedObjects.get(index);
	}

	internal CantinaObjectList getRelatedObjects()
	{
		return this.relatedObjects;
	}

	internal void paintRelatedObjects()
	{
		sortPaintOrder();
		int size = this.relatedObjects.getSize();
		for (int i = 0; i < size; i++)
		{
			int j = relatedObjectsPaintOrder[i];
			this.relatedObjects.get(j).paintObject(this);
		}
	}

	private void sortPaintOrder()
	{
		int size = this.relatedObjects.getSize();
		if (size < 2)
		{
			// With zero or one object only slot 0 matters, and with zero objects the paint loop
			// reads nothing.
			relatedObjectsPaintOrder[0] = 0;
			return;
		}
		for (int j = 0; j < size; j++)
		{
			relatedObjectsPaintOrder[j] = j;
		}
		// Bubble sort by paint Y, ascending, so lower objects are painted later and appear in
		// front. Swapping only on a strict greater-than keeps equal Y values in list order.
		// Example: Y values 30, 10, 20 give the order 1, 2, 0.
		for (int i = 1; i < size; i++)
		{
			for (int j = 0; j < size - i; j++)
			{
				// These y values are read through the current paint order.
				int y1 = getRelatedObjectY(relatedObjectsPaintOrder[j]);
				int y2 = getRelatedObjectY(relatedObjectsPaintOrder[j + 1]);

				if (y1 > y2)
				{
					int tmp = relatedObjectsPaintOrder[j];
					relatedObjectsPaintOrder[j] = relatedObjectsPaintOrder[j + 1];
					relatedObjectsPaintOrder[j + 1] = tmp;
				}
			}
		}
	}

	private int getRelatedObjectY(int index)
	{
		CantinaObject obj = this.relatedObjects.get(index);
		if (obj is MovingCantinaObject)
		{
			return ((MovingCantinaObject) obj).getPaintY();
		}
		else
		{
			// Objects that do not move use the node's own paint Y, so they sort as if standing at
			// the node position.
			return this.getPaintY();
		}
	}

	internal static void setViewport(int viewportTopLeftX, int viewportTopLeftY)
	{
		CantinaLayoutNode.viewportX = viewportTopLeftX;
		CantinaLayoutNode.viewportY = viewportTopLeftY;
	}

	internal static int correctByViewportX(int x)
	{
		return x - CantinaLayoutNode.viewportX;
	}

	internal static int correctByViewportY(int y)
	{
		return y - CantinaLayoutNode.viewportY;
	}

	internal static long correctByViewport(long pos)
	{
		return VectorFunctions.vector(VectorFunctions.X(pos) - CantinaLayoutNode.viewportX, VectorFunctions.Y(pos) - CantinaLayoutNode.viewportY);
	}

	internal virtual CantinaLayoutNode getNeighbor(int dir)
	{
		if (!DirectionFunctions.isCardinalDirection(dir))
		{
			return null;
		}
		int id = this.@params[DirectionFunctions.cardinalDirectionToIndex(dir)];
		// A negative parameter means there is no neighbour in that direction.
		if (id > -1)
		{
			return Game.cantina.getLayout().getLayoutNodeById(id);
		}
		return null;
	}

	internal virtual int getDirectionToNode(CantinaLayoutNode other)
	{
		int destId = other.getId();
		for (int i = 0; i <= 3; i++)
		{
			int paramValue = this.@params[i];
			if (paramValue == destId)
			{
				int dir;
				// Maps parameter index to a direction bit: 0 to 1, 1 to 2, 2 to 4 and 3 to 8. The
				// method returns -1 when no parameter holds the other node's id.
				switch (i)
				{
					case 0:
						dir = 1;
						break;
					case 1:
						dir = 2;
						break;
					case 2:
						dir = 4;
						break;
					case 3:
						dir = 8;
						break;
					default:
						dir = -1;
						break;
				}

				return dir;
			}
		}

		return -1;
	}

	public virtual string toStr()
	{
		return null;
	}

}
