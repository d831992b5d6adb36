/// <summary>
/// Cursor state holding an index and coordinates; initialize sets both x counters to the same
/// start.
/// </summary>
internal class CharacterIterator
{    
    internal int idx;
    internal int appendableX;
    internal int totalX;
    internal int y;

    internal virtual void initialize(int startIdx, int x, int y)
    {
        this.y = y;
        this.idx = startIdx;
        appendableX = x;
        totalX = x;
    }
}
