/// <summary>
/// Turns queued drink orders into ready drinks on a game-tick timer and runs a three-layer idle
/// animation for the bartender. orderDrink puts colour values into a fixed int array. On each tick,
/// while an order waits and the four-slot ready queue has room, a drink is made once
/// drinkProduceDurationTicks have passed since drinkLastReadyTick. removeFirstDrink hands out ready
/// drinks in order, and getReadyDrink and the two counters expose both queues for painting. init
/// must run before tick, because it sets the duration and schedules the first animation on every
/// layer.
/// </summary>
internal class BeverageDispenser : CantinaObject
{
    public const int BARTENDER_ANIM_LAYERS = 3;
    public const int BARTENDER_ANIM_LAYER_BACK = 0;
    public const int BARTENDER_ANIM_LAYER_MIDDLE = 1;
    public const int BARTENDER_ANIM_LAYER_FRONT = 2;
    public const int BARTENDER_IDLE_MIN_TICKS = 16;
    public const int BARTENDER_IDLE_MAX_TICKS = 50;
    /// <summary>
    /// Works out to 35, the number of whole tick values from 16 to 50 inclusive. It is the width
    /// passed to the random call that spreads animation start times.
    /// </summary>
    public const int BARTENDER_IDLE_INTERVAL_TICKS = BARTENDER_IDLE_MAX_TICKS - BARTENDER_IDLE_MIN_TICKS + 1;

    private int drinkOrderQueueSize;
    private int readyDrinksQueueSize;
    /// <summary>
    /// Holds order colours with the oldest first. orderDrink stops raising the count at Length - 1,
    /// so at most 31 orders are kept.
    /// </summary>
    private int[] drinkOrderQueue = new int[32];
    /// <summary>
    /// Four slots. tick only makes a drink while fewer than four are waiting, so
    /// putReadyDrinkToQueue never writes past the end.
    /// </summary>
    private StackObject[] readyDrinksQueue = new StackObject[4];

    private int drinkProduceDurationTicks;
    private int drinkLastReadyTick; // Allow a new drink only after specific defined amount of ticks

    /// <summary>
    /// Absolute game tick at which each layer's pending animation starts, indexed by the
    /// BARTENDER_ANIM_LAYER_* constants.
    /// </summary>
    private int[] bartenderNextAnimStartTicks = new int[BARTENDER_ANIM_LAYERS];
    private int[] bartenderAnims = new int[BARTENDER_ANIM_LAYERS];

    internal BeverageDispenser()
    {
    }

    internal override void init()
    {
        drinkOrderQueueSize = 0;
        readyDrinksQueueSize = 0;
        // Each unlocked upgrade takes off 22 ticks: 60 with neither, 38 with one and 16 with both.
        drinkProduceDurationTicks = 60;

        if (GameUnlocks.isUpgradeUnlocked(6))
        {
            drinkProduceDurationTicks -= 22;
        }

        if (GameUnlocks.isUpgradeUnlocked(7))
        {
            drinkProduceDurationTicks -= 22;
        }

        initBartenderAnim();
    }

    internal override void deinit() { }

    internal override void tick()
    {
        // The timer only counts while both hold, so an empty order queue or a full ready queue
        // pauses production.
        if (hasRoomInReadyDrinksQueue() && hasOrderedDrinks())
        {
            if (Game.hasGameTicksElapsedSince(drinkLastReadyTick, drinkProduceDurationTicks))
            {
                prepareDrink();
            }
        }
        else
        {
            // Restarting the timer on every idle tick makes the next drink take the full duration
            // from the moment production becomes possible, rather than appearing at once after a
            // long wait.
            drinkLastReadyTick = Game.getGameTick();
        }
        tickBartenderAnim();
    }

    private void initBartenderAnim()
    {
        for (int i = 0; i < BARTENDER_ANIM_LAYERS; ++i)
        {
            prepareNextBartenderAnim(i);
        }
    }

    private void tickBartenderAnim()
    {
        for (int i = 0; i < BARTENDER_ANIM_LAYERS; ++i)
        {
            // Using >= rather than == still fires an animation whose start tick has already gone
            // by.
            if (Game.getGameTick() >= bartenderNextAnimStartTicks[i])
            {
                Viewport.startAnim(bartenderAnims[i]);
                prepareNextBartenderAnim(i);
            }
        }
    }

    /// <summary>
    /// A new animation and start time are picked right after one begins, so each layer keeps its
    /// own random schedule.
    /// </summary>
    private void prepareNextBartenderAnim(int i)
    {
        bartenderAnims[i] = getRandomBartenderAnimForLayer(i);
        bartenderNextAnimStartTicks[i] = getRandomStartTimeForBartenderAnim();
    }

    private int getRandomStartTimeForBartenderAnim()
    {
        // With a random value from 0 to 34, this lands 16 to 50 ticks after the current tick.
        return Game.getGameTick() + BARTENDER_IDLE_MIN_TICKS + SpecialFunctions.getPositiveRandom(BARTENDER_IDLE_INTERVAL_TICKS);
    }

    internal virtual int getBartenderAnimForLayer(int i)
    {
        return bartenderAnims[i];
    }

    private int getRandomBartenderAnimForLayer(int i)
    {
        int firstAnimId = Viewport.ANIM_BARTENDER_LAYERS_FIRST[i];
        int lastAnimId = Viewport.ANIM_BARTENDER_LAYERS_LAST[i];
        // The +1 makes the range inclusive. With first 10 and last 12 the width is 3, so 10, 11 or
        // 12 can come out.
        return firstAnimId + SpecialFunctions.getPositiveRandom((lastAnimId - firstAnimId) + 1);
    }

    internal override void paint(CantinaLayoutNode node)
    {
        Viewport.paintBeverageDispenser(this, node);
    }

    internal void orderDrink(StackObject drink)
    {
        // Null objects and non-drinks are ignored. A drink's param carries the colour that gets
        // queued.
        if (drink != null && drink.isDrink())
        {
            orderDrink(drink.getParam());
        }
    }

    internal void orderDrink(int color)
    {
        // Once 31 orders wait, a new colour overwrites slot 30 and the count stays at 31. The last
        // queued order is replaced instead of the array growing.
        if (drinkOrderQueueSize >= (drinkOrderQueue.Length - 1))
        {
            drinkOrderQueue[drinkOrderQueueSize - 1] = color; // Do not overflow. Can always queue last thing
        }
        else
        {
            drinkOrderQueue[drinkOrderQueueSize] = color;
            ++drinkOrderQueueSize;
        }
    }

    private void prepareDrink()
    {
        // Only reached from tick after hasOrderedDrinks, so the order queue holds at least one
        // entry here.
        int color = removeFirstDrinkOrder();
        putReadyDrinkToQueue(color);
        // Restarts the production timer so the next drink waits a full duration.
        drinkLastReadyTick = Game.getGameTick();
    }

    private void putReadyDrinkToQueue(int color)
    {
        readyDrinksQueue[readyDrinksQueueSize] = StackObject.createDrink(color);
        ++readyDrinksQueueSize;

        Viewport.startAnim(0);
        Tutorial.tutorialEvent(Tutorial.EVENT_DRINK_READY);
    }

    private int removeFirstDrinkOrder()
    {
        // The helper only receives the current count, so the count is lowered here after it
        // returns the front entry.
        int drinkColor = GamePrimitives.returnFirstAndMoveOthersForward(drinkOrderQueue, drinkOrderQueueSize);
        --drinkOrderQueueSize;
        return drinkColor;
    }

    internal bool hasReadyDrinks()
    {
        return (readyDrinksQueueSize > 0);
    }

    internal bool hasRoomInReadyDrinksQueue()
    {
        return (readyDrinksQueueSize < readyDrinksQueue.Length);
    }

    internal bool hasOrderedDrinks()
    {
        return (drinkOrderQueueSize > 0);
    }

    /// <summary>
    /// Expects at least one ready drink. It returns slot 0 and shifts the rest down one slot.
    /// </summary>
    internal StackObject removeFirstDrink()
    {
        StackObject stackObject = readyDrinksQueue[0];
        for (int i = 1; i < readyDrinksQueue.Length; ++i)
        {
            // Slots below the old count move down and slots at or past it are nulled. With a count
            // of 3, slots 1 and 2 move to 0 and 1 and slot 3 is cleared. Slot 2 keeps its old
            // reference, beyond the new count of 2.
            if (i < readyDrinksQueueSize)
            {
                readyDrinksQueue[i - 1] = readyDrinksQueue[i];
            }
            else
            {
                readyDrinksQueue[i] = null;
            }
        }
        --readyDrinksQueueSize;

        // With only one drink the loop moves nothing, so slot 0 still holds the removed drink and
        // is cleared here.
        if (readyDrinksQueueSize == 0)
        {
            readyDrinksQueue[0] = null;
        }

        Tutorial.tutorialEvent(Tutorial.EVENT_DRINK_PICKED_UP);
        return stackObject;
    }

    internal StackObject getReadyDrink(int index)
    {
        // Bounded by the count, not the array length, so slots past the count are never returned.
        if (index >= readyDrinksQueueSize) return null;
        return readyDrinksQueue[index];
    }

    internal int getOrderCount()
    {
        return drinkOrderQueueSize;
    }

    internal int getReadyCount()
    {
        return readyDrinksQueueSize;
    }

    internal override string toStr()
    {
        return null;
    }

}
