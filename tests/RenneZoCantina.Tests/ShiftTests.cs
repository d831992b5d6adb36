using System;
using javax.microedition.lcdui;
using Xunit;

/// <summary>
/// Plays through the screens with taps: the high-end buttons (UIPrimitives) sit bottom-left
/// (NO, SKIP) and bottom-right (YES, OK, START); world taps go where Viewport's hit tests look.
/// </summary>
static class Play
{
	internal static void left(this GameHost h) { h.tap(60, 440); h.frames(10); }
	internal static void right(this GameHost h) { h.tap(720, 440); h.frames(10); }
	internal static T game<T>(this GameHost h, Func<Cantina, T> f) { return h.run(() => f(Game.cantina)); }

	internal static bool until(this GameHost h, Func<bool> done, int frames = 900)
	{
		for (int i = 0; i < frames; i += 5) { if (h.run(done)) return true; h.frames(5); }
		return h.run(done);
	}

	/// <summary>From the main menu through "Play" (or "Play trial") and the mode list to a shift that waits for its start tap.</summary>
	internal static void start(this GameHost h, int mode, bool newCareer = true)
	{
		h.reach(CStates.MAIN_MENU);
		h.tap(660, h.run(() => XnaGame.instance.xnaLive.isTrialMode) ? 132 : 96);
		h.frames(20);
		h.tap(660, 170 + 72 * mode);
		for (int i = 0; i < 200 && h.state != CStates.GAME && h.state != CStates.UPGRADE_MENU; i++)
		{
			int s = h.state;
			if (s == CStates.START_TUTORIAL_QUERY || s == CStates.SHOW_STORY || s == CStates.CONTINUE_CAREER_QUERY && newCareer) h.left();
			else if (s == CStates.CONTINUE_CAREER_QUERY || s == CStates.REMOVE_SAVE_QUERY || s == CStates.LEVEL_INTRO || s == CStates.INTRODUCE_CUSTOMER_TYPE) h.right();
			else h.frames(10);
		}
	}

	/// <summary>Taps anywhere to open the cantina (C0 before the level starts).</summary>
	internal static void open(this GameHost h)
	{
		Assert.True(h.until(() => StateMachineSupport.getCurrentState() == CStates.GAME));
		h.frames(10);
		h.tap(400, 240);
		Assert.True(h.game(c => c.isLevelState(Cantina.LEVEL_STATE_RUNNING)));
	}

	static bool low(this GameHost h) { return h.game(c => c.getWaitress().getLayoutNode().getY() > c.getLayout().getMoveNodeAtBarCounter().getY()); }

	static void tapNode(GameHost h, Func<Cantina, CantinaLayoutNode> node, int dx, int dy)
	{
		int[] p = h.game(c => { CantinaLayoutNode n = node(c); return new[] { n.getPaintX() + dx, n.getPaintY() + dy }; });
		h.tap(p[0], p[1]);
		h.frames(4);
	}

	static CantinaLayoutNode ofType(Cantina c, int type)
	{
		for (int i = 0; ; i++) if (c.getLayout().getLayoutNodeByIndex(i).getType() == type) return c.getLayout().getLayoutNodeByIndex(i);
	}

	/// <summary>The stairs area (Viewport.paintViewport) takes the waitress to the other floor.</summary>
	internal static void floor(this GameHost h, bool down)
	{
		if (h.low() == down) return;
		int[] p = h.game(c => { CantinaLayoutNode n = c.getWaitress().getLayoutNode(); return new[] { n.getX() - n.getPaintX(), n.getY() - n.getPaintY() }; });
		h.tap(Viewport.STAIR_X + Viewport.STAIR_W / 2 - p[0], (down ? Viewport.STAIR_LOW_Y : Viewport.STAIR_HIGH_Y) - p[1] + 60);
		h.frames(25);
	}

	internal static void queue(this GameHost h) { h.floor(false); tapNode(h, c => c.getLayout().getCustomerQueueSlotNode(0), 15, -50); }
	internal static void dispenser(this GameHost h) { h.floor(false); tapNode(h, c => ofType(c, CantinaLayout.BEVERAGE_DISPENSER), 39, 31); }
	internal static void washer(this GameHost h) { h.floor(false); tapNode(h, c => ofType(c, CantinaLayout.WASHING_MACHINE), 25, 38); }
	internal static void table(this GameHost h, int t) { h.floor(true); tapNode(h, c => c.getLayout().getTableNode(t), 0, -21); }

	/// <summary>
	/// Runs rule checks on the game thread at the main menu, on the cantina set up for the day as the
	/// level intro does (Cantina.initCantinaForLevel); the career and unlock values are put back after.
	/// </summary>
	internal static void rules(this GameHost h, int mode, int day, Action body)
	{
		h.reach(CStates.MAIN_MENU);
		h.run(() =>
		{
			int m = GameModes.selectedGameMode, d = GameModes.careerModeDay, e = GameModes.endlessModeDay, s = GameModes.careerModeTotalScore, t = Game.introducedCustomerTypes;
			int a = GameUnlocks.availableUpgrades, u = GameUnlocks.unlockedUpgrades, ue = GameUnlocks.unlockedEndlessShiftUpgrades;
			int[] stats = (int[])GameModes.careerStats.Clone();
			bool between = GameModes.careerInBetweenDays;
			try
			{
				// No upgrades, as a reset game has them (the save store may hold any).
				GameUnlocks.resetGameUnlocks();
				GameModes.selectedGameMode = mode;
				GameModes.careerModeDay = day;
				Game.cantina.initCantinaForLevel(day);
				body();
			}
			finally
			{
				GameModes.selectedGameMode = m; GameModes.careerModeDay = d; GameModes.endlessModeDay = e; GameModes.careerModeTotalScore = s; Game.introducedCustomerTypes = t;
				GameUnlocks.availableUpgrades = a; GameUnlocks.unlockedUpgrades = u; GameUnlocks.unlockedEndlessShiftUpgrades = ue;
				GameModes.careerStats = stats; GameModes.careerInBetweenDays = between;
			}
		});
	}

	/// <summary>Pause button, "Quit to menu", YES.</summary>
	internal static void quit(this GameHost h)
	{
		Assert.True(h.until(() => StateMachineSupport.getCurrentState() == CStates.GAME));
		h.frames(10);
		h.tap(750, 440);
		h.frames(20);
		h.tap(600, 387);
		h.frames(10);
		h.right();
		h.reach(CStates.MAIN_MENU);
	}
}

[Collection("game")]
public class ShiftTests
{
	readonly GameHost host;
	public ShiftTests(GameHost host) { this.host = host; }

	[Fact]
	public void aGroupIsSeatedServedAndPaysAndItsDishIsWashed()
	{
		host.start(GameModes.GAME_MODE_CAREER);
		host.open();
		Func<CustomerGroup> group = () => Game.cantina.getQueueOfCustomers().getFirstCustomerGroup();
		Assert.True(host.until(() => group() != null && group().isWaitingInQueue()));
		CustomerGroup g = host.run(group);
		host.queue();
		Table table = host.run(() => g.getTable());
		int t = host.game(c => { for (int i = 0; ; i++) if (c.getTable(i) == table) return i; });
		Assert.True(host.until(() => g.isReadyForOrder()));
		host.table(t);
		Assert.True(host.run(() => g.isWaitingForOrder()));
		int n = host.run(() => g.getCustomerCount());
		for (int i = 0; i < n; i++)
		{
			Assert.True(host.until(() => Game.cantina.getBeverageDispenser().hasReadyDrinks()));
			host.dispenser();
		}
		Assert.Equal(n, host.game(c => c.getWaitress().getStack().getSize()));
		for (int i = 1; i < n; i++) host.table(t);
		int mood = host.run(() => g.getMood());
		host.table(t);
		// Every drink was fetched for this group's orders, so all match: they cheer up and drink.
		Assert.True(host.run(() => g.isDrinking() && g.getCustomer(n - 1).wasOrderMatched() && g.getMood() == Math.Min(mood + 1, CustomerGroup.MOOD_LEVEL_MAX)));
		Assert.True(host.until(() => g.isReadyToLeave() || g.isReadyForRefill()));
		Assert.Equal(0, host.game(c => c.getLevelScore()));
		host.table(t);
		if (host.run(() => g.isWaitingForOrder()))
		{
			// A refill round: only the customers who want more order again.
			for (int i = 0; i < n && host.run(() => g.isWaitingForOrder()); i++)
			{
				Assert.True(host.until(() => Game.cantina.getBeverageDispenser().hasReadyDrinks()));
				host.dispenser();
				host.table(t);
			}
			Assert.True(host.until(() => g.isReadyToLeave()));
			host.table(t);
		}
		Assert.True(host.game(c => c.getLevelScore() > 0 && c.getTable(t).hasDish() && !c.getTable(t).hasCustomerGroup()));
		host.table(t);
		Assert.True(host.game(c => !c.getTable(t).isTaken() && c.getWaitress().isDishAtStackTop()));
		host.washer();
		Assert.True(host.game(c => c.getWaitress().isStackEmpty()));
		host.quit();
	}

	static CustomerGroup seated(int type, int size)
	{
		CustomerGroup g = new CustomerGroup(type, size);
		g.enterState(CustomerGroup.STATE_READY_FOR_ORDER);
		return g;
	}

	static CustomerGroup queued(int type, int size)
	{
		// As QueueOfCustomers brings a group in at the entrance.
		CustomerGroup g = new CustomerGroup(type, size);
		for (int i = 0; i < size; i++) g.getCustomer(i).setPositionBy(Game.cantina.getLayout().getCantinaEnterNode());
		Game.cantina.getQueueOfCustomers().getCustomerGroups().add(g);
		return g;
	}

	/// <summary>Serves the first waiting customer a drink of its colour + shift (of the day's colours).</summary>
	static bool serve(CustomerGroup g, int shift, bool spiced = false)
	{
		int i = 0;
		while (!g.getCustomer(i).isWaitingToBeServed()) i++;
		StackObject d = StackObject.createDrink((g.getCustomer(i).getOrderedDrink().getParam() + shift) % Game.cantina.getCurrentLevelProperty(1));
		if (spiced) d.addSpiceToDrink();
		return g.serve(d);
	}

	/// <summary>The drinking time passes (Game.gameTick, as hook_tickGame counts it) and the group ticks once.</summary>
	static void drinkUp(CustomerGroup g)
	{
		Game.gameTick += g.determineDrinkDurationInTicks();
		g.tickObject();
	}

	[Fact]
	public void customersOrderTheDaysColoursAndRefillByThirst()
	{
		host.rules(GameModes.GAME_MODE_CAREER, 0, () =>
		{
			CustomerGroup g = seated(CCustomerTypes.FARMERS, 3);
			StackObjectList orders = g.decideOrders(false);
			Assert.Equal(3, orders.getSize());
			for (int i = 0; i < 3; i++) Assert.InRange(orders.get(i).getParam(), 0, Game.cantina.getCurrentLevelProperty(1) - 1);
			Assert.True(g.isWaitingForOrder());
			int percent = g.getTypeProperty(CCustomerTypes.FIELD_THIRST) * CustomerGroup.REFILL_BASE_PERCENTAGE, yes = 0;
			for (int i = 0; i < 10000; i++) if (g.getCustomer(0).decideRefill()) yes++;
			Assert.InRange(yes, percent * 80, percent * 120);
			// In a refill round only those who want more order.
			while (!g.getCustomer(0).decideRefill()) { }
			while (g.getCustomer(1).decideRefill() || g.getCustomer(2).decideRefill()) { }
			Assert.Equal(1, g.decideOrders(true).getSize());
			// Wunda orders round after round.
			CustomerGroup w = seated(CCustomerTypes.WUNDA_HUT, 1);
			for (int round = 0; round < 3; round++)
			{
				w.decideOrders(false);
				serve(w, 0);
				drinkUp(w);
				Assert.True(w.isReadyForOrder());
			}
		});
		// The tutorial's group never refills: it pays and leaves.
		host.rules(GameModes.GAME_MODE_TUTORIAL, 0, () =>
		{
			CustomerGroup g = seated(CCustomerTypes.GAMORREANS, 3);
			g.decideOrders(false);
			for (int i = 0; i < 3; i++) serve(g, 0);
			drinkUp(g);
			Assert.True(g.isReadyToLeave());
		});
	}

	[Fact]
	public void tipsFollowMoodMatchAndSpice()
	{
		host.rules(GameModes.GAME_MODE_CAREER, 0, () =>
		{
			// Table 13, row = generosity - 1: drink tips at mood 0-2 / 3-4 / 5, then final tips per customer.
			int[] tip = new int[6];
			for (int f = 0; f < 6; f++) tip[f] = DatabaseSupport.readDatabase(CTables.TIPS, 0, f);
			// Two matched drinks at mood 4 pay half again and the group cheers up to 5.
			CustomerGroup g = seated(CCustomerTypes.JAWAS, 2);
			Assert.Equal(1, g.getTypeProperty(CCustomerTypes.FIELD_GENEROSITY));
			g.decideOrders(false);
			Assert.True(serve(g, 0));
			Assert.True(serve(g, 0));
			Assert.True(g.isDrinking());
			Assert.Equal(CustomerGroup.MOOD_LEVEL_MAX, g.getMood());
			Assert.Equal(2 * tip[1] * 3 / 2 + 2 * tip[5], g.calculateFinalTips());
			// A wrong colour pays the plain tip and no cheer.
			g = seated(CCustomerTypes.JAWAS, 1);
			g.decideOrders(false);
			Assert.False(serve(g, 1));
			Assert.True(g.isDrinking());
			Assert.Equal(CustomerGroup.MOOD_LEVEL_DEFAULT, g.getMood());
			Assert.Equal(tip[1] + tip[4], g.calculateFinalTips());
			// Spice doubles the tip and cheers up once a round; an angry group tips least.
			g = seated(CCustomerTypes.JAWAS, 1);
			g.addToMood(-2);
			g.decideOrders(false);
			Assert.False(serve(g, 1, true));
			Assert.Equal(3, g.getMood());
			Assert.Equal(tip[1] * 2 + tip[4], g.calculateFinalTips());
			g = seated(CCustomerTypes.JAWAS, 1);
			g.addToMood(-3);
			g.decideOrders(false);
			serve(g, 1);
			Assert.Equal(tip[0] + tip[3], g.calculateFinalTips());

		});
	}

	[Fact]
	public void patienceSetsTheTicksPerMoodLevelAndAngryGroupsLeave()
	{
		host.rules(GameModes.GAME_MODE_CAREER, 0, () =>
		{
			Func<int> ticksPerLevel = () =>
			{
				CustomerGroup g = queued(CCustomerTypes.FARMERS, 1);
				int n = 0;
				for (; g.getMood() == CustomerGroup.MOOD_LEVEL_DEFAULT; n++) g.tickMood();
				return n;
			};
			int patience = DatabaseSupport.readDatabase(CTables.CUSTOMER_TYPES, CCustomerTypes.FARMERS, CCustomerTypes.FIELD_PATIENCE);
			Assert.Equal(240 + patience * 30, ticksPerLevel());
			// A comfort upgrade for the type makes each point of patience last longer.
			GameUnlocks.unlockUpgrade(CUpgrades.POTTED_PLANTS);
			Assert.Equal(240 + patience * 45, ticksPerLevel());
			// Seated stormtroopers keep the other groups between 1 and 4.
			CustomerGroup st = seated(CCustomerTypes.STORMTROOPERS, 2);
			Table table = Game.cantina.getTable(0);
			st.setTable(table);
			table.seatCustomers(st.getId());
			CustomerGroup f = queued(CCustomerTypes.FARMERS, 2);
			f.addToMood(-9);
			Assert.Equal(1, f.getMood());
			f.addToMood(9);
			Assert.Equal(4, f.getMood());
			st.leaveTable();
			// Jawas out of patience take 200 credits each, as much as there is, and leave.
			Game.cantina.addToLevelScore(300);
			CustomerGroup j = queued(CCustomerTypes.JAWAS, 2);
			j.setMoodToZero();
			Assert.Equal(0, Game.cantina.getLevelScore());
			Assert.True(j.isState(CustomerGroup.STATE_REMOVED));
			Assert.Equal(-1, Game.cantina.getQueueOfCustomers().getCustomerGroups().indexOf(j));
		});
	}
}
