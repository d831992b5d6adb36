/// <summary>
/// Base for the cantina walkers (waitress and customers): a world position in fixed point, the
/// layout node whose related objects hold it for painting, and a walk along a Route.
/// </summary>
internal abstract class MovingCantinaObject : CantinaObject {
    /// <summary>
    /// Game tick the current move started; a start delay puts it in the future.
    /// </summary>
    protected int startTick;
    CantinaLayoutNode layoutNode;
    /// <summary>
    /// World position in fixed point (FixedPointFunctions).
    /// </summary>
    int x, y;
    Route route;
    CantinaLayoutNode moveTarget;
    int moveSpeed;
    /// <summary>
    /// Step per tick in fixed point: the unit direction to the current waypoint times the speed.
    /// </summary>
    long lastMoveVector;
    int dx;
    /// <summary>
    /// 512 units per turn: 0 right, 128 up, 256 left, 384 down.
    /// </summary>
    int facingAngle;

    internal MovingCantinaObject() : base() {
    }

    internal override void init() {
        layoutNode = null;
        route = null;
        moveTarget = null;
        startTick = 0;
        lastMoveVector = 0L;
        dx = 0;
    }

    internal override void deinit() {
        stopMoving();
    }

    internal abstract void arrivedToTarget(CantinaLayoutNode target);

    internal abstract int getTicksPerMoveFrame();

    internal override void tick() {
        if (route == null || Game.getGameTick() < startTick) {
            return;
        }
        CantinaLayoutNode waypoint = route.getCurrentWaypoint();
        int targetX = FixedPointFunctions.intToFixed(waypoint.getX());
        int targetY = FixedPointFunctions.intToFixed(waypoint.getY());
        long restX = targetX - x;
        long restY = targetY - y;
        // The last step snaps onto the waypoint instead of overshooting it.
        if (restX * restX + restY * restY > (long)moveSpeed * moveSpeed) {
            x += VectorFunctions.X(lastMoveVector);
            y += VectorFunctions.Y(lastMoveVector);
            return;
        }
        setLayoutNode(waypoint, true);
        if (route.hasMoreWaypoints()) {
            route.arrivedToWaypoint();
            headTowards(route.getCurrentWaypoint());
        } else {
            CantinaLayoutNode target = moveTarget;
            stopMoving();
            arrivedToTarget(target);
        }
    }

    internal CantinaLayoutNode getLayoutNode() {
        return layoutNode;
    }

    /// <summary>
    /// Moves this object from the old node's related objects to the new node's, so the node paints
    /// it; snap also puts the position on the node.
    /// </summary>
    internal void setLayoutNode(CantinaLayoutNode node, bool snap) {
        if (layoutNode != null) {
            layoutNode.removeRelatedObject(this);
        }
        layoutNode = node;
        if (node == null) {
            return;
        }
        node.addRelatedObject(this);
        if (snap) {
            x = FixedPointFunctions.intToFixed(node.getX());
            y = FixedPointFunctions.intToFixed(node.getY());
        }
    }

    internal void setPositionBy(CantinaLayoutNode node) {
        setLayoutNode(node, true);
    }

    /// <summary>
    /// Walks the route's waypoints in order at speed (fixed point per tick), starting
    /// startDelayTicks from now; arrivedToTarget is called on the last waypoint.
    /// </summary>
    internal void startMovingAlongRoute(Route aRoute, int speed, int startDelayTicks) {
        route = aRoute;
        moveSpeed = speed;
        moveTarget = route.waypoints[route.length - 1];
        startTick = Game.getGameTick() + startDelayTicks;
        headTowards(route.getCurrentWaypoint());
    }

    void headTowards(CantinaLayoutNode waypoint) {
        int stepX = waypoint.getX() - FixedPointFunctions.fixedToInt(x);
        int stepY = waypoint.getY() - FixedPointFunctions.fixedToInt(y);
        if (stepX == 0 && stepY == 0) {
            return;
        }
        int length = MathFunctions.sqrtI(stepX * stepX + stepY * stepY);
        lastMoveVector = VectorFunctions.vector((int)((long)stepX * moveSpeed / length), (int)((long)stepY * moveSpeed / length));
        if (stepX != 0) {
            dx = MathFunctions.sign(stepX);
        }
        // Screen y grows downwards, so it is negated to get the angle.
        facingAngle = VectorFunctions.angle(VectorFunctions.vector(stepX, -stepY));
    }

    /// <summary>
    /// Leaves startTick as it is, so the move tick keeps counting for the braking animation.
    /// </summary>
    internal void stopMoving() {
        route = null;
    }

    internal CantinaLayoutNode getMoveTarget() {
        return moveTarget;
    }

    internal int getMoveTick() {
        return (Game.getGameTick() - startTick) / getTicksPerMoveFrame();
    }

    internal int getMoveStartTick() {
        return startTick;
    }

    internal long getLastMoveVector() {
        return lastMoveVector;
    }

    internal int getDx() {
        return dx;
    }

    internal int getPaintX() {
        return CantinaLayoutNode.correctByViewportX(FixedPointFunctions.fixedToInt(x));
    }

    internal int getPaintY() {
        return CantinaLayoutNode.correctByViewportY(FixedPointFunctions.fixedToInt(y));
    }

    internal int getFacingAngle() {
        return facingAngle;
    }

    internal void setFacingAngle(int angle) {
        facingAngle = angle;
    }
}
