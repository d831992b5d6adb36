/*
 * Stores up to 16 layout nodes in order, with length as the fill count and currentWaypoint as the
 * read cursor.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal class Route{
	
	internal int length;
	internal int currentWaypoint;
	
	internal CantinaLayoutNode[] waypoints=new CantinaLayoutNode[MAX_ROUTE_NODES];
	
	internal const int MAX_ROUTE_NODES=16;
	
	
	internal Route()
	{
		currentWaypoint=0;
		length=0;
	}
	
	
	internal Route(CantinaLayoutNode targetNode):this()
	{		
		waypoints[0]=targetNode;
		length=1;
	}
	
	
	/// <summary>
	/// Deletes every stored node as well, so the route owns its nodes. Afterwards waypoints is
	/// null, and later calls to the other methods would throw.
	/// </summary>
	public virtual void  deleteObject()
	{
		if (waypoints != null)
		{
			for (int a = 0; a < waypoints.Length; a++)
			{
				if (waypoints[a] != null)
				{
					waypoints[a].deleteObject();
					waypoints[a] = null;
				}
			}
			waypoints = null;
		}
	}
	
	
	internal void  addWaypoint(CantinaLayoutNode targetNode)
	{
		// length must be below 16 here, because the seventeenth call indexes past the array.
		waypoints[length]=targetNode;
		length++;
	}
	
	
	internal CantinaLayoutNode getCurrentWaypoint()
	{
		return waypoints[currentWaypoint];
	}
	
	
	internal bool hasMoreWaypoints()
	{
		// With length 3, this returns true at cursors 0 and 1 and false at 2, the final waypoint.
		return currentWaypoint < length - 1;
	}
	
	
	internal void  arrivedToWaypoint()
	{
		currentWaypoint++;
	}

    public virtual string toStr()
    {
        return null;
    }
}
