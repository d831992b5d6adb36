/// <summary>
/// Object that represents the lined up queue of the customer group
/// </summary>
internal class QueueOfCustomers : CantinaObject
{
	//	Container for the customer groups currently in the queue
	private CantinaObjectList customerGroupsInQueue = new CantinaObjectList(GConst.MAX_GROUPS);

	private int nextGroupGenerateTime;
	private bool mustSetNextGroupGenerateTime;
	private int numGroupsCreated;
	private int numCustomersCreated;

	internal QueueOfCustomers()
	{
	}

	internal override void init()
	{
		customerGroupsInQueue.removeAll();
		mustSetNextGroupGenerateTime = false;
		// With -1 the first group is created on the first allowed tick, since game time is never
		// below it.
		nextGroupGenerateTime = -1;

		numGroupsCreated = 0;
		numCustomersCreated = 0;
	}

	internal override void deinit()
	{
		customerGroupsInQueue.removeAll();
	}

	internal override void tick()
	{
		// Nothing is scheduled or created while the queue is full, the tutorial already has its
		// group, or level time has run out.
		if (!canCreateNewCustomerGroups()) return;

		// The next generate time is set one tick after a group is created, not in the same tick.
		if (mustSetNextGroupGenerateTime)
		{
			setNextGroupGenerateTime();
			mustSetNextGroupGenerateTime = false;
		}

		if (isTimeToGenerateNewGroup())
		{
			CustomerGroup createdGroup = createRandomCustomerGroupIntoQueue();

			mustSetNextGroupGenerateTime = true;

			numGroupsCreated++;
			numCustomersCreated += createdGroup.getCustomerCount();
		}
	}

	private bool canCreateNewCustomerGroups()
	{
		if (getCustomerGroupCount() >= GConst.MAX_GROUPS) return false;

		// The tutorial creates exactly one group.
		if (GameModes.isTutorial()) return numGroupsCreated == 0;

		// Endless shift ignores the level timer.
		return GameModes.isEndlessShift() || Game.cantina.levelTimeLeft() > 0;
	}

	private bool isTimeToGenerateNewGroup()
	{
		return Game.getGameTime() >= nextGroupGenerateTime;
	}
	//*
	//*   Calculates next time when a new group should be created into the queue
	//*   NumGroupCreated affects in endless mode to make new groups more frequently
	//
	//     A random-function to return value v with 0 &lt;= min+v &lt; max. I.e. random within the inteval [min, max-1). 
	//     E.g getPositiveRanod(max-min) is random within the (min,max) interval. gameRandom(2000,6000) should be random within the [2000,6000) interval
	private void setNextGroupGenerateTime()
	{
		int min = GConst.GROUP_GENERATE_INTERVAL_MIN;
		int max = GConst.GROUP_GENERATE_INTERVAL_MAX;

		if (GameModes.isEndlessShift())
		{
			// Each group already created shortens the endless-shift interval; positive() keeps the
			// bound from going negative, e.g. after 10 groups the minimum is 2000 - 10*50 = 1500.
			min = GamePrimitives.positive(min - numGroupsCreated * GConst.ENDLESS_SHIFT_GROUP_GENERATE_DECREASE_INTERVAL_MIN_PER_GROUP);
			// The +1 keeps max above zero, e.g. after 10 groups the maximum is 6000 - 10*20 + 1 =
			// 5801, so the range narrows as the minimum falls faster than the maximum.
			max = GamePrimitives.positive(max - numGroupsCreated * GConst.ENDLESS_SHIFT_GROUP_GENERATE_DECREASE_INTERVAL_MAX_PER_GROUP) + 1;
		}
		else if (GameModes.isTutorial())
		{
			// In the tutorial the next group is due at once, since min = 0 and max - min = 1.
			min = 0;
			max = 1;
		}

		// The delay is min plus a random offset below max - min, e.g. 2000 + [0, 4000) in a normal
		// level.
		nextGroupGenerateTime = Game.getGameTime() + min + SpecialFunctions.getPositiveRandom(max - min);
	}

	internal override void paint(CantinaLayoutNode node)
	{
		// Only the front group gets a mood indicator, and only once it stops moving.
		CustomerGroup customerGroup = (CustomerGroup)customerGroupsInQueue.get(0);
		if (customerGroup == null) return;
		if (customerGroup.isMoving()) return;

		Viewport.paintQueueMoodIndicator(customerGroup);
	}

	internal int getNumGroupsCreated()
	{
		return numGroupsCreated;
	}

	internal int getNumCustomersCreated()
	{
		return numCustomersCreated;
	}

	//*
	//*   Make a random group into the queue
	//*
	public CustomerGroup createRandomCustomerGroupIntoQueue()
	{
		int customerType = Game.cantina.getRandomCustomerType();
		int customerGroupSize = Game.cantina.getRandomGroupSizeForLevel();

		if (GameModes.isTutorial())
		{
			if (Tutorial.tutorialPhase == Tutorial.PHASE_WAIT_FOR_GROUP_TO_ARRIVE_AT_BAR)
			{
				// Tutorial phase 0 always brings type 1 and every later phase type 0, both with
				// the tutorial group size.
				customerType = 1;
				customerGroupSize = GConst.CUSTOMERS_IN_TUTORIAL_GROUP;
			}
			else
			{
				customerType = 0;
				customerGroupSize = GConst.CUSTOMERS_IN_TUTORIAL_GROUP;
			}
		}

		if (GameCheats.getCheatsUsed())
		{
			// A cheat customer type applies to one group only and is cleared once used.
			if (GameCheats.cheatNextCustomer != -1)
			{
				customerType = GameCheats.cheatNextCustomer;
				GameCheats.cheatNextCustomer = -1;
			}
		}

		CustomerGroup newCustomerGroup = new CustomerGroup(customerType, customerGroupSize);

		for (int i = 0; i < newCustomerGroup.getCustomerCount(); i++)
		{
			Customer customer = newCustomerGroup.getCustomer(i);
			customer.setPositionBy(Game.cantina.getLayout().getCantinaEnterNode());
		}

		// The new group lines up behind every customer already waiting, counted per customer and
		// not per group.
		int numberOfCustomersWaiting = getTotalNumberOfWaitingCustomers();
		newCustomerGroup.setMovingTowardsCustomerQueueSlot(numberOfCustomersWaiting, 0);
		customerGroupsInQueue.add(newCustomerGroup);

		//*   Tell cantina that a new group has arrived
		Game.cantina.customerGroupArrivedInTheCantina(newCustomerGroup);

		return newCustomerGroup;
	}

	internal bool hasCustomerGroups()
	{
		return getCustomerGroupCount() > 0;
	}


	internal int getCustomerGroupCount()
	{
		return customerGroupsInQueue.getSize();
	}

	internal CantinaObjectList getCustomerGroups()
	{
		return customerGroupsInQueue;
	}

	internal CustomerGroup getCustomerGroup(int index)
	{
		return (CustomerGroup)customerGroupsInQueue.get(index);
	}

	internal CustomerGroup getFirstCustomerGroup()
	{
		return (CustomerGroup)customerGroupsInQueue.get(0);
	}

	internal CustomerGroup getLastCustomerGroup()
	{
		int numberOfGroups = getCustomerGroupCount();
		if (numberOfGroups <= 0) return null;

		return (CustomerGroup)customerGroupsInQueue.get(numberOfGroups - 1);
	}

	internal int getTotalNumberOfWaitingCustomers()
	{
		int numberOfCustomers = 0;
		for (int groupIndex = 0; groupIndex < customerGroupsInQueue.getSize(); groupIndex++)
		{
			CustomerGroup group = (CustomerGroup)customerGroupsInQueue.get(groupIndex);
			numberOfCustomers += group.getCustomerCount();
		}
		return numberOfCustomers;
	}

	internal CustomerGroup removeFirstCustomerGroup()
	{
		return removeCustomerGroup(0);
	}

	internal CustomerGroup removeCustomerGroup(CustomerGroup customerGroup)
	{
		int groupIndexInQueue = customerGroupsInQueue.indexOf(customerGroup);
		return removeCustomerGroup(groupIndexInQueue);
	}

	internal CustomerGroup removeCustomerGroup(int groupIndex)
	{
		//*   Reorder queueing groups
		int numberOfGroups = getCustomerGroupCount();
		int index = 0;

		for (int i = 0; i < numberOfGroups; i++)
		{
			CustomerGroup group = (CustomerGroup)customerGroupsInQueue.get(i);
			// Only groups behind the removed one move forward; groups ahead of it just add to the
			// slot index.
			if (i > groupIndex)
			{
				int offsetX = 0;
				// When the front group leaves, the ones behind get an x offset of 11 per slot,
				// counting the departing front group's customers too.
				if (groupIndex == 0)
				{
					offsetX = (index + ((CustomerGroup)customerGroupsInQueue.get(0)).getCustomerCount()) * 11;
				}
				group.setMovingTowardsCustomerQueueSlot(index, offsetX);
				index += group.getCustomerCount();
			}
			else if (i < groupIndex)
			{
				index += group.getCustomerCount();
			}
		}

		//* If the queue was full and a group leaves from it,
		//* then a new group can arrive
		if (numberOfGroups == GConst.MAX_GROUPS)
		{
			setNextGroupGenerateTime();
		}

		// The group is removed after the slots are recomputed, because the loop reads the old
		// indexes.
		return (CustomerGroup)customerGroupsInQueue.remove(groupIndex);
	}

	internal override string toStr()
	{
		return null;
	}
}
