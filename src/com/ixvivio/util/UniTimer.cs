/*
 * A timer with overridable schedule and cancel methods; every body here is empty, so calls have no
 * effect.
 */
using System;


namespace com.ixvivio.util
{	public class UniTimer 
	{
		// Constructors

		public UniTimer()
		{
		}
		// Methods

		public virtual void schedule(Object task, long delay, long period)
		{
		}

		public virtual void schedule(Object task, long delay)
		{
		}

		public virtual void cancel()
		{
		}
	}
}
