/// <summary>
/// Builds the cantina's node graph from flat integer tables and serves it to the rest of the game.
/// LAYOUT_NODES holds eight ints per node. loadCantinaLayout walks it once, retypes placeholder
/// nodes from the table-area layout chosen by the current table count, indexes nodes by id and by
/// slot, and attaches cantina objects to them. The paint methods then read the same node arrays,
/// and the route methods turn id lists from ROUTES into Route objects. LAYOUT_NODES must be
/// assigned before construction, and construction must come before loadCantinaLayout.
/// </summary>
internal class CantinaLayout
{
	internal const int NOTHING = 0;

	internal const int MOVE_NODE = 1;

	internal const int TABLE = 2;

	internal const int BEVERAGE_DISPENSER = 3;

	internal const int QUEUE_OF_CUSTOMERS = 4;

	internal const int WASHING_MACHINE = 5;

	internal const int TABLE_AREA_NODE = 6;

	internal const int CUSTOMER_QUEUE_NODE = 7;

	internal const int OUTFIT = 8;

	internal const int DRINK_SLOT = 9;

	internal const int QUEUE_NODE = 10;

	internal const int BAR_COUNTER_NODE = 11;

	/// <summary>
	/// Offsets within each node's eight-int record; getLayoutNodeData adds them to nodeIndex * 8.
	/// </summary>
	internal const int NODE_PARAM_ID = 0;

	internal const int NODE_PARAM_TYPE = 1;

	internal const int NODE_PARAM_X = 2;

	internal const int NODE_PARAM_Y = 3;

	internal const int NODE_PARAM_PARAM_1 = 4;

	internal const int NODE_PARAM_PARAM_2 = 5;

	internal const int NODE_PARAM_PARAM_3 = 6;

	internal const int NODE_PARAM_PARAM_4 = 7;

	internal const int TYPE_PARAM_NEIGHBOR_NORTH = 0;

	internal const int TYPE_PARAM_NEIGHBOR_EAST = 1;

	internal const int TYPE_PARAM_SOUTH = 2;

	internal const int TYPE_PARAM_WEST = 3;

	internal const int TYPE_PARAM_OUTFIT_INDEX = 0;

	internal const int TYPE_PARAM_OUTFIT_ANIMATION_NODE = 1;

	internal const int TYPE_PARAM_OUTFIT_ANIMATION_OBJECT_LAYER = 2;

	internal const int TYPE_PARAM_OUTFIT_RELATED_UPGRADE = 3;

	internal const int TYPE_PARAM_QUEUE_SLOT_INDEX = 0;

	internal const int TYPE_PARAM_DRINK_SLOT_INDEX = 0;

	internal const int TYPE_PARAM_NEXT_DRINK_SLOT = 2;

	internal const int TYPE_PARAM_BAR_COUNTER_NODE_SLOT_INDEX = 0;

	internal const int TYPE_PARAM_BEVERAGE_DISPENSER_SLOT1 = 3;

	internal const int TYPE_PARAM_BEVERAGE_DISPENSER_SLOT2 = 2;

	internal const int TYPE_PARAM_BEVERAGE_DISPENSER_SLOT3 = 1;

	internal const int TYPE_PARAM_BEVERAGE_DISPENSER_SLOT4 = 0;

	internal const int TYPE_PARAM_QUEUE_OF_CUSTOMERS_FIRST_CUSTOMER = 0;

	internal const int CANTINA_SIMPLE_BG_ID = 0;

	internal const int CANTINA_SIMPLE_OVER_DOOR_ID = 45;

	internal const int START_NODE_ID = 27;

	internal const int CANTINA_ENTER_NODE_ID = 47;

	internal const int MOVE_NODE_AT_BAR_COUNTER_ID = 27;

	internal const int MOVE_NODE_AT_TABLE_AREA_CENTER_ID = 31;

	internal const int MOVE_NODE_FOR_NIA_IN_UPGRADE_MENU = 48;

	internal const int MOVE_NODE_AT_DISHWASHER_ID = 28;

	internal const int LAYOUT_NODES_MUL = 792;

	internal const int LAYOUT_NODES_DIV = 548;

	/// <summary>
	/// Capacity of layoutNodesById, so every node id in LAYOUT_NODES must be below 62 or loading
	/// throws IndexOutOfRangeException.
	/// </summary>
	internal const int LAYOUT_NODES_BY_ID_COUNT = 62;

	internal const int CUSTOM_CAMERA_OFFSETS_PARAMS_PER_NODE = 3;

	internal const int CUSTOM_CAMERA_OFFSETS_PARAM_ID = 0;

	internal const int CUSTOM_CAMERA_OFFSETS_PARAM_X = 1;

	internal const int CUSTOM_CAMERA_OFFSETS_PARAM_Y = 2;

	internal const int ROUTE_LEFT_INDEX = 0;

	internal const int ROUTE_RIGHT_INDEX = 1;

	internal const int ROUTE_CENTER_INDEX = 2;

	internal const int ROUTE_TOP_INDEX = 3;

	internal const int ROUTE_ALONG_CUSTOMER_QUEUE_INDEX = 4;

	/// <summary>
	/// MOVE_NODE_ROUTES is read in rows of three ints: from-node id, to-node id, index into ROUTES.
	/// </summary>
	internal const int MOVE_NODE_ROUTES_PARAMS_PER_ROW = 3;

	internal const int MOVE_NODE_ROUTES_PARAM_FROM_ID = 0;

	internal const int MOVE_NODE_ROUTES_PARAM_TO_ID = 1;

	internal const int MOVE_NODE_ROUTES_PARAM_ROUTE_INDEX = 2;

	/// <summary>
	/// Each TABLE_AREA_LAYOUT_n array is read in rows of four: node id, node type, table
	/// orientation, route index.
	/// </summary>
	internal const int TABLE_AREA_LAYOUT_NUM_PARAMS = 4;

	internal const int TABLE_AREA_LAYOUT_PARAM_ID = 0;

	internal const int TABLE_AREA_LAYOUT_PARAM_TYPE = 1;

	internal const int TABLE_AREA_LAYOUT_PARAM_ORIENTATION = 2;

	internal const int TABLE_AREA_LAYOUT_PARAM_ROUTE_INDEX = 3;

	/// <summary>
	/// The half, third and quarter values are integer divisions: 87/2 = 43, 87/3 = 29, 87/4 = 21,
	/// 75/2 = 37, 75/4 = 18.
	/// </summary>
	internal const int TW = 87;

	internal const int TH = 75;

	internal const int TWDIV2 = 43;

	internal const int THDIV2 = 37;

	internal const int TWDIV4 = 21;

	internal const int TWDIV3 = 29;

	internal const int THDIV4 = 18;

	internal const int TABLE_SEATING_ORDER_POSITIONS_PER_DIRECTION = 3;

	internal const sbyte FACING_SOUTHEAST = 0;

	internal const sbyte FACING_SOUTHWEST = 1;

	internal const sbyte FACING_NORTHWEST = 2;

	internal const sbyte FACING_NORTHEAST = 3;

	internal const int FACING_FRAMES_PER_TABLE_ORIENTATION = 3;

	internal const int CUSTOMER_WALK_EAST = 0;

	internal const int CUSTOMER_WALK_SOUTHEAST = 1;

	internal const int CUSTOMER_WALK_SOUTH = 2;

	internal const int CUSTOMER_WALK_SOUTHWEST = 3;

	internal const int CUSTOMER_WALK_WEST = 4;

	internal const int MUGW = 14;

	internal const int MUGH = 40;

	internal static readonly int[] MOVE_NODE_ROUTES = new int[0];

	/// <summary>
	/// One array per table count from 2 to 6, chosen by getTableLayout. In each, the rows of type 2
	/// (TABLE) number exactly the table count. For example, TABLE_AREA_LAYOUT_4 puts tables at ids
	/// 29, 30, 36 and 37, while ids 34 and 35 become type 1 (MOVE_NODE) with orientation 0 and
	/// route -1.
	/// </summary>
	internal static readonly int[] TABLE_AREA_LAYOUT_2 = new int[] { 34, 2, 8, 2, 35, 2, 2, 2 };

	internal static readonly int[] TABLE_AREA_LAYOUT_3 = new int[] { 34, 2, 8, 2, 35, 2, 2, 2, 38, 2, 4, 2 };

	internal static readonly int[] TABLE_AREA_LAYOUT_4 = new int[] { 29, 2, 9, 3, 30, 2, 3, 3, 34, 1, 0, -1, 35, 1, 0, -1, 36, 2, 12, 2, 37, 2, 6, 2 };

	internal static readonly int[] TABLE_AREA_LAYOUT_5 = new int[] { 29, 2, 9, 3, 30, 2, 3, 3, 33, 2, 2, 1, 34, 1, 0, -1, 35, 1, 0, -1, 36, 2, 12, 2, 37, 2, 6, 2 };

	internal static readonly int[] TABLE_AREA_LAYOUT_6 = new int[] { 29, 2, 9, 3, 30, 2, 3, 3, 32, 2, 8, 0, 33, 2, 2, 1, 34, 1, 0, -1, 35, 1, 0, -1, 36, 2, 12, 2, 37, 2, 6, 2 };

	/// <summary>
	/// Corner offsets use TWDIV3 (29) horizontally and THDIV2 (37) vertically. pos calls
	/// VectorFunctions.vector during static initialization.
	/// </summary>
	internal static readonly long TOPLEFT = pos(-29, 0);

	internal static readonly long TOPRIGHT = pos(29, 0);

	internal static readonly long BOTTOMLEFT = pos(-29, 37);

	internal static readonly long BOTTOMRIGHT = pos(29, 37);

	internal static readonly sbyte[] FACING_FRAMES_BY_TABLE_ORIENTATION = new sbyte[] { -1, -1, -1, 1, 0, 2, 1, 0, 2, 1, 0, 2, 0, 1, 3, 0, 1, 3, 0, 1, 3, 0, 1, 3 };

	internal static readonly sbyte[] FACING_BY_ORDINAL_DIR_INDEX = new sbyte[] { 3, 0, 1, 2 };

	internal const int TABLE_TOP_CENTER_X = 0;

	internal const int TABLE_TOP_CENTER_Y = -18;

	internal static long[] TABLE_CUSTOMER_POSITIONS;

	internal static readonly long[] TABLE_MUG_POSITIONS = new long[] { pos(-7, -18), pos(7, -18), pos(0, -16) };

	/// <summary>
	/// Node id for each upgrade index 0..10, read by getLayoutNodeForUpgrade. Ids repeat, so
	/// several upgrades share one node.
	/// </summary>
	internal static readonly int[] LAYOUT_NODES_FOR_UPGRADES = new int[] { 34, 28, 28, 31, 32, 59, 27, 27, 27, 27, 59 };

	/// <summary>
	/// LAYOUT_NODES, CUSTOM_CAMERA_OFFSETS, ROUTES and TABLE_CUSTOMER_POSITIONS get no value in
	/// this class; each must be set before the methods that read it run.
	/// </summary>
	internal static int[] LAYOUT_NODES;

	internal static int[] CUSTOM_CAMERA_OFFSETS;

	internal static int[][] ROUTES;
	private CantinaLayoutNode[] layoutNodes;

	/// <summary>
	/// Indexed by node id and rebuilt on each loadCantinaLayout; ids absent from the data stay
	/// null.
	/// </summary>
	private CantinaLayoutNode[] layoutNodesById;

	/// <summary>
	/// Scratch buffer refilled for every node in loadCantinaLayout and passed to initialize, so its
	/// contents change after each call.
	/// </summary>
	private int[] tmpParams = new int[4];

	/// <summary>
	/// Slot lookups filled by loadCantinaLayout from each node's param 0. Their sizes cap slot
	/// numbers at 0..2, 0..3, 0..5 (table index) and 0..11.
	/// </summary>
	private CantinaLayoutNode[] barCounterSlotNodes = new CantinaLayoutNode[3];

	private CantinaLayoutNode[] drinkSlotNodes = new CantinaLayoutNode[4];

	private CantinaLayoutNode[] tableLayoutNodes = new CantinaLayoutNode[6];

	private CantinaLayoutNode[] customerQueueSlotNodes = new CantinaLayoutNode[12];

	/// <summary>
	/// Sets the global Game.cantina that the other methods read, then allocates one empty node per
	/// record; the nodes receive their data only in loadCantinaLayout.
	/// </summary>
	internal CantinaLayout(Cantina aCantina)
	{
			Game.cantina = aCantina;
			// Record count: a 400-int array yields 50 nodes. A null LAYOUT_NODES throws here.
			int lyData = getLayoutData().Length / 8;
			layoutNodes = new CantinaLayoutNode[lyData];
			layoutNodesById = new CantinaLayoutNode[LAYOUT_NODES_BY_ID_COUNT];
			for (int i = 0; i < layoutNodes.Length; i++)
			{
				layoutNodes[i] = new CantinaLayoutNode();
			}
	}

	internal virtual void deleteObject()
	{
			// Afterwards layoutNodes is null, so loadCantinaLayout, paintContents and getMaxIndex
			// would throw.
			if (layoutNodes != null)
			{
				for (int i = 0; i < layoutNodes.Length; i++)
				{
					if (layoutNodes[i] != null)
					{
						(layoutNodes[i]).deleteObject();
						layoutNodes[i] = null;
					}
				}
				layoutNodes = null;
			}
	}

	internal void loadCantinaLayout()
	{
			// Returns null for counts outside 2..6, and getParamByTableLayout would then throw on
			// the first NOTHING node.
			int[] tableLayout = getTableLayout(Game.cantina.getTableCount());
			for (int i = 0; i < layoutNodesById.Length; i++)
			{
				layoutNodesById[i] = null;
			}
			for (int i = 0; i < tableLayoutNodes.Length; i++)
			{
				tableLayoutNodes[i] = null;
			}
			// tableIndex numbers tables in the order their TABLE nodes appear in LAYOUT_NODES.
			// orientation and routeIndex change only on NOTHING nodes, so a node typed TABLE
			// directly in the data gets the values of the latest NOTHING node, or 0 before any.
			int tableIndex = 0;
			int orientation = 0;
			int routeIndex = 0;
			for (int i = 0; i < layoutNodes.Length; i++)
			{
				int id = getLayoutNodeData(i, NODE_PARAM_ID);
				int type = getLayoutNodeData(i, NODE_PARAM_TYPE);
				int x = getLayoutNodeData(i, NODE_PARAM_X);
				int y = getLayoutNodeData(i, NODE_PARAM_Y);
				for (int p = 0; p < tmpParams.Length; p++)
				{
					tmpParams[p] = getLayoutNodeData(i, 4 + p);
				}
				// A placeholder node takes its type, orientation and route from the table-layout
				// row with the same id. With two tables, id 34 becomes type 2 (TABLE), orientation
				// 8, route 2. An id with no row gets -1 for all three and so matches no case
				// below.
				if (type == NOTHING)
				{
					type = getParamByTableLayout(id, tableLayout, TABLE_AREA_LAYOUT_PARAM_TYPE);
					orientation = getParamByTableLayout(id, tableLayout, TABLE_AREA_LAYOUT_PARAM_ORIENTATION);
					routeIndex = getParamByTableLayout(id, tableLayout, TABLE_AREA_LAYOUT_PARAM_ROUTE_INDEX);
				}
				CantinaLayoutNode node = layoutNodes[i];
				node.initialize(id, type, x, y, tmpParams);
				layoutNodesById[id] = node;
				CantinaObject relatedObject = null;
				switch (type)
				{
					case MOVE_NODE:
					{
						// Node 27 is also MOVE_NODE_AT_BAR_COUNTER_ID, so the waitress starts at
						// the bar-counter node and the camera is set to it.
						if (id == START_NODE_ID)
						{
							Waitress waitress = Game.cantina.getWaitress();
							waitress.setLayoutNode(node, true);
							Viewport.setCamera(node);
						}
						break;
					}
					case TABLE:
					{
						Table table = Game.cantina.getTable(tableIndex);
						table.setTableIndex(tableIndex);
						table.setOrientation(orientation);
						table.setRouteIndex(routeIndex);
						relatedObject = table;
						// tableLayoutNodes[k] pairs with Game.cantina.getTable(k);
						// getTableNode(Table) relies on this pairing.
						tableLayoutNodes[tableIndex] = node;
						tableIndex++;
						break;
					}
					case BEVERAGE_DISPENSER:
					{
						relatedObject = Game.cantina.getBeverageDispenser();
						break;
					}
					case QUEUE_OF_CUSTOMERS:
					{
						relatedObject = Game.cantina.getQueueOfCustomers();
						break;
					}
					case WASHING_MACHINE:
					{
						relatedObject = Game.cantina.getWashingMachine();
						break;
					}
					case DRINK_SLOT:
					{
						relatedObject = Game.cantina.getBeverageDispenser();
						int drinkSlotIndex = tmpParams[0];
						drinkSlotNodes[drinkSlotIndex] = node;
						break;
					}
					case QUEUE_NODE:
					{
						int slotIndex = tmpParams[0];
						customerQueueSlotNodes[slotIndex] = node;
						break;
					}
					case BAR_COUNTER_NODE:
					{
						int slotIndex = tmpParams[0];
						barCounterSlotNodes[slotIndex] = node;
						break;
					}
				}
				// Only TABLE, BEVERAGE_DISPENSER, QUEUE_OF_CUSTOMERS, WASHING_MACHINE and
				// DRINK_SLOT nodes get a related object here.
				if (relatedObject != null)
				{
					node.addRelatedObject(relatedObject);
				}
			}
	}

	internal int[] getLayoutData()
	{
			return LAYOUT_NODES;
	}

	internal int getLayoutNodeData(int nodeIndex, int param)
	{
			return getLayoutData()[nodeIndex * 8 + param];
	}

	internal int[] getCameraOffsetData()
	{
			return CUSTOM_CAMERA_OFFSETS;
	}

	internal long getCameraOffsetForNode(CantinaLayoutNode node)
	{
			int id = node.getId();
			int[] offsetData = getCameraOffsetData();
			// Linear scan over (id, x, y) triples. The first match wins, and 0L is returned when
			// the node has no entry.
			for (int i = 0; i < offsetData.Length; i += 3)
			{
				if (offsetData[i + CUSTOM_CAMERA_OFFSETS_PARAM_ID] == id)
				{
					int x = offsetData[i + CUSTOM_CAMERA_OFFSETS_PARAM_X];
					int y = offsetData[i + CUSTOM_CAMERA_OFFSETS_PARAM_Y];
					return VectorFunctions.vector(x, y);
				}
			}
			return 0L;
	}

	internal int[] getTableLayout(int tableCount)
	{
			switch (tableCount)
			{
				case 2:
					return TABLE_AREA_LAYOUT_2;
				case 3:
					return TABLE_AREA_LAYOUT_3;
				case 4:
					return TABLE_AREA_LAYOUT_4;
				case 5:
					return TABLE_AREA_LAYOUT_5;
				case 6:
					return TABLE_AREA_LAYOUT_6;
			}
			return null;
	}

	internal int getParamByTableLayout(int index, int[] tableLayout, int param)
	{
			// Rows of four, matched on column 0, with the first match winning. -1 means no row,
			// but -1 is also a stored route index (ids 34 and 35 in layouts 4 to 6), so callers
			// cannot tell the two apart for that column.
			int size = tableLayout.Length;
			for (int i = 0; i < size; i += 4)
			{
				if (tableLayout[i] == index)
				{
					return tableLayout[i + param];
				}
			}
			return -1;
	}

	internal CantinaLayoutNode getLayoutNodeByIndex(int index)
	{
			return layoutNodes[index];
	}

	internal CantinaLayoutNode getLayoutNodeById(int id)
	{
			return layoutNodesById[id];
	}

	internal CantinaLayoutNode getLayoutNodeForUpgrade(int upgradeIndex)
	{
			int nodeId = LAYOUT_NODES_FOR_UPGRADES[upgradeIndex];
			return getLayoutNodeById(nodeId);
	}

	internal CantinaLayoutNode getBarCounterNode(int barCounterSlotIndex)
	{
			return barCounterSlotNodes[barCounterSlotIndex];
	}

	internal CantinaLayoutNode getDrinkSlotNode(int drinkSlotIndex)
	{
			return drinkSlotNodes[drinkSlotIndex];
	}

	internal CantinaLayoutNode getTableNode(int tableIndex)
	{
			return tableLayoutNodes[tableIndex];
	}

	internal CantinaLayoutNode getTableNode(Table table)
	{
			return getTableNode(table.getTableIndex());
	}

	internal CantinaLayoutNode getCustomerQueueSlotNode(int customerQueueSlotIndex)
	{
			return customerQueueSlotNodes[customerQueueSlotIndex];
	}

	internal CantinaLayoutNode getCantinaEnterNode()
	{
			return getLayoutNodeById(CANTINA_ENTER_NODE_ID);
	}

	internal CantinaLayoutNode getMoveNodeAtBarCounter()
	{
			return getLayoutNodeById(MOVE_NODE_AT_BAR_COUNTER_ID);
	}

	internal CantinaLayoutNode getMoveNodeAtTableAreaCenter()
	{
			return getLayoutNodeById(MOVE_NODE_AT_TABLE_AREA_CENTER_ID);
	}

	internal CantinaLayoutNode getMoveNodeAtDishWasher()
	{
			return getLayoutNodeById(MOVE_NODE_AT_DISHWASHER_ID);
	}

	internal int getMaxIndex()
	{
			return layoutNodes.Length;
	}

	internal void paintContents()
	{
			bool upgradeMenuIsOpen = UIScreens.inUpgradeMenu;
			int maxIndex = layoutNodes.Length;
			for (int i = 0; i < maxIndex; i++)
			{
				CantinaLayoutNode node = getLayoutNodeByIndex(i);
				switch (node.getType())
				{
					case QUEUE_OF_CUSTOMERS:
					{
						continue;
					}
					case NOTHING:
					case BEVERAGE_DISPENSER:
					{
						Viewport.handleBeverageDispenderNode(node);
						break;
					}
					case WASHING_MACHINE:
					{
						Viewport.handleWashingMachineNode(node);
						break;
					}
					case BAR_COUNTER_NODE:
					{
						if (!upgradeMenuIsOpen)
						{
							Viewport.paintBarCounterDrink(node);
						}
						break;
					}
					case OUTFIT:
					{
						Viewport.paintCantinaOutfit(node);
						break;
					}
					case MOVE_NODE:
					{
						Viewport.handleMoveNodePaint(node);
						node.paintRelatedObjects();
						break;
					}
					default:
					{
						node.paintRelatedObjects();
						break;
					}
				}
			}
	}

	internal void paintSpeechBubbles()
	{
			int tableCount = Game.cantina.getTableCount();
			bool skipCharacterPainting = false;
			// Walks the tables from the highest index down. Once one bubble has been painted,
			// every later call gets skipCharacterPainting = true. With three tables where only
			// table 1 paints, table 0 is then painted with the flag set.
			for (int i = tableCount - 1; i >= 0; i--)
			{
				CantinaLayoutNode tableNode = tableLayoutNodes[i];
				// Relies on loadCantinaLayout having attached the Table as related object 0 of
				// each table node.
				Table relatedTable = (Table)tableNode.getRelatedObject(0);
				bool didPaint = Viewport.paintSpeechBubble(relatedTable, tableNode, skipCharacterPainting);
				if (didPaint)
				{
					skipCharacterPainting = true;
				}
			}
			Viewport.paintQueueSpeechBubble();
	}

	internal void paintMoodIndicators()
	{
			if (!UIScreens.inUpgradeMenu)
			{
				Game.cantina.getQueueOfCustomers().paint(null);
			}
	}

	internal Route constructRouteTo(CantinaLayoutNode targetNode)
	{
			return new Route(targetNode);
	}

	internal Route constructEmptyRoute()
	{
			return new Route();
	}

	internal Route constructRoute(int routeIndex)
	{
			return constructRouteFromNodeUntilNode(routeIndex, null, null);
	}

	/// <summary>
	/// Uses a precomputed route when MOVE_NODE_ROUTES has a row for this from/to pair; otherwise it
	/// builds a route straight to the target.
	/// </summary>
	internal Route constructRouteBetweenNodes(CantinaLayoutNode from, CantinaLayoutNode to)
	{
			Route route = getRoute(from, to);
			if (route == null)
			{
				return constructRouteTo(to);
			}
			return route;
	}

	private Route getRoute(CantinaLayoutNode from, CantinaLayoutNode to)
	{
			int fromId = from.getId();
			int toId = to.getId();
			for (int i = 0; i < MOVE_NODE_ROUTES.Length; i += MOVE_NODE_ROUTES_PARAMS_PER_ROW)
			{
				if (MOVE_NODE_ROUTES[i + MOVE_NODE_ROUTES_PARAM_FROM_ID] == fromId && MOVE_NODE_ROUTES[i + MOVE_NODE_ROUTES_PARAM_TO_ID] == toId)
				{
					int routeIndex = MOVE_NODE_ROUTES[i + MOVE_NODE_ROUTES_PARAM_ROUTE_INDEX];
					return constructRoute(routeIndex);
				}
			}
			return null;
	}

	/// <summary>
	/// Waypoints come from the id list ROUTES[routeIndex]. With fromNode null, collection starts at
	/// the first waypoint; otherwise fromNode is skipped and the waypoints after it are added.
	/// untilNode is added before the loop stops on it, and if nothing was added, untilNode alone is
	/// used. For ids {27, 31, 34}, from 27 until 34 gives 31, 34. From 34 until 27 stops at 27
	/// before 34 is seen, so the route is just 27.
	/// </summary>
	internal Route constructRouteFromNodeUntilNode(int routeIndex, CantinaLayoutNode fromNode, CantinaLayoutNode untilNode)
	{
			bool found = (fromNode == null);
			Route route = new Route();
			int[] waypoints = ROUTES[routeIndex];
			for (int i = 0; i < waypoints.Length; i++)
			{
				int id = waypoints[i];
				CantinaLayoutNode layoutNode = getLayoutNodeById(id);
				if (found)
				{
					route.addWaypoint(layoutNode);
				}
				else if (layoutNode == fromNode)
				{
					found = true;
				}
				if (layoutNode == untilNode)
				{
					break;
				}
			}
			if (route.length == 0 && untilNode != null)
			{
				route.addWaypoint(untilNode);
			}
			return route;
	}

	internal static long pos(int x, int y)
	{
			return VectorFunctions.vector(x, y);
	}
}
