/// <summary>
/// One member of a CustomerGroup. It keeps the group's id, not a reference, and mirrors the
/// group's state; it walks to the queue and to the table, orders and is served one drink per
/// round, and plays its happy and idle animations.
/// </summary>
class Customer : MovingCantinaObject {
    public const int TYPE_HUTTS = CCustomerTypes.JAWAS;
    public const int TYPE_BOUNTY_HUNTERS = CCustomerTypes.BOUNTY_HUNTERS;
    public const int TYPE_GAMOREANS = CCustomerTypes.GAMORREANS;
    public const int TYPE_STORMTROOPERS = CCustomerTypes.STORMTROOPERS;
    public const int TYPE_ROBOTS = CCustomerTypes.FARMERS;
    public const int TYPE_WUNDA = CCustomerTypes.WUNDA_HUT;

    public const int TYPE_DATABASE_PROP_PATIENCE = CCustomerTypes.FIELD_PATIENCE;
    public const int TYPE_DATABASE_PROP_TIP = CCustomerTypes.FIELD_GENEROSITY;
    const int TYPE_DATABASE_PROP_THIRST = CCustomerTypes.FIELD_THIRST;
    public const int TYPE_DATABASE_PROP_HASTE_DRINKING_TIME = CCustomerTypes.FIELD_HASTINESS;

    public const int STATE_MOVING = CustomerGroup.STATE_MOVING;

    const int ANIM_NONE = 0;
    const int ANIM_HAPPY = 1;
    const int ANIM_IDLE = 2;
    const int MIN_TICKS_BETWEEN_IDLE_ANIMATIONS = 60;
    const int MAX_TICKS_BETWEEN_IDLE_ANIMATIONS = 240;
    const int TICKS_PER_MOVE_FRAME = 3;

    int groupId;
    int indexInGroup;
    int state;
    StackObject orderedDrink;
    StackObject servedDrink;
    bool orderMatched;
    int orderServedTick;
    bool willRefill;
    bool dieInFirefight;
    int anim;
    int animStartTick;
    int animNextIdleStartTick;

    internal Customer(int groupId, int indexInGroup) : base() {
        this.groupId = groupId;
        this.indexInGroup = indexInGroup;
        init();
    }

    internal override void init() {
        base.init();
        state = CustomerGroup.STATE_WAITING_IN_QUEUE;
        orderedDrink = null;
        servedDrink = null;
        orderMatched = false;
        willRefill = false;
        dieInFirefight = false;
        stopAnim();
    }

    internal override void paint(CantinaLayoutNode node) {
        Viewport.paintCustomer(this, getPaintX(), getPaintY());
    }

    internal CustomerGroup getGroup() {
        return (CustomerGroup)Game.cantina.getCantinaObjectOfId(groupId);
    }

    internal int getType() {
        return getGroup().getType();
    }

    internal int getIndexInGroup() {
        return indexInGroup;
    }

    internal void setState(int newState) {
        // The group sets its customers in index order, so the first one picks the single victim
        // for everyone when a firefight starts.
        if (newState == CustomerGroup.STATE_ENGAGED_IN_FIREFIGHT && state != newState) {
            CustomerGroup group = getGroup();
            if (group.getCustomer(0) == this) {
                int victim = SpecialFunctions.getPositiveRandom(group.getCustomerCount());
                for (int i = 0; i < group.getCustomerCount(); i++) {
                    group.getCustomer(i).dieInFirefight = (i == victim);
                }
            }
        }
        state = newState;
    }

    internal int getState() {
        return state;
    }

    internal bool isState(int aState) {
        return state == aState;
    }

    // ------------------------------------------------
    // Orders.

    /// <summary>
    /// A first order is always a random drink of the level's colours; a refill only if
    /// decideRefill chose one. Returns null for no order.
    /// </summary>
    internal StackObject decideOrder(bool refill) {
        if (refill && !willRefill) {
            return null;
        }
        orderedDrink = StackObject.createRandomDrink();
        servedDrink = null;
        orderMatched = false;
        return orderedDrink;
    }

    /// <summary>
    /// Wunda always drinks on. Others refill with REFILL_BASE_PERCENTAGE per point of thirst;
    /// nobody refills in the tutorial, whose script expects the group to pay and leave.
    /// </summary>
    internal bool decideRefill() {
        if (getType() == TYPE_WUNDA) {
            willRefill = true;
        } else if (GameModes.isTutorial()) {
            willRefill = false;
        } else {
            int thirst = getGroup().getTypeProperty(TYPE_DATABASE_PROP_THIRST);
            willRefill = GamePrimitives.getRandomPercentage() < thirst * CustomerGroup.REFILL_BASE_PERCENTAGE;
        }
        return willRefill;
    }

    internal bool getWillRefill() {
        return willRefill;
    }

    internal bool isWaitingToBeServed() {
        return orderedDrink != null && servedDrink == null;
    }

    internal StackObject getOrderedDrink() {
        return orderedDrink;
    }

    internal StackObject getServedDrink() {
        return servedDrink;
    }

    /// <summary>
    /// CDrinkColors.ANY stands for any colour, so it asks whether a drink is still awaited at all.
    /// </summary>
    internal bool hasOrderedDrinkOfColor(int color) {
        return isWaitingToBeServed() && (color == CDrinkColors.ANY || orderedDrink.isParam(color));
    }

    /// <summary>
    /// Takes any drink; returns true when its colour is the ordered one.
    /// </summary>
    internal bool serve(StackObject served) {
        servedDrink = served;
        orderServedTick = Game.getGameTick();
        orderMatched = served.isMatching(orderedDrink);
        return orderMatched;
    }

    internal bool wasOrderMatched() {
        return orderMatched;
    }

    internal int getTicksSinceOrderServed() {
        return Game.getGameTicksElapsedSince(orderServedTick);
    }

    // ------------------------------------------------
    // Table and firefight.

    internal bool isInTable() {
        return (CustomerGroup.STATES_POSSIBLE_IN_TABLE & (1 << state)) != 0;
    }

    internal int getTableOrientation() {
        return getGroup().getTable().getOrientation();
    }

    internal bool takesPartInFirefight() {
        return isState(CustomerGroup.STATE_ENGAGED_IN_FIREFIGHT);
    }

    internal bool willDieInFirefight() {
        return dieInFirefight;
    }

    // ------------------------------------------------
    // Animations; durations come from Viewport.getCustomerAnimDurationTicks.

    internal void tickAnim() {
        if (isAnimGoing() && getTicksSinceAnimStarted() >= Viewport.getCustomerAnimDurationTicks(this, anim)) {
            stopAnim();
        }
    }

    internal void stopAnim() {
        anim = ANIM_NONE;
        // The next idle animation is due 60 to 60 + 240 ticks from now.
        animNextIdleStartTick = Game.getGameTick() + MIN_TICKS_BETWEEN_IDLE_ANIMATIONS + SpecialFunctions.getPositiveRandom(MAX_TICKS_BETWEEN_IDLE_ANIMATIONS);
    }

    internal bool isAnimGoing() {
        return anim != ANIM_NONE;
    }

    internal bool isIdleAnimGoing() {
        return anim == ANIM_IDLE;
    }

    internal bool isHappyAnimGoing() {
        return anim == ANIM_HAPPY;
    }

    internal bool mustStartIdleAnim() {
        return Game.getGameTick() >= animNextIdleStartTick;
    }

    internal void startIdleAnim() {
        startAnim(ANIM_IDLE);
    }

    internal void startHappyAnim() {
        startAnim(ANIM_HAPPY);
    }

    void startAnim(int animType) {
        anim = animType;
        animStartTick = Game.getGameTick();
    }

    internal int getTicksSinceAnimStarted() {
        return Game.getGameTicksElapsedSince(animStartTick);
    }

    // ------------------------------------------------
    // MovingCantinaObject interface methods.
    internal sealed override void arrivedToTarget(CantinaLayoutNode target) {
        getGroup().customerArrivedToTarget(this, target);
    }

    internal sealed override int getTicksPerMoveFrame() {
        return TICKS_PER_MOVE_FRAME;
    }

    internal override string toStr() {
        return null;
    }
}
