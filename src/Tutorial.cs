/*
 * Runs the scripted tutorial level as a state machine held in static fields. Gameplay code reports
 * events through tutorialEvent, which moves tutorialPhase forward only from the phase that expects
 * each event; textbox phases end in hook_tutorialMessageShown, which picks the next action phase.
 * tickTutorial shows queued scroller text, fires state-machine trigger 79 when a pending message
 * falls due, and expires tutorialTimer. getTutorialAllowedInputDirection limits the player to the
 * moves each phase needs, and paintTutorialDirections draws a single allowed direction as a
 * blinking arrow. startTutorial must run first to reset the phase, the timer and the scroller.
 */
using System;

#region StateMachine_js

abstract class Tutorial : Options
{

	/// <summary>
	/// Phase numbers are identifiers, not an order. The sequence comes from tutorialEvent and
	/// hook_tutorialMessageShown; for example, phase 6 is followed by phase 59.
	/// </summary>
	internal const int PHASE_WAIT_FOR_GROUP_TO_ARRIVE_AT_BAR = 0;
	internal const int PHASE_TEXTBOX_INTRO = 1;
	internal const int PHASE_TEXTBOX_CONTROLS = 7;
	internal const int PHASE_SHOW_GROUP_TO_TABLE = 2;
	internal const int PHASE_WAIT_FOR_GROUP_TO_GET_TO_TABLE = 3;
	internal const int PHASE_MOVE_DOWN_TO_TABLE_AREA = 4;
	internal const int PHASE_GET_ORDER = 5;
	internal const int PHASE_MOVE_UP_TO_BAR = 6;
	internal const int PHASE_GET_FIRST_DRINK = 59;
	internal const int PHASE_GET_SECOND_DRINK = 8;
	internal const int PHASE_TEXTBOX_DRINK = 9;
	internal const int PHASE_MOVE_DOWN_TO_SERVE_DRINKS = 10;
	internal const int PHASE_SERVE_DRINKS1 = 11;
	internal const int PHASE_SERVE_DRINKS2 = 12;
	internal const int PHASE_TEXTBOX_MOOD = 13;
	internal const int PHASE_WAIT_FOR_FINISH_DRINKING = 14;
	internal const int PHASE_TEXTBOX_MONEY = 15;
	internal const int PHASE_GET_MONEY = 16;
	internal const int PHASE_GET_DISH = 17;
	internal const int PHASE_MOVE_UP_WITH_DISH = 18;
	internal const int PHASE_MOVE_TO_SINK = 19;
	internal const int PHASE_THROW_DISH_TO_SINK = 20;
	internal const int PHASE_TEXTBOX_ANGRY = 21;
	internal const int PHASE_MOVE_FROM_DISHWASHER_TO_COUNTER = 22;
	internal const int PHASE_MOVE_DOWN_TO_JAWAS = 23;
	internal const int PHASE_GET_ORDER_FROM_JAWAS = 40;
	internal const int PHASE_MOVE_UP_TO_BAR_2 = 41;
	internal const int PHASE_GET_JAWA_DRINK_1 = 42;
	internal const int PHASE_GET_JAWA_DRINK_2 = 43;
	internal const int PHASE_SHOW_JAWAS_GET_ANGRY = 28;
	internal const int PHASE_WAIT_AFTER_JAWAS_LEAVE = 29;
	internal const int PHASE_TEXTBOX_THROW_USELESS_DRINKS_AWAY = 30;
	internal const int PHASE_MOVE_BACK_TO_SINK = 50;
	internal const int PHASE_THROW_DRINKS_TO_SINK = 51;
	internal const int PHASE_THROW_DRINKS_TO_SINK_2 = 52;
	internal const int PHASE_MOVE_TO_MIDDLE_FOR_SYRUP = 53;
	internal const int PHASE_TEXTBOX_TRY_ON_YOUR_OWN = 24;
	internal const int PHASE_PLAYER_TRIES_OWN_ON = 54;
	internal const int PHASE_TEXTBOX_SYRUP = 25;
	internal const int PHASE_PLAYER_PICK_FINAL_DRINK = 55;
	internal const int PHASE_USE_SYRUP = 56;
	internal const int PHASE_SERVE_FINAL_DRINK = 57;
	internal const int PHASE_SERVE_FINAL_DRINK_2 = 58;
	internal const int PHASE_TEXTBOX_FINAL = 31;
	internal const int PHASE_ANIMATE_SCROLLBAR = 66;
	internal const int PHASE_WAIT_AFTER_FARMERS_ORDER = 45;

	internal const int TUTORIAL_ANIMATE_SCROLLBAR_TIME = 5000;


	internal const int PHASE_FIRST = PHASE_WAIT_FOR_GROUP_TO_ARRIVE_AT_BAR;
	/// <summary>
	/// The mask holds one bit per textbox phase, so every textbox phase number must stay below 32;
	/// the largest used here is 31.
	/// </summary>
	internal const int PHASES_WITH_TEXTBOX = (1 << PHASE_TEXTBOX_INTRO | 1 << PHASE_TEXTBOX_CONTROLS | 1 << PHASE_TEXTBOX_DRINK | 1 << PHASE_TEXTBOX_MOOD | 1 << PHASE_TEXTBOX_MONEY | 1 << PHASE_TEXTBOX_ANGRY | 1 << PHASE_TEXTBOX_THROW_USELESS_DRINKS_AWAY | 1 << PHASE_TEXTBOX_FINAL | 1 << PHASE_TEXTBOX_TRY_ON_YOUR_OWN | 1 << PHASE_TEXTBOX_SYRUP);

	internal const int TUTORIAL_JAWA_MOOD_LEFT = 16;
	internal const int TUTORIAL_WAIT_TICKS = 30;

	/// <summary>
	/// Event codes passed to tutorialEvent; they are compared with phases but never stored.
	/// </summary>
	internal const int EVENT_LEVEL_STARTED = 0;
	internal const int EVENT_GROUP_ARRIVED_AT_QUEUE_START = 1;
	internal const int EVENT_GROUP_FORWARDED_TO_TABLE = 2;
	internal const int EVENT_MOVED_TO_TABLE_AREA = 3;
	internal const int EVENT_MOVED_TO_COUNTER_AREA = 4;
	internal const int EVENT_GROUP_ARRIVED_AT_TABLE = 5;
	internal const int EVENT_ORDERS_TAKEN = 6;
	internal const int EVENT_DRINK_READY = 7;
	internal const int EVENT_DRINK_PICKED_UP = 8;
	internal const int EVENT_DRINK_SERVED = 9;
	internal const int EVENT_DRINKING_FINISHED = 10;
	internal const int EVENT_TIPS_RECEIVED = 11;
	internal const int EVENT_DISH_PICKED_UP = 12;
	internal const int EVENT_DISH_WASHED = 13;
	internal const int EVENT_DRINK_THROWN_TO_WASHING_MACHINE = 14;
	internal const int EVENT_MOVED_TO_DISHWASHER = 15;
	internal const int EVENT_TUTORIAL_TIMER_EXPIRED = 16;
	internal const int EVENT_GROUP_LEAVE_CANTINA = 17;
	internal const int EVENT_USED_SPICE = 18;

	/// <summary>
	/// The current step, holding one of the PHASE_ constants.
	/// </summary>
	internal static int tutorialPhase;
	/// <summary>
	/// Text waiting to scroll in once the scroller reaches its target; null means nothing is
	/// queued.
	/// </summary>
	internal static String tutorialNextScrollerText;
	/// <summary>
	/// The game tick at which the pending textbox message is triggered. Int32.MaxValue means
	/// nothing is pending, and while a message is pending all tutorial input is blocked.
	/// </summary>
	internal static int tutorialTriggerMessageTick;
	/// <summary>
	/// The tick at which EVENT_TUTORIAL_TIMER_EXPIRED fires, or -1 when the timer is off. In
	/// PHASE_ANIMATE_SCROLLBAR it holds the tick at which the animation started instead.
	/// </summary>
	internal static int tutorialTimer;
	internal static CustomerGroup stealingJawaGroup;
	/// <summary>
	/// The only tutorial state that storeTutorial saves.
	/// </summary>
	internal static Boolean tutorialPromptShown;

	internal static void resetTutorial()
	{
		tutorialPromptShown = false;
	}

	internal static void startAdventureTutorial(Boolean view)
	{
	}

	internal static int storeTutorial(byte[] data, int offset)
	{
		offset = PersistenceBase.writeBoolean(data, offset, tutorialPromptShown);
    
		return offset;
	}

	internal static int restoreTutorial(byte[] data, int offset)
	{
		// The flag is read at offset and offset moves forward by one, so this stays in step with
		// storeTutorial only while writeBoolean writes a single byte.
		tutorialPromptShown = PersistenceBase.readBoolean(data, offset++);
    
		return offset;
	}
	/// <summary>
	/// Instance hooks that forward to the static tutorial state.
	/// </summary>
	public sealed override void hook_startTutorial()
	{
		startTutorial();
	}
	public sealed override void hook_setTutorialPromptShown()
	{
		tutorialPromptShown = true;
	}
	internal static void startTutorial()
	{
		// Turns the timer off and sets up the cantina for level 0 and the viewport. Then it resets
		// the phase, the pending message and the queued text before initialising the scroller.
		GameModes.selectedGameMode = 2;
		tutorialTimer = -1;
		Game.cantina.initCantinaForLevel(0);
    
		Viewport.initViewport();
    
		tutorialPhase = PHASE_FIRST;
		tutorialTriggerMessageTick = Int32.MaxValue;
		tutorialNextScrollerText = null;
    
		Viewport.initScrollerText();
	}

	internal static void tickTutorial()
	{
		if (!GameModes.isTutorial())
		{
			return;
		}
		if (!Game.cantina.isLevelState(Cantina.LEVEL_STATE_RUNNING))	// stopped by screen, wait until game continues
		{
			return;
		}
		// New scroller text is placed only after the current text reaches its target. A message
		// that is due takes priority over queued text: its pending tick is reset and trigger 79
		// goes to the state machine.
		if (Viewport.isScrollerTextAtTarget())
		{
			if (Game.getGameTick() >= tutorialTriggerMessageTick)
			{
				tutorialTriggerMessageTick = Int32.MaxValue;
				Viewport.initScrollerText();
				StateMachineSupport.trigger(79);
			}
			else if (tutorialNextScrollerText != null && !tutorialNextScrollerText.Equals(Viewport.scrollerText))
			{
				Viewport.setScrollerText(tutorialNextScrollerText, 1, 0);
			}
		}

		// During the final animation the timer holds the start tick, so it is not checked for
		// expiry; the level ends once the position passes 1024.
		if (tutorialPhase == PHASE_ANIMATE_SCROLLBAR)
		{
			if (getTutorialAnimateScrollbarPos() > 1024)
			{
				Game.cantina.endLevel();
				return;
			}
		}
		else if (tutorialTimer != -1 && Game.getGameTick() >= tutorialTimer)
		{
			tutorialTimer = -1;
			tutorialEvent(EVENT_TUTORIAL_TIMER_EXPIRED);
		}
	}

	internal static int getTutorialAnimateScrollbarPos()
	{
		// Elapsed ticks times 1024, divided by 151. The position reaches 1024 after 151 ticks and
		// passes it at 152, since 152 × 1024 / 151 = 1030. 151 equals
		// TUTORIAL_ANIMATE_SCROLLBAR_TIME divided by 33 in integer arithmetic.
		return (Game.getGameTick() - tutorialTimer << 10) / 151;
	}

	internal static void setTutorialTimer(int time)
	{
		// An absolute deadline; tickTutorial compares it with the current tick and clears it to -1
		// when it fires.
		tutorialTimer = Game.getGameTick() + time;
	}

	/// <summary>
	/// Each event only moves the phase forward from the phases that expect it. An event that comes
	/// in the wrong phase is ignored.
	/// </summary>
	internal static void tutorialEvent(int @event)
	{
		if (!GameModes.isTutorial())
		{
			return;
		}
		switch (@event)
		{
			case EVENT_LEVEL_STARTED:
			{
				// Restarts the sequence from any phase.
				tutorialPhase = PHASE_FIRST;
				break;
			}
			case EVENT_GROUP_ARRIVED_AT_QUEUE_START:
			{
				if (tutorialPhase == PHASE_FIRST)
				{
					tutorialPhase = PHASE_TEXTBOX_INTRO;
				}
				break;
			}
			case EVENT_GROUP_FORWARDED_TO_TABLE:
			{
				if (tutorialPhase == PHASE_SHOW_GROUP_TO_TABLE)
				{
					tutorialPhase = PHASE_WAIT_FOR_GROUP_TO_GET_TO_TABLE;
				}
				break;
			}
			case EVENT_GROUP_ARRIVED_AT_TABLE:
			{
				if (tutorialPhase == PHASE_WAIT_FOR_GROUP_TO_GET_TO_TABLE)
				{
					tutorialPhase = PHASE_WAIT_AFTER_FARMERS_ORDER;
					// When the timer expires, the timer case moves to
					// PHASE_MOVE_DOWN_TO_TABLE_AREA and centres the camera on the waitress again.
					setTutorialTimer(TUTORIAL_WAIT_TICKS);
				}
				break;
			}
			case EVENT_MOVED_TO_TABLE_AREA:
			{
				// One event ends three different walks; the current phase decides which step
				// follows.
				if (tutorialPhase == PHASE_MOVE_DOWN_TO_TABLE_AREA)
				{
					tutorialPhase = PHASE_GET_ORDER;
				}
				else if (tutorialPhase == PHASE_MOVE_DOWN_TO_SERVE_DRINKS)
				{
					tutorialPhase = PHASE_SERVE_DRINKS1;
				}
				else if (tutorialPhase == PHASE_MOVE_DOWN_TO_JAWAS)
				{
					tutorialPhase = PHASE_GET_ORDER_FROM_JAWAS;
				}
				break;
			}
			case EVENT_ORDERS_TAKEN:
			{
				if (tutorialPhase == PHASE_GET_ORDER_FROM_JAWAS)
				{
					tutorialPhase = PHASE_MOVE_UP_TO_BAR_2;
				}
				else if (tutorialPhase == PHASE_GET_ORDER)
				{
					tutorialPhase = PHASE_MOVE_UP_TO_BAR;
				}
				break;
			}
			case EVENT_DRINK_PICKED_UP:
			{
				if (tutorialPhase == PHASE_GET_FIRST_DRINK)
				{
					tutorialPhase = PHASE_GET_SECOND_DRINK;
				}
				else if (tutorialPhase == PHASE_GET_SECOND_DRINK)
				{
					tutorialPhase = PHASE_TEXTBOX_DRINK;
				}
				else if (tutorialPhase == PHASE_GET_JAWA_DRINK_1)
				{
					tutorialPhase = PHASE_GET_JAWA_DRINK_2;
				}
				else if (tutorialPhase == PHASE_GET_JAWA_DRINK_2)
				{
					tutorialPhase = PHASE_SHOW_JAWAS_GET_ANGRY;
					// After the second Jawa drink the camera moves to table 1, where
					// createJawaGroupToTable seated that group.
					Table jawaTable = Game.cantina.getTable(1);
					Viewport.setCameraTargetNode(Game.cantina.getLayout().getTableNode(jawaTable), 170);
				}
				else if (tutorialPhase == PHASE_PLAYER_TRIES_OWN_ON)
				{
					tutorialPhase = PHASE_TEXTBOX_SYRUP;
				}
				else if (tutorialPhase == PHASE_PLAYER_PICK_FINAL_DRINK)
				{
					tutorialPhase = PHASE_USE_SYRUP;
					// Spice becomes available here, just before PHASE_USE_SYRUP waits for
					// EVENT_USED_SPICE.
					Game.cantina.makeComboSpiceAvailable();
				}
				break;
			}
			case EVENT_DRINK_SERVED:
			{
				if (tutorialPhase == PHASE_SERVE_DRINKS1)
				{
					tutorialPhase = PHASE_SERVE_DRINKS2;
				}
				else if (tutorialPhase == PHASE_SERVE_DRINKS2)
				{
					tutorialPhase = PHASE_TEXTBOX_MOOD;
				}
				else if (tutorialPhase == PHASE_SERVE_FINAL_DRINK)
				{
					tutorialPhase = PHASE_SERVE_FINAL_DRINK_2;
				}
				else if (tutorialPhase == PHASE_SERVE_FINAL_DRINK_2)
				{
					tutorialPhase = PHASE_TEXTBOX_FINAL;
				}
				break;
			}
			case EVENT_DRINKING_FINISHED:
			{
				if (tutorialPhase == PHASE_WAIT_FOR_FINISH_DRINKING)
				{
					tutorialPhase = PHASE_TEXTBOX_MONEY;
				}
				break;
			}
			case EVENT_TIPS_RECEIVED:
			{
				if (tutorialPhase == PHASE_GET_MONEY)
				{
					tutorialPhase = PHASE_GET_DISH;
				}
				break;
			}
			case EVENT_MOVED_TO_COUNTER_AREA:
			{
				if (tutorialPhase == PHASE_MOVE_UP_TO_BAR)
				{
					tutorialPhase = PHASE_GET_FIRST_DRINK;
				}
				else if (tutorialPhase == PHASE_MOVE_UP_WITH_DISH)
				{
					tutorialPhase = PHASE_MOVE_TO_SINK;
				}
				else if (tutorialPhase == PHASE_MOVE_UP_TO_BAR_2)
				{
					tutorialPhase = PHASE_GET_JAWA_DRINK_1;
				}
				else if (tutorialPhase == PHASE_MOVE_FROM_DISHWASHER_TO_COUNTER)
				{
					tutorialPhase = PHASE_MOVE_DOWN_TO_JAWAS;
				}
				else if (tutorialPhase == PHASE_MOVE_TO_MIDDLE_FOR_SYRUP)
				{
					tutorialPhase = PHASE_TEXTBOX_TRY_ON_YOUR_OWN;
				}
				break;
			}
			case EVENT_DISH_PICKED_UP:
			{
				if (tutorialPhase == PHASE_GET_DISH)
				{
					tutorialPhase = PHASE_MOVE_UP_WITH_DISH;
				}
				break;
			}
			case EVENT_MOVED_TO_DISHWASHER:
			{
				if (tutorialPhase == PHASE_MOVE_TO_SINK)
				{
					tutorialPhase = PHASE_THROW_DISH_TO_SINK;
				}
				else if (tutorialPhase == PHASE_MOVE_BACK_TO_SINK)
				{
					tutorialPhase = PHASE_THROW_DRINKS_TO_SINK;
				}
				break;
			}
			case EVENT_DISH_WASHED:
			{
				if (tutorialPhase == PHASE_THROW_DISH_TO_SINK)
				{
					tutorialPhase = PHASE_TEXTBOX_ANGRY;
					// The second group is seated straight at table 1 as soon as the dish is
					// washed.
					createJawaGroupToTable();
				}
				break;
			}
			case EVENT_GROUP_LEAVE_CANTINA:
			{
				if (tutorialPhase == PHASE_SHOW_JAWAS_GET_ANGRY)
				{
					tutorialPhase = PHASE_WAIT_AFTER_JAWAS_LEAVE;
					setTutorialTimer(TUTORIAL_WAIT_TICKS);
				}
				break;
			}
			case EVENT_TUTORIAL_TIMER_EXPIRED:
			{
				if (tutorialPhase == PHASE_WAIT_AFTER_JAWAS_LEAVE)
				{
					Viewport.setCameraTargetNode(Game.cantina.getWaitress().getLayoutNode(), 170);
					tutorialPhase = PHASE_TEXTBOX_THROW_USELESS_DRINKS_AWAY;
				}
				else if (tutorialPhase == PHASE_WAIT_AFTER_FARMERS_ORDER)
				{
					tutorialPhase = PHASE_MOVE_DOWN_TO_TABLE_AREA;
					Viewport.setCameraTargetNode(Game.cantina.getWaitress().getLayoutNode(), 170);
				}
				break;
			}
			case EVENT_DRINK_THROWN_TO_WASHING_MACHINE:
			{
				if (tutorialPhase == PHASE_THROW_DRINKS_TO_SINK)
				{
					tutorialPhase = PHASE_THROW_DRINKS_TO_SINK_2;
				}
				else if (tutorialPhase == PHASE_THROW_DRINKS_TO_SINK_2)
				{
					// The second thrown drink brings a new random group into the queue before the
					// free-play phases.
					Game.cantina.getQueueOfCustomers().createRandomCustomerGroupIntoQueue();
					tutorialPhase = PHASE_MOVE_TO_MIDDLE_FOR_SYRUP;
				}
				break;
			}
			case EVENT_USED_SPICE:
			{
				if (tutorialPhase == PHASE_USE_SYRUP)
				{
					tutorialPhase = PHASE_SERVE_FINAL_DRINK;
				}
				break;
			}
		}
		// Runs after every event, including one that left the phase unchanged. If the phase shows
		// a textbox, the current scroller text scrolls out and the message is set for 20 ticks
		// later, which also blocks input until tickTutorial fires it.
		if (NimbusRoot.Instance.hook_isMessageTutorialPhase())
		{
			scrollOutCurrentTutorialText();
			tutorialTriggerMessageTick = Game.getGameTick() + 20;
		}
	}
	public sealed override Boolean hook_isMessageTutorialPhase()
	{
		// The bound check comes first because int shifts use only the low five bits of the count,
		// so phase 59 would otherwise test bit 27.
		return tutorialPhase < 32 && GamePrimitives.checkBit(PHASES_WITH_TEXTBOX, tutorialPhase);
	}

	internal static void createJawaGroupToTable()
	{
		Cantina cantina = Game.cantina;
		stealingJawaGroup = new CustomerGroup(0, 2);
		cantina.customerGroupArrivedInTheCantina(stealingJawaGroup);
		Table jawaTable = cantina.getTable(1);
		stealingJawaGroup.setTable(jawaTable);
		// Both customers and the group skip the queue and arrive ready to order, and the table is
		// marked with the group's id.
		stealingJawaGroup.getCustomer(0).setState(CustomerGroup.STATE_READY_FOR_ORDER);
		stealingJawaGroup.getCustomer(1).setState(CustomerGroup.STATE_READY_FOR_ORDER);
		stealingJawaGroup.setState(CustomerGroup.STATE_READY_FOR_ORDER);
		jawaTable.seatCustomers(stealingJawaGroup.getId());
	}

	internal static Boolean canThrowDrinkToDishwasher()
	{
		// Drinks can be thrown away only in the two throw phases.
		return (tutorialPhase == PHASE_THROW_DRINKS_TO_SINK || tutorialPhase == PHASE_THROW_DRINKS_TO_SINK_2);
	}

	internal static Boolean isTutorialInputAllowed(int direction)
	{
		// Directions are bit flags, so the test passes when the requested direction shares a bit
		// with the allowed set.
		return (direction & getTutorialAllowedInputDirection()) > 0;
	}

	internal static int getTutorialAllowedInputDirection()
	{
		// A pending message blocks all movement until tickTutorial triggers it.
		if (tutorialTriggerMessageTick != Int32.MaxValue)
		{
			return CDirections.NO_DIRECTION;
		}
		switch (tutorialPhase)
		{
			case PHASE_SHOW_GROUP_TO_TABLE:
			{
				return 2;
			}
			case PHASE_MOVE_DOWN_TO_TABLE_AREA:
			{
				return 4;
			}
			case PHASE_GET_ORDER:
			{
				return 8;
			}
			case PHASE_MOVE_UP_TO_BAR:
			case PHASE_GET_SECOND_DRINK:
			case PHASE_MOVE_UP_WITH_DISH:
			case PHASE_MOVE_UP_TO_BAR_2:
			case PHASE_GET_JAWA_DRINK_1:
			case PHASE_GET_JAWA_DRINK_2:
			case PHASE_PLAYER_PICK_FINAL_DRINK:
			case PHASE_GET_FIRST_DRINK:
			{
				return 1;
			}
			case PHASE_MOVE_DOWN_TO_SERVE_DRINKS:
			{
				return 4;
			}
			case PHASE_SERVE_DRINKS1:
			case PHASE_SERVE_DRINKS2:
			case PHASE_GET_MONEY:
			case PHASE_GET_DISH:
			case PHASE_MOVE_TO_SINK:
			case PHASE_THROW_DISH_TO_SINK:
			case PHASE_MOVE_BACK_TO_SINK:
			case PHASE_THROW_DRINKS_TO_SINK:
			case PHASE_THROW_DRINKS_TO_SINK_2:
			{
				return 8;
			}
			case PHASE_MOVE_FROM_DISHWASHER_TO_COUNTER:
			case PHASE_GET_ORDER_FROM_JAWAS:
			case PHASE_MOVE_TO_MIDDLE_FOR_SYRUP:
			{
				return 2;
			}
			case PHASE_MOVE_DOWN_TO_JAWAS:
			{
				return 4;
			}
			case PHASE_PLAYER_TRIES_OWN_ON:
			case PHASE_SERVE_FINAL_DRINK:
			case PHASE_SERVE_FINAL_DRINK_2:
			{
				// Free-play phases allow every direction; phases not listed, textbox phases
				// included, fall through to NO_DIRECTION.
				return CDirections.ALL_DIRECTIONS;
			}
		}
		return CDirections.NO_DIRECTION;
	}

	internal static void paintTutorialDirections(NimbusGraphics g, int x, int y)
	{
		if (!GameModes.isTutorial())
		{
			return;
		}
		int directions = getTutorialAllowedInputDirection();
		switch (directions)
		{
			// No arrow is drawn when nothing or everything is allowed; otherwise the one allowed
			// direction picks the arrow frame.
			case CDirections.NO_DIRECTION:
			case CDirections.ALL_DIRECTIONS:
			{
				break;
			}
			default:
			{
				int dirIndex = DirectionFunctions.cardinalDirectionToIndex(directions);
				y -= 118;
				x += 14;
				g.drawOutfit(72, x, y, 6);
				// The tick is halved and then masked to 16 steps; the arrow is hidden for 2 of
				// every 16 steps, which is 4 of every 32 ticks, so it blinks.
				int t = Game.gameTick >> 1;
				if ((t & 15) > 1)
				{
					g.drawOutfit(105, x, y, dirIndex);
				}
				break;
			}
		}
	}

	public sealed override String getTextForState_TutorialMessage()
	{
		// Only textbox phases have text; any other phase returns null.
		switch (tutorialPhase)
		{
			case PHASE_TEXTBOX_INTRO:
			{
				return StringSupport.getString(195);
			}
			case PHASE_TEXTBOX_CONTROLS:
			{
				return StringSupport.getString(196);
			}
			case PHASE_TEXTBOX_DRINK:
			{
				return StringSupport.getString(197);
			}
			case PHASE_TEXTBOX_MOOD:
			{
				return StringSupport.getString(199);
			}
			case PHASE_TEXTBOX_MONEY:
			{
				return StringSupport.getString(198);
			}
			case PHASE_TEXTBOX_ANGRY:
			{
				return StringSupport.getString(200);
			}
			case PHASE_TEXTBOX_THROW_USELESS_DRINKS_AWAY:
			{
				return StringSupport.getString(201);
			}
			case PHASE_TEXTBOX_TRY_ON_YOUR_OWN:
			{
				return StringSupport.getString(202);
			}
			case PHASE_TEXTBOX_SYRUP:
			{
				return StringSupport.getString(203);
			}
			case PHASE_TEXTBOX_FINAL:
			{
				return StringSupport.getString(204);
			}
		}
		return null;
	}

	public sealed override void hook_tutorialMessageShown()
	{
		// Each textbox phase moves to the action phase that follows it; any other phase is left
		// unchanged.
		switch (tutorialPhase)
		{
			case PHASE_TEXTBOX_INTRO:
			{
				tutorialPhase = PHASE_TEXTBOX_CONTROLS;
				break;
			}
			case PHASE_TEXTBOX_CONTROLS:
			{
				tutorialPhase = PHASE_SHOW_GROUP_TO_TABLE;
				break;
			}
			case PHASE_TEXTBOX_DRINK:
			{
				tutorialPhase = PHASE_MOVE_DOWN_TO_SERVE_DRINKS;
				break;
			}
			case PHASE_TEXTBOX_MOOD:
			{
				tutorialPhase = PHASE_WAIT_FOR_FINISH_DRINKING;
				// This is the only textbox that queues a scroller line, which is shown while the
				// group is drinking.
				scrollInTutorialText(StringSupport.getString(205));
				break;
			}
			case PHASE_TEXTBOX_MONEY:
			{
				tutorialPhase = PHASE_GET_MONEY;
				// tutorialNextScrollerText must also be cleared, because tickTutorial would
				// otherwise put the queued text back once the scroller reaches its target.
				Viewport.clearScrollerText();
				tutorialNextScrollerText = null;
				break;
			}
			case PHASE_TEXTBOX_ANGRY:
			{
				tutorialPhase = PHASE_MOVE_FROM_DISHWASHER_TO_COUNTER;
				break;
			}
			case PHASE_TEXTBOX_THROW_USELESS_DRINKS_AWAY:
			{
				tutorialPhase = PHASE_MOVE_BACK_TO_SINK;
				break;
			}
			case PHASE_TEXTBOX_TRY_ON_YOUR_OWN:
			{
				tutorialPhase = PHASE_PLAYER_TRIES_OWN_ON;
				break;
			}
			case PHASE_TEXTBOX_SYRUP:
			{
				tutorialPhase = PHASE_PLAYER_PICK_FINAL_DRINK;
				break;
			}
			case PHASE_TEXTBOX_FINAL:
			{
				tutorialPhase = PHASE_ANIMATE_SCROLLBAR;
				// The timer now holds the animation start tick, which
				// getTutorialAnimateScrollbarPos reads.
				tutorialTimer = Game.getGameTick();
				break;
			}
		}
	}

	private static void scrollInTutorialText(String txt)
	{
		// The new text is only queued here; tickTutorial places it once the outgoing text has
		// reached its target.
		scrollOutCurrentTutorialText();
		tutorialNextScrollerText = txt;
	}

	private static void scrollOutCurrentTutorialText()
	{
		if (Viewport.scrollerText != null)
		{
			// Sets the current text again with mode 2, where tickTutorial uses mode 1 for incoming
			// text; when there is no scroller text, no call is made.
			Viewport.setScrollerText(Viewport.scrollerText, 2, 0);
		}
	}
	public sealed override Boolean hook_willDisplayTutorialQuery()
	{
		// && binds tighter than ||, so demo mode always shows the query; otherwise the query is
		// shown only for a fresh game whose prompt has not been shown yet.
		return !tutorialPromptShown && GameModes.isFreshGame() || DemoModeBase.isDemoModeEnabled();
	}
}

#endregion
