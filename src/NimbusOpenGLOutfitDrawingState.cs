/// <summary>
/// Holds rotate, sx, sy and alpha values plus a _prev link to another state. _copyState copies all
/// four from another state, or resets them to fixed defaults when given null.
/// </summary>
class NimbusOpenGLOutfitDrawingState
{
   internal int rotate;
   internal int sx;
   internal int sy;
   internal int alpha;
   internal NimbusOpenGLOutfitDrawingState _prev;


   internal void _copyState(NimbusOpenGLOutfitDrawingState other)
   {
      if (other != null)
      {
         rotate = other.rotate;
         sx = other.sx;
         sy = other.sy;
         alpha = other.alpha;
      }
      else
      {
         rotate = 0;
         sx = 4096;
         sy = 4096;
         alpha = 255;
      }
   }
}
