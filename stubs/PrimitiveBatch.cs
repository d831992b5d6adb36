// Stand-in for the PrimitiveBatch helper of the XNA "Primitives" sample (not part of XNA or MonoGame).
// Draws lines and triangles given in back-buffer pixels with premultiplied colours, culling off.
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class PrimitiveBatch
{
	readonly GraphicsDevice device;
	readonly BasicEffect effect;
	VertexPositionColor[] vertices = new VertexPositionColor[6];
	int count;
	PrimitiveType type;

	public PrimitiveBatch(GraphicsDevice device)
	{
		this.device = device;
		effect = new BasicEffect(device) { VertexColorEnabled = true };
	}

	public void Begin(PrimitiveType primitiveType)
	{
		type = primitiveType;
		count = 0;
	}

	public void AddVertex(Vector2 position, Color color)
	{
		if (count == vertices.Length)
			Array.Resize(ref vertices, count * 2);
		vertices[count++] = new VertexPositionColor(new Vector3(position, 0), color);
	}

	public void End()
	{
		int primitives = type == PrimitiveType.LineList ? count / 2 : count / 3;
		if (primitives == 0)
			return;
		PresentationParameters pp = device.PresentationParameters;
		effect.Projection = Matrix.CreateOrthographicOffCenter(0, pp.BackBufferWidth, pp.BackBufferHeight, 0, 0, 1);
		device.BlendState = BlendState.AlphaBlend;
		device.DepthStencilState = DepthStencilState.None;
		device.RasterizerState = RasterizerState.CullNone;
		effect.CurrentTechnique.Passes[0].Apply();
		device.DrawUserPrimitives(type, vertices, 0, primitives);
	}
}
