/*
 * A cantina table moves through normal, reserved, being-destroyed, destroyed and being-fixed
 * states, and each change stamps the game tick so tick and getStateTick can time them. A seated
 * customer group is stored by id, with -1 meaning none, and is looked up in the cantina on demand.
 * When the group leaves, a dish sized by its customer count may stay on the table until picked up.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

internal class Table : CantinaObject
{

	internal int groupId;
	internal int state;
	internal int stateChangedTick;
	internal StackObject dish;

	internal int tableIndex;
	internal int orientation;
	internal int routeIndex;

	internal const int STATE_NORMAL = 0;
	internal const int STATE_RESERVED = 1;
	internal const int STATE_BEING_DESTROYED = 2;
	internal const int STATE_DESTROYED = 3;
	internal const int STATE_BEING_FIXED = 4;
	internal const int TABLE_FIX_DURATION = 46;

	internal override void init()
	{
		groupId = -1;
		state = STATE_NORMAL;
		dish = null;
	}

	internal override void deinit()
	{
	}

	internal override void tick()
	{
		// A repair finishes once TABLE_FIX_DURATION (46) game ticks have passed since
		// startFixingTable stamped the state, and the table then returns to normal.
		if (isBeingFixed() && Game.hasGameTicksElapsedSince(stateChangedTick, TABLE_FIX_DURATION))
		{
			tableFixed();
		}
	}

	internal override void paint(CantinaLayoutNode node)
	{
		Viewport.paintTable(this, node);
	}

	internal void setTableIndex(int index)
	{
		tableIndex = index;
	}

	internal int getTableIndex()
	{
		return tableIndex;
	}

	internal void setOrientation(int orientation)
	{
		this.orientation = orientation;
	}

	internal int getOrientation()
	{
		return orientation;
	}

	internal void setRouteIndex(int index)
	{
		routeIndex = index;
	}

	internal int getRouteIndex()
	{
		return routeIndex;
	}

	internal void reserveTable()
	{
		setState(STATE_RESERVED);
	}

	internal void startDestroyingTable()
	{
		// Any dish left on the table is discarded when destruction begins.
		dish = null;
		setState(STATE_BEING_DESTROYED);
	}

	internal bool isBeingDestroyed()
	{
		return state == STATE_BEING_DESTROYED;
	}

	internal void destroyTable()
	{
		setState(STATE_DESTROYED);
	}

	internal bool isDestroyed()
	{
		return state == STATE_DESTROYED;
	}

	internal void startFixingTable()
	{
		setState(STATE_BEING_FIXED);
	}

	private void tableFixed()
	{
		setState(STATE_NORMAL);
	}

	internal bool isBeingFixed()
	{
		return state == STATE_BEING_FIXED;
	}

	private void setState(int state)
	{
		this.state = state;
		this.stateChangedTick = Game.getGameTick();
	}

	internal int getStateTick()
	{
		return Game.getGameTicksElapsedSince(stateChangedTick);
	}


	internal CustomerGroup customerGroup()
	{
		return (CustomerGroup) Game.cantina.getCantinaObjectOfId(groupId);
	}

	internal void seatCustomers(int groupId)
	{
		this.groupId = groupId;
		// Seating also sets the state back to normal, which ends a reservation.
		setState(STATE_NORMAL);
		Game.cantina.customerGroupSatInTable(customerGroup(), this);
	}

	internal bool isTaken()
	{
		// Being destroyed or being fixed does not on its own make a table taken; being reserved,
		// being destroyed already, having a group or holding a dish does.
		return state == STATE_RESERVED || state == STATE_DESTROYED || hasCustomerGroup() || hasDish();
	}

	internal bool hasCustomerGroup()
	{
		return groupId != -1;
	}

	internal CustomerGroup getCustomerGroup()
	{
		return customerGroup();
	}

	internal int getCustomerCount()
	{
		if (groupId != -1)
		{
			return customerGroup().getCustomerCount();
		}
		return 0;
	}

	internal bool hasDish()
	{
		return dish != null;
	}

	internal StackObject getDish()
	{
		return dish;
	}

	internal void customersLeave()
	{
		// The cantina is told and the dish created before groupId is cleared, because
		// customerGroup() finds the group through that id.
		Game.cantina.customerGroupLeftTable(customerGroup(), this);
		if (customerGroup().hasDishes())
		{
			dish = StackObject.createDish(customerGroup().getCustomerCount());
		}

		groupId = -1;
	}

	internal StackObject pickUpDish()
	{
		StackObject oldDish = dish;
		dish = null;
		return oldDish;
	}

	internal bool hasMugs()
	{
		// Mugs count as present while a seated group has any order served, or while a dish
		// remains.
		return (hasCustomerGroup() && customerGroup().hasAnyoneGotHisOrder()) || hasDish();
	}


	internal override string toStr()
	{
		return null;
	}

}
