/*
 * Keeps a scrollable list of items as a singly linked chain sorted by ascending id, and reuses
 * removed nodes through a free chain. The selection is a flag on each item, and lookups return the
 * first flagged item. paint walks the chain and asks NimbusRoot for each item's height and
 * drawing. It turns pointer actions into selection or the primary softkey command, and stores the
 * summed height for the scroll queries. _tick moves the selection with the directional control,
 * wrapping at either end and skipping hidden items.
 */
using System.Runtime.CompilerServices;
using System;

internal class List : Scrollable
{
	internal const bool SHRINK_LIST_ITEM_WIDTH_ACCORDING_TO_ITEM_WIDTH_TMP = false;

	internal const int ITEM_TYPE_NONE     = -1;
	internal const int ITEM_TYPE_DEFAULT  = 0;
	internal const int ITEM_TYPE_HEADING  = 1;
	internal const int ITEM_TYPE_DISABLED = 2;
	internal const int ITEM_TYPE_HIDDEN   = 3;
	
	private int _selectCommand;
	
	private ListItem _items;
	private ListItem _lastItem;
	private ListItem _freeItems;
	
	private int _itemCount;
	private int _selectionToKeep;
	
	private bool _canScrollBackward;
	private bool _canScrollForward;
	private const float KEY_SCROLL_SPEED = 0.5f;
	private const int SCROLL_DURATION_FAST = 200;
	private const int SCROLL_DURATION_SLOW = 400;
	/// <summary>
	/// Cached sum of the heights of non-hidden items; a negative value means not yet measured, and
	/// paint overwrites it every frame.
	/// </summary>
	private int _totalPixels = -1;
	private bool _scrollSelectedVisible;
	private bool _useFasterScrolling;
	private bool _canSelectNewItem = true;
	
	/// <summary>
	/// Example: height 100, total 300. Offset -20 gives 100 + -20 = 80. Offset 230 is past 300 -
	/// 100 = 200, so it gives 100 - (230 - 200) = 70. Any offset from 0 to 200 gives 100.
	/// </summary>
	public sealed override int getVisiblePixels()
	{
		if (getScrollOffset() < 0)
		{
			return getHeight() + getScrollOffset();
		}
		else if (getScrollOffset() > getTotalPixels() - getHeight())
		{
			return getHeight() - (getScrollOffset() - (getTotalPixels() - getHeight()));
		}
		
		return getHeight();
	}
	
	public sealed override int getTotalPixels()
	{
		if (_totalPixels < 0)
		{
			_calculateTotalPixels();		
		}
		
		return _totalPixels;
	}
	
	public sealed override int getPositionPixels()
	{
		return MathFunctions.max(0, getScrollOffset());
	}
	
	/// <summary>
	/// id, type and cmd are cast to byte, so only values 0 to 255 are stored unchanged.
	/// </summary>
	public void addItem(int id, int type, int cmd, Object data)
	{
		ListItem item = _getNewListItem();
		
		item.id = (byte)id;
		item.type = (byte)type;
		item.data = data;
		item.command = (byte)cmd;
		
		_addItem(id, item);
		
		// _selectionToKeep starts at 0 and is reset to -1 only by setSelectedItem. Until that
		// runs, adding id 0 selects it and every other added item is deselected.
		if (_selectionToKeep >= 0)
		{
			if (id == _selectionToKeep)
			{
				item.selected = true;
			}
			else
			{
				item.selected = false;
			}
		}
		else if ((getSelectedItem() < 0) && ((StateMachineSupport.getNoSoftkeysLayout() & (1 << FUNCTION_AREAS.FA_LIST)) != 0))
		{
			_setInitialSelectedItem();
		}
	}
	
	/// <summary>
	/// Unlinks the first item with a matching id and pushes it onto the free chain. _lastItem falls
	/// back to its predecessor, which is null when the only item is removed. An unknown id changes
	/// nothing.
	/// </summary>
	public void removeItem(int id)
	{
		ListItem		item = _items;
		ListItem	prev = null;
		
		while (item != null && item.id != id)
		{
			prev = item;
			item = item.next;
		}
		
		if (item != null)
		{
			if (prev != null)
			{
				prev.next = item.next;
			}
			
			if (item == _items)
			{
				_items = item.next;
			}
			
			if (item == _lastItem)
			{
				_lastItem = prev;
			}
			
			item.next = _freeItems;
			_freeItems = item;
			
			_itemCount--;
		}
	}
	
	public int getItemCount()
	{
		return _itemCount;
	}
	
	public int getSelectedItem()
	{
		ListItem selectedItem = _getSelectedItemObject();
		if (selectedItem != null)
		{
			return (int) selectedItem.id;
		}
		
		return ITEM_TYPE_NONE;
	}
	
	public void setSelectedItem(int id)
	{
		setSelectedItem(id, false);
	}
	
	/// <summary>
	/// Every item's flag is rewritten, so at most the matching non-hidden item stays selected. A
	/// hidden or unknown id leaves nothing selected. Scrolling into view is requested only if
	/// something was actually selected.
	/// </summary>
	public void setSelectedItem(int id, bool scrollVisible)
	{
		bool itemUpdated = false;
		
		for (ListItem item = _items; item != null; item = item.next)
		{
			if (item.type != ITEM_TYPE_HIDDEN)
			{
				item.selected = (item.id == id);
			}
			else
			{
				item.selected = false;
			}
			
			if (item.selected)
			{
				itemUpdated = true;
			}
		}
		
		// Any explicit selection ends the selection kept by clearButKeepSelection.
		_selectionToKeep = ITEM_TYPE_NONE;
		
		if (scrollVisible && itemUpdated)
		{
			_scrollSelectedVisible = true;
		}
	}
	
	public int getType(int id)
	{
		for (ListItem item = _items; item != null; item = item.next)
		{
			if (item.id == id)
			{
				return (int) item.type;
			}
		}
		
		return ITEM_TYPE_NONE;
	}
	
	public int getCommand(int id)
	{
		for (ListItem item = _items; item != null; item = item.next)
		{
			if (item.id == id)
			{
				// Returns -128 when no item has this id.
				return item.command & 0xFF;
			}
		}
		
		return -128;
	}
	
	internal bool _containsCommand(int cmd)
	{
		for (ListItem item = _items; item != null; item = item.next)
		{
			if ((item.command & 0xFF) == cmd)
			{
				return true;
			}
		}
		
		return false;
	}
	
	public Object getData(int id)
	{
		for (ListItem item = _items; item != null; item = item.next)
		{
			if (item.id == id)
			{
				return item.data;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// The id is remembered before clear so that later addItem calls reselect the item with the
	/// same id.
	/// </summary>
	public void clearButKeepSelection()
	{
		int selectedItemId = getSelectedItem();
		if (selectedItemId >= 0)
		{
			_selectionToKeep = selectedItemId;
		}
		
		clear();
	}
	
	public void clear()
	{
		// Flags are reset first because recycled nodes keep their old selected value, and addItem
		// does not always overwrite it.
		for (ListItem item = _items; item != null; item = item.next)
		{
			item.selected = false;
		}
		
		// _lastItem is null only when the chain is empty. Otherwise the whole chain is spliced
		// onto the front of the free chain in one step, by linking its tail to the old free head.
		if (_lastItem != null)
		{
			_lastItem.next = _freeItems;
			_freeItems = _items;
			_items = null;
			_lastItem = null;
		
			_itemCount = 0;
		
			_scrollSelectedVisible = true;
		}
		
		_canSelectNewItem = true;
		
		_initDragScrolling();
	}
	
	public void invalidate()
	{
		ComponentSupport._setUpListForCurrentState();
		_initDragScrolling();
	}
	
	public void paint(NimbusGraphics g)
	{
		paint(g, 0, 0);
	}
	
	public void paint(NimbusGraphics g, int xOffset, int yOffset)
	{
		DebugSupport.ASSERT(_itemCount > 1);

		int noSoftkeysLayout = StateMachineSupport.getNoSoftkeysLayout();
		bool dragging = isDragging();
		
		long elem;
		
		// Draw the drag bar if scrolling needs it. To simplify touch event
		// handling, this needs to go first in this method.
		if (getTotalPixels() > getHeight())
		{
			elem = _element;
			g.enterElement(elem, xOffset, yOffset);
			_handleDragScroll(g);
			g.exitElement();
		}

		handlePixelScroll();

		bool canScrollBackward = getScrollOffset() > 0;
		bool canScrollForward = getScrollOffset() < getTotalPixels() - getHeight();

		int listX = LayoutSupport.elementX(_element);
		int listY = LayoutSupport.elementY(_element);
		// y is where the first item starts, which is the list top minus the scroll offset. yDelta
		// advances by each painted height, so yDelta - y at the end is the total content height.
		int y = listY - getScrollOffset();        
		int yDelta = y;
		int listWidth = LayoutSupport.elementWidth(_element);
		elem = LayoutSupport.defineElement(listX + xOffset, listY + yOffset, listWidth, LayoutSupport.elementHeight(_element));
		g.enterElement(elem, FUNCTION_AREAS.FA_LIST);

		// All list items are touch active, need only to check once per frame.
		bool touchInsideList = g.isInsideElement(PointerSupport.px, PointerSupport.py);

		for (ListItem item = _items; item != null; item = item.next)
		{
			// In the softkey layout, a drag clears every selection, so no item stays highlighted
			// while the list moves.
			if ((noSoftkeysLayout & (1 << FUNCTION_AREAS.FA_LIST)) == 0)
			{
				if (dragging) item.selected = false;
			}

			int type = item.type;
			if (type == ITEM_TYPE_HIDDEN)
			{
				continue;
			}
			
			int id = item.id;
			int command = item.command;
			Object data = item.data;
			
			bool selected = item.selected;
			int itemHeight = NimbusRoot.Instance._getListItemHeight(id, type, command, data, selected);
			
			long itemElem = LayoutSupport.defineElement(listX + xOffset, yDelta + yOffset, listWidth, itemHeight);
			g.enterElement(itemElem, FUNCTION_AREAS.FA_LIST);

			item_width_tmp = -1;
			NimbusRoot.Instance._paintListItem(g, id, type, command, data, selected);

			// Pointer hits are resolved only when no arrow scroll is active and no drag is in
			// progress.
			if (_arrowScrollDirection == 0 && !dragging)
			{
				int temp;

				// Handle touch events for clicking items.
				if ((noSoftkeysLayout & (1 << FUNCTION_AREAS.FA_LIST)) == 0)
				{
					g.enterElement(itemElem);
					// The softkey and no-softkeys layouts call the pointer resolver with different
					// flags; only the no-softkeys call passes the item's current selection.
					temp = PointerActionsSupport.resolvePointerActions(elem, itemElem, true, false, false, true, false, 0, false);
					g.exitElement();
				}
				else
				{
					// Do the touch handling here.
					temp = PointerActionsSupport.resolvePointerActions(elem, itemElem, true, false, false, selected, true, 0, false);
				}

				if ((temp & PointerActionsSupport.POINTERACTION_HIGHLIGHT) != 0 && touchInsideList != false)
				{
					// Only select an item on a release if no drag took place.
					if (_canSelectNewItem == true)
					{
						setSelectedItem(id);

						// When the list scrolls, allow no further selection
						// until the pointer is released.
						if (getTotalPixels() > getHeight())
							_canSelectNewItem = false;
					}
				}
				else
				{
					if ((noSoftkeysLayout & (1 << FUNCTION_AREAS.FA_LIST)) == 0)
					{
						// If the item is not selected, make sure no pass on to
						// other items.
						item.selected = false;
					}
				}

				if ((temp & PointerActionsSupport.POINTERACTION_ACT) != 0)
				{
					// Also, if the double click is reported, act accordingly:
					// only processing the left softkey, and not passing
					// the event ahead.
					if (type == ITEM_TYPE_DEFAULT && touchInsideList)
					{
						// A reported act on a default item inside the list fires the primary
						// softkey command. In the no-softkeys layout, _getPrimaryCommand returns
						// _selectCommand for a selected default item.
						StateMachineSupport.trigger(StateMachineSupport.getPrimarySoftKeyCommand());
					}
				}
			}

			g.exitElement();

			yDelta += itemHeight;
		}

		g.exitElement();

		// The flags tell the arrow code which directions can still scroll.
		_canScrollBackward = canScrollBackward;
		_canScrollForward = canScrollForward;

		// Allow selecting elements again.
		if (PointerSupport.isPointerReleased())
		{
			_canSelectNewItem = true;
		}
		
		// Refreshes the cache from this frame's heights, so later getTotalPixels calls reflect
		// selection-dependent item sizes.
		_totalPixels = (yDelta - y);
	}

	public override bool canScrollBackward()
	{
		return _canScrollBackward;
	}

	public override bool canScrollForward()
	{
		return _canScrollForward;
	}

	protected override void _notifyPixelScroll(int direction)
	{
	}
	
	/// <summary>
	/// Returns the configured select command only while a default-type item is selected; otherwise
	/// it returns -128.
	/// </summary>
	public sealed override int _getPrimaryCommand()
	{
		ListItem selectedItem = _getSelectedItemObject();
		if (selectedItem != null && selectedItem.type == ITEM_TYPE_DEFAULT)
		{
			return _selectCommand;
		}
		
		return -128;
	}
	
	internal int _getSelectedType()
	{
		ListItem selectedItem = _getSelectedItemObject();
		if (selectedItem != null)
		{
			return (int) selectedItem.type;
		}
		
		return ITEM_TYPE_NONE;
	}
	
	internal void _initList(long element, long forwardElement, long backwardElement)
	{
		_initScrollable(element, forwardElement, backwardElement);
	}
	
	internal void _setSelectCommand(int cmd)
	{
		_selectCommand = cmd;
	}
	
	internal void _tick()
	{		
		// A negative result means the delayed key action is not due yet, so nothing moves this
		// tick.
		int latestScrollTime = KeySupport.shouldDoDelayedKeyDrivenAction(_latestScrollTime, 800);
		if (latestScrollTime < 0)
		{
			return;
		}
		int dir = DirectionFunctions.getDeltaY(ControlSupport.getControl(0));		
		
		if (dir != 0)
		{		
			int selectedItem = getSelectedItem();
			int itemCount = getItemCount();
			int tries = 0;
			
			while (true)
			{
				_useFasterScrolling = false;
				// Item ids are used as positions here, so stepping assumes ids run from 0 to
				// itemCount - 1. Example with 5 items: selection 4 and dir +1 give 5, which wraps
				// to 0.
				int newItemIndex = selectedItem + dir;
	
				if (newItemIndex < 0)
				{
					_useFasterScrolling = true;
					newItemIndex = itemCount - 1;
				}
				else if (newItemIndex >= itemCount)
				{
					_useFasterScrolling = true;
					newItemIndex = 0;
				}
				
				// Stops the loop when the search comes back to the start, e.g. when every other
				// item is hidden. Without a selection the start is -1, so the loop also ends after
				// every index has been tried once.
				if (newItemIndex == selectedItem || ++tries > itemCount)
				{
					// No need to select anything.
					return;
				}
				
				if (getType(newItemIndex) != ITEM_TYPE_HIDDEN)
				{
					_latestScrollTime = latestScrollTime;
					
					// If we're scrolling down and the resulting item index is
					// smaller than the currently selected item, that means we needed to
					// scroll past the first item and the item index wrapped over.
					// If we're scrolling up and the resulting item index is
					// larger than the currently selected item, that means we needed
					// to scroll past the last item and the item index wrapped over.
					_useFasterScrolling = (dir > 0 && (getSelectedItem() > newItemIndex)) || (dir < 0 && (getSelectedItem() < newItemIndex));
					
					setSelectedItem(newItemIndex);
					_scrollSelectedVisible = true;
					
					return;
				}
				else
				{
					// Otherwise, we check all the items until we find
					// a non-hidden item.
					selectedItem = newItemIndex;
				}
			}
		}
	}
	
	private void _addItem(int id, ListItem item)
	{
		if (_lastItem == null)
		{
			_items = item;
			_lastItem = item;
		}
		else
		{
			// Ids above the current last one are appended in constant time. Otherwise the walk
			// inserts before the first item whose id is not smaller, so an equal id goes in front
			// of the existing one.
			if (id > _lastItem.id)
			{
				_lastItem.next = item;
				_lastItem = item;
			}
			else
			{
				ListItem items = _items;
				ListItem prev = null;
				
				// This walk always stops before the end of the chain, because this branch runs
				// only when the last id is at least id.
				while (items.id < id)
				{
					prev = items;
					items = items.next;
				}
				
				if (prev != null)
				{
					prev.next = item;
				}
				else
				{
					_items = item;
				}
				
				item.next = items;
			}
		}
		
		_itemCount++;
	}
	
	/// <summary>
	/// Pops a node from the free chain and clears its next link, so it does not drag the rest of
	/// the free chain into the list. Other fields keep their old values until addItem overwrites
	/// them.
	/// </summary>
	private ListItem _getNewListItem()
	{
		if (_freeItems == null)
		{
			return new ListItem();
		}
		
		ListItem item = _freeItems;
		_freeItems = item.next;
		item.next = null;
		
		return item;
	}
	
	private ListItem _getSelectedItemObject()
	{
		for (ListItem item = _items; item != null; item = item.next)
		{
			if (item.selected)
			{
				return item;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Measures heights the same way paint does, skipping hidden items, so the result matches
	/// paint's until item sizes change.
	/// </summary>
	private void _calculateTotalPixels()
	{
		int totalPixels = 0;
		
		for (ListItem item = _items; item != null; item = item.next)
		{
			int type = item.type;
			if (type == ITEM_TYPE_HIDDEN)
			{
				continue;
			}
			
			int id = item.id;
			int command = item.command;
			Object data = item.data;
			
			bool selected = item.selected;
			int itemHeight = NimbusRoot.Instance._getListItemHeight(id, type, command, data, selected);
			
			totalPixels += itemHeight;
		}
		
		_totalPixels = totalPixels;
	}

	/// <summary>
	/// Moves the scroll only in the held arrow direction and only while that direction can still
	/// scroll. Each arrow is drawn as inactive when it cannot scroll and is not held.
	/// </summary>
	private void _doArrowScroll(NimbusGraphics g, int xOffset, int yOffset)
	{
		int arrowScrollDirection = _arrowScrollDirection;
		
		// Backward
		g.enterElement(_backwardElement, xOffset, yOffset);
		
		if (canScrollBackward() && (arrowScrollDirection == SCROLL_DIR_BACKWARD))
			acceleratePixelScroll(-KEY_SCROLL_SPEED);

		NimbusRoot.Instance._paintListBackwardArrow(g, (arrowScrollDirection == SCROLL_DIR_BACKWARD), !canScrollBackward() && !(arrowScrollDirection == SCROLL_DIR_BACKWARD));
		g.exitElement();
		
		// Forward
		g.enterElement(_forwardElement, xOffset, yOffset);
		
		if (canScrollForward() && (arrowScrollDirection == SCROLL_DIR_FORWARD))
			acceleratePixelScroll(KEY_SCROLL_SPEED);

		NimbusRoot.Instance._paintListForwardArrow(g, (arrowScrollDirection == SCROLL_DIR_FORWARD), !canScrollForward() && !(arrowScrollDirection == SCROLL_DIR_FORWARD));
		g.exitElement();
	}

	/// <summary>
	/// Selects the first non-hidden item in id order, if there is one.
	/// </summary>
	private void _setInitialSelectedItem()
	{
		for (ListItem item = _items; item != null; item = item.next)
		{
			if (item.type != ITEM_TYPE_HIDDEN)
			{
				item.selected = true;
				break;
			}
		}
	}
	
	/// <summary>
	/// Node of the id-ordered chain; the same next link also threads nodes through the free chain.
	/// </summary>
	internal class ListItem
	{
		internal byte id;
		internal byte type;
		internal Object data;
		internal byte command;
		internal bool selected;
		
		internal ListItem next;
	}

	public static int item_width_tmp = 0;
}
