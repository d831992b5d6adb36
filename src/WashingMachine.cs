/*
 * Cantina object with empty lifecycle hooks and a toStr that returns null. Painting is handed to
 * Viewport together with the layout node.
 */
using Microsoft.Xna.Framework.Graphics;


internal class WashingMachine : CantinaObject
{
    internal WashingMachine()
    {
    }

    internal override void init()
    {
    }

    internal override void deinit()
    {
    }

    internal override void tick()
    {
    }

    internal override void paint(CantinaLayoutNode node)
    {
        Viewport.paintWashingMachine(this, node);
    }

    internal override string toStr()
    {
        return null;
    }
}
