/// <summary>
/// Tracks pointer positions and turns them into per-element down and release states.
/// updatePointerEventPositions stores the latest press, down and release positions, which the range
/// checks read, and sets them all to -1 once the pointer is up with no release this frame. Element
/// checks enlarge the element by 24 pixels on each side. They report down or release only when the
/// press began inside that same element, which pointerPressedInsideElement records. A reported
/// release clears that record and resets pointer input, so one tap activates only one element.
/// </summary>
internal abstract class Pointer : Game {
    /// <summary>
    /// -1 means no element holds the current press. It is compared against the long returned by
    /// expandElementForPointerCheck.
    /// </summary>
    internal static long pointerPressedInsideElement;
    internal static int pointerPressedOnListItemIndex;
    internal static long pointerPressedOnArrowElement;
    internal static int pointerPressedX;
    internal static int pointerPressedY;
    internal static int pointerDownX;
    internal static int pointerDownY;

    internal static int pointerReleasedX;
    internal static int pointerReleasedY;

    internal const int POINTER_ELEMENT_EXPAND_OFFSET = 24;

    internal static void updatePointerEventPositions() {
        if (PointerSupport.isPointerPressed()) {
            pointerPressedX = PointerSupport.px;
            pointerPressedY = PointerSupport.py;
        }
        if (PointerSupport.isPointerDown()) {
            pointerDownX = PointerSupport.px;
            pointerDownY = PointerSupport.py;
        }
        // A release takes priority over the up-state reset. The release position stays readable in
        // the frame the release happens and is cleared on a later up frame.
        if (PointerSupport.isPointerReleased()) {
            pointerReleasedX = PointerSupport.px;
            pointerReleasedY = PointerSupport.py;
        } else if (PointerSupport.isPointerUp()) {
            pointerPressedX = -1;
            pointerPressedY = -1;
            pointerReleasedX = -1;
            pointerReleasedY = -1;
            pointerDownX = -1;
            pointerDownY = -1;
            pointerPressedOnArrowElement = -1;
            pointerPressedInsideElement = -1;
        }
    }

    internal static bool isPointerDownWithinRangeOfPressedPosition(int range) {
        // A -1 position means there was no press to compare against.
        if (!PointerSupport.isPointerDown() || pointerPressedX == -1 || pointerPressedY == -1) {
            return false;
        }
        return isPointerPositionsWithinRange(pointerPressedX, pointerPressedY, pointerDownX, pointerDownY, range);
    }

    internal static bool wasPointerReleasedWithinRangeOfPressedPosition(int range) {
        if (!PointerSupport.isPointerReleased() || pointerPressedX == -1 || pointerReleasedX == -1 || pointerPressedY == -1 || pointerReleasedY == -1) {
            return false;
        }
        return isPointerPositionsWithinRange(pointerPressedX, pointerPressedY, pointerReleasedX, pointerReleasedY, range);
    }

    internal static bool isPointerPositionsWithinRange(int p1x, int p1y, int p2x, int p2y, int range) {
        // The bounds are inclusive on both axes. With a press at (100,100) and range 10, a down at
        // (110,95) is within range, while one at (111,95) is not.
        return (MathFunctions.abs(p1x - p2x) <= range) && !(MathFunctions.abs(p1y - p2y) > range);
    }

    internal static bool activateByPointerInsideElement(long element) {
        return isPointerActionInsideElement(element, PointerSupport.POINTER_RELEASED);
    }

    internal static bool isPointerActionInsideElement(long element, int pointerAction) {
        return (checkPointerStateInsideElement(element, 0, 0) & pointerAction) != 0;
    }

    internal static int checkPointerStateInsideElement(long element, int xOffset, int yOffset) {
        // The element is enlarged by the fixed 24-pixel margin after the offsets are applied.
        element = expandElementForPointerCheck(element, xOffset, yOffset, POINTER_ELEMENT_EXPAND_OFFSET);
        return checkPointerStateInsideExpandedElement(element);
    }

    internal static int checkPointerStateInsideExpandedElement(long element) {
        int state = 0;

        NimbusGraphics g = LayoutSupport.graphics;
        g.enterElement(element);
        if (isPointerPressedInsideCurrentElement()) {
            // Only a press inside the element records it. A release inside a different element
            // then matches nothing and reports no state.
            Pointer.pointerPressedInsideElement = element;
        }
        if (isPointerDownInsideCurrentElement()) {
            if (Pointer.pointerPressedInsideElement == element) {
                state |= PointerSupport.POINTER_DOWN;
            }
        }
        if (isPointerReleasedInsideCurrentElement()) {
            if (Pointer.pointerPressedInsideElement == element) {
                state |= PointerSupport.POINTER_RELEASED;
                // Clearing the record and resetting pointer input consumes the release, so another
                // element checked later in the same frame cannot also report it.
                Pointer.pointerPressedInsideElement = -1;
                PointerSupport.resetPointerInput();
            }
        }
        g.exitElement();

        return state;
    }

    internal static bool isPointerPressedInsideCurrentElement() {
        return PointerSupport.isPointerPressed() && LayoutSupport.graphics.isInsideElement(PointerSupport.px, PointerSupport.py);
    }

    internal static bool isPointerDownInsideCurrentElement() {
        return PointerSupport.isPointerDown() && LayoutSupport.graphics.isInsideElement(PointerSupport.px, PointerSupport.py);
    }

    internal static bool isPointerReleasedInsideCurrentElement() {
        return PointerSupport.isPointerReleased() && LayoutSupport.graphics.isInsideElement(PointerSupport.px, PointerSupport.py);
    }

    internal static bool isPointerDownOrPressedInsideCurrentElement() {
        return (PointerSupport.isPointerDown() || PointerSupport.isPointerPressed()) && LayoutSupport.graphics.isInsideElement(PointerSupport.px, PointerSupport.py);
    }

    internal static long expandElementForPointerCheck(long element, int xOffset, int yOffset, int expand) {
        // For example, an element at x 10 gives 10 + 0 - 24 = -14, which is passed through
        // GamePrimitives.positive before being used as the new x.
        int x = GamePrimitives.positive(LayoutSupport.elementX(element) + xOffset - expand);
        int y = GamePrimitives.positive(LayoutSupport.elementY(element) + yOffset - expand);
        // expand << 1 doubles the margin, so a width of 50 grows by 48 to 98, covering 24 pixels
        // on each side.
        int width = LayoutSupport.elementWidth(element) + (expand << 1);
        int height = LayoutSupport.elementHeight(element) + (expand << 1);

        return LayoutSupport.defineElement(x, y, width, height);
    }
}
