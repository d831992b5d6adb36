/// <summary>
/// Implements the store, restore, reset, language, outro-splash, demo-mode and generated-resource
/// steps by handing each one to the matching support class. It leaves four virtual steps empty for
/// subclasses to fill. Generated resources come from entries 0 to 7 of one resource. Each entry is
/// read in turn into the shared ResourceSupport.resourceBuffer and copied into static CantinaLayout
/// arrays before Game.initGame runs. Every load overwrites that buffer, so each entry is copied out
/// in full before the next one is loaded.
/// </summary>
internal abstract class CustomResourceLoading : Outro {

	internal static int customResources = 0;

	public override void execute_store() {
		PersistenceSupport.storeGameData(PersistenceBase.GAME_DATA_STORE);
    }

    public override void execute_restore() {
		PersistenceSupport.restoreGameData(PersistenceBase.GAME_DATA_STORE);
    }

    public override void execute_reset() {
		// Options are reset before storing, so the saved game data holds the reset values rather
		// than the previous ones.
		Options.resetOptions();
        PersistenceSupport.storeGameData(PersistenceBase.GAME_DATA_STORE);
    }

    public override void execute_changeLanguage() {
		changeLanguage(Options.selectedLanguage);
    }

    public override void execute_loadOutroSplash() {
		PlatformScreens.loadOutroSplash();
    }

    public virtual void execute_initializeGMGCatalogue() {
    }

    public virtual void load_GMGCatalogue() {
    }

    public virtual void unload_GMGCatalogue() {
    }

    public virtual void execute_initializeFreeContent() {
    }

    public override void execute_initializeDemoMode() {
		// menuAlreadyLoadedOnce stays false until hook_setMenuLoadedFirstTime sets it, so demo
		// mode is set up only before the menu is first marked as loaded.
		if (!ResourceLoading.menuAlreadyLoadedOnce)
        {
			DemoModeBase.initDemoMode();
        }
    }

    public override void execute_initializeGeneratedResources() {
		// The layout arrays are filled first, so they are already in place when Game.initGame
		// runs.
		initLayoutNodes();
		Game.initGame();
    }

    /// <summary>
    /// Every entry has the same layout: a 4-byte count at offset 0, then that many values back to
    /// back. For a count of 3, the ints sit at offsets 4, 8 and 12, so the entry spans 16 bytes. A
    /// count of 0 gives an empty array.
    /// </summary>
    private void initLayoutNodes() {
		ResourceSupport.loadResourceToResourceBuffer("/ArrayContentGenerator", 0, false);
		var offset = 0;
		var count = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
		offset += 4;
		CantinaLayout.LAYOUT_NODES = new int[count];
		for (var index = 0; index < count; index++)
		{
			CantinaLayout.LAYOUT_NODES[index] = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
			offset += 4;
		}
		
		ResourceSupport.loadResourceToResourceBuffer("/ArrayContentGenerator", 1, false);
		offset = 0;
		count = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
		offset += 4;
		CantinaLayout.CUSTOM_CAMERA_OFFSETS = new int[count];
		for (var index = 0; index < count; index++)
		{
			CantinaLayout.CUSTOM_CAMERA_OFFSETS[index] = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
			offset += 4;
		}
		
		// The outer array has five rows, filled in order from entries 2 to 6.
		CantinaLayout.ROUTES = new int[5][];
		ResourceSupport.loadResourceToResourceBuffer("/ArrayContentGenerator", 2, false);
		offset = 0;
		count = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
		offset += 4;
		CantinaLayout.ROUTES[0] = new int[count];
		for (var index = 0; index < count; index++)
		{
			CantinaLayout.ROUTES[0][index] = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
			offset += 4;
		}
		
		ResourceSupport.loadResourceToResourceBuffer("/ArrayContentGenerator", 3, false);
		offset = 0;
		count = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
		offset += 4;
		CantinaLayout.ROUTES[1] = new int[count];
		for (var index = 0; index < count; index++)
		{
			CantinaLayout.ROUTES[1][index] = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
			offset += 4;
		}
		
		ResourceSupport.loadResourceToResourceBuffer("/ArrayContentGenerator", 4, false);
		offset = 0;
		count = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
		offset += 4;
		CantinaLayout.ROUTES[2] = new int[count];
		for (var index = 0; index < count; index++)
		{
			CantinaLayout.ROUTES[2][index] = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
			offset += 4;
		}
		
		ResourceSupport.loadResourceToResourceBuffer("/ArrayContentGenerator", 5, false);
		offset = 0;
		count = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
		offset += 4;
		CantinaLayout.ROUTES[3] = new int[count];
		for (var index = 0; index < count; index++)
		{
			CantinaLayout.ROUTES[3][index] = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
			offset += 4;
		}
		
		ResourceSupport.loadResourceToResourceBuffer("/ArrayContentGenerator", 6, false);
		offset = 0;
		count = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
		offset += 4;
		CantinaLayout.ROUTES[4] = new int[count];
		for (var index = 0; index < count; index++)
		{
			CantinaLayout.ROUTES[4][index] = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
			offset += 4;
		}
		
		ResourceSupport.loadResourceToResourceBuffer("/ArrayContentGenerator", 7, false);
		offset = 0;
		count = PersistenceBase.readInt(ResourceSupport.resourceBuffer, offset);
		offset += 4;
		CantinaLayout.TABLE_CUSTOMER_POSITIONS = new long[count];
		for (var index = 0; index < count; index++)
		{
			// Longs take 8 bytes, so for a count of 2 the values sit at offsets 4 and 12 and the
			// entry spans 20 bytes.
			CantinaLayout.TABLE_CUSTOMER_POSITIONS[index] = PersistenceBase.readLong(ResourceSupport.resourceBuffer, offset);
			offset += 8;
		}
	}
}
