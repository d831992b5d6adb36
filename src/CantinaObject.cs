/*
 * Base for every object in the cantina simulation. Each instance takes a unique id from a static
 * counter. initObject, deinitObject, tickObject and paintObject forward to abstract hooks that
 * subclasses implement. Helper methods reach shared objects such as the waitress, dispenser and
 * customer queue through the static Game.cantina, and add score there.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Phone.Tasks;

internal abstract class CantinaObject
{
    private int id;

    internal static int idSequence = 0;

    internal CantinaObject()
    {
	// Ids follow construction order from 0. The counter is static and shared by every subclass, so
	// ids stay distinct among all objects created while it is not reset.
	id = idSequence;
	idSequence = (idSequence+1);
    }

    internal void initObject ()
    {
	init ();
    }

    internal void deinitObject ()
    {
	deinit ();
    }

    internal virtual void deleteObject ()
    {
    }

    internal void tickObject ()
    {
	tick ();
    }

    internal virtual void levelEnded ()
    {
    }

    internal void paintObject (CantinaLayoutNode node)
    {
	paint (node);
    }

    internal abstract void init ();
    internal abstract void deinit ();
    internal abstract void tick ();
    internal abstract void paint (CantinaLayoutNode node);
    internal abstract String toStr ();

    public override String ToString ()
    {
	return null;
    }

    internal virtual int getId ()
    {
	return id;
    }

    internal Waitress getWaitress ()
    {
	return Game.cantina.getWaitress ();
    }

    internal BeverageDispenser getBeverageDispenser ()
    {
	return Game.cantina.getBeverageDispenser ();
    }

    internal WashingMachine getWashingMachine ()
    {
	return Game.cantina.getWashingMachine ();
    }

    internal QueueOfCustomers getQueueOfCustomers ()
    {
	return Game.cantina.getQueueOfCustomers ();
    }

    internal void addScore (int add)
    {
	Game.cantina.addToLevelScore (add);
    }

    internal static void debug (String msg)
    {
    }
}
