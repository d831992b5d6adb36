/*
 * Drives a group of cantina customers as a state machine: queueing, walking to a table, ordering,
 * drinking, optionally refilling and leaving, plus type-specific reactions when mood falls to
 * zero. tick dispatches on the group state each frame, and enterState copies the state to every
 * Customer and starts side effects such as the drink timer. Mood is an integer level kept between
 * the limits from getMoodLimits, and a countdown counter lowers it by one each time it runs out.
 * Serving drinks adds tips and can add mood, and the accumulated tips go to the level score when
 * the group leaves from the counter. Shared game state is reached through Game.cantina, the
 * customer queue and database tables.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

internal class CustomerGroup : CantinaObject
{
    /// <summary>
    /// Group state codes. Values 0 to 9 are small enough to serve as bit positions in
    /// STATES_POSSIBLE_IN_TABLE, while STATE_REMOVED marks a deinitialised group.
    /// </summary>
    public const int STATE_WAITING_IN_QUEUE = 0;
    public const int STATE_MOVING = 1;
    public const int STATE_READY_FOR_ORDER = 2;
    public const int STATE_WAITING_FOR_ORDER = 3;
    public const int STATE_DRINKING = 4;
    public const int STATE_READY_TO_LEAVE = 5;
    public const int STATE_DRINKING_IN_COUNTER = 6;
    public const int STATE_ENGAGED_IN_FIREFIGHT = 7;
    public const int STATE_BREAKING_TABLE = 8;
    public const int STATE_WUNDA_SCREAMING = 9;
    public const int STATE_REMOVED = 50;

    /// <summary>
    /// Bit mask with one bit per state a seated group can be in, tested as (1 &lt;&lt; state) &amp;
    /// mask; e.g. STATE_DRINKING sets bit 4, value 16.
    /// </summary>
    public const int STATES_POSSIBLE_IN_TABLE =
	((1 << STATE_READY_FOR_ORDER) |
	 (1 << STATE_WAITING_FOR_ORDER) |
	 (1 << STATE_DRINKING) |
	 (1 << STATE_READY_TO_LEAVE) |
	 (1 << STATE_ENGAGED_IN_FIREFIGHT) |
	 (1 << STATE_BREAKING_TABLE) |
	 (1 << STATE_WUNDA_SCREAMING));

    // Stats

    internal int type;
    /// <summary>
    /// Kept equal to the size of customers, since every loop over customers uses it as the bound;
    /// removeCustomer resets it after each removal.
    /// </summary>
    public int customerCount;

    protected CantinaObjectList customers = new CantinaObjectList (3);
    /// <summary>
    /// Number of drink rounds started, raised each time the group enters STATE_DRINKING; it tells a
    /// first order from a refill and caps refills at ORDERS_MAX_COUNT_PER_GROUP.
    /// </summary>
    protected int orderCounter;
    /// <summary>
    /// Counts every serve that reached a customer, matched or not; hasDishes reads it.
    /// </summary>
    protected int servingCounter;
    protected int matchedOrderCount;
    protected int lastMatchedOrderReceivedTick;

    protected Table table;
    /// <summary>
    /// Mood level, held between the limits from getMoodLimits; reaching 0 makes the group react and
    /// usually leave.
    /// </summary>
    protected int mood;
    /// <summary>
    /// Ticks left before mood drops by one; refilled to moodCounterMax when it runs out or when
    /// mood would pass its maximum.
    /// </summary>
    protected int moodCounter;
    protected int moodCounterMax;
    protected int moodChangedTick;
    protected int moodChangedLastAmount;
    /// <summary>
    /// Ticks added to moodCounterMax per patience point, indexed by the number of unlocked upgrades
    /// affecting this group type, so that count must stay below 3.
    /// </summary>
    public static readonly int[] MOOD_LEVEL_DECREASE_PER_PATIENCE_VALUE_BY_NUM_COMFORT_UPGRADES_TICKS =
	{ 30, 45, 52, };
    protected int drinkStartedTick;
    protected int drinkDurationTicks;
    protected int tips;

    protected bool spiceMoodIncreaseAvailable;

    protected int state;
    protected int stateChangedTick = 0;
    protected int previousState;

    protected int handledAtQueueTick;

    private int antiMoodCorrectionFactor;

    public const int DRINK_DURATION_BASE_SECONDS = 5;
    public const int DRINK_DURATION_DIVISIBLE_PER_HASTINESS_VALUE_SECONDS = 5;
    public const int ENDLESS_SHIFT_DRINK_DURATION_DECREASE_MULT_PER_CREATED_CUSTOMER = 5;
    public const int ENDLESS_SHIFT_DRINK_DURATION_DECREASE_DIVIDER = 1000;
    public const int ENDLESS_SHIFT_DRINK_DURATION_MIN_TICKS = 30;

    /// <summary>
    /// A full firefight with three customers runs 63 ticks, 21 frames at 3 ticks each; a
    /// two-customer group uses the 21-tick execute duration instead.
    /// </summary>
    public const int BOUNTY_HUNTERS_FIREFIGHT_TICKS_PER_FRAME = 3;
    public const int BOUNTY_HUNTERS_FIREFIGHT_FULL_DURATION_TICKS = 63;
    public const int BOUNTY_HUNTERS_FIREFIGHT_EXECUTE_DURATION_TICKS = 21;

    public const int GAMORREANS_BREAKING_TABLE_TICKS_PER_FRAME = 3;
    public const int GAMORREANS_BREAKING_TABLE_TICKS_PER_HIT = 12;
    public const int TABLE_BREAK_DUST_CLOUD_DURATION = 26;
    public const int GAMORREANS_BREAKING_TABLE_DURATION = 26;

    public const int WUNDA_SCREAMING_DURATION = 44;

    public const int BAND_PLAYING_MOOD_TICK_SKIP = 10;
    public const int REFILL_BASE_PERCENTAGE = 4;
    public const int ORDERS_MAX_COUNT_PER_GROUP = 2;
    /// <summary>
    /// Tip multipliers are percentages applied with TIP_DIVIDER: 150 gives 1.5 times the tip for a
    /// matched colour, and 200 doubles it for a spiced drink.
    /// </summary>
    public const int TIP_MATCHING_COLOR_MULTIPLIER = 150;
    public const int TIP_SPICE_MULTIPLIER = 200;
    public const int TIP_DIVIDER = 100;
    public const int JAWAS_STEAL_SUM_PER_CUSTOMER = 200;
    public const int SPICE_MOOD_INCREASE = 1;

    public const int MOOD_ADD_WHEN_ALL_ORDERS_MATCHED = 1;
    public const int MOOD_LEVEL_MIN = 0;
    public const int MOOD_LEVEL_MAX = 5;
    public const int MOOD_LEVEL_ANGRY_LIMIT = 1;
    public const int MOOD_LEVEL_DEFAULT = MOOD_LEVEL_MAX - 1;
    /// <summary>
    /// While stormtroopers sit at a table, other groups stay within mood 1 to 4, so they cannot
    /// drop to 0 and leave angry.
    /// </summary>
    public const int MOOD_LEVEL_MIN_WHEN_STORMTROOPERS_PRESENT = 1;
    public const int MOOD_LEVEL_MAX_WHEN_STORMTROOPERS_PRESENT = 4;
    public const int MOOD_LEVEL_MAX_FOR_STORMTROOPERS = MOOD_LEVEL_MAX_WHEN_STORMTROOPERS_PRESENT;
    public const int MOOD_BOUNTY_HUNTERS_AFTER_FIREFIGHT = 2;
    public const int MOOD_WUNDA_THE_HUT_AFTER_SCREAMING = 2;
    public const int MOOD_LEVEL_DECREASE_BASE_TICKS = 240;
    public const int PATIENCE_DECREASE_BY_ONE_PER_NUM_CREATED_GROUPS = 3;
    public const int MINIMUN_PATIENCE_DECREASE_IN_ENDLESS_SHFIT = -4;

    public const int MOVE_SPEED = 11839;
    public const int MOVE_START_DELAY_TICKS_BETWEEN_CUSTOMERS = 11;

    /// <summary>
    /// Stops each customer's animation so nothing keeps playing after the level ends.
    /// </summary>
    internal override void levelEnded ()
    {
	for (int i = 0; i < customerCount; i++) {
	    getCustomer (i).stopAnim ();
	}
    }

    internal CustomerGroup (int aType, int size)
    {
	// The group registers with the cantina first; its id, set by the base constructor, is passed
	// to each Customer together with that customer's index within the group.
	Game.cantina.addCantinaObject (this);
	type = aType;
	customerCount = size;
	customers.removeAll ();
	for (int i = 0; i < size; i++) {
	    customers.add (new Customer (getId (), i));
	}
	// init is called directly, putting the group in the queue with a fresh mood, zero tips and its
	// own drink duration.
	init ();
    }

    internal override void init ()
    {
	enterState (STATE_WAITING_IN_QUEUE);

	orderCounter = 0;
	servingCounter = 0;
	matchedOrderCount = 0;

	table = null;

	initMood ();
	drinkStartedTick = Int32.MaxValue;
	// Computed once per group, so in endless shift the duration reflects how many customers had
	// been created when the group was made.
	drinkDurationTicks = determineDrinkDurationInTicks ();
	tips = 0;

	spiceMoodIncreaseAvailable = true;
    }

    internal override void deleteObject ()
    {
        // A second call skips the list because the field is set to null after the first deletion.
        if (customers != null)
        {
                customers.deleteObject();
                customers = null;
        }
        base.deleteObject();
    }

    internal override void deinit ()
    {
	// Marks the group removed; tick checks this after mood updates, which can end with the group
	// leaving, to skip further work in the same tick.
	state = STATE_REMOVED;
    }

    internal override void tick ()
    {
	// Each case advances the group's own timer or mood; transitions go through enterState, which
	// also pushes the new state to every customer.
	switch (getState ()) {
	    case STATE_WAITING_IN_QUEUE:
		// Only the group at the front of the queue loses patience; groups further back keep their
		// mood.
		if (isWaitingAtQueueStart ()) {
		    tickMood ();
		}
		if (state != STATE_REMOVED) {
		    tickIdleAnimations ();
		}
		break;
	    case STATE_MOVING:
		tickMovingCustomers ();
		break;
	    case STATE_READY_FOR_ORDER:
		tickMood ();
		break;
	    case STATE_WAITING_FOR_ORDER:
		tickMood ();
		if (state != STATE_REMOVED) {
		    tickIdleAnimations ();
		}
		break;
	    case STATE_DRINKING:
		// When the drink time is up, the group orders again if any customer decides on a refill,
		// otherwise it becomes ready to leave.
		if (tickDrinking ()) {
		    if (decideRefill ()) {
			enterState (STATE_READY_FOR_ORDER);
		    } else {
			enterState (STATE_READY_TO_LEAVE);
		    }

			Tutorial.tutorialEvent(Tutorial.EVENT_DRINKING_FINISHED);

		}
		tickIdleAnimations ();
		break;
	    case STATE_READY_TO_LEAVE:
		tickMood ();
		break;
	    case STATE_ENGAGED_IN_FIREFIGHT:
		if (tickFirefight ()) {
		    endFirefight ();
		}
		break;
	    case STATE_BREAKING_TABLE:
		if (tickBreakingTable ()) {
		    endBreakingTable ();
		}
		break;
	    case STATE_WUNDA_SCREAMING:
		if (tickWundaScreaming ()) {
		    // After screaming, the Wunda group gains two mood levels with a full counter and
		    // returns to its earlier state; then the group at one random occupied table has its
		    // mood set to zero.
		    addToMood (MOOD_WUNDA_THE_HUT_AFTER_SCREAMING);
		    fillMoodCounter ();
		    backToPreviousState ();

		    //change mood for a randomly selected group.
		    Table t = Game.cantina.getRandomOccupiedTable ();
		    if (t != null) {
			CustomerGroup cg = t.getCustomerGroup ();
			cg.setMoodToZero ();
		    }
		}
		break;
	            }

	    // Wunda groups animate only customer 0; other groups animate every customer.
	    if (state != STATE_REMOVED) {
		if (type != Customer.TYPE_WUNDA) {
		    tickCustomerAnimations ();
		} else {
		    getCustomer (0).tickAnim ();
		}
	    }
    }

    internal virtual void endFirefight ()
    {
	// The customer flagged by willDieInFirefight is removed, and a tip for its served drink,
	// recomputed at the current mood, is taken back from tips.
	int deadIndex = getFireFightDeadCustomerIndex ();
	StackObject dead = getCustomer (deadIndex).getServedDrink ();
	tips = GamePrimitives.positive (tips - getTipForOrder (dead));
	removeCustomer (deadIndex);
	addToMood (MOOD_BOUNTY_HUNTERS_AFTER_FIREFIGHT);
	fillMoodCounter ();
	// The survivors resume where the fight interrupted them: if all orders are in they start
	// drinking; if they were waiting to refill they leave unless someone still wants a refill;
	// otherwise they return to the previous state.
	if (previousState == STATE_WAITING_FOR_ORDER && hasEveryoneGotTheirOrders ()) {
	    enterState (STATE_DRINKING);
	} else if (previousState == STATE_READY_FOR_ORDER && orderCounter > 0) {
	    bool willRefill = false;
	    for (int i = 0; i < customerCount; i++) {
		if (getCustomer (i).getWillRefill ()) {
		    willRefill = true;
		    break;
		}
	    }
	    if (willRefill) {
		backToPreviousState ();
	    } else {
		enterState (STATE_READY_TO_LEAVE);
	    }
	} else {
	    backToPreviousState ();
	}

	if (GameModes.isCareerMode ()) {
	    GameModes.addToCareerModeDayStatistic (GConst.CAREER_STAT_FIREFIGHTS, 1);
	    GameModes.addToCareerModeDayStatistic (GConst.CAREER_STAT_LOST_CUSTOMERS, 1);
	}
    }

    internal virtual void endBreakingTable ()
    {
	// The table is held in a local because leaveTable sets the field to null before the dish is
	// picked up.
	Table t = table;
	t.destroyTable ();
	if (GameModes.isCareerMode ()) {
	    GameModes.addToCareerModeDayStatistic (GConst.CAREER_STAT_TABLES_BROKEN, 1);
	}
	leaveTable ();
	t.pickUpDish ();
	Game.cantina.customerGroupLeftTheCantina (this);
    }

    internal override void paint (CantinaLayoutNode node)
    {
    }

    protected virtual void tickMovingCustomers ()
    {
	CantinaLayoutNode target = null;
	bool allAtTarget = false;

	// Check  if all the customers have arrived
	for (int j = 0; j < customerCount; j++) {
	    Customer c = getCustomer (j);
	    if (target == null) {
		target = c.getMoveTarget ();
	    }
	    c.tick ();
	    if (c.isState (Customer.STATE_MOVING)) {
		allAtTarget = true;
	    }
	}

	if (!allAtTarget) {
	    movingEnded (target);
	}
    }

    protected virtual void tickCustomerAnimations ()
    {
	for (int i = 0; i < customerCount; i++) {
	    getCustomer (i).tickAnim ();
	}
    }

    protected bool tickDrinking ()
    {
	// Measured from drinkStartedTick rather than the state tick, since STATE_DRINKING_IN_COUNTER
	// starts the same timer.
	return Game.hasGameTicksElapsedSince (drinkStartedTick, drinkDurationTicks);
    }

    protected bool tickFirefight ()
    {
	return hasStateTicksElapsed (getFirefightDurationTicks ());
    }

    protected bool tickWundaScreaming ()
    {
	return hasStateTicksElapsed (WUNDA_SCREAMING_DURATION);
    }

    protected bool tickBreakingTable ()
    {
	return hasStateTicksElapsed (GAMORREANS_BREAKING_TABLE_DURATION);
    }

    public virtual int getCustomerCount ()
    {
	return customerCount;
    }

    internal CantinaObjectList getCustomers ()
    {
	return customers;
    }

    public virtual Customer getCustomer (int index)
    {
	return (Customer) customers.get (index);
    }

    protected virtual void removeCustomer (int index)
    {
	customers.remove (index);
	// customerCount follows the list size; each removal also counts toward the day's customer
	// statistic.
	customerCount = customers.getSize ();
	if (GameModes.isCareerMode ()) {
	    Game.dayCustomers++;
	}
	GameModes.addToCareerModeDayStatistic (GConst.CAREER_STAT_CUSTOMERS, 1);
    }

    protected virtual bool isWaitingAtQueueStart ()
    {
	if (!isState (STATE_WAITING_IN_QUEUE)) {
	    return false;
	}
	// The group is at the queue start when its first customer stands on queue slot 0; nodes are
	// compared by reference.
	CantinaLayoutNode leadersNode = getLayoutNodeOfCustomer (0);
	CantinaLayoutNode queueStartSlot = Game.cantina.getLayout ().getCustomerQueueSlotNode (0);
	return leadersNode == queueStartSlot;
    }

    internal CantinaLayoutNode getLayoutNodeOfCustomer (int index)
    {
	Customer customer = getCustomer (index);
	if (customer != null)
	    return customer.getLayoutNode ();
	return null;
    }

    protected virtual bool decideRefill ()
    {
	// Non-Wunda groups stop after ORDERS_MAX_COUNT_PER_GROUP rounds, so with the cap of 2 a group
	// drinks at most twice. The loop has no early exit, so decideRefill is called on every
	// customer.
	if (type != Customer.TYPE_WUNDA && orderCounter >= ORDERS_MAX_COUNT_PER_GROUP) {
	    return false;
	}
	bool refilled = false;
	for (int i = 0; i < customerCount; i++) {
	    if (getCustomer (i).decideRefill ()) {
		refilled = true;
	    }
	}
	return refilled;
    }

    internal bool isWaitingInQueue ()
    {
	return isState (STATE_WAITING_IN_QUEUE);
    }

    internal bool isMoving ()
    {
	return isState (STATE_MOVING);
    }

    internal bool isReadyForOrder ()
    {
	// First orders need orderCounter 0; a Wunda group counts as ready for order in any round, so
	// for it this and isReadyForRefill can both be true.
	return isState (STATE_READY_FOR_ORDER) && (orderCounter == 0 || type == Customer.TYPE_WUNDA);
    }

    internal bool isReadyForRefill ()
    {
	return isState (STATE_READY_FOR_ORDER) && orderCounter > 0;
    }

    internal bool isWaitingForOrder ()
    {
	return isState (STATE_WAITING_FOR_ORDER);
    }

    internal bool isDrinking ()
    {
	return isState (STATE_DRINKING);
    }

    internal bool isReadyToLeave ()
    {
	return isState (STATE_READY_TO_LEAVE);
    }

    internal bool isInCounter ()
    {
	return isState (STATE_DRINKING_IN_COUNTER);
    }

    internal bool isEngagedInFireFight ()
    {
	return isState (STATE_ENGAGED_IN_FIREFIGHT);
    }

    internal bool isBreakingTable ()
    {
	return isState (STATE_BREAKING_TABLE);
    }

    internal bool isWundaScreaming ()
    {
	return isState (STATE_WUNDA_SCREAMING);
    }

    public virtual bool isSittingInTable ()
    {
	// Any state other than queueing, moving or drinking at the counter counts as seated, including
	// STATE_REMOVED.
	return !(isWaitingInQueue () || isMoving () || isInCounter ());
    }

    internal int getFirefightDurationTicks ()
    {
	if (!isFullFirefight ()) {
	    return BOUNTY_HUNTERS_FIREFIGHT_EXECUTE_DURATION_TICKS;
	}
	return BOUNTY_HUNTERS_FIREFIGHT_FULL_DURATION_TICKS;
    }

    internal bool isFullFirefight ()
    {
	return customerCount == 3;
    }

    /// <summary>
    /// setState runs first so previousState and the state tick are updated before side effects;
    /// each entry into STATE_DRINKING counts one order round and restarts the drink timer.
    /// </summary>
    internal void enterState (int newState)
    {
	setState (newState);
	if (newState == STATE_DRINKING) {
	    orderCounter++;
	    startDrinking ();
	} else if (newState == STATE_DRINKING_IN_COUNTER) {
	    startDrinking ();
	} else if (newState == STATE_MOVING) {
	    for (int i = 0; i < customerCount; i++) {
		getCustomer (i).stopAnim ();
	    }
	} else if (newState == STATE_READY_FOR_ORDER) {
	    Audio.playCustomerHappyEffect (getType ());
	}

	updateStateForCustomers ();
    }

    protected virtual void updateStateForCustomers ()
    {
	for (int i = 0; i < customerCount; i++) {
	    getCustomer (i).setState (state);
	}
    }

    internal int getTicksSinceLastMatchedOrderReceived ()
    {
	return Game.getGameTicksElapsedSince (lastMatchedOrderReceivedTick);
    }

    internal virtual bool hasDishes ()
    {
	return servingCounter > 0;
    }

    protected void leaveCounter ()
    {
	letLeaveTheCantinaFromQueue ();
	getQueueOfCustomers ().removeCustomerGroup (this);
	addScore (tips);
	CantinaLayoutNode counterNode = Game.cantina.getLayout ().getBarCounterNode (0);
	// The tip total is shown as floating text 48 pixels above the first bar counter node, after
	// being added to the score.
	StringPrimitives.initStringBufferInt (tips);
	Viewport.addFloaterText (counterNode.getX (), counterNode.getY () - 48, StringPrimitives.sb.ToString ());
	Game.cantina.customerGroupLeftTheCantina (this);
    }

    internal void setMovingTowardsTable (Table table)
    {
	handledAtQueueTick = Game.getGameTick ();
	this.table = table;
	table.reserveTable ();
	setCustomersMovingTowardsTable (table);

	// 128 out of 256 adds half of moodCounterMax to the counter, which can lift mood by one level;
	// see addMoodByFraction.
	addMoodByFraction (128);

	enterState (STATE_MOVING);
    }

    internal void setTable (Table table)
    {
	this.table = table;
	table.reserveTable ();
    }

    protected void setCustomersMovingTowardsTable (Table table)
    {
	CantinaLayoutNode tableNode = Game.cantina.getLayout ().getTableNode (table);
	int routeIndex = table.getRouteIndex ();
	for (int i = 0; i < customerCount; i++) {
	    Customer customer = getCustomer (i);
	    Route route = Game.cantina.getLayout ().constructRoute (routeIndex);
	    route.addWaypoint (tableNode);
	    // Each customer gets its own route along the table's route index, ending at the table
	    // node, with starts 0, 11 and 22 ticks apart for indexes 0, 1 and 2.
	    customer.startMovingAlongRoute (route, getMoveSpeed (), i * MOVE_START_DELAY_TICKS_BETWEEN_CUSTOMERS);
	}
    }

    protected void setCustomerMovingTowardsTable (Table table, int customerIndex)
    {
	CantinaLayoutNode tableNode = Game.cantina.getLayout ().getTableNode (table);
	int routeIndex = table.getRouteIndex ();
	Customer customer = getCustomer (customerIndex);
	Route route = Game.cantina.getLayout ().constructRoute (routeIndex);
	route.addWaypoint (tableNode);
	customer.startMovingAlongRoute (route, getMoveSpeed (), 0);
	// Moves a single customer with no delay and sets only that customer's state.
	customer.setState (Customer.STATE_MOVING);
    }

    internal void setMovingTowardsCustomerQueueSlot (int queueSlotIndex, int moveStartDelayTicks)
    {
	bool firstEntryInGroup = true;

	for (int i = 0; i < customerCount; i++) {
	    Customer customer = getCustomer (i);
	    // Customer i goes to queue slot queueSlotIndex + i, so a group occupies consecutive slots.
	    CantinaLayoutNode queueSlot = Game.cantina.getLayout ().getCustomerQueueSlotNode (queueSlotIndex + i);
	    Route route = Game.cantina.getLayout ().constructRouteFromNodeUntilNode (CantinaLayout.ROUTE_ALONG_CUSTOMER_QUEUE_INDEX, customer.getLayoutNode (), queueSlot);
	    int moveStart = 0;
	    // firstEntryInGroup stays true through the loop, so every customer waits
	    // moveStartDelayTicks plus i times 11, e.g. the delay plus 22 for the third.
	    if (firstEntryInGroup) {
		moveStart = moveStartDelayTicks + i * MOVE_START_DELAY_TICKS_BETWEEN_CUSTOMERS;
	    }

	    customer.startMovingAlongRoute (route, getMoveSpeed (), moveStart);
	}
	enterState (STATE_MOVING);
    }

    internal int getMoveSpeed ()
    {
	return MOVE_SPEED;
    }

    internal Table getTable ()
    {
	return table;
    }

    internal void leaveTable ()
    {
	if (GameModes.isTutorial ())
	{
		Tutorial.tutorialEvent(Tutorial.EVENT_GROUP_LEAVE_CANTINA);
	}
	// The field is cleared after the table is told the customers left, so later code that uses
	// table needs a new setTable or setMovingTowardsTable.
	table.customersLeave ();
	table = null;
    }

    internal void letLeaveTheCantinaFromQueue ()
    {
	//letting go of customers that are leaving from queue.
	for (int i = 0; i < customerCount; i++) {
	    Customer customer = getCustomer (i);
	    CantinaLayoutNode customerNode = customer.getLayoutNode ();
	    // Customers without a layout node are skipped.
	    if (customerNode != null) {
		customerNode.removeRelatedObject (customer);
	    }
	}
    }

    internal virtual int calculateFinalTips ()
    {
	// Adds one final tip per remaining customer to the tips earned by serving; e.g. 3 customers
	// with a final tip of 10 add 30.
	tips += customerCount * getTip (true);
	return tips;
    }

    /// <summary>
    /// Shared buffer reused by decideOrders and getNonDeliveredOrders; a returned list is emptied
    /// and refilled by the next call to either.
    /// </summary>
    internal StackObjectList tmpOrders = new StackObjectList (3);

    internal virtual StackObjectList decideOrders (bool refill)
    {
	tmpOrders.removeAll ();
	for (int i = 0; i < customerCount; i++) {
	    Customer customer = getCustomer (i);
	    StackObject order = customer.decideOrder (refill);
	    if (order != null) {
		tmpOrders.add (order);
	    }
	}
	// Starting a new order round resets the matched count and makes the spice mood bonus available
	// again.
	matchedOrderCount = 0;
	spiceMoodIncreaseAvailable = true;
	enterState (STATE_WAITING_FOR_ORDER);
	return tmpOrders;
    }

    internal virtual StackObjectList getNonDeliveredOrders ()
    {
	tmpOrders.removeAll ();
	for (int i = 0; i < customerCount; i++) {
	    Customer customer = getCustomer (i);
	    if (customer.isWaitingToBeServed ()) {
		StackObject drink = customer.getOrderedDrink ();
		if (drink != null) {
		    tmpOrders.add (drink);
		}
	    }
	}
	return tmpOrders;
    }

    internal virtual bool hasEveryoneGotTheirOrders ()
    {
	return !isAnyoneWaitingToBeServed ();
    }

    internal virtual bool isAnyoneWaitingToBeServed ()
    {
	for (int i = customerCount; --i >= 0;) {
	    if (getCustomer (i).isWaitingToBeServed ()) {
		return true;
	    }
	}
	return false;
    }

    internal virtual bool hasAnyoneGotHisOrder ()
    {
	for (int i = customerCount; --i >= 0;) {
	    if (getCustomer (i).getServedDrink () != null) {
		return true;
	    }
	}
	return false;
    }

    internal virtual bool hasAnyoneOrderedDrink ()
    {
	for (int i = customerCount; --i >= 0;) {
	    Customer c = (Customer) customers.get (i);
	    if (c.hasOrderedDrinkOfColor (CDrinkColors.ANY))
		return true;
	}
	return false;
    }

    internal virtual bool serve (StackObject served)
    {

	// Only the first spiced drink in each order round raises mood; decideOrders enables the bonus
	// again.
	if (served.isSpicedDrink () && spiceMoodIncreaseAvailable) {
	    addToMood (SPICE_MOOD_INCREASE);
	    spiceMoodIncreaseAvailable = false;
	}

	bool matched = false;
	Customer servedCustomer = getCustomerForServedOrder (served);
	// A drink that fits no waiting customer is not counted, earns no tip and returns false.
	if (servedCustomer != null) {
	    matched = servedCustomer.serve (served);
	    if (matched) {
		matchedOrderCount++;
		lastMatchedOrderReceivedTick = Game.getGameTick ();
	    }

	    if (GameModes.isCareerMode ()) {
		Game.dayDrinksServed++;
	    }
	    GameAchievementsAndLeaderBoard.community_drinkServed (matched);
	    servingCounter++;
	    // Tip example: a base tip of 20 for a spiced drink becomes 40, and if it also matches the
	    // ordered colour, 40 * 150 / 100 = 60.
	    int tipForOrder = getTipForOrder (served);
	    if (matched) {
		tipForOrder = tipForOrder * TIP_MATCHING_COLOR_MULTIPLIER / TIP_DIVIDER;
	    }
	    tips += tipForOrder;

	    // When the last waiting customer is served the group starts drinking, with one extra mood
	    // level if every customer got the colour they ordered.
	    if (hasEveryoneGotTheirOrders ()) {
		if (matchedOrderCount == customerCount) {
		    addToMood (MOOD_ADD_WHEN_ALL_ORDERS_MATCHED);
		}
		enterState (STATE_DRINKING);
	    }
	}
	return matched;
    }

    private Customer getCustomerForServedOrder (StackObject served)
    {
	// A colour match is preferred over a substitute accepted by canBeServeInsteadOf; because the
	// loop overwrites the indices, the highest-indexed waiting customer of each kind is chosen.
	int firstMatched = -1;
	int firstNotMatched = -1;
	for (int i = 0; i < customerCount; i++) {
	    Customer customer = getCustomer (i);
	    if (!customer.isWaitingToBeServed ())
		continue;
	    if (served.isDrink () && customer.hasOrderedDrinkOfColor (served.getParam ())) {
		firstMatched = i;
	    } else if (served.canBeServeInsteadOf (customer.getOrderedDrink ())) {
		firstNotMatched = i;
	    }
	}
	int index = firstMatched != -1 ? firstMatched : firstNotMatched;
	if (index < 0)
	    return null;
	return (Customer) customers.get (index);
    }

    private int getTipForOrder (StackObject order)
    {
	// A null order gives no tip, which covers endFirefight removing a customer who had no drink
	// served.
	if (order == null) {
	    return 0;
	}
	int tip = getTip (false);
	if (order.isSpicedDrink ()) {
	    tip = tip * TIP_SPICE_MULTIPLIER / TIP_DIVIDER;
	}
	return tip;
    }

    private int getTip (bool finalTip)
    {
	int mood = getMood ();
	int customerTip = getTypeProperty (Customer.TYPE_DATABASE_PROP_TIP);
	// Mood 0 to 2 picks the low column, 3 to 4 the middle one and 5 the top one, and a final tip
	// shifts the column index by FIELD_FINAL_CHECK_MOOD_1TO_2. The row is the type's tip property
	// minus one.
	int moodModifierIndex = mood <= 2 ? CTips.FIELD_DRINK_DELIVERY_MOOD_1TO_2 : mood < MOOD_LEVEL_MAX ? CTips.FIELD_DRINK_DELIVERY_MOOD_3TO_4 : CTips.FIELD_DRINK_DELIVERY_MOOD_5;
	if (finalTip) {
	    moodModifierIndex += CTips.FIELD_FINAL_CHECK_MOOD_1TO_2;
	}
	return DatabaseSupport.readDatabase (CTables.TIPS, customerTip - 1, moodModifierIndex);
    }

    internal virtual void customerArrivedToTarget (Customer customer, CantinaLayoutNode target)
    {
	//seated
	if (target.isType (CantinaLayout.TABLE)) {
	    // The first customer to reach the table seats the group there by id; later arrivals find
	    // hasCustomerGroup already true.
	    customer.setState (STATE_READY_FOR_ORDER);
	    target.removeRelatedObject (customer);
	    if (!table.hasCustomerGroup ()) {
		table.seatCustomers (getId ());
	    }

	}//leaving
	else if (target.isType (CantinaLayout.QUEUE_NODE)) {
	    customer.setState (STATE_WAITING_IN_QUEUE);
	}
    }

    internal virtual void movingEnded (CantinaLayoutNode target)
    {
	//seated
	int type = target.getType ();
	if (type == CantinaLayout.TABLE) {
	    enterState (STATE_READY_FOR_ORDER);
		Tutorial.tutorialEvent(Tutorial.EVENT_GROUP_ARRIVED_AT_TABLE);
	}//leaving
	else if (type == CantinaLayout.QUEUE_NODE) {
	    enterState (STATE_WAITING_IN_QUEUE);
		Tutorial.tutorialEvent(Tutorial.EVENT_GROUP_ARRIVED_AT_QUEUE_START);
	}
    }

    internal int getType ()
    {
	return type;
    }

    internal bool isOfType (int type)
    {
	return (this.type == type);
    }

    internal int getTypeProperty (int property)
    {
	return DatabaseSupport.readDatabase (CTables.CUSTOMER_TYPES, type, property);
    }

    internal int determineDrinkDurationInTicks ()
    {
	int hasteModifier = getTypeProperty (Customer.TYPE_DATABASE_PROP_HASTE_DRINKING_TIME);
	// Integer example: haste 2 gives 5 + 5 / 2 = 7 seconds times TICKS_PER_SECOND; the haste value
	// must not be 0.
	int ticks = (DRINK_DURATION_BASE_SECONDS + DRINK_DURATION_DIVISIBLE_PER_HASTINESS_VALUE_SECONDS / hasteModifier) * GConst.TICKS_PER_SECOND;
	if (GameModes.isEndlessShift ()) {
	    // Endless shift scales the time by (1000 - 5 * customers created) / 1000, e.g. 40 created
	    // customers give 800/1000, then keeps it at 30 ticks or more.
	    int drinkingTimeDecreaseInThousandsPerCreatedSomething = ENDLESS_SHIFT_DRINK_DURATION_DECREASE_DIVIDER - (getQueueOfCustomers ().getNumCustomersCreated () * ENDLESS_SHIFT_DRINK_DURATION_DECREASE_MULT_PER_CREATED_CUSTOMER);
	    ticks *= drinkingTimeDecreaseInThousandsPerCreatedSomething;
	    ticks /= ENDLESS_SHIFT_DRINK_DURATION_DECREASE_DIVIDER;
	    ticks = MathFunctions.max (ticks, ENDLESS_SHIFT_DRINK_DURATION_MIN_TICKS);
	}
	return ticks;
    }

    internal void startDrinking ()
    {
	drinkStartedTick = Game.getGameTick ();
    }

    internal void tickMood ()
    {

	if (!canTickMood ()) {
	    return;
	}

	// While the band plays, ticks whose global number is a multiple of 10 skip decay, so the
	// counter runs at nine tenths speed.
	if (Game.cantina.isBandPlaying () && (LifetimeSupport.tickNumber % BAND_PLAYING_MOOD_TICK_SKIP == 0)) {
	    return;
	}

	antiMoodCorrectionFactor = 0;
	moodCounter--;
	antiMoodCorrectionFactor++;

	// In the PHASE_SHOW_JAWAS_GET_ANGRY tutorial phase the counter drops by 10 per tick instead of
	// 1.
	if (GameModes.isTutorial () && Tutorial.tutorialPhase == Tutorial.PHASE_SHOW_JAWAS_GET_ANGRY) {
	    moodCounter -= 9;
	}

	// Mood falls one level each time the counter is used up; e.g. with moodCounterMax 330 that
	// takes 330 ticks while the band is not playing.
	if (moodCounter <= 0) {
	    addToMood (-1);
	    fillMoodCounter ();
	}
    }

    public void setMoodToZero ()
    {
	// Zeroing the counter and subtracting the whole mood brings mood to its lower limit, which
	// triggers the zero-mood reaction only when that limit is 0.
	moodCounter = 0;
	addToMood (-mood);
    }

    internal void tickIdleAnimations ()
    {
	for (int i = 0; i < customerCount; i++) {
	    Customer customer = getCustomer (i);
	    if ((customer != null) && !(customer.isAnimGoing ()) && customer.mustStartIdleAnim ()) {
		customer.startIdleAnim ();
	    }
	}
    }

    internal bool canTickMood ()
    {
	//this line excepts the tutorial phase where the waitress goes out ahead of customers
	if (GameModes.isTutorial () && (Tutorial.tutorialPhase != Tutorial.PHASE_SHOW_JAWAS_GET_ANGRY)) {
	    return false;
	}
	long limits = getMoodLimits ();
	int min = VectorFunctions.X (limits);
	return (mood > min || isOfType (Customer.TYPE_STORMTROOPERS));
    }

    internal void initMood ()
    {
	mood = MOOD_LEVEL_DEFAULT;

	int availablePatience = getTypeProperty (Customer.TYPE_DATABASE_PROP_PATIENCE);

	if (GameModes.isEndlessShift ()) {
	    int numGroupsCreated = getQueueOfCustomers ().getNumGroupsCreated ();
	    // Endless shift removes one patience point per three groups created, e.g. 10 groups remove
	    // 3, and never goes below -4.
	    availablePatience -= (numGroupsCreated / PATIENCE_DECREASE_BY_ONE_PER_NUM_CREATED_GROUPS);
	    availablePatience = availablePatience < MINIMUN_PATIENCE_DECREASE_IN_ENDLESS_SHFIT ? MINIMUN_PATIENCE_DECREASE_IN_ENDLESS_SHFIT : availablePatience;
	}

	int numAffectingComfortUpgrades = getNumAffectingComfortUpgrades ();
	// Example: patience 2 with one affecting upgrade gives 240 + 2 * 45 = 330 ticks per mood
	// level; patience -4 with none gives 240 - 120 = 120.
	moodCounterMax = MOOD_LEVEL_DECREASE_BASE_TICKS + (availablePatience * MOOD_LEVEL_DECREASE_PER_PATIENCE_VALUE_BY_NUM_COMFORT_UPGRADES_TICKS[numAffectingComfortUpgrades]);
	fillMoodCounter ();
    }

    internal void fillMoodCounter ()
    {
	moodCounter = moodCounterMax;
    }

    internal void addMoodByFraction (int fraction)
    {
	// fraction is out of 256. Overflow past moodCounterMax wraps with the modulo and raises mood
	// by one, e.g. counter 300 of 330 plus 165 gives 465, which becomes 135 plus one mood level.
	int addToCounter = (moodCounterMax * fraction) >> 8;
	moodCounter += addToCounter;
	if (moodCounter > moodCounterMax) {
	    moodCounter %= moodCounterMax;
	    addToMood (+1);
	}
    }

    private int getNumAffectingComfortUpgrades ()
    {
	int count = 0;
	// Counts unlocked upgrades whose first or second affected-type field equals this group's type.
	for (int i = 0; i < CUpgrades.COUNT; i++) {
	    if (GameUnlocks.isUpgradeUnlocked (i)) {
		int group1Affected = DatabaseSupport.readDatabase (CTables.UPGRADES, i, CUpgrades.FIELD_AFFECTS_CUSTOMER_TYPE_1);
		int group2Affected = DatabaseSupport.readDatabase (CTables.UPGRADES, i, CUpgrades.FIELD_AFFECTS_CUSTOMER_TYPE_2);
		if (type == group1Affected || type == group2Affected) {
		    count++;
		}
	    }
	}
	return count;
    }

    internal long getMoodLimits ()
    {
	int min = MOOD_LEVEL_MIN;
	int max = MOOD_LEVEL_MAX;

	// Returns min and max packed into one long, read back with VectorFunctions.X and Y. Other
	// groups are held to 1..4 while stormtroopers sit at a table; stormtroopers themselves are
	// capped at 4 but may fall to 0.
	if (Game.cantina.hasStormTroopersSittingInTable () && !isOfType (Customer.TYPE_STORMTROOPERS)) {
	    min = MOOD_LEVEL_MIN_WHEN_STORMTROOPERS_PRESENT;
	    max = MOOD_LEVEL_MAX_WHEN_STORMTROOPERS_PRESENT;
	} else if (isOfType (Customer.TYPE_STORMTROOPERS)) {
	    max = MOOD_LEVEL_MAX_FOR_STORMTROOPERS;
	}

	return VectorFunctions.vector (min, max);
    }

    internal virtual void addToMood (int add)
    {
	if (add == 0) {
	    return;
	}

	long moodLimits = getMoodLimits ();
	int min = VectorFunctions.X (moodLimits);
	int max = VectorFunctions.Y (moodLimits);

	// Overshooting the maximum also refills the counter, so the group keeps the top level for a
	// full period.
	if (mood + add > max) {
	    fillMoodCounter ();
	}

	mood = MathFunctions.limitBetween ((mood + add), min, max);
	moodChangedTick = Game.getGameTick ();
	moodChangedLastAmount = add;
	// Mood gains play a happy animation, except while moving or firefighting.
	if (add > 0 && !isMoving () && !isState (STATE_ENGAGED_IN_FIREFIGHT)) {
	    for (int i = 0; i < customerCount; i++) {
		getCustomer (i).startHappyAnim ();
	    }
	}

	if (mood == 0) {
	    bool startedSpecialReaction = false;
	    bool leaveWhenAnimEnds = true;
		
	    switch (type)
	    {
		case Customer.TYPE_HUTTS:
			// TYPE_HUTTS groups take 200 per customer from the level score; the amount returned by
			// addToLevelScore is shown at the table or at the first customer's node, but only when
			// it is negative.
			int scoreChange = JAWAS_STEAL_SUM_PER_CUSTOMER * (-customerCount);
			scoreChange = Game.cantina.addToLevelScore (scoreChange);
			if (scoreChange < 0)
			{
				StringPrimitives.initStringBufferInt (scoreChange);
				CantinaLayoutNode node = null;
				if (isSittingInTable ())
				{
					node = Game.cantina.getLayout ().getTableNode (table);
				}
				else
				{
					node = getCustomer (0).getLayoutNode ();
				}
				Viewport.addFloaterText (node.getX (), node.getY () - 48, StringPrimitives.sb.ToString ());
				Viewport.setScrollerText (StringSupport.getString (StringSupport.S_MONEY_STOLEN), 0, 75);
			}
			break;

		case Customer.TYPE_BOUNTY_HUNTERS:
			// Bounty hunters fight only when seated with at least two members; otherwise they play
			// the upset sound and leave.
			if (isSittingInTable () && customerCount > 1)
			{
				enterState (STATE_ENGAGED_IN_FIREFIGHT);
				Audio.playFirefightEffect ();
				startedSpecialReaction = true;
				leaveWhenAnimEnds = false;
			}
			break;

		case Customer.TYPE_GAMOREANS:
			// Gamorreans at a table start breaking it and stay until endBreakingTable; in the
			// queue they just leave.
			if (isSittingInTable ())
			{
				leaveWhenAnimEnds = false;
				enterState (STATE_BREAKING_TABLE);
				table.startDestroyingTable ();
			}
			break;
			
		case Customer.TYPE_WUNDA:
			leaveWhenAnimEnds = false;
			enterState (STATE_WUNDA_SCREAMING);
			Audio.playWundaScreamEffect ();
			break;
		case Customer.TYPE_STORMTROOPERS:
		case Customer.TYPE_ROBOTS:
			//no reaction special, they just leave.
			break;
	    }

	    // Only the firefight suppresses the upset sound; Wunda and Gamorrean reactions still play
	    // it.
	    if (!startedSpecialReaction)
	    {
		Audio.playCustomerUpsetEffect (getType ());
	    }

	    if (leaveWhenAnimEnds)
	    {
		// Seated groups free their table and queued groups leave the queue before the cantina is
		// told the group has gone.
		if (isSittingInTable ())
		{
		    leaveTable ();
		} else if (isWaitingInQueue ())
		{
		    letLeaveTheCantinaFromQueue ();
		    getQueueOfCustomers ().removeCustomerGroup (this);
		}

		Game.cantina.customerGroupLeftTheCantina (this);
	    }
	}
    }

    internal int getMoodCounterPhase ()
    {
	// Counter progress scaled to 0..256, e.g. 165 of 330 gives 128.
	return (moodCounter << 8) / moodCounterMax;
    }

    internal int getMood ()
    {
	return mood;
    }

    internal int getTicksSinceMoodChanged ()
    {
	return Game.getGameTicksElapsedSince (moodChangedTick);
    }

    internal int getLastMoodChangeAmount ()
    {
	return moodChangedLastAmount;
    }

    internal void setState (int newState)
    {
	// previousState lets backToPreviousState return a group after a firefight or Wunda scream; the
	// state tick restarts for hasStateTicksElapsed.
	previousState = state;
	state = newState;
	stateChangedTick = Game.getGameTick ();
    }

    internal void backToPreviousState ()
    {
	// Goes through enterState, so re-entering STATE_DRINKING counts another order round and
	// restarts the drink timer.
	enterState (previousState);
    }

    internal int getState ()
    {
	return state;
    }

    internal bool isState (int isState)
    {
	return (state == isState);
    }

    internal int getStateTick ()
    {
	return Game.getGameTick () - stateChangedTick;
    }

    internal virtual bool hasStateTicksElapsed (int ticks)
    {
	// True once the state has lasted the given number of game ticks, e.g. 44 for a Wunda scream.
	return ((Game.getGameTick () - stateChangedTick) >= ticks);
    }

    internal int getTicksSinceHandledAtQueue ()
    {
	return Game.getGameTicksElapsedSince (handledAtQueueTick);
    }

    internal int getFireFightDeadCustomerIndex ()
    {
	// Returns -1 when no customer is flagged to die.
	for (int i = 0; i < customerCount; i++) {
	    if (getCustomer (i).willDieInFirefight ())
		return i;
	}
	return -1;
    }

    internal override String toStr ()
    {
	return null;
    }
}
