using System;


internal class Cantina
{
	public const int LEVEL_STATE_START = 0;
	public const int LEVEL_STATE_RUNNING = 1;
	public const int LEVEL_STATE_ENDED = 2;
	
	public const int COMBO_TYPE_SERVE_NON_MATCHING = 0;
	public const int COMBO_TYPE_SERVE_MATCHING = 1;
	public const int COMBO_TYPE_TAKE_ORDERS = 2;
	public const int COMBO_TYPE_RECEIVE_TIPS = 3;
	public const int COMBO_TYPE_FORWARD_GROUP_TO_TABLE = 4;
	public const int COMBO_TYPE_PICK_UP_DISH = 5;
	public const int COMBO_TYPE_PICK_UP_DRINK = 6;
	public const int COMBO_TYPE_THROW_DISH_TO_SINK = 7;
	
	/// <summary>
	/// Combo resets after 15 000 ms of game time with no new combo event, unless spice is already
	/// available.
	/// </summary>
	public const int COMBO_IDLE_RESET_TIME_MILLIS = 15 * 1000;
	/// <summary>
	/// Counter is clamped here; reaching this value makes combo spice available.
	/// </summary>
	public const int COMBO_COUNTER_MAX = 9;
	public const int LEVEL_END_SCROLLER_HOLD_ON_CENTER_TICKS = 60;
	public const int JAWAS_STEAL_CREDITS_HOLD_ON_CENTER_TICKS = 75;
	internal const int LEVEL_PROGRESS_FLOATER_COUNT = 3;
	public const int LEVEL_PROGRESS_SCROLLER_HOLD_ON_CENTER_TICKS = 45;
	/// <summary>
	/// Each entry is a time-left threshold in ticks; a floater fires once the remaining time drops
	/// to or below it, in this order, so the values must stay descending.
	/// </summary>
	internal static readonly int[] LEVEL_PROGRESS_TIME_LEFT_FLOATERS = new int[] { 900, 300, 0 };
	
	/// <summary> Waitress object of this cantina. </summary>
	private Waitress waitress;

	/// <summary> Beverage dispenser of this cantina. </summary>
	private BeverageDispenser beverageDispenser;

	/// <summary> Washing machine of this cantina. </summary>
	private WashingMachine washingMachine;

	/// <summary> Line of queueing customers in this cantina. </summary>
	private QueueOfCustomers lineOfCustomers;

	/// <summary> Tables for customers on current level. </summary>
	private Table[] tables;
	
	/// <summary> Current level. </summary>
	private int level;

	/// <summary> Current level state. </summary>
	private int levelState;

	/// <summary> Time when last state change took place. </summary>
	private int levelStateChangedTime;

	/// <summary> Amount of tables on current level. </summary>
	private int levelTableCount;

	/// <summary> How many ticks level has run. </summary>
	private int levelTimePassed;

	/// <summary> How long this level is running <tt>-1</tt> for infinite levels. </summary>
	private int levelTimeTotal;

	/// <summary> How many customer groups there are currently on this level. </summary>
	private int levelCustomerGroupsInCantina;

	/// <summary> Current amount of storm trooper groups sitting in tables or sitting groups intented to sit. </summary>
	private int levelStormtrooperGroupsSittingInTable;

	/// <summary> Number of customer groups that have exited unsatisfied from the 
	/// cantina, so far during this round (endless shift). </summary>
	private int levelCustomerGroupsExitedAsUnsatisfied;

	/// <summary> Was current level completed. </summary>
	private bool levelCompleted;

	/// <summary> Highest score achieved after last level ended. </summary>
	private int highScoreAchieved;

	/// <summary> List of all cantina objects that are currently in the cantina. </summary>
	private CantinaObjectList allCantinaObjects;

	/// <summary> Layout of this cantina. </summary>
	private CantinaLayout layout;

	/// <summary> Last combo event in game (characterized by combo type constant). </summary>
	private int comboLastEventType;

	/// <summary> Time of last combo event. </summary>
	private int comboLastEventTime;

	/// <summary> Combo counter. </summary>
	private int comboCounter;

	/// <summary> Stage (index) of next level progress floater in 
	/// {@link #LEVEL_PROGRESS_TIME_LEFT_FLOATERS}. If greater or equal to {@link #LEVEL_PROGRESS_FLOATER_COUNT}, 
	/// all floaters have been shown. </summary>
	private int levelProgressCounter;

	/// <summary> Tick when level score was last increased. <tt>Integer.MAX_VALUE</tt> 
	/// initially meaning that level score has never been increased. </summary>
	private int scoreLastIncreasedTick;

	/// <summary> Tick when customer group was last time allowed to leave the cantina unsatisfied. 
	/// <tt>Integer.MAX_VALUE</tt> if that event has not happen yet, during this round (endless shift). </summary>
	private int customerGroupLeftUnsatisfiedTick;

	/// <summary> Flag set if level have a Hutt in this level. </summary>
	private bool isHutLevel;

	/// <summary>
	/// Extra seated group created for Hutt levels; it is switched to state 2 when the level starts
	/// running.
	/// </summary>
	private CustomerGroup hutGroup;
	/// <summary>
	/// Sampled at the start of each tick and read by isBandPlaying, so the band reflects the
	/// previous tick's table occupancy.
	/// </summary>
	private bool allTablesOccupiedOnLastTick;

	/// <summary> Default public constructor. </summary>
	public Cantina()
	{
		this.waitress = new Waitress();
		this.beverageDispenser = new BeverageDispenser();
		this.washingMachine = new WashingMachine();
		this.lineOfCustomers = new QueueOfCustomers();

		// Six tables always exist; only the first levelTableCount of them are added to the room
		// for a level.
		this.tables = new Table[ 6 ];

		for (int t = 0; t < 6; t++)
		{
			this.tables[ t ] = new Table();
		}

		// Object list is created once with capacity 40 and reused across levels by removeAll.
		this.allCantinaObjects = new CantinaObjectList( 40 );
		
		this.layout = new CantinaLayout( this );
	}
	
	/**
	 * Initialize this cantina for specified level level. Makes a copy of level data, so that it cannot be changed. 
	 * 
	 * @param level Level number [1..20].
	 */
	internal void initCantinaForLevel(int level)
	{
		// Clears objects from the previous level before the new level's state is set up.
		this.deinitCantina();
		
		// Sorry for having this here, but we want the end scroller to be centered always on game start.
		Game.resetWaitressPointerMovement();
		
		 GameModes.clearCareerModeDayStatistic();
		 
		this.setLevelState( LEVEL_STATE_START );

		// Don't hide score indicator by default.
		UIScreens.hideScoreIndicator = false;
		
		this.level = level;
		
		this.allTablesOccupiedOnLastTick = false;

		// Determine table count based on unlocked upgrades
		this.levelTableCount = this.determineTableCountByUpgrades();
		
		this.levelTimePassed = 0;
		// Demo endless shift runs 9000 ticks, real endless shift has 0 total time, and career time
		// is property 13 times 30, so a value of 120 gives 3600 ticks.
		this.levelTimeTotal = ( DemoModeBase.isDemoModeEnabled() &&  GameModes.isEndlessShift() ) ? 9000 : ( ( GameModes.isEndlessShift() ) ? 0 : ( this.getCurrentLevelProperty( 13 ) * 30 ) );
		this.levelCustomerGroupsInCantina = 0;
		this.levelStormtrooperGroupsSittingInTable = 0;
		this.levelCustomerGroupsExitedAsUnsatisfied = 0;
		
		if( GameModes.isCareerMode() )
		{
			Game.dayDrinksServed = 0;
			// core stuff
			Game.dayCustomers = 0;
			Game.levelScore = 0;
		}
		else
		{
			Game.levelScoreEndlessShift = 0;
		}

		this.levelCompleted = false;
		// -1 means no high score was reached; wasHighScoreAchieved relies on this value.
		this.highScoreAchieved = -1;
		this.isHutLevel = false;

		// Determine waitress's stack size based on unlocked upgrades
		this.waitress.setStackMaxSize(this.determineStackMaxSizeByUpgrades());
			
		// Reset cantina objects
		this.allCantinaObjects.removeAll();

		// Add basic cantina objects
		this.addCantinaObject( this.waitress );
		this.addCantinaObject( this.beverageDispenser );
		this.addCantinaObject( this.washingMachine );
		this.addCantinaObject( this.lineOfCustomers );
		
		// Add tables to room
		for (int t = levelTableCount - 1; t >= 0; --t)
		{
			this.addCantinaObject( this.getTable(t) );
		}
		
		// The Hutt group from a previous level is dropped before a new one may be created below.
		if (hutGroup != null)
		{
			hutGroup = null;
		}
		
		// The cheat flag is consumed here so it affects only one level.
		if (GameCheats.cheatHutInNextLevel)
		{
			this.addHutToTable(getTable(levelTableCount - 1));
			GameCheats.cheatHutInNextLevel = false;

			this.isHutLevel = true;
		}
		
		// these are special levels
		if (GameModes.isCareerMode())
		{
			// we add a hut
			if (level == 6 || level == 15)
			{
				this.addHutToTable(getTable(levelTableCount - 1));
				
				this.isHutLevel = true;
			}
		}

		// basic stuff
		this.initCombo();
		
		this.levelProgressCounter = 0;
		
		// int.MaxValue marks "never happened" for the tick-elapsed queries until a real tick is
		// stored.
		this.scoreLastIncreasedTick = int.MaxValue;
		this.customerGroupLeftUnsatisfiedTick = int.MaxValue;

		// this must be here or PM10 finishes out of memory
		this.layout.loadCantinaLayout();
	}

	/** Deletes all visible cantina objects from the cantina. */
	public void deleteCantina()
	{
		if (null != this.allCantinaObjects)
		{
			allCantinaObjects.deleteObject();
			this.allCantinaObjects = null;
		}
		if (null != this.layout)
		{
			layout.deleteObject();
			this.layout = null;
		}
		if (null != this.waitress)
		{
			waitress.deleteObject();
			this.waitress = null;
		}
		if (null != this.beverageDispenser)
		{
			beverageDispenser.deleteObject();
			this.beverageDispenser = null;
		}
		if (null != this.washingMachine)
		{
			washingMachine.deleteObject();
			this.washingMachine = null;
		}
		if (null != this.lineOfCustomers)
		{
			lineOfCustomers.deleteObject();
			this.lineOfCustomers = null;
		}
	}

	/**
	 * Create customer group with hut with the given table.
	 * @param table
	 */
	private void addHutToTable(Table table)
	{
		// Group type 6 is the one getRandomOccupiedTable skips; it counts as an arrival, so the
		// cantina group count includes it.
		hutGroup = new CustomerGroup(6, 3);
		this.customerGroupArrivedInTheCantina(hutGroup);
		
		table.seatCustomers(hutGroup.getId());
	}

	/**
	 * Determines amount of tables based on unlocked upgrades.
	 * 
	 * @return Amount of tables.
	 */
	private int determineTableCountByUpgrades()
	{
		if (GameModes.isTutorial())
			// There are just 2 tables in the tutorial level
			return 2 ;
		int tableCount = 2;
		// Checks four consecutive upgrade ids starting at NEW_TABLE_3, giving 2 to 6 tables; those
		// ids must stay contiguous.
		for (int i = 0; i < 4; ++i)
		{
			if (GameUnlocks.isUpgradeUnlocked(CUpgrades.NEW_TABLE_3 + i))
			{
				tableCount++;
			}
		}
		return tableCount;
	}
	
	/**
	 * Determines waitress's stack max size based on unlocked upgrades.
	 * 
	 * @return Stack max size.
	 */
	private int determineStackMaxSizeByUpgrades()
	{
		int size = 3;
		// The two skill upgrades do not stack: level 2 gives 5 and level 1 gives 4, otherwise 3.
		if (GameUnlocks.isUpgradeUnlocked(CUpgrades.WAITER_SKILLS_2))
		{
			size += 2;
		}
		else if (GameUnlocks.isUpgradeUnlocked(CUpgrades.WAITER_SKILLS_1))
		{
			size += 1;
		}
		return size;
	}

	/**
	 * Determines at what level a specified character type is introduced, starting from index zero (0).
	 * 
	 * @param customerType
	 * @return Level index.
	 */
	internal virtual int getCustomerTypeIntroduceLevel(int customerType)
	{
		return DatabaseSupport.readDatabase(CTables.CUSTOMER_INTRODUCTIONS, customerType, CCustomerIntroductions.FIELD_INTRODUCE_LEVEL);
	}

	/**
	 * Gets current level property from level database.
	 * 
	 * @param property
	 * @return Property value.
	 */
	internal int getCurrentLevelProperty(int property)
	{
		return DatabaseSupport.readDatabase(CTables.LEVELS, this.level, property);
	}
	
	/**
	 * Gets any specified level property from level database.
	 * 
	 * @param aLevel
	 * @param property
	 * @return Property value.
	 */
	internal int getLevelProperty(int aLevel, int property)
	{
		return DatabaseSupport.readDatabase(CTables.LEVELS, aLevel, property);
	}

	/** 
	 * Add cantina object to cantina.
	 * 
	 * @param obj
	 */
	internal virtual void addCantinaObject(CantinaObject obj)
	{
		obj.initObject();
		
		this.allCantinaObjects.add( obj );
	}
	
	internal int indexOfCantinaObject(CantinaObject obj)
	{
		return this.allCantinaObjects.indexOf(obj);
	}
	
	/** 
	 * Get cantina object having the specified id.
	 * 
	 * @param id
	 * @return Cantina object or None if not found.
	 */
	public virtual CantinaObject getCantinaObjectOfId(int id)
	{
		return this.allCantinaObjects.getOfId(id);
	}
	
	/** 
	 * Remove cantina object from cantina.
	 * 
	 * @param obj
	 */
	internal void removeCantinaObject(CantinaObject obj)
	{
		// First uninit
		obj.deinitObject();
		
		// Then delete
		obj.deleteObject();
		
		this.allCantinaObjects.remove( obj );
	}
	
	/** 
	 * Check if this cantina is on specified level state.
	 * 
	 * @param state
	 * @return True if on correct state.
	 */
	internal bool isLevelState(int state)
	{
		return this.levelState == state;
	}

	/** 
	 * Set level state.
	 * 
	 * @param state new state.
	 */
	internal void setLevelState(int state)
	{
		this.levelState = state;
		this.levelStateChangedTime = Game.getGameTime();
		
		// Available commands depend on level state, so they are refreshed on every change.
		StateMachineSupport.refreshCommands();
		
		if (state == LEVEL_STATE_RUNNING)
		{
			// game time got started
			if (hutGroup != null)
			{
				hutGroup.enterState(CustomerGroup.STATE_READY_FOR_ORDER);
			}
		}
	}
	
	/** 
	 * Is current level ended and was it completed.
	 * 
	 * @return True if current level was completed.
	 */
	internal bool isLevelCompleted()
	{
		return this.isLevelState(Cantina.LEVEL_STATE_ENDED) && this.levelCompleted;
	}
	
	/** 
	 * Is current level ended and was it failed.
	 * 
	 * @return True if current level was failed.
	 */
	internal bool isLevelFailed()
	{
		return this.isLevelState(Cantina.LEVEL_STATE_ENDED) && !this.levelCompleted;
	}

	/** End current level and determine if its completed or failed. */
	internal void endLevel()
	{
		string message = null;
		int box = 0;

		// Assume we'll make IT
		this.levelCompleted = true;

		if (GameModes.isCareerMode())
		{
			//completation
			// We calc does user win or loose score is count. If we win we unlock next level, otherwise not
			this.levelCompleted = this.isLevelCompletionScoreLimitAchieved();
			
			// Show success or failure message
			message = StringSupport.getString( levelCompleted ? 127 : 128 );
			
			if (this.levelCompleted)
			{
				//core stuff
				GameModes.addToCareerModeScore(Game.levelScore);
				
				// Unlock next level
				GameModes.moveOnToNextCareerDay();
				Audio.playDayEndSuccessJingle();
				GameModes.saveCareerModeDayStatistic();
			}
			else
			{
				Audio.playDayEndFailJingle();
			}
		}
		else if (GameModes.isEndlessShift())
		{
			message = StringSupport.getString( 129 );

			Audio.playDayEndSuccessJingle();

			GameAchievementsAndLeaderBoard.community_newScoreAdded(GameModes.getCurrentGameMode(), this.getLevelScore());
			
			// Forces the unsatisfied count to the limit so the groups-left value reads 0 after the
			// shift ends.
			this.levelCustomerGroupsExitedAsUnsatisfied = 5;
		}
		else if (GameModes.isTutorial())
		{
			message = StringSupport.getString( 130 );
			box = 1;
			Audio.playDayEndSuccessJingle();
		}
		
		// The state must be ENDED before objects are told, so their levelEnded handlers see the
		// final state.
		this.setLevelState(Cantina.LEVEL_STATE_ENDED);
		
		// Set state commands
		StateMachineSupport.refreshCommands();
		
		// Inform all cantina objects that level has ended
		for (int i = allCantinaObjects.getSize(), r = 0; r < i; ++r)
		{
			CantinaObject obj = allCantinaObjects.get(r);
			
			if (null != obj)
				obj.levelEnded();
		}

		if (GameModes.isCareerMode() && levelCompleted)
		{
			// Career is moved between days only after objects have been informed of the level end.
			GameModes.setCareerInBetweenDays();
		}
		
		Viewport.setScrollerText(message, box, LEVEL_END_SCROLLER_HOLD_ON_CENTER_TICKS);
	}
	
	/**
	 * Is game ended.
	 * 
	 * @return True if ended.
	 */
	internal bool isGameEnded()
	{
		return this.isLevelState(Cantina.LEVEL_STATE_ENDED);
	}

	/** 
	 * Get highscore achieved after level end.
	 * 
	 * @return highscore or -1 if no highscore was achieved.
	 */
	internal int getHighscoreAchieved()
	{
		return this.highScoreAchieved;
	}

	/** 
	 * Is score limit achieved.
	 * 
	 * @return True if achieved.
	 */
	internal bool isLevelCompletionScoreLimitAchieved()
	{
		return Game.levelScore >= getCurrentLevelProperty(3);
	}

	/**
	 * Max=256.
	 * @return
	 */
	internal int getLevelCompletionPhase()
	{
		int goal = getCurrentLevelProperty(3);
		// Progress is scaled to 0..256: for example, a score of 150 against a goal of 600 gives
		// 150*256/600 = 64. A goal of 0 divides by zero.
		return (MathFunctions.min(Game.levelScore, goal) << 8) / goal;
	}

	/** 
	 * Is high score achieved at previous level end.
	 * 
	 * @return True if achieved.
	 */
	internal bool wasHighScoreAchieved()
	{
		return this.highScoreAchieved != -1;
	}

	/** 
	 * Get waitress of this cantina.
	 * 
	 * @return Waitress.
	 */
	internal Waitress getWaitress()
	{
		return this.waitress;
	}
	
	/** 
	 * Get beverage dispenser of this cantina.
	 * 
	 * @return Beverage dispenser.
	 */
	internal BeverageDispenser getBeverageDispenser()
	{
		return this.beverageDispenser;
	}

	/** 
	 * Get washing machine of this cantina.
	 * 
	 * @return Washing machine.
	 */
	internal WashingMachine getWashingMachine()
	{
		return this.washingMachine;
	}
	
	/** 
	 * Get line of queueing customers of this cantina.
	 * 
	 * @return Line of customers.
	 */
	internal QueueOfCustomers getQueueOfCustomers()
	{
		return this.lineOfCustomers;
	}
	
	/** 
	 * Get table of this cantina.
	 * 
	 * @param index
	 * @return Table.
	 */
	internal Table getTable(int index)
	{
		return this.tables[ index ];
	}
	
	/** 
	 * Get amount of tables on current level.
	 * 
	 * @return Table amount.
	 */
	internal int getTableCount()
	{
		return this.levelTableCount;
	}
	
	/** 
	 * Does table without customer group exist.
	 * 
	 * @return True if exists.
	 */
	internal bool freeTablesExist()
	{
		for (int i = levelTableCount - 1; i >= 0; --i)
		{
			if (!tables[i].isTaken())
			{
				return true;
			}
		}
		
		return false;
	}
	
	/** 
	 * Does all tables have customer groups.
	 * 
	 * @return True if every table has customer group, false if not.
	 */
	internal bool allTablesHaveCustomerGroups()
	{
		for (int i = levelTableCount - 1; i >= 0; --i)
		{
			if (!tables[i].hasCustomerGroup())
			{
				return false;
			}
		}
		
		return true;
	}

	/** 
	 * Get random table.
	 * 
	 * @return Random table or None if there are no tables free.
	 */
	internal Table getRandomFreeTable()
	{
		// Start at random
		int r = SpecialFunctions.getPositiveRandom(levelTableCount);
		
		// Scans every table once, starting at a random index and wrapping, so each free table can
		// be returned.
		for (int i = 0; i < levelTableCount; ++i)
		{
			Table table = tables[r];
			
			if (!table.isTaken()) {
				return table;				
			}
			
			// Circle around the tables
			r = (r + 1) % levelTableCount;
		}
		
		return null;
	}
	
	/**
	 * Finds a random nonempty table.
	 * 
	 * @return A random table or null if there aren't any tables free.
	 */
	internal Table getRandomOccupiedTable()
	{
		int r = (SpecialFunctions.getPositiveRandom(levelTableCount));
		
		for (int i = 0; i < levelTableCount; ++i)
		{
			Table table = tables[r];
			
			// Skips the Hutt group type 6 so it is never picked as a random occupied table.
			if (table.isTaken() && table.getCustomerGroup() != null && table.getCustomerGroup().getType() != 6)
			{
				return table;
			}
			
			r = (r + 1) % levelTableCount;
		}
		
		return null;
	}
	
	/** 
	 * Add to current amount of customer groups in cantina. Called when customer group has arrived in the cantina.
	 * 
	 * @param customerGroup
	 */
	internal void customerGroupArrivedInTheCantina(CustomerGroup customerGroup)
	{
		this.levelCustomerGroupsInCantina++;
	}

	/** 
	 * Get amount of time passed on current level.
	 * 
	 * @return Amount of time passed.
	 */
	internal int getLevelTimePassed()
	{
		//hack just for tutorial other uses are wrong!
		if (GameModes.isTutorial())
		return 0;
		
		return this.levelTimePassed;
	}
	
	/** 
	 * Get total amount of time in current level.
	 * 
	 * @return Amount of total time.
	 */
	internal int getLevelTimeTotal()
	{
		return this.levelTimeTotal;
	}
	
	/** 
	 * Get amount of time left on current level.
	 * 
	 * @return Amount of time left.
	 */
	internal int levelTimeLeft()
	{
		return this.levelTimeTotal - this.levelTimePassed;
	}
	
	/** 
	 * Customer group left cantina (destroy).
	 * 
	 * @param customerGroup
	 */
	internal void customerGroupLeftTheCantina(CustomerGroup customerGroup)
	{
		if (GameModes.isCareerMode())
		{
			// Decrease customer group count in cantina
			this.levelCustomerGroupsInCantina--;
			
			// A mood above 0 counts as satisfied; the rest are recorded in statistic slot 3.
			if (customerGroup.getMood() > 0)
			{
				//we count the customers
				if (GameModes.isCareerMode())
				{
					Game.dayCustomers += customerGroup.getCustomerCount();
					GameModes.addToCareerModeDayStatistic(GConst.CAREER_STAT_CUSTOMERS, customerGroup.getCustomerCount());
				}
			}
			else
			{
				GameModes.addToCareerModeDayStatistic(GConst.CAREER_STAT_LOST_CUSTOMERS, customerGroup.getCustomerCount());
			}

			// On Hutt levels the seated Hutt group never leaves, so one remaining group counts as
			// empty.
			if (this.levelCustomerGroupsInCantina <= 0  ||  (this.levelCustomerGroupsInCantina == 1 && this.isHutLevel) )
			{
				//rest customers
				if (this.levelTimeLeft() <= 0)
				{
					// End level if time is up and last group has left
					this.endLevel();
				}
			}
		}
		
		// Check special Endless Shift end level condition as this will be called as customers leave cantina
		else if (GameModes.isEndlessShift())
		{
			if (customerGroup.getMood() <= 0)
			{
				// Increase customer group left unsatisfied count
				this.levelCustomerGroupsExitedAsUnsatisfied++;
				this.customerGroupLeftUnsatisfiedTick = Game.getGameTick(); 
				
				// End level if Endless Shift game mode
				if (this.getEndlessShiftGroupsLeftBeforeLevelEnd() <= 0)
				{
					this.endLevel();
				}
			}
		}

		// Remove customer group object
		this.removeCantinaObject( customerGroup );
	}
	
	/** 
	 * Amount of customer groups that are currently in the cantina.
	 * 
	 * @return Amount of groups.
	 */
	internal int getCustomerGroupsInCantina()
	{
		return this.levelCustomerGroupsInCantina;
	}
	
	/**
	 * How many more customer groups are allowed to leave unsatisfied from the cantina before level is over.
	 * 
	 * @return Customer groups left until game over.
	 */
	internal int getEndlessShiftGroupsLeftBeforeLevelEnd()
	{
		// Up to 5 unsatisfied groups may leave; the result goes negative or zero once the limit is
		// reached.
		return (5 - this.levelCustomerGroupsExitedAsUnsatisfied);
	}
	
	/** 
	 * How many ticks has passed since customer group has left the cantina unsatisfied.
	 * 
	 * @return Ticks passed.
	 */
	internal int getTicksSinceCustomerGroupLeftUnsatisfied()
	{
		return Game.getGameTicksElapsedSince( customerGroupLeftUnsatisfiedTick );
	}
	
	/** 
	 * Is there at least one stormtrooper sitting in table or currently walked to table.
	 * 
	 * @return True if at least one.
	 */
	internal bool hasStormTroopersSittingInTable()
	{
		return this.levelStormtrooperGroupsSittingInTable > 0;
	}

	/** 
	 * Customer group sat in table event. Inform cantina about this event so different
	 * actions can be set in motion.
	 * 
	 * @param group Customer group who sat.
	 * @param table Table that customer group sat.
	 */
	internal void customerGroupSatInTable(CustomerGroup group, Table table)
	{
		// If stormtroopers sat in the table then increase the current count
		if (group.isOfType(3))
		{
			this.levelStormtrooperGroupsSittingInTable++;
		}
	}
	
	/** 
	 * Customer group left table event. Inform cantina about this event so different
	 * actions can be set in motion.
	 * 
	 * @param group Customer group who left.
	 * @param table Table that customer group left.
	 */
	internal void customerGroupLeftTable(CustomerGroup group, Table table)
	{
		// If stormtroopers left then decrease the current count
		if (group.isOfType(3))
		{
			this.levelStormtrooperGroupsSittingInTable--;
		}

		// Reports each customer in the group separately.
		for (int c = 0; c < group.customerCount; ++c)
		{
 			GameAchievementsAndLeaderBoard.community_customerLeftTable(group.getType(), group.getMood() > 0);	
		}
	}

	/**
	 * Gets random customer type according to level properties to determine they chances to appear.
	 * 
	 * @return A random type of customer, one of {@link CustomerGroup#TYPE_CUSTOMER} .. {@link CustomerGroup#TYPE_OFFICER}.
	 */
	internal int getRandomCustomerType()
	{
		// Determine random character
		int r = GamePrimitives.getRandomPercentage();
		int total = 0;

		// Properties 7..12 are cumulative percentages for the 6 customer types; if they sum below
		// the roll, type 0 is returned.
		for (int c = 0; c < 6; ++c)
		{
			total += getCurrentLevelProperty(7 + c);
			
			if (r < total)
			{
				return c;
			}
		}
		
		return 0;
	}
	
	internal int getRandomGroupSizeForLevel()
	{
		if (GameModes.isTutorial())
			return 2;// The tutorial always has 2 persons, Jedi and a Stormtrooper
		// Determine random group size
		int r = GamePrimitives.getRandomPercentage();
		int total = 0;

		// Properties 4..6 are percentages for group sizes 1..3; anything the sums do not cover
		// falls to size 3.
		for (int c = 0; c < 3; ++c)
		{
			total += getCurrentLevelProperty(4 + c);
			
			if (r < total)
			{
				return c + 1; // Group size is at least 1 customer.
			}
		}
		
		// Default
		return 3;
	}
	
	/** 
	 * Increase (positive) or decrease (negative) current level score.
	 * 
	 * @param increase Score amount to increase.
	 * @return Remainder of the increase (if returned value is negative, then the reminder was decrease).
	 */
	internal int addToLevelScore(int increase)
	{
		int remainder = increase;
		
		if (GameModes.isCareerMode())
		{
			Game.levelScore += increase;
			
			// Score is floored at 0; the returned remainder is the part actually applied. For
			// example, a score of 30 with an increase of -50 ends at 0 and returns -30.
			if (Game.levelScore < 0)
			{
				remainder -= Game.levelScore;
				Game.levelScore = 0;
			}
		}
		else
		{
			Game.levelScoreEndlessShift += increase;
			
			if (Game.levelScoreEndlessShift < 0)
			{
				remainder -= Game.levelScoreEndlessShift;
				Game.levelScoreEndlessShift = 0;
			}
		}

		// Update last score up game tick
		if (increase > 0)
		{
			this.scoreLastIncreasedTick = Game.getGameTick();
		}
		
		return remainder;
	}
	
	/** 
	 * Get current level score. Default value is zero (0) score.
	 * 
	 * @return Score.
	 */
	internal int getLevelScore()
	{
		if (GameModes.isCareerMode())
			return Game.levelScore;
		return Game.levelScoreEndlessShift;
	}

	/** 
	 * Amount of game ticks since level score was last increased.
	 * 
	 * @return Number of ticks.
	 */
	internal int getTicksSinceLevelScoreLastIncreased()
	{
		return Game.getGameTicksElapsedSince( this.scoreLastIncreasedTick );
	}
	
	/** 
	 * Get cantina layout in this cantina.
	 * 
	 * @return Layout.
	 */
	internal CantinaLayout getLayout()
	{
		return this.layout;
	}

	/** De-initialize cantina to original state (where level is not set). */
	internal void deinitCantina()
	{
		if (this.allCantinaObjects != null)
		{
			// Uninit all cantina objects
			for (int i = allCantinaObjects.getSize(), t = 0; t < i; ++t)
			{
				allCantinaObjects.get( t ).deinitObject();
				allCantinaObjects.get( t ).deleteObject();
			}
		}
	}

	internal void tickCantina()
	{
		allTablesOccupiedOnLastTick = allTablesHaveCustomerGroups();
		switch (levelState)
		{
			case LEVEL_STATE_RUNNING:
			{
				// Tick the timer
				this.tickTimer();
				
				// Tick combo
				this.tickCombo();

				// Tick all objects
				for (int i = allCantinaObjects.getSize(), t = 0; t < i; ++t)
				{
					CantinaObject obj = allCantinaObjects.get( t );
					if (null != obj)
						obj.tickObject();
				}
					
				break;
			}
			case LEVEL_STATE_ENDED:
			{
				// If cantina level has ended wait for the ending scroller text to scroll in its place 
				// and then trigger the level end event or AI user's end level command.
				if (Viewport.isScrollerTextAtTarget())
				{
					// The demo endless shift ends as the demo's time limit ends it (event 71, its
					// result and demo-over screens) instead of with the end-level trigger.
					if (DemoModeBase.isDemoModeEnabled() && GameModes.isEndlessShift())
					{
						StateMachineSupport.trigger(71);
					}
					else
					{
						StateMachineSupport.trigger(77);
					}
				}
					
				break;
			}
		} // switch
	}
	/** 
	 * Is cantina band currently playing.
	 * 
	 * @return True if playing.
	 */
	public bool isBandPlaying()
	{
		return GameUnlocks.isUpgradeUnlocked(CUpgrades.CANTINA_BAND) && allTablesOccupiedOnLastTick;
	}

	/** 
	 * Tick in-game timer.
	 * 
	 * A level is played until a specified length of time (except Endless Shift mode).
	 */
	internal void tickTimer()
	{
		this.levelTimePassed++;

		// Floaters run in career mode and in demo mode; a real endless shift has no total time.
		if (GameModes.isCareerMode() || DemoModeBase.isDemoModeEnabled())
		{
			if (this.levelProgressCounter < LEVEL_PROGRESS_FLOATER_COUNT)
			{
				int timeLeft = this.levelTimeTotal - this.levelTimePassed;
				
				if (timeLeft <= LEVEL_PROGRESS_TIME_LEFT_FLOATERS[ levelProgressCounter ])
				{
					// In demo mode the last floater at zero time triggers event 71 instead of
					// showing text.
					if (DemoModeBase.isDemoModeEnabled() && timeLeft <= 0)
					{
						StateMachineSupport.trigger(71);
					}
					else
					{
						// Set scroller with no delays, entering grid on time.
						int stringIndex = 133 + this.levelProgressCounter;
						Viewport.setScrollerText(StringSupport.getString(stringIndex), 0, LEVEL_PROGRESS_SCROLLER_HOLD_ON_CENTER_TICKS);
					}
					this.levelProgressCounter++;
				}
			}
		}
	}

	// - COMBO ---------------------------------------------------------
	
	/**
	 * Initialize combo for cantina.
	 */
	internal void initCombo()
	{
		this.resetCombo();
	}
	
	/**
	 * Reset combo.
	 */
	internal void resetCombo()
	{
		this.comboLastEventType = -1;
		
		this.comboCounter = 0;
		
		StateMachineSupport.refreshCommands();
	}
	
	/**
	 * Combo event - characterized by combo type constant.
	 * 
	 * @param eventType
	 */
	internal void comboEvent(int eventType)
	{
		// Only the two serve events affect the combo; the other types are ignored.
		if (eventType > Cantina.COMBO_TYPE_SERVE_MATCHING)
			// We are interested only on the first two event types
			return;
		 
		// Switching between matching and non-matching serves restarts the count, so only
		// consecutive matching serves build it.
		if (this.comboLastEventType != eventType)
		{
			// Switching to another event type so restart combo
			this.resetCombo();
		}
		
		this.comboLastEventType = eventType;
		this.comboLastEventTime = Game.getGameTime();
		
		if (eventType == Cantina.COMBO_TYPE_SERVE_MATCHING)
		{
			// Serve matching increases combo counter
			this.comboCounter = MathFunctions.min(this.comboCounter + 1, Cantina.COMBO_COUNTER_MAX);
		}
		
		if (this.isComboSpiceAvailable())
		{
			Audio.playSyrupActiveEffect();
			StateMachineSupport.refreshCommands();
		}
	}

	internal void makeComboSpiceAvailable()
	{
		this.comboCounter = COMBO_COUNTER_MAX;
		StateMachineSupport.refreshCommands();
	}
	
	/**
	 * Tick cantina combo. Reset combo if it has been idled too long.
	 */
	private void tickCombo()
	{
		if (this.comboLastEventType < 0)
			return;
		
		// Once spice is available it never times out; only useComboSpice or a type switch resets
		// it.
		if (isComboSpiceAvailable())
			return;
		
		if (Game.getGameTime() - this.comboLastEventTime >= Cantina.COMBO_IDLE_RESET_TIME_MILLIS)
		{
			// Combo has been idled too long, reset it
			this.resetCombo();
		}
	}
	
	/**
	 * Check if combo spice is available.
	 * 
	 * @return True is available.
	 */
	internal bool isComboSpiceAvailable()
	{
		return this.comboCounter >= Cantina.COMBO_COUNTER_MAX;
	}

	/**
	 * Use combo spice.
	 */
	internal void useComboSpice()
	{
		this.resetCombo();
		
		StackObjectList stack = this.waitress.getStack();
		StackObject stackObj;
		
		// Add spice to all drinks on the stack
		for (int i = 0; i < stack.getSize(); ++i)
		{
			stackObj = stack.get(i);
			
			if (stackObj.isDrink())
			{
				stackObj.addSpiceToDrink();
			}
		}
		Tutorial.tutorialEvent(Tutorial.EVENT_USED_SPICE);
		if (GameModes.isCareerMode())
		{
			GameModes.addToCareerModeDayStatistic(GConst.CAREER_STAT_SYRUP, 1);
		}
		Audio.playSyrupUseEffect();
	}
	
	// - /COMBO --------------------------------------------------------
	
	internal void preparePaint(int viewportTopLeftX, int viewportTopLeftY)
	{
		CantinaLayoutNode.setViewport(viewportTopLeftX, viewportTopLeftY);
	}

	internal void paintCantina()
	{
		Viewport.tickCamera();
		this.layout.paintContents();
	}

	internal void paintSpeechBubbles()
	{
		this.layout.paintSpeechBubbles();
	}
	
	internal void paintMoodIndicators()
	{
		this.layout.paintMoodIndicators();
	}
	internal void addToAllMoods(int add)
	{
		for (int i = allCantinaObjects.getSize(), t = 0; t < i; ++t)
		{
			CantinaObject coj = allCantinaObjects.get(t);
			
			if (coj is CustomerGroup)
			{
				CustomerGroup group = (CustomerGroup)coj;
				
				group.addToMood(add);
			}
		}
	}
	
	
}
