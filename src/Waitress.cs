/*
 * Controls the player-driven server in the cantina. Each tick reads the controller direction,
 * finds the neighbouring layout node that way, and either steps onto it or acts on the table,
 * dispenser, customer queue or washing machine found there. Carried drinks and dirty dishes sit in
 * a bounded StackObjectList, and only its top item is served or discarded. A small circular
 * command queue and a four-slot travel-direction queue support click-style navigation:
 * processNextCommand pops a clicked node, navigateToNode fills the direction queue, and
 * getNextDirection drains it. Movement and idle animation timing depend on startTick and on a
 * randomly scheduled idle start tick.
 */
using javax.microedition.lcdui;

class Waitress : MovingCantinaObject {
    /// <summary>
    /// These bound stackMaxSize. The list is allocated with STACK_SIZE_MAX slots, so any limit
    /// passed to setStackMaxSize must not exceed it.
    /// </summary>
    public const int STACK_SIZE_MIN = 3;
    public const int STACK_SIZE_MAX = 5;
    public const int STACK_SIZE_UPGRADE_COUNT = 2;
    public const int MOVE_SPEED = 163840;
    public const int TRAVEL_QUEUE_SIZE = 4;
    public const int COMMAND_QUEUE_SIZE = 3;
    const int MIN_TICKS_BETWEEN_IDLE_ANIMATIONS = 30;
    const int MAX_TICKS_BETWEEN_IDLE_ANIMATIONS = 120;
    /// <summary>
    /// Sentinel stored in startTick meaning that no movement or braking animation is running.
    /// </summary>
    internal const int NIA_NOT_MOVING = -666;
    internal const int NIA_FRAME_DURATION = 3;
    internal const int NAV_DIRECTION_NONE = -1;
    const int NAV_DIRECTION_RIGHT = 1;
    const int NAV_DIRECTION_LEFT = 2;
    const int NAV_DIRECTION_DOWN = 4;
    const int NAV_DIRECTION_UP = 8;
    /// <summary>
    /// The current carry limit, which isStackFull compares with the stack size; this class does not
    /// set it except through setStackMaxSize.
    /// </summary>
    internal int stackMaxSize;
    internal StackObjectList stack = new StackObjectList(STACK_SIZE_MAX);
    internal int[] travelDirQueue;
    internal CantinaLayoutNode[] commandQueue;
    internal int travelDirQueuePtr;
    /// <summary>
    /// Indexes into commandQueue used circularly. Each one is reduced modulo COMMAND_QUEUE_SIZE
    /// just before use and incremented after, so either can briefly hold 3. The queue counts as
    /// empty when the two are equal.
    /// </summary>
    internal int commandQueueHead, commandQueueTail;
    /// <summary>
    /// -1 means that no idle animation is scheduled.
    /// </summary>
    int animNextIdleStartTick = -1;

    internal Waitress() : base() {
        travelDirQueue = new int[TRAVEL_QUEUE_SIZE];
        commandQueue = new CantinaLayoutNode[COMMAND_QUEUE_SIZE];
    }

    /// <summary>
    /// resetStartTick runs after the idle start is cleared, so each initialisation schedules a
    /// fresh idle animation start.
    /// </summary>
    internal override void init() {
        base.init();
        animNextIdleStartTick = -1;
        stack.removeAll();
        setFacingAngle(256);
        resetStartTick();
        clearTravelQueue();
        clearCommandQueue();
    }

    // Clear travel direction queue.
    internal void clearTravelQueue() {
        for (int i = 0; i < TRAVEL_QUEUE_SIZE; ++i) {
            // -1 marks an unused slot, which getNextDirection returns as the end of the route.
            travelDirQueue[i] = -1;
        }
        travelDirQueuePtr = 0;
    }

    internal void clearCommandQueue() {
        for (int i = 0; i < COMMAND_QUEUE_SIZE; ++i) {
            commandQueue[i] = null;
        }
        commandQueueHead = 0;
        commandQueueTail = 0;
    }

    /// <summary>
    /// Example: a tail of 3 becomes 0, the node goes into slot 0, and the tail ends at 1.
    /// </summary>
    internal void pushCommand(CantinaLayoutNode node) {
        commandQueueTail = commandQueueTail % COMMAND_QUEUE_SIZE;
        commandQueue[commandQueueTail++] = node;
    }

    /// <summary>
    /// Equality is tested before the modulo, which works because push and pop reduce their indexes
    /// the same way. After three pushes and three pops, both are 3 and the queue reads as empty.
    /// </summary>
    internal CantinaLayoutNode popNextCommand() {
        if (commandQueueHead == commandQueueTail)
            return null;

        commandQueueHead = commandQueueHead % COMMAND_QUEUE_SIZE;
        return commandQueue[commandQueueHead++];
    }

    /// <summary>
    /// Hands out the queued directions in order and advances the pointer. It returns -1 for an
    /// empty slot or once all four slots have been read.
    /// </summary>
    internal int getNextDirection() {
        if (travelDirQueuePtr >= TRAVEL_QUEUE_SIZE)
            return -1;
        return travelDirQueue[travelDirQueuePtr++];
    }

    internal void processNextCommand(Cantina cantina) {
        CantinaLayoutNode moveCommand = popNextCommand();
        if (moveCommand == null)
            return;

        // Type 1 marks a move point, which can be reached directly. Any other node is reached by
        // going to a bordering move point and then taking one extra step.
        if (moveCommand.getType() == 1) {
            // Move barbot to clicked node.
            navigateToNode(moveCommand.getId());
        } else {
            // Check if movePoint is neighbour of a clicked node.
            CantinaLayout layout = cantina.getLayout();
            int numTotal = layout.getMaxIndex();
            for (int a = 0; a < numTotal; ++a) {
                CantinaLayoutNode node = layout.getLayoutNodeById(a);
                // Check only MOVE_POINT (don't check clickable points to avoid loops)
                if (node.getType() == 1) {
                    int direction = node.getDirectionToNode(moveCommand);
                    if (direction != (-1)) {
                        // Move barbot to moveNode near clicked node.
                        int queuePtr = navigateToNode(node.getId());
                        // Walk towards clicked node.
                        travelDirQueue[queuePtr] = direction;
                        break;
                    }
                }
            }
        }
    }
    internal override void deinit() {
        stack.removeAll();
        base.deinit();
    }

    internal override void tick() {
        if (!Game.cantina.isLevelState(Cantina.LEVEL_STATE_RUNNING))
            return;

        //Update keyboard
        CantinaLayoutNode overNode = getLayoutNode();
        int keyPressed = Game.getControllerInput();
        // We don't want everything emitting an error if we have no input
        if (keyPressed != 0) {
            // Some keypresses, such as selecting color/spice
            // are only allowed in certain parts of the tutorial.
            if (!GameModes.isTutorial() || Tutorial.isTutorialInputAllowed(keyPressed)) {
                // Reset control inputs
                ControlSupport.resetControl(2);
                // getNeighbor takes the pressed key value as a direction, so a press with no
                // neighbour that way does nothing.
                CantinaLayoutNode keyNode = getLayoutNode().getNeighbor(keyPressed);
                if (keyNode != null) {
                    switch(keyNode.getType()) {
                        case CantinaLayout.MOVE_NODE: {
                            CantinaLayoutNode src = getLayoutNode();
                            // The route is started, and then the server is placed on its target at
                            // once and stopped, so the layout node switches to keyNode on this
                            // same tick.
                            Route route = Game.cantina.getLayout().constructRouteBetweenNodes(src, keyNode);
                            startMovingAlongRoute(route, MOVE_SPEED, 0);
                            setLayoutNode(getMoveTarget(), true);
                            stopMoving();
                            Viewport.setCameraTargetNode(keyNode, 64);
                            Audio.playNiaMoveEffect();

                            // Only these three move nodes raise tutorial events; other move nodes
                            // raise none.
                            if(keyNode == Game.cantina.getLayout().getMoveNodeAtBarCounter()) {
                                Tutorial.tutorialEvent(Tutorial.EVENT_MOVED_TO_COUNTER_AREA);
                            } else if(keyNode == Game.cantina.getLayout().getMoveNodeAtTableAreaCenter()) {
                                Tutorial.tutorialEvent(Tutorial.EVENT_MOVED_TO_TABLE_AREA);
                            } else if(keyNode == Game.cantina.getLayout().getMoveNodeAtDishWasher()) {
                                Tutorial.tutorialEvent(Tutorial.EVENT_MOVED_TO_DISHWASHER);
                            }
                            break;
                        }
                        case CantinaLayout.TABLE: {
                            handleTable((Table)keyNode.getRelatedObject(0));
                            break;
                        }
                        case CantinaLayout.BEVERAGE_DISPENSER: {
                            handleBeverageDispenser();
                            break;
                        }
                        case CantinaLayout.QUEUE_OF_CUSTOMERS: {
                            handleQueueOfCustomers();
                            break;
                        }
                        case CantinaLayout.WASHING_MACHINE: {
                            handleWashingMachine();
                            break;
                        }
                        default: {
                            // Nothing to do.
                        }
                        break;
                    }
                }
            }
        }

        // After nine or more move ticks the movement animation ends. The server then faces angle
        // 256 at the bar-counter node; elsewhere it faces 256 when dx is negative and 0 otherwise.
        if (isMovingAndBrakingAnimGoingOn() && (getMoveTick() >= 9)) {
            resetStartTick();
            CantinaLayoutNode cln = getLayoutNode();
            if (cln != null && cln.getId() == CantinaLayout.MOVE_NODE_AT_BAR_COUNTER_ID)
            {
                setFacingAngle(256);
                return;
            }
            setFacingAngle(getDx() < 0 ? 256 : 0);
        }
    }

    /// <summary>
    /// The group states are checked in a fixed order, and each handled case returns, so one press
    /// does at most one action. A table with no group gives up its dirty dish if the stack has
    /// room, or starts a repair when it is destroyed.
    /// </summary>
    void handleTable(Table table) {
        if (table.hasCustomerGroup()) {
            CustomerGroup customerGroup = table.getCustomerGroup();
            if (customerGroup.isReadyForOrder()) {
                // Take orders.
                takeOrders(customerGroup, false);
                return;
            } else if (customerGroup.isWaitingForOrder()) {
                // Check if have orders to serve
                serveOrderFromStackTop(customerGroup);
                return;
            } else if (customerGroup.isReadyForRefill()) {
                // Take refill orders.
                takeOrders(customerGroup, true);
                return;
            } else if (customerGroup.isReadyToLeave()) {
                // Collect tips.
                if (GameModes.isCareerMode()) {
                    // Comparing the limit flag before and after adding tips plays the credit sound
                    // only for the payout that first reaches the level's score limit. Every other
                    // payout plays the cash sound.
                    bool before = Game.cantina.isLevelCompletionScoreLimitAchieved();
                    receiveTipsFrom(customerGroup);
                    bool after = Game.cantina.isLevelCompletionScoreLimitAchieved();
                    if (before != after)
                    {
                        Audio.playCreditDemandFulfilledEffect();
                    }
                    else
                    {
                        Audio.playCollectCashEffect(customerGroup.getCustomerCount());
                    }
                }
                else {
                    receiveTipsFrom(customerGroup);
                    Audio.playCollectCashEffect(customerGroup.getCustomerCount());
                }
                // Tips are booked before leaveTable, so receiveTipsFrom sees the group as it was
                // before leaving.
                customerGroup.leaveTable();
                Game.cantina.customerGroupLeftTheCantina(customerGroup);

                Tutorial.tutorialEvent(Tutorial.EVENT_TIPS_RECEIVED);
                return;
            }
        } else {
            if (table.hasDish()) {
                // Take dirty dish.
                if (isStackFull() == false) {
                    // A full stack leaves the dish on the table, and the press still ends here.
                    StackObject dish = table.pickUpDish();
                    addToStack(dish);
                    Audio.playTakeGlassEffect();
                    Tutorial.tutorialEvent(Tutorial.EVENT_DISH_PICKED_UP);
                }
                return;
            } else if (table.isDestroyed()) {
                // Repair table.
                Audio.playFixTableEffect();
                table.startFixingTable();
            }
        }
    }

    /// <summary>
    /// Only the top item counts: a dish there blocks all serving, and a drink is served only when
    /// someone in the group ordered one. serve reports whether the colour matched, and that result
    /// sets the combo event to 1 or 0 and chooses the sound.
    /// </summary>
    void serveOrderFromStackTop(CustomerGroup customerGroup) {
        // Check if barbot's stack is empty.
        if (stack.isEmpty()) {
            return;
        }
        // Check if object at stack top is dish.
        if (isDishAtStackTop()) {
            return;
        }
        // Check if object at stack top is drink.
        if (isDrinkAtStackTop() && customerGroup.hasAnyoneOrderedDrink()) {
            bool colorMatched = customerGroup.serve(removeItemFromStackTop());
            Game.cantina.comboEvent(colorMatched ? 1 : 0);
            if (colorMatched) {
                Audio.playColorMatchEffect();
            } else {
                Audio.playServeDrinkEffect();
            }
            Tutorial.tutorialEvent(Tutorial.EVENT_DRINK_SERVED);
            if (GameModes.isCareerMode()) {
                GameModes.addToCareerModeDayStatistic(GConst.CAREER_STAT_DRINKS, 1);
            }
        }
    }
    void takeOrders(CustomerGroup customerGroup, bool refill) {
        StackObjectList orders = customerGroup.decideOrders(refill);
        placeOrders(orders);
        Tutorial.tutorialEvent(Tutorial.EVENT_ORDERS_TAKEN);
    }
    internal void receiveTipsFrom(CustomerGroup customerGroup) {
        int tips = customerGroup.calculateFinalTips();
        addScore(tips);
        if (customerGroup.isSittingInTable()) {
            // Floater text that displays the amount of earned tips.
            CantinaLayoutNode tableNode = Game.cantina.getLayout().getTableNode(customerGroup.getTable());
            StringPrimitives.initStringBufferInt(tips);
            // The floater is placed 18 * 8 = 144 above the table node's position.
            Viewport.addFloaterText(tableNode.getX(), tableNode.getY() - 18 * 8, StringPrimitives.sb.ToString());
        }
    }

    /// <summary>
    /// Takes at most one ready drink per press, and only while the stack has room.
    /// </summary>
    void handleBeverageDispenser() {
        if (isStackFull() == false) {
            BeverageDispenser beverageDispenser = getBeverageDispenser();
            if (beverageDispenser.hasReadyDrinks()) {
                StackObject drink = beverageDispenser.removeFirstDrink();
                addToStack(drink);
                Audio.playTakeGlassEffect();
            }
        }
    }
    /// <summary>
    /// Only the head of the queue gets seated, and only once it has stopped moving and some table
    /// is free; otherwise the press has no effect.
    /// </summary>
    void handleQueueOfCustomers() {
        QueueOfCustomers queueOfCustomers = getQueueOfCustomers();
        if (queueOfCustomers.hasCustomerGroups()) {
            CustomerGroup queueHead = queueOfCustomers.getFirstCustomerGroup();
            if (queueHead.isMoving() == false) {
                bool freeTablesExist = Game.cantina.freeTablesExist();
                if (freeTablesExist) {
                    CustomerGroup customerGroup = queueOfCustomers.removeFirstCustomerGroup();
                    Audio.playCustomerHappyEffect(customerGroup.getType());

                    if( GameModes.isTutorial() && Tutorial.tutorialPhase == Tutorial.PHASE_SHOW_GROUP_TO_TABLE )
                    {
                        // In the tutorial, we force the first queued CG
                        // onto seat nr 0
                        Table firstTableForTutorial = Game.cantina.getTable( 0 );
                        customerGroup.setMovingTowardsTable(firstTableForTutorial);

                        Viewport.setCameraTargetNode( Game.cantina.getLayout().getTableNode( firstTableForTutorial ), 64 );
                    }
                    else
                    {
                        Table freeTable = Game.cantina.getRandomFreeTable();
                        customerGroup.setMovingTowardsTable(freeTable);
                    }
                    Tutorial.tutorialEvent(Tutorial.EVENT_GROUP_FORWARDED_TO_TABLE);
                }
            }
        }
    }

    /// <summary>
    /// Walks the list from the end, so orders [A, B, C] reach the dispenser as C, B, A.
    /// </summary>
    void placeOrders(StackObjectList orders) {
        int numOrders = orders.getSize();
        while (--numOrders >= 0) {
            getBeverageDispenser().orderDrink(orders.get(numOrders).getParam());
        }
    }

    /// <summary>
    /// Discards only the top item. During the tutorial a drink on top stays until throwing drinks
    /// is allowed.
    /// </summary>
    void handleWashingMachine() {
        // Check if stack elements exist.
        if (!isStackEmpty()) {
            if (GameModes.isTutorial() && !Tutorial.canThrowDrinkToDishwasher() && stack.getLast().isDrink()) {
                return;
            }

            StackObject wasteObj = removeItemFromStackTop();
            if (wasteObj != null && wasteObj.isDrink()) {
                if (isShortageOfOrderedDrinks()) {
                    // If we are short of ordered drinks, we want to avoid a soft lock.
                    // We therefore order one random drink.
                    getBeverageDispenser().orderDrink(StackObject.createRandomDrink());
                }
                Tutorial.tutorialEvent(Tutorial.EVENT_DRINK_THROWN_TO_WASHING_MACHINE);
            } else {
                Tutorial.tutorialEvent(Tutorial.EVENT_DISH_WASHED);
            }
            // Start washing machine animation.
            Viewport.startAnim(8);
            Audio.playDishesEffect();
        }
    }

    /// <summary>
    /// Compares drinks still to come from the dispenser, ordered plus ready, with undelivered
    /// orders at occupied tables. For example, 1 ordered and 1 ready against 3 undelivered gives 2
    /// &lt; 3, which counts as a shortage.
    /// </summary>
    bool isShortageOfOrderedDrinks() {
        int inBeverageDispenser = getBeverageDispenser().getOrderCount() + getBeverageDispenser().getReadyCount();
        int inCustomerGroups = 0;
        int tableCount = Game.cantina.getTableCount();
        for (int a = 0; a < tableCount; ++a) {
            Table table = Game.cantina.getTable(a);
            if (table.hasCustomerGroup()) {
                inCustomerGroups += table.getCustomerGroup().getNonDeliveredOrders().getSize();
            }
        }
        return inBeverageDispenser < inCustomerGroups;
    }

    internal override void paint(CantinaLayoutNode node) {
        Viewport.paintWaitress(this, getPaintX(), getPaintY());
    }

    internal void setStackMaxSize(int maxSize) {
        stackMaxSize = maxSize;
    }

    internal bool isStackFull() {
        return stack.getSize() >= stackMaxSize;
    }
    internal bool isStackEmpty() {
        return stack.isEmpty();
    }

    /// <summary>
    /// Node ids as these three checks group them: 27 and 28 are top, 28 and 34 are left, and 27 and
    /// 31 are center.
    /// </summary>
    internal static bool isInTopNodes(int id) {
        return id == 28 || id == 27;
    }

    internal static bool isInLeftNodes(int id) {
        return id == 28 || id == 34;
    }

    internal static bool isInCenterNodes(int id) {
        return id == 27 || id == 31;
    }

    /// <summary>
    /// Builds the directions from the current node to id over the four nodes grouped above. It
    /// follows each chosen direction through getNeighbor until id is reached and returns how many
    /// directions it queued. Example: going from 27 to 31, the top checks differ and 27 is top, so
    /// DOWN is queued and the walk continues from that neighbour. The travel queue holds four
    /// entries, so a route must fit in that many steps.
    /// </summary>
    internal int navigateToNode(int id) {
        int queuePtr = 0;
        clearTravelQueue();
        CantinaLayoutNode node = getLayoutNode();
        int nodeId = node.getId();
        while (nodeId != id) {
            int direction = NAV_DIRECTION_NONE;
            if (isInTopNodes(id) != isInTopNodes(nodeId)) {
                if (isInTopNodes(nodeId)) {
                    direction = NAV_DIRECTION_DOWN;
                } else if (isInCenterNodes(nodeId)) {
                    direction = NAV_DIRECTION_RIGHT;
                } else if (isInLeftNodes(nodeId)) {
                    direction = NAV_DIRECTION_LEFT;
                } else {
                    direction = NAV_DIRECTION_UP;
                }
            } else {
                if (isInTopNodes(nodeId)) {
                    // From 28 or 27.
                    if (isInLeftNodes(nodeId)) {
                        //From 28.
                        direction = NAV_DIRECTION_LEFT;
                    } else {
                        // From 27.
                        direction = NAV_DIRECTION_UP;
                    }
                } else {
                    // From 31 or 34.
                    if (isInLeftNodes(id)) {
                        direction = NAV_DIRECTION_UP;
                    } else if (isInCenterNodes(id) == false) {
                        direction = NAV_DIRECTION_LEFT;
                    } else {
                        if (isInLeftNodes(nodeId)) {
                            direction = NAV_DIRECTION_LEFT;
                        } else {
                            direction = NAV_DIRECTION_UP;
                        }
                    }
                }
            }
            // Put travel direction to the queue.
            if (direction != NAV_DIRECTION_NONE) {
                travelDirQueue[queuePtr++] = direction;
                node = node.getNeighbor(direction);
                nodeId = node.getId();
            }
        }
        return queuePtr;
    }

    // Add object to object stack.
    internal bool addToStack(StackObject obj) {
        if (isStackFull()) return false;
        stack.add(obj);
        if( Game.cantina.isComboSpiceAvailable() ) {
            StateMachineSupport.refreshCommands();
        }
        return true;
    }
    internal StackObjectList getStack() {
        return stack;
    }
    /// <summary>
    /// Callers must check for an empty stack first, because removeLast on an empty list indexes -1.
    /// </summary>
    internal StackObject removeItemFromStackTop() {
        StackObject item = stack.removeLast();
        if (Game.cantina.isComboSpiceAvailable()) {
            StateMachineSupport.refreshCommands();
        }
        return item;
    }
    internal bool isDrinkAtStackTop() {
        if (stack.isEmpty()) return false;
        return stack.getLast().isDrink();
    }
    internal bool isDishAtStackTop() {
        if (stack.isEmpty()) return false;
        return stack.getLast().isDish();
    }

    // ------------------------------------------------
    // MovingCantinaObject interface methods.
    internal sealed override void arrivedToTarget(CantinaLayoutNode target) {
    }

    internal sealed override int getTicksPerMoveFrame() {
        return NIA_FRAME_DURATION;
    }

    internal bool isMovingAndBrakingAnimGoingOn() {
        return (startTick != NIA_NOT_MOVING);
    }

    //Reset start moving tick
    internal void resetStartTick() {
        // Ending movement also restarts the idle animation countdown.
        startTick = NIA_NOT_MOVING;
        setNextIdleAnimStartTick();
    }

    internal bool shouldShowIdleAnim() {
        // -1 means that no idle animation is scheduled.
        return (animNextIdleStartTick != -1 && Game.getGameTick() >= animNextIdleStartTick);
    }

    internal void setNextIdleAnimStartTick() {
        // The next idle start is the current tick + 30 + SpecialFunctions.getPositiveRandom(120);
        // at tick 1000 with a random 50 it is 1080.
        animNextIdleStartTick = Game.getGameTick() + MIN_TICKS_BETWEEN_IDLE_ANIMATIONS + SpecialFunctions.getPositiveRandom(MAX_TICKS_BETWEEN_IDLE_ANIMATIONS);
    }

    /// <summary>
    /// Gives the ticks since the idle animation began; the value is negative before it is due.
    /// </summary>
    internal int getIdleTick() {
        return Game.getGameTick() - animNextIdleStartTick;
    }

    internal override string toStr() {
        return null;
    }
}
