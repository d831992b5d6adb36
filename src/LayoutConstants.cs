/// <summary>
/// Fixed layout values for the 800x480 hi-res screen, with no per-device variation.
/// </summary>
internal abstract class LayoutConstants : Debug {

	//*******************************************
	// layout values -- hi res
	//*******************************************

    // Size of the off-screen image used to store the map and sprites. Offset of 
    // a tile is proportional to its size. This value must be big enough to fit even the 
    // biggest map. Its size should fit exactly a multiple of the biggest image tile properly 
    // in order to avoid small artifacts when rendering.
    internal static readonly long[] OFFSCREEN_IMAGE_SIZES = new long[]{
      VectorFunctions.vector(800, 480)
      };

    // Offset of the off-screen image, i.e. this vector is subtracted from all ScreenPoints.
    // These values should be approx. the same as the in-game size of the screen.
    internal static readonly long[] OFFSCREEN_IMAGE_OFFSETS = new long[]{
      VectorFunctions.vector(0, 0)
      };

    // static values to control camera behaviour. camera can move horizontally and
    // vertically regardless of the shape and size of the gameplay viewport.
    internal const bool CAN_MOVE_CAMERA_X = false;
    /// <summary>
    /// The camera scrolls vertically only; X is pinned to NON_MOVABLE_VIEWPORT_TOPLEFT_X.
    /// </summary>
    internal const bool CAN_MOVE_CAMERA_Y = true;
    internal const bool CAN_MOVE_CAMERA = true;

    //When camera CANNOT move in respective dimension (we might have viewport that cannot move in one
    //dimension) then we need to define respective X and/or Y coodinate of viewport's root.

    // NOTE: these values are in map pixel coordinates
    internal const int NON_MOVABLE_VIEWPORT_TOPLEFT_X = -24 - 52;
    /// <summary>
    /// Evaluates to 156 in map pixels; it only applies if Y movement is disabled.
    /// </summary>
    internal const int NON_MOVABLE_VIEWPORT_TOPLEFT_Y = 24 + 12 + 120;

    // camera constraints. they ensure that the right and lower edges of the onscreen
    // viewport never touch the rendered area's right and lower bounds.
    internal const int CAMERA_MIN_X = 400;
    /// <summary>
    /// CAMERA_MAX_X (248) is below CAMERA_MIN_X (400), so no X position fits both bounds; this is
    /// harmless only while CAN_MOVE_CAMERA_X stays false.
    /// </summary>
    internal const int CAMERA_MAX_X = 248;
    internal const int CAMERA_MIN_Y = 240;
    /// <summary>
    /// Y range 240..552 is 312 pixels of vertical travel.
    /// </summary>
    internal const int CAMERA_MAX_Y = 552;

    internal static void updateLayoutDependentValues()
    {
    }
}
