/*
 * An item in a stack: a drink, a spiced drink or a dish. Each item has an id from the shared
 * static idSequence and a param that holds a drink's colour or a dish's mug count. Instances come
 * only from the factory methods, and createRandomDrink picks a colour below the current level's
 * property 1. isMatching needs two drinks with the same param, while canBeServeInsteadOf accepts
 * any drink for any drink.
 */
using System;

class StackObject
{
	public const int DRINK = 0;
	public const int DISH = 1;
	public const int SPICED_DRINK = 2;

	private int id;
	private int type;
	private int param;
	internal static int idSequence;

	private StackObject(int aType, int aParam)
	{
		// Ids grow by one per instance and stay unique as long as nothing else resets idSequence.
		id = idSequence++;
		type = aType;
		param = aParam;
	}

	internal Boolean isDrink()
	{
		return isOfType(DRINK) || isOfType(SPICED_DRINK);
	}

	internal Boolean isSpicedDrink()
	{
		return isOfType(SPICED_DRINK);
	}

	internal Boolean isDish()
	{
		return isOfType(DISH);
	}

	internal Boolean isOfType(int aType)
	{
		return type == aType;
	}

	internal Boolean canBeServeInsteadOf(StackObject obj)
	{
		return isDrink() && obj.isDrink();
	}

	internal Boolean isMatching(StackObject obj)
	{
		return isDrink() && obj.isDrink() && isParam(obj.getParam());
	}

	internal void addSpiceToDrink()
	{
		// Only drinks change. Spicing keeps the param, so a spiced drink still matches plain
		// drinks of the same colour through isMatching.
		if (!isDrink())
		{
			return;
		}
		type = SPICED_DRINK;
	}

	internal virtual int getId()
	{
		return id;
	}

	internal int getType()
	{
		return type;
	}

	internal Boolean isParam(int p)
	{
		return param == p;
	}

	internal int getParam()
	{
		return param;
	}

	internal static StackObject createRandomDrink()
	{
		int color = SpecialFunctions.getPositiveRandom(Game.cantina.getCurrentLevelProperty(1));
		return createDrink(color);
	}

	internal static StackObject createDrink(int color)
	{
		return new StackObject(DRINK, color);
	}

	internal static StackObject createDish(int mugCount)
	{
		return new StackObject(DISH, mugCount);
	}

	public virtual String toStr()
	{
		return null;
	}
}
